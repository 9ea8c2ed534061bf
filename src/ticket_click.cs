/*
 * Shows the ticket count on the num child. It refreshes on Start, every frame while
 * TicketSystem.store_opened_flg is set, and when the app resumes from pause. In the Town scene,
 * update_print also clears that flag.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ticket_click : MonoBehaviour {

	// Use this for initialization
	void Start () {
        //クラスパラメータ初期化

        update_print();
	}

    public void update_num_print()
    {

        int num = GameSystem.ticket;
        // A ticket value of -1 is shown as OFF instead of a number.
        if (num == -1)
        {
            transform.FindChild("num").GetComponent<string_data>().data = "OFF";
        }
        else
        {
            // Caps at 9999 so the label stays four digits, e.g. 12000 shows as 9999.
            if (num > 9999)
            {
                num = 9999;
            }
            transform.FindChild("num").GetComponent<string_data>().data = GameSystem.jtext.numeric_changer(num.ToString());
        }


    }

    public void update_print()
    {
        update_num_print();

        string scene_name = UnityEngine.SceneManagement.SceneManager.GetActiveScene().name;

        // Clearing the flag here stops the per-frame refresh both in this Update and in
        // TicketSystem.Update.
        if (scene_name == "Town")
        {
            TicketSystem.store_opened_flg = false;
            return;
        }

        return;
    }
	
	// Update is called once per frame
	void Update () {
        if (!TicketSystem.store_opened_flg)
        {
            return;
        }
        update_num_print();
	}

    void OnApplicationPause(bool pauseStatus)
    {
        // false means the app is resuming, so the count is redrawn in case it changed meanwhile.
        if (pauseStatus == false)
        {
            update_num_print();
        }
    }
}
