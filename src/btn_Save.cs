using UnityEngine;

public class btn_Save : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

    }

    private void OnMouseDown() {
        // Writes all user data, then confirms with a message and sound.
        Userdata.Save();
        StaticData_Common.create_popup_info(GameSystem.jtext.get_common_msg(30), "", "", "", "");
        GameObject.Find("GameSystem").GetComponent<GameSystem>().play_se(13);
    }
}
