/*
 * One key button in the ability-change popup. key_type indexes the guild key counts, and a click
 * spends one key and rolls a new ability with that key's odds.
 */
using UnityEngine;

public class KeyClick_Training : MonoBehaviour {

	public int key_type;

	void Start()  {
		keynum_update ();
	}

	void Update() {

	}

	void OnMouseDown() {

		// With none of this key left it only plays sound 0 and returns.
		if (GameSystem.guild.Key [key_type] <= 0) {
			GameObject.Find("GameSystem").GetComponent<GameSystem>().play_se(0);
			return;
		}
		keyuse ();
		GameObject.Find ("AbilityChange_Popup").GetComponent<AbilityChange_Popup> ().ability_change_judge (key_type);

	}

	void keyuse() {
		GameSystem.guild.Key[key_type]--;
		if ( GameSystem.guild.Key[key_type]<0 ) {
			GameSystem.guild.Key[key_type] = 0;
		}
		keynum_update ();
		GameObject.Find("GameSystem").GetComponent<GameSystem>().play_se(4);
		Userdata.SaveKeyStone ();
		GameObject.Find ("infoArea/kagi").GetComponent<KeyInfo> ().update_set ();
	}

	void keynum_update() {
		int num = GameSystem.guild.Key [key_type];
		// The shown count is capped at 999.
		if (num > 999) {
			num = 999;
		}
		this.gameObject.transform.FindChild ("num").gameObject.GetComponent<string_data> ().data = GameSystem.jtext.numeric_changer (num.ToString ());
		
	}
}
