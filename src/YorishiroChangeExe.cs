/*
 * Converts surplus copies of the selected member into stones of its element after a yes/no
 * confirmation. OnMouseDown checks the selection and the copy count, builds the question from the
 * name, element colour and calc's amount, and passes exec as the confirm callback. exec removes
 * one copy with MemberTake, adds the stones, rebuilds the list through YorishiroChangeSystem,
 * saves and reports the result.
 */
using UnityEngine;

public class YorishiroChangeExe : MonoBehaviour {
	void OnMouseDown (){
		int sn = YorishiroChangeSystem.select_box_no.no;
		string text;
		// -1 is the reset selection set by YorishiroChangeSystem, so a tap with no card chosen
		// only plays the refusal sound.
		if (sn == -1) {
			GameObject.Find ("GameSystem").GetComponent<GameSystem> ().play_se (0);
			return;
		}
		// 変換できるのは3体目から
		if (GameSystem.guild.Member_Box [sn].Member_Num <= 2)
		{
			StaticData_Common.create_popup_info ("変換できるのは３体目からです", string.Empty, string.Empty, string.Empty, string.Empty);
			GameObject.Find ("GameSystem").GetComponent<GameSystem> ().play_se (0);
			return;
		}
		string name = GameSystem.guild.Member_Box [sn].Member.BaseParam.Name;
		GameObject.Find ("GameSystem").GetComponent<GameSystem> ().play_se (1);
		int kyoka_stone_num;
		// 変換して得る魂石
		kyoka_stone_num = calc ();
		string ystatus;
		// 変換先の魂石の属性
		ystatus = elm(GameSystem.guild.Member_Box [YorishiroChangeSystem.select_box_no.no].Member.BaseParam.Element);
		text = name + "を" + ystatus + "の魂石" + kyoka_stone_num.ToString() + "個に変換します。";
		string s_text = "よろしいですか？";
		StaticData_Common.Create_Popup_YesNo (text, s_text, exec);
	}
	string elm( int el)
	{
		switch(el)
		{
		case 0:
			return "赤";
		case 1:
			return "青";
		case 2:
			return "緑";
		case 3:
			return "橙";
		}
		// Element numbers outside 0 to 3 give an empty colour word in the message.
		return string.Empty;
	}
	// 魂石の計算
	int calc()
	{
		int kokaston;
		// Rank 1 gives 20 stones and rank 2 gives 30, while rank 0 is overridden below to 60.
		kokaston = 10 + 10 * (int)GameSystem.guild.Member_Box [YorishiroChangeSystem.select_box_no.no].Member.BaseParam.Rank;
		// Nは特別
		if (GameSystem.guild.Member_Box [YorishiroChangeSystem.select_box_no.no].Member.BaseParam.Rank == 0) {
			kokaston = 60;
		}
		return kokaston;
	}
	// こうかんだ
	void exec()
	{
		// 交換
		GameSystem.guild.MemberTake(GameSystem.guild.Member_Box [YorishiroChangeSystem.select_box_no.no].Member.BaseParam.No);
		string name =  GameSystem.guild.Member_Box [YorishiroChangeSystem.select_box_no.no].Member.BaseParam.Name;
		int kyoka_stone_num;
		// 変換して得る魂石
		kyoka_stone_num = calc ();
		// 魂石を入手
		GameSystem.guild.KyokaStone[GameSystem.guild.Member_Box [YorishiroChangeSystem.select_box_no.no].Member.BaseParam.Element] += kyoka_stone_num;

		// List_Update resets the selection to -1 and rebuilds the member list, so the name and
		// stone amount must be read before this line.
		GameObject.Find ("YorishiroChangeSystem").GetComponent<YorishiroChangeSystem> ().List_Update ();
		// リストの更新
		GameSystem.ListObj.GetComponent<List>().page_update();
		// 魂石の音
		GameObject.Find ("GameSystem").GetComponent<GameSystem>().play_se(13);
		// save
		Userdata.Save ();
		string text;
		text = name + "を魂石と交換した";
		StaticData_Common.create_popup_info (text, string.Empty, string.Empty, string.Empty, string.Empty);
	}
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
