/*
 * On start, fills the child "text" label with the caption looked up by text_no. It then copies
 * this sprite's sorting layer onto the label as the numeric code that string_data turns back into
 * a layer name.
 */
using UnityEngine;
using System.Collections.Generic;

public class btn_base : MonoBehaviour {
	public int text_no;
	void Start(){
		// The child must be named exactly "text", because FindChild returns null otherwise and
		// every lookup in this method then fails.
		transform.FindChild("text").GetComponent<string_data>().data = GameSystem.jtext.get_btn_text(text_no);
		// This switches on the sprite's sorting layer name.
		switch (GetComponent<SpriteRenderer> ().sortingLayerName) {
		case "Default":
			// This takes effect because the data change above makes the label's Update rerun init,
			// which reads sortinglayer again. For example, a sprite on "interface" gives 6, and
			// init maps 6 back to "interface".
			transform.FindChild ("text").GetComponent<string_data> ().sortinglayer = 0;
			break;
		case "back":
			transform.FindChild ("text").GetComponent<string_data> ().sortinglayer = 1;
			break;
		case "back_over":
			transform.FindChild ("text").GetComponent<string_data> ().sortinglayer = 2;
			break;
		case "object":
			transform.FindChild ("text").GetComponent<string_data> ().sortinglayer = 3;
			break;
		case "interface_back":
			transform.FindChild ("text").GetComponent<string_data> ().sortinglayer = 4;
			break;
		case "interface_back_over":
			transform.FindChild ("text").GetComponent<string_data> ().sortinglayer = 5;
			break;
		case "interface":
			transform.FindChild ("text").GetComponent<string_data> ().sortinglayer = 6;
			break;
		case "effect":
			transform.FindChild ("text").GetComponent<string_data> ().sortinglayer = 7;
			break;
		case "PopUp_back":
			transform.FindChild ("text").GetComponent<string_data> ().sortinglayer = 8;
			break;
		case "PopUp_object":
			transform.FindChild ("text").GetComponent<string_data> ().sortinglayer = 9;
			break;
		case "PopUp_InterFaceBack":
			transform.FindChild ("text").GetComponent<string_data> ().sortinglayer = 10;
			break;
		case "PopUp_InterFace":
			transform.FindChild ("text").GetComponent<string_data> ().sortinglayer = 11;
			break;
		case "PopUp2_back":
			transform.FindChild ("text").GetComponent<string_data> ().sortinglayer = 12;
			break;
		case "PopUp2_object":
			transform.FindChild ("text").GetComponent<string_data> ().sortinglayer = 13;
			break;
		case "PopUp2_InterFaceBack":
			transform.FindChild ("text").GetComponent<string_data> ().sortinglayer = 14;
			break;
		case "PopUp2_InterFace":
			transform.FindChild ("text").GetComponent<string_data> ().sortinglayer = 15;
			break;

		}
	}

	static Dictionary<string,int> al;
	//必要なら更新。
	void Update () {
	}
}
