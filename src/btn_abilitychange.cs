/*
 * Opens the ability-change popup from the training popup when at least one of the four key types
 * has a count above zero, then destroys the parent popup.
 */
using UnityEngine;

public class btn_abilitychange : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown() {
		// 鍵が０だったら変更できないよー
		if (GameSystem.guild.Key [0] <= 0 && GameSystem.guild.Key [1] <= 0 && GameSystem.guild.Key [2] <= 0 && GameSystem.guild.Key [3] <= 0) {
			GameObject.Find("GameSystem").GetComponent<GameSystem>().play_se(0);
			return;
		}

		Create_Popup_AbilityChange ();
		Destroy (transform.parent.gameObject);
	}

	void Create_Popup_AbilityChange() {
		// ポップアップ生成
		Quaternion qua = new Quaternion (0f, 0f, 0f, 0f);
		GameObject res = (GameObject)Resources.Load ("Infinity/prefab/PopUp_abiritychange");
		GameObject instance = (GameObject)Instantiate (res, new Vector3 (0, 0, -3), qua);

		instance.GetComponent<AbilityChange_Popup> ().set ();
		// KeyClick_Training and AbilityChange_Exe look the popup up by this name.
		instance.name = "AbilityChange_Popup";
	}
}
