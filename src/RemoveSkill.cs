/*
 * Takes the equipped skill off the selected member on the SkillGet screen and returns it to the
 * skill stock. It saves members and stock, then rebuilds the skill list and refreshes the screen
 * through SkillGetSystem.init.
 */
using UnityEngine;

public class RemoveSkill : MonoBehaviour {
	void OnMouseDown(){
		int a = GameSystem.guild.Member_Box [GameSystem.SelectMember.no].Member.BattleParam.skill;
		// スキルなしの時は処理しない
		if (a == -1) {
			GameObject.Find ("GameSystem").GetComponent<GameSystem> ().play_se (0);
			return;
		}
		// 元に戻す
		GameSystem.guild.SkillPut (a);
		// 空っぽに
		GameSystem.guild.Member_Box[GameSystem.SelectMember.no].Member.BattleParam.skill = -1;
		// 基本のも空っぽに
		GameSystem.guild.Member_Box[GameSystem.SelectMember.no].Member.BaseParam.skill = GameSystem.guild.Member_Box[GameSystem.SelectMember.no].Member.BattleParam.skill;
		// セーブ
		Userdata.SaveMembers ();
		// Members and skill stock are saved together, because the skill has moved from one to the
		// other.
		Userdata.SaveSkillBox ();
		// スキルリストを作り直す
		GameSystem.ListObj.GetComponent<List> ().make_SkillBox("SkillGet",false);
		// 表示を初期化
		SkillGetSystem.init ();
		// 効果音
		GameObject.Find ("GameSystem").GetComponent<GameSystem> ().play_se (1);
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
