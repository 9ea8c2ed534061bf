/*
 * Shows a popup frame with five text lines, and marks it open through GameSystem.popup_flg. set
 * raises the string_data of children text1 to text5 to sorting layer 15, writes the five strings
 * in order and plays sound 1. Awake raises the shared flag and OnDestroy lowers it.
 */
using UnityEngine;

public class PopUp_Frame : MonoBehaviour {

	void OnMouseDown(){
	}

	public void set(string str1,string str2,string str3,string str4,string str5)
    {
		transform.FindChild("text1").GetComponent<string_data>().sortinglayer=15;
		transform.FindChild("text2").GetComponent<string_data>().sortinglayer=15;
		transform.FindChild("text3").GetComponent<string_data>().sortinglayer=15;
		transform.FindChild("text4").GetComponent<string_data>().sortinglayer=15;
		transform.FindChild("text5").GetComponent<string_data>().sortinglayer=15;
		
		transform.FindChild("text1").GetComponent<string_data>().data=str1;
		transform.FindChild("text2").GetComponent<string_data>().data=str2;
		transform.FindChild("text3").GetComponent<string_data>().data=str3;
		transform.FindChild("text4").GetComponent<string_data>().data=str4;
		transform.FindChild("text5").GetComponent<string_data>().data=str5;
		
		GameObject.Find("GameSystem").GetComponent<GameSystem>().play_se(1);
	}

	// Use this for initialization
	void Awake () {
		GameSystem.popup_flg=true;
	}

	void OnDestroy(){
		// The flag is one static bool, not a count, so destroying any frame sets it false whatever
		// other frames exist.
		GameSystem.popup_flg=false;
	}
	
	void Start () {
	}

	void Update () {
		
	}
}
