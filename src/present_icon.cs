/*
 * Shows the pending present count on an icon that pulses while any presents wait. On click it
 * moves that count into GameSystem.ticket, saves, and refreshes both this icon and the ticket
 * display.
 */
using UnityEngine;

public class present_icon : MonoBehaviour {
    private int counter = 0;
    /// <summary>
    /// Per-frame scale change whose sign flips every 101 frames, so the icon's x and y scale swing
    /// back and forth by roughly 1.0.
    /// </summary>
    private float kasan = 0.01f;

	// Use this for initialization
	void Start () {
        num_update();
        transform.FindChild("text").GetComponent<string_data>().data = GameSystem.present_num.ToString();
        counter = 0;
    }
    
	// Update is called once per frame
	void Update () {
        if (GameSystem.present_num >= 1) {
            counter++;
            if (counter > 100) {
                kasan = kasan * -1;
                counter = 0;
            }
            transform.localScale += new Vector3(kasan,kasan,0);
        }
    }

    private void OnMouseDown() {
        // With nothing to claim, the click is ignored and no sound plays.
        if (GameSystem.present_num == 0) { return; }


        GameObject.Find("GameSystem").GetComponent<GameSystem>().play_se(13);
        StaticData_Common.create_popup_info("依代交換チケットを" + GameSystem.present_num
            + "枚取得しました。", "", "", "", "");
        GameSystem.ticket += GameSystem.present_num;
        // Zeroing the count after adding it keeps the same presents from being added again, and
        // the saves below store the result.
        GameSystem.present_num = 0;

        Userdata.Save_ETC8();
        Userdata.Save_ETC9();
        GameObject.Find("infoArea/ticket_gold").GetComponent<ticket_click>().update_num_print();
        transform.FindChild("text").GetComponent<string_data>().data = GameSystem.present_num.ToString();
        // Hides the count text now that it is zero; Update also stops pulsing, so the scale stays
        // wherever it was.
        num_update();
    }


    void num_update() {
        if (GameSystem.present_num == 0) {
            transform.FindChild("text").gameObject.SetActive(false);
        } else {
            transform.FindChild("text").gameObject.SetActive(true);
        }
    }
}
