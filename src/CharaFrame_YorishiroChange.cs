/*
 * Shows one member box as a selectable card in the member conversion list. set fills the card's
 * sprites, name and status button from a MemberParam and keeps the box number in bno. select_check
 * shows the owned count and the selection highlight. Tapping the card writes bno into
 * YorishiroChangeSystem.select_box_no and asks the shared List to refresh its page. Start reads
 * the box through bno, so set needs to have run first for the count to match the card.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class CharaFrame_YorishiroChange : MonoBehaviour {
	public int bno;
	void OnMouseDown()
	{
		// The cast rebuilds a MEMBERBOX_NO from the stored int, because the card keeps only the
		// number.
		YorishiroChangeSystem.select_box_no = (MEMBERBOX_NO)bno;
		GameSystem.ListObj.GetComponent<List>().page_update();
	}

	public void set (MemberParam mem,MEMBERBOX_NO n)
	{
		bno = n.no;
		// ちっぷ
		this.transform.FindChild ("chara").GetComponent<SpriteRenderer> ().sprite = StaticData_Resource.Yorishiro_Image [(int)mem.BaseParam.No];
		// かーどのちっぷ
		this.transform.FindChild ("back").GetComponent<SpriteRenderer> ().sprite = StaticData_Resource.get_CardBack (mem.BattleParam.Element, mem.BaseParam.No);
		this.transform.FindChild ("frame").GetComponent<SpriteRenderer> ().sprite = StaticData_Resource.get_CardBackFrame (mem.BattleParam.Element, mem.BaseParam.No);
		this.transform.FindChild ("name/name_text").GetComponent<string_data> ().data = mem.BaseParam.Name;
		this.transform.FindChild ("btn_status").GetComponent<btn_status_open> ().BoxNo = n.no;
	}
	// 所持数と選択状態
	public void select_check ()
	{
		this.transform.FindChild ("num").gameObject.SetActive(true);
		int num = GameSystem.guild.Member_Box[bno].Member_Num;
		// The count is capped for display only, so a box holding 150 members shows 99 while its
		// stored count stays 150.
		if (num > 99) {
			num = 99;
		}
		this.transform.FindChild ("num").GetComponent<string_data>().data = GameSystem.jtext.numeric_changer( num.ToString() );
		// 背景
		if (YorishiroChangeSystem.select_box_no == (MEMBERBOX_NO)bno) {
			((Renderer)this.transform.FindChild ("charaicon_select").gameObject.GetComponent<SpriteRenderer> ()).enabled = true;
		} else {
			((Renderer)this.transform.FindChild ("charaicon_select").gameObject.GetComponent<SpriteRenderer> ()).enabled = false;
		}
	}
	// Use this for initialization
	void Start () {
		((Renderer)this.transform.FindChild ("charaicon_select").gameObject.GetComponent<SpriteRenderer> ()).enabled = false;
		select_check ();
	}
	// Update is called once per frame
	void Update () {
		// The count frame follows the visibility of num each frame, so it appears only after
		// select_check has switched num on.
		this.transform.FindChild ("num_frame_alfa").gameObject.SetActive (this.transform.FindChild ("num").gameObject.activeSelf);
	}
}
