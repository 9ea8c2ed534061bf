/*
 * Quits the current run to the title screen after a yes/no popup. Clicks are ignored in auto mode
 * and during a character event. Answering yes shows the child "blackout" and sets flg. Update then
 * counts frames and calls chudan_sub, which saves the game and changes the scene.
 */
using UnityEngine;

public class chudan_btn : MonoBehaviour {
	
	bool flg;
	int cnt;
	
	void OnMouseDown(){
		if(RoomSystem.AutoMode)return;
		
		if(CharaEventSystem.event_flg)return;
		
		string m_text = GameSystem.jtext.get_common_msg(59);
		string m_s_text = "";
											
		StaticData_Common.Create_Popup_YesNo(m_text,m_s_text,chudan_exe);
	}
	
	void chudan_exe(){
		flg = true;
		transform.FindChild("blackout").gameObject.SetActive(true);
	}
		
	void chudan_sub(){
		// The tower data and chudan_data are both set before the Userdata.Save call. GameSystem is
		// destroyed before the fade to Title starts.
		Userdata.SaveTower();
		Userdata.save_int("chudan_data",1);
		
		Debug.Log("Quit");
		
		Userdata.Save();
		Destroy(GameObject.Find("GameSystem"));
		GameSystem.ListObj.GetComponent<List>().ListOff();
		
		StaticData_Common.fade_sys.scene_change_on("Title",false);
	}

	// Use this for initialization
	void Start () {
	
		flg = false;
		cnt = 0;
	}
	
	// Update is called once per frame
	void Update () {
		if(flg){
			cnt++;
			
			// Waits Application.targetFrameRate frames, e.g. 60 frames, about one second at 60
			// fps. If that value is 0 or negative, the first counted frame already passes. flg is
			// cleared first, so chudan_sub runs once.
			if(cnt >= Application.targetFrameRate){
				cnt = 0;
				flg = false;
				chudan_sub();
			}
		}
	}
}
