/*
 * Fills a popup that lists what each stat raise costs for one member. set takes the member's cost
 * row from MemberBaseTable, scales each entry by a multiplier derived from Kyoka_Num and writes
 * the results into the child texts text0 to text8. Start lays out those same nine texts in a
 * column and puts them on sorting layer 11, so the child names must run from text0 to text8 for
 * both methods to find them.
 */
using UnityEngine;

public class Cost_PopUp : MonoBehaviour {

	void OnMouseDown () {
	}
	public void set(MemberParam mem){
		// いまのコスなんぼよ
		int upcost = mem.BattleParam.Kyoka_Num / 25 + 1;
		// text_cnt picks the child text in order, so the order of the lines below decides which
		// label lands in which slot.
		int text_cnt = 0;
		this.transform.FindChild("text"+text_cnt.ToString()).GetComponent<string_data>().data = GameSystem.jtext.get_status_text(10) + GameSystem.jtext.numeric_changer((TableData.MemberBaseTable [(int)mem.BaseParam.No].UpCost.skill_num * upcost).ToString());
		text_cnt++;
		this.transform.FindChild("text"+text_cnt.ToString()).GetComponent<string_data>().data = "HP" + GameSystem.jtext.get_status_text(6) + GameSystem.jtext.numeric_changer((TableData.MemberBaseTable [(int)mem.BaseParam.No].UpCost.HP * upcost).ToString());
		text_cnt++;
		this.transform.FindChild("text"+text_cnt.ToString()).GetComponent<string_data>().data = "AT" + GameSystem.jtext.get_status_text(6) + GameSystem.jtext.numeric_changer((TableData.MemberBaseTable [(int)mem.BaseParam.No].UpCost.AT * upcost).ToString());
		text_cnt++;
		this.transform.FindChild("text"+text_cnt.ToString()).GetComponent<string_data>().data = "DF" + GameSystem.jtext.get_status_text(6) + GameSystem.jtext.numeric_changer((TableData.MemberBaseTable [(int)mem.BaseParam.No].UpCost.DF * upcost).ToString());
		text_cnt++;
		this.transform.FindChild("text"+text_cnt.ToString()).GetComponent<string_data>().data = "AGI" + GameSystem.jtext.get_status_text(6) + GameSystem.jtext.numeric_changer((TableData.MemberBaseTable [(int)mem.BaseParam.No].UpCost.AGI * upcost).ToString());
		text_cnt++;
		this.transform.FindChild("text"+text_cnt.ToString()).GetComponent<string_data>().data = "DEX" + GameSystem.jtext.get_status_text(6) + GameSystem.jtext.numeric_changer((TableData.MemberBaseTable [(int)mem.BaseParam.No].UpCost.DEX * upcost).ToString());
		text_cnt++;
		this.transform.FindChild("text"+text_cnt.ToString()).GetComponent<string_data>().data = "INT" + GameSystem.jtext.get_status_text(6) + GameSystem.jtext.numeric_changer((TableData.MemberBaseTable [(int)mem.BaseParam.No].UpCost.INT * upcost).ToString());
		text_cnt++;
		// The last two entries use fixed bases of 2 and 3 instead of table values, so with a
		// multiplier of 3 they show 6 and 9.
		this.transform.FindChild("text"+text_cnt.ToString()).GetComponent<string_data>().data = GameSystem.jtext.get_status_text(15) + GameSystem.jtext.numeric_changer((2 * upcost).ToString());
		text_cnt++;
		this.transform.FindChild("text"+text_cnt.ToString()).GetComponent<string_data>().data = GameSystem.jtext.get_status_text(16) + GameSystem.jtext.numeric_changer((3 * upcost).ToString());
	}

	// Use this for initialization
	void Start () {
		float yoko_hiyoko = 0.7f;
		float x_pos = -2.7f;
		float y_pos = 2.9f;
		// Each row sits 0.7 units below the one before it, so text0 is at y 2.9 and text8 is at y
		// 2.9 - 8 * 0.7 = -2.7.
		for (int i=0; i<9; i++) {
			this.transform.FindChild ("text"+i.ToString()).position = new Vector3( x_pos, y_pos - i * yoko_hiyoko, 0);
			this.transform.FindChild ("text"+i.ToString()).GetComponent<string_data>().sortinglayer = 11;
		}
	}
	void Update () {
	
	}
}
