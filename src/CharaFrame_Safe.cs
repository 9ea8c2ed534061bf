/*
 * Fills one member card from a MemberParam and its member-box slot: name, portrait, element card
 * back and frame, HP and skill-use text, the HP bar, a count of that member, and either the
 * training mark or the heal button. The heal button's heal_exe is then pointed at the same box.
 */
using UnityEngine;
using UnityEngine.UI;

public class CharaFrame_Safe : MonoBehaviour
{
    public void set ( MemberParam mem, int boxno ) {

        transform.FindChild("name/name_text").GetComponent<string_data>().data = mem.BaseParam.Name;
        transform.FindChild("chara").GetComponent<SpriteRenderer>().sprite = StaticData_Resource.Yorishiro_Image[(int)(mem.BaseParam.No)];
        transform.FindChild("back").GetComponent<SpriteRenderer>().sprite = StaticData_Resource.get_CardBack(mem.BattleParam.Element,mem.BaseParam.No);
        transform.FindChild("frame").GetComponent<SpriteRenderer>().sprite = StaticData_Resource.get_CardBackFrame(mem.BattleParam.Element,mem.BaseParam.No);

        transform.FindChild("text_HP/text").GetComponent<string_data>().data = GameSystem.jtext.numeric_changer(mem.BattleParam.hp().ToString());
        transform.FindChild("skillnum/text").GetComponent<string_data>().data = GameSystem.jtext.numeric_changer(mem.BattleParam.skill_num.ToString());
       // hp_update gets the base HP as the maximum and hp() as the current value.
       transform.FindChild("hp_front").GetComponent<CharaFrame_Party2_HP>().hp_update(mem.BaseParam.HP, mem.BattleParam.hp());

       {
            // The count adds the box's own Member_Num to the party slots that reference this box.
            // For example, 3 in the box plus 2 party slots shows 5, and anything above 99 shows as
            // 99.
            int num = GameSystem.guild.Member_Box[boxno].Member_Num;

            for ( int i = 0; i < 4; i++ ) {
                if ( GameSystem.guild.PartyMember[i].no == boxno ) {
                    num++;
                }

            }

            if ( num > 99 ) num = 99;
               transform.FindChild("num").GetComponent<string_data>().data = GameSystem.jtext.numeric_changer(num.ToString());
       }

        if ( GameSystem.guild.Member_Box[boxno].training.onoff == 1 ) {
            transform.FindChild("training_mark").gameObject.SetActive(true);
            transform.FindChild("heal").gameObject.SetActive(false);
        }
        else {
            transform.FindChild("training_mark").gameObject.SetActive(false);
            transform.FindChild("heal").gameObject.SetActive(true);
        }
            
        // This is set in both branches, so heal_exe targets the box last shown on this card even
        // while the button is hidden.
        transform.FindChild("heal").GetComponent<heal_exe>().boxno.no = boxno;

    }

    // Use this for initialization
    void Start () {
    }

    // Update is called once per frame
    void Update () {
    }
}
