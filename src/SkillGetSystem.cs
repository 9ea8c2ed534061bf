/*
 * Holds the skill screens' shared state and fills the SkillGet header. select_skillbox_no is a
 * static selection read by the skill rows and the conversion button, with -1 meaning nothing is
 * selected. init resets it and refreshes the list page. When the active scene is SkillGet, init
 * also shows the selected member's name, current skill and two copies of its card. Start runs init
 * when the scene loads, and RemoveSkill calls it again after a removal.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
public class SkillGetSystem : MonoBehaviour 
{
	// 選択中のスキルボックスNoを保持
	public static int select_skillbox_no = -1;	// スキルボックスNoをなしに
	/// <summary>
	/// memlist_bkup fills this with a copy of the first num entries of the given array.
	/// </summary>
	public static int[] mem_list;
	// 初期化
	public static void init()
	{
		select_skillbox_no = -1;
		GameSystem.ListObj.GetComponent<List>().page_update();
		// In any other scene, only the selection reset and page refresh above take effect.
		if( SceneManager.GetActiveScene().name == "SkillGet" )
		{
			MemberParam member = GameSystem.guild.Member_Box [GameSystem.SelectMember.no].Member;
			// 名前
			GameObject.Find ("label_name/text").GetComponent<string_data> ().data = member.BaseParam.Name;
			// 現在セットのスキル
			GameObject.Find ("label_skill").GetComponent<btn_skillInfo> ().set (member.BaseParam.skill);
			// 依代アイコン2か所
			GameObject.Find ("SkillGetSystem/Chara").GetComponent<yorisiro_info_Popup> ().set ((int)member.BaseParam.No);
			GameObject.Find ("SkillGetSystem/Chara/chara").GetComponent<SpriteRenderer> ().sprite = StaticData_Resource.Yorishiro_Image [(int)member.BaseParam.No];
			GameObject.Find ("SkillGetSystem/Chara/back").GetComponent<SpriteRenderer> ().sprite = StaticData_Resource.get_CardBack (member.BattleParam.Element, member.BaseParam.No);
			GameObject.Find ("SkillGetSystem/Chara/frame").GetComponent<SpriteRenderer> ().sprite = StaticData_Resource.get_CardBackFrame (member.BattleParam.Element, member.BaseParam.No);

			GameObject.Find ("SkillGetSystem/Chara2").GetComponent<yorisiro_info_Popup> ().set ((int)member.BaseParam.No);
			GameObject.Find ("SkillGetSystem/Chara2/chara").GetComponent<SpriteRenderer> ().sprite = StaticData_Resource.Yorishiro_Image [(int)member.BaseParam.No];
			GameObject.Find ("SkillGetSystem/Chara2/back").GetComponent<SpriteRenderer> ().sprite = StaticData_Resource.get_CardBack (member.BattleParam.Element, member.BaseParam.No);
			GameObject.Find ("SkillGetSystem/Chara2/frame").GetComponent<SpriteRenderer> ().sprite = StaticData_Resource.get_CardBackFrame (member.BattleParam.Element, member.BaseParam.No);

		}
	}
	public static void memlist_bkup(int num,int[] data){
		// A new array is made on each call, so later writes to data do not reach mem_list, and
		// data must hold at least num entries or the loop throws.
		mem_list = new int[num];
		for (int i = 0; i < num; i++) {
			mem_list [i] = data [i];
		}
	}

	// Use this for initialization
	void Start () {
		init ();

	}

	// Update is called once per frame
	void Update () {
	
	}
}
