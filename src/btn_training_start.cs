/*
 * Starts training for the member in TrainingSystem.no, saves the members at once, refreshes the
 * list page, shows common message 42 with sound 13, and closes the parent panel.
 */
using UnityEngine;

public class btn_training_start : MonoBehaviour {
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

    }

    private void OnMouseDown() {

        GameSystem.guild.training_in(TrainingSystem.no);
        Userdata.SaveMembers();
        GameSystem.ListObj.GetComponent<List>().page_update();

        StaticData_Common.create_popup_info(GameSystem.jtext.get_common_msg(42),"","","","");
        GameObject.Find("GameSystem").GetComponent<GameSystem>().play_se(13);
        Destroy(transform.parent.gameObject);

    }
}
