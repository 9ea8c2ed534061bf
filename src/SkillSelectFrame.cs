/*
 * Shows one stored skill as a selectable row. set fills the name, two description lines, owned
 * count and rank stamp from SkillBox entry n and the SkillTable. select_check lights the highlight
 * when this row's index matches SkillGetSystem.select_skillbox_no. Tapping the row makes it the
 * selection and refreshes the list page.
 */
using UnityEngine;

public class SkillSelectFrame : MonoBehaviour {
	public int no;

	void OnMouseDown () {
		SkillGetSystem.select_skillbox_no = no;
		GameSystem.ListObj.GetComponent<List>().page_update();
	}
	public void select_check ()
	{
		// 背景
		if (SkillGetSystem.select_skillbox_no == no) {
			((Renderer)this.transform.FindChild ("charaicon_select").gameObject.GetComponent<SpriteRenderer> ()).enabled = true;
		} else {
			((Renderer)this.transform.FindChild ("charaicon_select").gameObject.GetComponent<SpriteRenderer> ()).enabled = false;
		}
	}
	public void set(int n)
	{
		no = n;
		int s_name = GameSystem.guild.SkillBox [n].skill_no;
		string text1, text2;
		text1 = text2 = string.Empty;
		StaticData_Common.StringInGameObject( TableData.SkillTable[s_name].info,18,ref text1,ref text2);
		this.transform.FindChild ("name").GetComponent<string_data> ().data =GameSystem.jtext.get_common_msg(18, TableData.SkillTable[s_name].name, string.Empty);
		this.transform.FindChild ("info1").GetComponent<string_data> ().data = text1;
		this.transform.FindChild ("info2").GetComponent<string_data>().data = text2;
		int num = GameSystem.guild.SkillBox [n].Num;
		// Counts above 99 show as 99 in the row only, and the stored count is left unchanged.
		if (num > 99) {
			num = 99;
		}
		this.transform.FindChild ("num").GetComponent<string_data> ().data = GameSystem.jtext.get_common_msg(19, num.ToString (), string.Empty);
		// スタンプを表示する
		if ((int)(TableData.SkillTable [s_name].Rank) != 0) {
			this.transform.FindChild ("stamp").GetComponent<SpriteRenderer> ().sprite = StaticData_Resource.Stamp_Image [(int)TableData.SkillTable [s_name].Rank - 1];
		} 
		// 無しは見せない
		else {
			this.transform.FindChild ("stamp").gameObject.SetActive (false);
		}
	}
	// Use this for initialization
	void Start () {
	
	}
	// Update is called once per frame
	void Update () {
	
	}
}
