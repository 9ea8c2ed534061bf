/*
 * Drives one character card in the ticket exchange list. set stores the card's member box number
 * and fills the portrait, card back, frame and name from the member's data. select_check uses that
 * box number to show the card's count and its highlight, and Start calls it, so set is expected to
 * run before Start. A click stores this box as TicketSystem's shared selection and refreshes the
 * list page.
 */
using UnityEngine;

public class CharaFrame_Ticket : MonoBehaviour {

	// Use this for initialization
	void Start () {
        transform.FindChild("charaicon_select").gameObject.GetComponent<SpriteRenderer>().enabled = false;
        select_check();
	}
	
	// Update is called once per frame
	void Update () {
        // Keeps the translucent backing shown exactly when the number label is active.
        transform.FindChild("num_frame_alfa").gameObject.SetActive(transform.FindChild("num").gameObject.activeSelf);
	}

    void OnMouseDown()
    {
        // This shared selection is what select_check highlights and what ticket_kakutei spends a
        // ticket on.
        TicketSystem.select_box_no = bno;
        GameSystem.ListObj.GetComponent<List>().page_update();
    }

    public MEMBERBOX_NO bno;

    public void set(MemberParam mem, MEMBERBOX_NO n)
    {
        bno = n;

        transform.FindChild("chara").GetComponent<SpriteRenderer>().sprite = StaticData_Resource.Yorishiro_Image[(int)mem.BaseParam.No];
        transform.FindChild("back").GetComponent<SpriteRenderer>().sprite = StaticData_Resource.get_CardBack(mem.BattleParam.Element, mem.BaseParam.No);
        transform.FindChild("frame").GetComponent<SpriteRenderer>().sprite = StaticData_Resource.get_CardBackFrame(mem.BattleParam.Element, mem.BaseParam.No);
        transform.FindChild("name/name_text").GetComponent<string_data>().data = mem.BaseParam.Name;

        
    }

    public void select_check()
    {
        transform.FindChild("num").gameObject.SetActive(true);
        // Count is the box's stock plus one for each of the four party slots that hold this box,
        // e.g. 3 in the box and 1 in the party gives 4.
        int num = GameSystem.guild.Member_Box[bno.no].Member_Num;
        for (int i = 0; i < 4; i++)
        {
            if (GameSystem.guild.PartyMember[i] == bno)
            {
                num++;
            }
        }

        // Caps the count at 99 so it fits the label.
        if (num > 99)
        {
            num = 99;
        }
        transform.FindChild("num").GetComponent<string_data>().data = GameSystem.jtext.numeric_changer(num.ToString());

        // Only the frame whose box matches the current selection is highlighted.
        if (TicketSystem.select_box_no == bno)
        {
            transform.FindChild("charaicon_select").gameObject.GetComponent<SpriteRenderer>().enabled = true;
        }
        else
        {
            transform.FindChild("charaicon_select").gameObject.GetComponent<SpriteRenderer>().enabled = false;
        }

    }
}
