/*
 * Converts one copy of the selected stored skill into stones of all four elements. It then clears
 * the selection, saves stones and skill stock, refreshes the stone display, and rebuilds the
 * SkillChange list while keeping its page.
 */
using UnityEngine;

public class SkillChange_exe : MonoBehaviour {
	void OnMouseDown(){
		// 未選択中にタップしても無視
		if (SkillGetSystem.select_skillbox_no == -1) {
			GameObject.Find ("GameSystem").GetComponent<GameSystem> ().play_se (0);
			return;
		}
		// 変換成功
		GameObject.Find ("GameSystem").GetComponent<GameSystem> ().play_se (2);
		// エフェクトだす
		StaticData_Common.create_effect (9, GameObject.Find ("stone").transform.position, false,false);
		// 魂石を入手
		int up_stone = 5 * (int)TableData.SkillTable [(int)GameSystem.guild.SkillBox [SkillGetSystem.select_skillbox_no].skill_no].Rank;
		// Rank 0 gets a fixed 50 instead of 5 * 0, while rank 3 gives 15 of each stone.
		if ((int)TableData.SkillTable [(int)GameSystem.guild.SkillBox [SkillGetSystem.select_skillbox_no].skill_no].Rank == 0) {
			up_stone = 50;
		}
		GameSystem.guild.KyokaStone [0] += up_stone;
		GameSystem.guild.KyokaStone [1] += up_stone;
		GameSystem.guild.KyokaStone [2] += up_stone;
		GameSystem.guild.KyokaStone [3] += up_stone;
		// スキルを減らす
		GameSystem.guild.SkillBox [SkillGetSystem.select_skillbox_no].Num--;
		// 選択中スキルもなしにしちゃおう
		SkillGetSystem.select_skillbox_no = -1;
		// セーブ
		Userdata.SaveKeyStone ();
		Userdata.SaveSkillBox ();
		// 魂石表示を更新
		GameObject.Find ("stone").GetComponent<StoneInfo> ().update_set ();
		// ページを保存
		GameSystem.ListObj.GetComponent<List> ().page_store ("SkillChange");
		sub ();

	}
	public void sub(){
		// 画面を更新
		GameSystem.ListObj.GetComponent<List>().make_SkillBox("SkillChange",true);
		GameSystem.ListObj.GetComponent<List>().page_update();
	}
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
