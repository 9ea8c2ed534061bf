using UnityEngine;

public class YorishiroChangeSystem : MonoBehaviour {
	// 選択中のボックスNo
	public static MEMBERBOX_NO select_box_no;
	/// <summary>
	/// Refreshes the stone display, clears the selection to -1 and rebuilds the member list.
	/// </summary>
	public void List_Update(){
		GameObject.Find ("stone").GetComponent<StoneInfo> ().update_set ();
		string no = "yorishiro_change";
		select_box_no.no = -1;
		GameSystem.ListObj.GetComponent<List>().make_MemberBox(no);
		GameSystem.ListObj.GetComponent<List>().page_update();
	}
	void Check()
	{
		// なんか表示部分が変わったので、リスト更新で済むように変更
		this.List_Update ();
	}
	// Use this for initialization
	void Start () {
		// Clears any selection kept from an earlier visit, since the field is static.
		select_box_no.no = -1;
		this.List_Update ();
	} 
	// Update is called once per frame
	void Update () {

	}
}
