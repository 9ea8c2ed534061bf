/*
 * On click, replaces the shared guild with a fresh one holding four starting members, sets four
 * KyokaStone slots to 20 each, adds skills 3, 6, 9 and 12, clears the opening flag, saves, and
 * then writes GameVersion 0.
 */
using UnityEngine;

public class ALL_RESET : MonoBehaviour {
	void OnMouseDown(){
		//メンバー初期化
		GameSystem.guild = new Guild ();
		GameSystem.guild.MemberPut (CHARACTOR_NO.SOULDIER);
		GameSystem.guild.MemberPut (CHARACTOR_NO.HEAL);
		GameSystem.guild.MemberPut (CHARACTOR_NO.THIEF);
		GameSystem.guild.MemberPut (CHARACTOR_NO.MAGICIAN);
		//投資初期化。
		GameSystem.guild.KyokaStone [0] = 20;
		GameSystem.guild.KyokaStone [1] = 20;
		GameSystem.guild.KyokaStone [2] = 20;
		GameSystem.guild.KyokaStone [3] = 20;
		//技をきゅうそくてんの代わりにつける
		GameSystem.guild.SkillPut (3);
		GameSystem.guild.SkillPut (6);
		GameSystem.guild.SkillPut (9);
		GameSystem.guild.SkillPut (12);
		//オープニングをもう一度みれるようにする。
		GameSystem.opning_flg = 0;
		//セーブ。
		Userdata.Save();
		//バージョンを初期状態をに変更(オープニング再生のために)
		Userdata.save_int("GameVersion",0);
	}
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
