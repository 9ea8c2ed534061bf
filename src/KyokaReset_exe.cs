/*
 * Performs the reset on click. It takes 50 from each of the four stone counts and restores the
 * member's base parameters from its table entry, keeping skill level, skill and ability. It then
 * adds the amount computed by KyokaReset_Popup to the chosen stat.
 */
using UnityEngine;

public class KyokaReset_exe : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	void OnMouseDown() {
		GameSystem.guild.KyokaStone [0] -= 50;
		GameSystem.guild.KyokaStone [1] -= 50;
		GameSystem.guild.KyokaStone [2] -= 50;
		GameSystem.guild.KyokaStone [3] -= 50;

		// These four are read before the base parameters are replaced, because the table entry
		// would otherwise overwrite them; No selects that entry.
		int skillnum = GameSystem.guild.Member_Box [TrainingSystem.no.no].Member.BaseParam.skill_num;
		int skill = GameSystem.guild.Member_Box [TrainingSystem.no.no].Member.BaseParam.skill;
		int ab = GameSystem.guild.Member_Box [TrainingSystem.no.no].Member.BaseParam.Ability;
		int no = GameSystem.guild.Member_Box [TrainingSystem.no.no].Member.BaseParam.No.no;

		GameSystem.guild.Member_Box [TrainingSystem.no.no].Member.BaseParam = TableData.MemberBaseTable[no].Param;
		GameSystem.guild.Member_Box [TrainingSystem.no.no].Member.BaseParam.skill_num = skillnum;
		GameSystem.guild.Member_Box [TrainingSystem.no.no].Member.BaseParam.skill  = skill ;
		GameSystem.guild.Member_Box [TrainingSystem.no.no].Member.BaseParam.Ability = ab;

		// max_yoso picks the stat; for HP, max_d already holds the amount multiplied by 5.
		switch (KyokaReset_Popup.max_yoso) {
		case 0:
			GameSystem.guild.Member_Box[TrainingSystem.no.no].Member.BaseParam.AT += KyokaReset_Popup.max_d;
			break;
		case 1:
			GameSystem.guild.Member_Box[TrainingSystem.no.no].Member.BaseParam.DF += KyokaReset_Popup.max_d;
			break;
		case 2:
			GameSystem.guild.Member_Box[TrainingSystem.no.no].Member.BaseParam.AGI += KyokaReset_Popup.max_d;
			break;
		case 3:
			GameSystem.guild.Member_Box[TrainingSystem.no.no].Member.BaseParam.DEX += KyokaReset_Popup.max_d;
			break;
		case 4:
			GameSystem.guild.Member_Box[TrainingSystem.no.no].Member.BaseParam.INT += KyokaReset_Popup.max_d;
			break;
		case 5:
			GameSystem.guild.Member_Box[TrainingSystem.no.no].Member.BaseParam.HP += KyokaReset_Popup.max_d;
			break;
		}

		// Battle values are rebuilt from the new base values before saving.
		GameSystem.guild.Member_Box [TrainingSystem.no.no].Member.BattleParamSet_ALL ();

		string name = GameSystem.jtext.get_common_msg (49, GameSystem.guild.Member_Box [TrainingSystem.no.no].Member.BaseParam.Name);
		StaticData_Common.create_popup_info (name , string.Empty, string.Empty, string.Empty, string.Empty);
		GameObject.Find("GameSystem").GetComponent<GameSystem>().play_se(13);
		Userdata.Save ();
		// Refreshes the stone display after the deduction; the parent popup is then closed.
		GameObject.Find ("infoArea/stone").GetComponent<StoneInfo> ().update_set ();

		Destroy (transform.parent.gameObject);

	}
}
