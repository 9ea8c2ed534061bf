/*
 * Shows a member's training results. Start lays the text rows out in a column. set snapshots the
 * member's base values, ends training through guild.training_end, and writes each row as the
 * current value followed by a message built from the difference to the snapshot. It then rebuilds
 * battle values, refreshes the list page and saves. The member is the one held in
 * TrainingSystem.no.
 */
using UnityEngine;

public class Popup_training_result : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Rows sit at x -2.5 and y = 1.8 - 0.4 * i. Index 1 is skipped to leave a gap after
		// end_message, so end_message is at 1.8, kyoka_num at 1.0 and the last row, int, at -1.8.
		float ix = 1.8f;
		float spanY = 0.4f;
		float x = -2.5f;
		int i = 0;
			
		transform.FindChild ("text/end_message").localPosition = new Vector3 (x, ix - spanY * i, 0);
		i++;
		i++;
		transform.FindChild ("text/kyoka_num").localPosition = new Vector3 (x, ix - spanY * i, 0);
		i++;
		transform.FindChild ("text/skill_num").localPosition = new Vector3 (x, ix - spanY * i, 0);
		i++;
		transform.FindChild ("text/hp").localPosition = new Vector3 (x, ix - spanY * i, 0);
		i++;
		transform.FindChild ("text/at").localPosition = new Vector3 (x, ix - spanY * i, 0);
		i++;
		transform.FindChild ("text/df").localPosition = new Vector3 (x, ix - spanY * i, 0);
		i++;
		transform.FindChild ("text/agi").localPosition = new Vector3 (x, ix - spanY * i, 0);
		i++;
		transform.FindChild ("text/dex").localPosition = new Vector3 (x, ix - spanY * i, 0);
		i++;
		transform.FindChild ("text/int").localPosition = new Vector3 (x, ix - spanY * i, 0);
		i++;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void set() {
		MemberParam mem = GameSystem.guild.Member_Box [TrainingSystem.no.no].Member;


		// The card uses the same member as mem and is drawn before training_end changes anything.
		transform.FindChild ("Chara/chara").GetComponent<SpriteRenderer>().sprite = StaticData_Resource.Yorishiro_Image[(int)GameSystem.guild.Member_Box[TrainingSystem.no.no].Member.BaseParam.No];
		transform.FindChild ("Chara/back").GetComponent<SpriteRenderer>().sprite = StaticData_Resource.get_CardBack( GameSystem.guild.Member_Box[TrainingSystem.no.no].Member.BaseParam.Element ,  GameSystem.guild.Member_Box[TrainingSystem.no.no].Member.BaseParam.No );
		transform.FindChild ("Chara/frame").GetComponent<SpriteRenderer>().sprite = StaticData_Resource.get_CardBackFrame( GameSystem.guild.Member_Box[TrainingSystem.no.no].Member.BaseParam.Element ,  GameSystem.guild.Member_Box[TrainingSystem.no.no].Member.BaseParam.No );

		// The snapshot is taken before training_end so each row can show the change: if HP reads
		// 300 here and 340 afterwards, message 41 gets 40.
		int b_kyoka = mem.BaseParam.Kyoka_Num;
		int b_skill = mem.BaseParam.skill_num;
		int b_hp = mem.BaseParam.HP;
		int b_AT = mem.BaseParam.AT;
		int b_DF = mem.BaseParam.DF;
		int b_AGI = mem.BaseParam.AGI;
		int b_DEX = mem.BaseParam.DEX;
		int b_INT = mem.BaseParam.INT;

		// Must come after the snapshot and before the rows are filled, because the rows read the
		// values through mem again.
		GameSystem.guild.training_end (TrainingSystem.no);


		// 修練メッセージ
		transform.FindChild ("text/end_message").GetComponent<string_data>().data = GameSystem.jtext.get_common_msg(43);
		// 強化素材
		string upnum = GameSystem.jtext.get_common_msg (41, (mem.BaseParam.Kyoka_Num - b_kyoka).ToString());
		// Each row joins a status label, the current value passed through numeric_changer, and the
		// difference message; the stat rows also start with the stat name.
		string snum = GameSystem.jtext.numeric_changer(mem.BaseParam.Kyoka_Num.ToString());
		transform.FindChild ("text/kyoka_num").GetComponent<string_data>().data = GameSystem.jtext.get_status_text(9) + snum + upnum;
		// スキル修練
		upnum = GameSystem.jtext.get_common_msg (41, (mem.BaseParam.skill_num - b_skill).ToString());
		snum = GameSystem.jtext.numeric_changer (mem.BaseParam.skill_num.ToString ());
		transform.FindChild ("text/skill_num").GetComponent<string_data>().data = GameSystem.jtext.get_status_text(10) + snum + upnum;
		// hp_修練
		upnum = GameSystem.jtext.get_common_msg (41, (mem.BaseParam.HP - b_hp).ToString());
		snum = GameSystem.jtext.numeric_changer(mem.BaseParam.HP.ToString());
		transform.FindChild ("text/hp").GetComponent<string_data>().data = "HP" + GameSystem.jtext.get_status_text(6) + snum + upnum;
		// at_修練
		upnum = GameSystem.jtext.get_common_msg (41, (mem.BaseParam.AT - b_AT).ToString());
		snum = GameSystem.jtext.numeric_changer(mem.BaseParam.AT.ToString());
		transform.FindChild ("text/at").GetComponent<string_data>().data = "AT" + GameSystem.jtext.get_status_text(6) + snum + upnum;
		// DF_修練
		upnum = GameSystem.jtext.get_common_msg (41, (mem.BaseParam.DF - b_DF).ToString());
		snum = GameSystem.jtext.numeric_changer(mem.BaseParam.DF.ToString());
		transform.FindChild ("text/df").GetComponent<string_data>().data = "DF" + GameSystem.jtext.get_status_text(6) + snum + upnum;
		// AGI_修練
		upnum = GameSystem.jtext.get_common_msg (41, (mem.BaseParam.AGI - b_AGI).ToString());
		snum = GameSystem.jtext.numeric_changer(mem.BaseParam.AGI.ToString());
		transform.FindChild ("text/agi").GetComponent<string_data>().data = "AGI" + GameSystem.jtext.get_status_text(6) + snum + upnum;
		// dex_修練
		upnum = GameSystem.jtext.get_common_msg (41, (mem.BaseParam.DEX - b_DEX).ToString());
		snum = GameSystem.jtext.numeric_changer(mem.BaseParam.DEX.ToString());
		transform.FindChild ("text/dex").GetComponent<string_data>().data = "DEX" + GameSystem.jtext.get_status_text(6) + snum + upnum;
		// int_修練
		upnum = GameSystem.jtext.get_common_msg (41, (mem.BaseParam.INT - b_INT).ToString());
		snum = GameSystem.jtext.numeric_changer(mem.BaseParam.INT.ToString());
		transform.FindChild ("text/int").GetComponent<string_data>().data = "INT" + GameSystem.jtext.get_status_text(6) + snum + upnum;


		// Battle values are rebuilt from the updated base values, then the list page is refreshed
		// so the cards show the new state, and the save is written last.
		mem.BattleParamSet_ALL ();
		GameSystem.ListObj.GetComponent<List> ().page_update ();
		Userdata.Save ();
	}
}
