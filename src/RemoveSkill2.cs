/*
 * Does the same skill removal as RemoveSkill. It returns the selected member's equipped skill to
 * the stock, clears it in both battle and base stats and saves both, but it leaves the skill list
 * and screen as they are.
 */
using UnityEngine;

public class RemoveSkill2 : MonoBehaviour {
	void OnMouseDown(){
		int a = GameSystem.guild.Member_Box [GameSystem.SelectMember.no].Member.BattleParam.skill;
		// スキルなしの時は処理しない
		if (a == -1) {
			// An empty slot (-1) ends the tap with only the refusal sound.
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
		Userdata.SaveSkillBox ();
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
