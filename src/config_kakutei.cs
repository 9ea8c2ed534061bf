/*
 * Confirms the config: the volume controls get the Userdata volumes, and the LogWait control's
 * value is copied into Userdata. Sound 11 plays, then Save_Config runs after LogWait is updated.
 */
using UnityEngine;

public class config_kakutei : MonoBehaviour {

	void OnMouseDown () {
		GameObject.Find ("GameSystem/ConfigPopUp/Volume/BGM_Volume").GetComponent<volume> ().set_volume (Userdata.BGM_Volume);
		GameObject.Find ("GameSystem/ConfigPopUp/Volume/SE_Volume").GetComponent<volume> ().set_volume (Userdata.SE_Volume);

		Userdata.LogWait = GameObject.Find ("LogWait").GetComponent<ParamChange> ().param;

		GameObject.Find ("GameSystem").GetComponent<GameSystem> ().play_se (11);
		Userdata.Save_Config ();
	}

	void Start () {
	
	}
	void Update () {
	
	}
}
