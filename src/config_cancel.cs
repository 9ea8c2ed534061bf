/*
 * Discards unconfirmed config edits: sound 0 plays, the BGM and SE controls return to the
 * managers' current volumes, and LogWait returns to the saved Userdata value.
 */
using UnityEngine;

public class config_cancel : MonoBehaviour {

	void OnMouseDown () {
		GameObject.Find ("GameSystem").GetComponent<GameSystem> ().play_se (0);
		GameObject.Find ("BGM_Volume").GetComponent<ParamChange> ().param_change (GameObject.Find ("GameSystem/bgm_manager").GetComponent<bgm_manager> ().volume);
		GameObject.Find ("SE_Volume").GetComponent<ParamChange> ().param_change (GameObject.Find ("GameSystem/se_manager").GetComponent<SE_manager> ().volume);

		GameObject.Find ("LogWait").GetComponent<ParamChange> ().param_change (Userdata.LogWait);
	}

	void Start () {
	
	}
	void Update () {
	
	}
}
