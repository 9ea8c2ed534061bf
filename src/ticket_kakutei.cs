/*
 * Confirm button for spending a ticket on the selected member. A click plays a cancel sound and
 * stops if nothing is selected or no tickets remain. Otherwise it opens a yes/no popup with exec
 * as the yes callback. exec hands the member over through MemberPut, spends one ticket, rebuilds
 * the list, saves, and shows a message naming the member.
 */
using UnityEngine;

public class ticket_kakutei : MonoBehaviour {


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnMouseDown()
    {
        // -1 is the value TicketSystem.List_Update sets when nothing is chosen.
        if (TicketSystem.select_box_no.no == -1)
        {
            GameObject.Find("GameSystem").GetComponent<GameSystem>().play_se(SEList.SYSTEM_CANCEL);
            return;
        }

        // At least one ticket is needed, so the -1 OFF value also fails here.
        if (GameSystem.ticket <= 0)
        {
            GameObject.Find("GameSystem").GetComponent<GameSystem>().play_se(SEList.SYSTEM_CANCEL);
            return;
        }

        string name = GameSystem.guild.Member_Box[TicketSystem.select_box_no.no].Member.BaseParam.Name;



        GameObject.Find("GameSystem").GetComponent<GameSystem>().play_se(SEList.CH_SELECT);

        string str1 = GameSystem.jtext.get_common_msg((int)COMMON_MSG.KAIKAE, name, string.Empty);
        string str2 = GameSystem.jtext.get_common_msg((int)COMMON_MSG.YORISIRO_KAIKAE_YOUNIN, string.Empty, string.Empty);
        StaticData_Common.Create_Popup_YesNo(str1, str2, exec);

    }

    void exec()
    {

        GameSystem.guild.MemberPut(GameSystem.guild.Member_Box[TicketSystem.select_box_no.no].Member.BaseParam.No);

        string name = GameSystem.guild.Member_Box[TicketSystem.select_box_no.no].Member.BaseParam.Name;
        GameSystem.ticket--;

        // List_Update resets select_box_no to -1, so the selected box index must be read before
        // this call.
        GameObject.Find("TicketSystem").GetComponent<TicketSystem>().List_Update();
        GameSystem.ListObj.GetComponent<List>().page_update();

        GameObject.Find("GameSystem").GetComponent<GameSystem>().play_se(SEList.YORISIRO_KAIKAE);
        // Saves only after the ticket has been spent and the member handed over.
        Userdata.Save();

        string str1 = GameSystem.jtext.get_common_msg((int)COMMON_MSG.YORISIRO_KAIKAE_MSG, name, string.Empty);

        StaticData_Common.create_popup_info(str1, string.Empty, string.Empty, string.Empty, string.Empty);


    }
}
