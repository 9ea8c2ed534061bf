/*
 * Fills the record popup with the guild's lifetime counters. set writes nine lines into children
 * text0 to text8, each one a label from get_record_text for the same index followed by a counter
 * from GameSystem.guild or its Records. Start stacks those nine children 0.7 units apart from y
 * 2.8 and moves them to sorting layer 11, so set and Start must agree on the nine child names.
 */
using UnityEngine;

public class Record_pop_up : MonoBehaviour {

	void OnMouseDown () {
	}
	public void set(){
		// 到達階層
		int text_cnt = 0;
		// text_cnt serves both as the child suffix and as the label index, so label n always lands
		// in text n.
		this.transform.FindChild("text"+text_cnt.ToString()).GetComponent<string_data>().data = GameSystem.jtext.get_record_text(text_cnt) + GameSystem.jtext.numeric_changer(GameSystem.guild.MaxFloor.ToString());
		text_cnt++;
		// 完全制覇
		this.transform.FindChild("text"+text_cnt.ToString()).GetComponent<string_data>().data = GameSystem.jtext.get_record_text(text_cnt) + GameSystem.jtext.numeric_changer(GameSystem.guild.Records.PerfectFloor_Num.ToString());
		text_cnt++;
		// 速攻制覇数
		this.transform.FindChild("text"+text_cnt.ToString()).GetComponent<string_data>().data = GameSystem.jtext.get_record_text(text_cnt) + GameSystem.jtext.numeric_changer(GameSystem.guild.Records.FastClear_Num.ToString());
		text_cnt++;
		// 敵調査数
		this.transform.FindChild("text"+text_cnt.ToString()).GetComponent<string_data>().data = GameSystem.jtext.get_record_text(text_cnt) + GameSystem.jtext.numeric_changer(GameSystem.guild.Records.Enemy.ToString());
		text_cnt++;
		// 逃走モンスター数
		this.transform.FindChild("text"+text_cnt.ToString()).GetComponent<string_data>().data = GameSystem.jtext.get_record_text(text_cnt) + GameSystem.jtext.numeric_changer(GameSystem.guild.Records.Escape_Num.ToString());
		text_cnt++;
		// 踏み割った依代数
		this.transform.FindChild("text"+text_cnt.ToString()).GetComponent<string_data>().data = GameSystem.jtext.get_record_text(text_cnt) + GameSystem.jtext.numeric_changer(GameSystem.guild.Records.BreakYorisiro_Num.ToString());
		text_cnt++;
		// 宝箱開閉数
		this.transform.FindChild("text"+text_cnt.ToString()).GetComponent<string_data>().data = GameSystem.jtext.get_record_text(text_cnt) + GameSystem.jtext.numeric_changer(GameSystem.guild.Records.Box.ToString());
		text_cnt++;
		// 強化数
		this.transform.FindChild("text"+text_cnt.ToString()).GetComponent<string_data>().data = GameSystem.jtext.get_record_text(text_cnt) + GameSystem.jtext.numeric_changer(GameSystem.guild.Records.Kyoka_Num.ToString());
		text_cnt++;
		// 博士使用数
		this.transform.FindChild("text"+text_cnt.ToString()).GetComponent<string_data>().data = GameSystem.jtext.get_record_text(text_cnt) + GameSystem.jtext.numeric_changer(GameSystem.guild.Records.Hakase_Num.ToString());
		text_cnt++;
	}
	// Use this for initialization
	void Start () {
		float yoko_hiyoko = 0.7f;
		float x_pos = -2.7f;
		float y_pos = 2.8f;
		// With 0.7 spacing, the rows run from y 2.8 for text0 down to 2.8 - 8 * 0.7 = -2.8 for
		// text8.
		for (int i=0; i<9; i++) {
			this.transform.FindChild ("text"+i.ToString()).position = new Vector3( x_pos, y_pos - i * yoko_hiyoko, 0);
			this.transform.FindChild ("text"+i.ToString()).GetComponent<string_data> ().sortinglayer = 11;
		}
	}
}
