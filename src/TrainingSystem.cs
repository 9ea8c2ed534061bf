/*
 * Configures the training popup for one member box and keeps that box in the static no, which the
 * ability change, reset and result popups read afterwards. The buttons shown depend on the
 * member's training state and on the guild's highest floor.
 */
using UnityEngine;

public class TrainingSystem : MonoBehaviour {

	/// <summary>
	/// This selection is shared, so set must run before any of the follow-up popups are opened.
	/// </summary>
	static public MEMBERBOX_NO no;

	void Start() {

	}

	void Update() {

	}

	public void set(MEMBERBOX_NO n) {
		no = n;
		transform.FindChild ("training_cancel").gameObject.SetActive (false);
		// onoff 0 hides the end button and offers ability change and reset. Any other value hides
		// start, ability change and reset, and shows the training kyoka count.
		if (GameSystem.guild.Member_Box [n.no].training.onoff == 0) {
			transform.FindChild ("training_end").gameObject.SetActive (false);
			transform.FindChild ("text_kyoka_num").gameObject.SetActive (false);
			transform.FindChild ("abilitychange").gameObject.SetActive (true);
			transform.FindChild ("abilitychange/text_abiritycost").GetComponent<string_data> ().data = GameSystem.jtext.get_common_msg (44);
			transform.FindChild ("kyoka_reset").gameObject.SetActive (true);
			transform.FindChild ("kyoka_reset/text_yorisirocost").GetComponent<string_data> ().data = "各魂石を５０ずつ消費します";

		} else {
			transform.FindChild ("training_start").gameObject.SetActive (false);
			transform.FindChild ("text_kyoka_num").gameObject.SetActive (true);
			transform.FindChild ("abilitychange").gameObject.SetActive (false);
			transform.FindChild ("kyoka_reset").gameObject.SetActive (false);
			transform.FindChild ("text_kyoka_num").GetComponent<string_data>().data = GameSystem.jtext.get_common_msg(40,GameSystem.guild.Member_Box[n.no].training.kyoka_num.ToString());
		}
		//プレハブ時の画像を変更
		transform.FindChild ("Chara/chara").GetComponent<SpriteRenderer>().sprite = StaticData_Resource.Yorishiro_Image[(int)GameSystem.guild.Member_Box[n.no].Member.BaseParam.No];
		transform.FindChild ("Chara/back").GetComponent<SpriteRenderer>().sprite = StaticData_Resource.get_CardBack( GameSystem.guild.Member_Box[n.no].Member.BattleParam.Element ,  GameSystem.guild.Member_Box[n.no].Member.BaseParam.No );
		transform.FindChild ("Chara/frame").GetComponent<SpriteRenderer>().sprite = StaticData_Resource.get_CardBackFrame( GameSystem.guild.Member_Box[n.no].Member.BattleParam.Element ,  GameSystem.guild.Member_Box[n.no].Member.BaseParam.No );


		// The floor gates run after the state branch and override it: at MaxFloor 25, ability
		// change stays available but the reset is hidden.
		if(GameSystem.guild.MaxFloor < 20){
			transform.FindChild ("abilitychange").gameObject.SetActive (false);
		}

		if(GameSystem.guild.MaxFloor < 30){
			transform.FindChild ("kyoka_reset").gameObject.SetActive (false);
		}

	}






}
