/*
 * Undoes unsaved stat raises on the selected member. It rebuilds the battle stats, restores HP and
 * skill_num from the base values, redraws StatusCustom, and refunds used_const to the stone pool
 * of the member's element.
 */
using UnityEngine;

public class ListbackBtn : MonoBehaviour {

	void OnMouseDown () {

		// 値をもとに戻す
		MemberParam mem = GameSystem.guild.Member_Box[GameSystem.SelectMember.no].Member;
		mem.BattleParamSet ();
		mem.BattleParam.HP = mem.BaseParam.HP;
		mem.BattleParam.skill_num = mem.BaseParam.skill_num;
		GameObject.Find ("StatusCustom").GetComponent<StatusCustom> ().update_print ();
		GameSystem.guild.KyokaStone [mem.BaseParam.Element] += StatusCustom.used_const;
		StatusCustom.used_const = 0;
	}
	
	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
	
	}
}
