/*
 * Confirms an ability change: on click it writes the ability rolled by AbilityChange_Popup into
 * the member chosen in TrainingSystem, recomputes battle values, announces the change, saves and
 * closes the popup found by name.
 */
using UnityEngine;

public class AbilityChange_Exe : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown() {


		// アビリティ変更
		GameSystem.guild.Member_Box [(int)TrainingSystem.no].Member.BaseParam.Ability = AbilityChange_Popup.after_ab;
		// Battle values are rebuilt after the base ability is written so that they include the new
		// ability.
		GameSystem.guild.Member_Box [(int)TrainingSystem.no].Member.BattleParamSet_ALL ();

		// ポップアップ
		string name = GameSystem.guild.Member_Box[(int)TrainingSystem.no].Member.BaseParam.Name;
		string ability = TableData.AbilityTable [AbilityChange_Popup.after_ab].name;
		StaticData_Common.create_popup_info (GameSystem.jtext.get_common_msg (47, name, ability), string.Empty, string.Empty, string.Empty, string.Empty);
		GameObject.Find("GameSystem").GetComponent<GameSystem>().play_se(13);
		Userdata.Save ();
		Destroy (GameObject.Find ("AbilityChange_Popup"));

	}



}
