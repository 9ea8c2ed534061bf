/*
 * Fills one character card with its portrait, background and frame sprites from the member's base
 * number and element. The count text is read from GetCard_Box at n.no, not from mem.
 */
using UnityEngine;

public class CharaFrame_Items : MonoBehaviour {

	public void set(MemberParam mem,MEMBERBOX_NO n){
		//容姿
		transform.FindChild("chara").GetComponent<SpriteRenderer>().sprite = StaticData_Resource.Yorishiro_Image[(int)mem.BaseParam.No];
		//背景
		transform.FindChild("back").GetComponent<SpriteRenderer>().sprite = StaticData_Resource.
			get_CardBack(mem.BattleParam.Element,mem.BaseParam.No);
		//枠
		transform.FindChild("frame").GetComponent<SpriteRenderer>().sprite = StaticData_Resource.get_CardBackFrame(mem.BattleParam.Element,mem.BaseParam.No);
		//テキスト
		transform.FindChild("text").GetComponent<string_data>().data = 
			GameSystem.jtext.get_common_msg(12,GameSystem.Tower.GetCard_Box[n.no].Member_Num.ToString(),string.Empty);

	}
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
}
