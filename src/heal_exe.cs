/*
 * Handles a tap on a member card's heal button. OnMouseDown refuses with sound 0 when the box and
 * party together hold one or fewer of that member, or when HP and skill uses are already full.
 * Otherwise it opens a yes/no popup whose confirm runs exec. exec restores HP and skill uses,
 * takes one member out through MemberTake, plays sound 2 with effect 9 and refreshes the list.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class heal_exe : MonoBehaviour
{
    public MEMBERBOX_NO boxno;

    void OnMouseDown() {
        MemberParam mem;
        mem = GameSystem.guild.Member_Box[(int)boxno].Member;

        // 残り人数をチェックする
        int yok = GameSystem.guild.Member_Box[(int)boxno].Member_Num;

        for ( int i = 0; i < 4; i++ ) {
            if (GameSystem.guild.PartyMember[i] == boxno)
            {
                yok++;
            }
        }

        // For example, Member_Num 1 with no party slot on this box gives 1 and is refused, while
        // Member_Num 1 plus one party slot gives 2 and is allowed.
        if ( yok <= 1 ) {
            GameObject.Find("GameSystem").GetComponent<GameSystem>().play_se(0);
            return;
        }

        if (mem.BattleParam.HP == mem.BaseParam.HP && mem.BattleParam.skill_num == mem.BaseParam.skill_num)
        {
            GameObject.Find("GameSystem").GetComponent<GameSystem>().play_se(0);
            return;
        }
        
        {
            string msg = GameSystem.jtext.get_common_msg(77, mem.BaseParam.Name, string.Empty);
            string oktext = GameSystem.jtext.get_common_msg(64, string.Empty, string.Empty);
            StaticData_Common.Create_Popup_YesNo(msg, oktext, new PopUpYesNo.AFTER_EXE(exec));
        }
    }

    void exec() {
        MemberParam mem;
        mem = GameSystem.guild.Member_Box[(int)boxno].Member;

        mem.BattleParam.HP = mem.BaseParam.HP;
        mem.BattleParam.skill_num = mem.BaseParam.skill_num;

        // チームのメンバーからいなくなる
        GameSystem.guild.MemberTake(mem.BaseParam.No);

        GameObject.Find("GameSystem").GetComponent<GameSystem>().play_se(2); 
        StaticData_Common.create_effect( 9, transform.parent.position, true, true );

        GameSystem.ListObj.GetComponent<List>().page_update();
    }

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }
}
