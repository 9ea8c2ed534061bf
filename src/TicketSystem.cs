/*
 * Runs the ticket exchange screen and holds its static state, which is the selected member box and
 * a refresh request flag. List_Update redraws the ticket count, clears the selection to -1 and
 * rebuilds the member list in ticket_change mode. While store_opened_flg is set, Update runs
 * List_Update once and then clears the flag.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class TicketSystem : MonoBehaviour {

	// Use this for initialization
	void Start () {
        //クラスパラメータ初期化

        TicketSystem.select_box_no.no = -1;
        List_Update();
	}

    public static MEMBERBOX_NO select_box_no;
    public static bool store_opened_flg = false;

    public void List_Update()
    {
        transform.FindChild("ticket_gold").GetComponent<ticket_click>().update_print();

        string mode = "ticket_change";
        // -1 is the no-selection value that ticket_kakutei rejects.
        select_box_no.no = -1;
        GameSystem.ListObj.GetComponent<List>().make_MemberBox(mode);



        GameSystem.ListObj.GetComponent<List>().page_update();
    }
	
    private void Check()
    {
        List_Update();
        store_opened_flg = false;
    }

	// Update is called once per frame
	void Update () {
        if (!store_opened_flg)
        {
            return;
        }
        Check();
	}
}
