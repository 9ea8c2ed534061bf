/*
 * Resumes a suspended run. A click with chudan_data at 0 only plays sound 0. Otherwise a yes/no
 * popup appears, and on yes exec shows the blackout child and starts a frame count. Update then
 * calls ReStart.
 */
using UnityEngine;

public class ReStart_Btn : MonoBehaviour {

	bool flg;
	int cnt;
	
	void OnMouseDown(){
		if(Userdata.load_int("chudan_data")==0){
			GameObject.Find("GameSystem").GetComponent<GameSystem>().play_se(0);
			return;
		}
		string str1=GameSystem.jtext.get_common_msg(69);
		string str2=GameSystem.jtext.get_common_msg(70);
		StaticData_Common.Create_Popup_YesNo(str1,str2,new PopUpYesNo.AFTER_EXE(exec));
	}

	void exec(){
		flg=true;
		transform.FindChild("blackout").gameObject.SetActive(true);
	}
	
	void ReStart(){
		Userdata.LoadTower();
		// Cleared only after the tower is loaded, so later clicks take the early-return branch.
		Userdata.save_int("chudan_data",0);
		StaticData_Common.fade_sys.scene_change_on("room",false);
	}
	
	// Use this for initialization
	void Start () {
		flg=false;
		cnt=0;
	}
	
	// Update is called once per frame
	void Update () {
		if(!flg)return;
		cnt++;
		// At a targetFrameRate of 60, ReStart runs on the 60th Update after yes. At Unity's
		// default of -1, it runs on the first.
		if(cnt>=Application.targetFrameRate){
			cnt=0;flg=false;
			ReStart();
		}
	}
}
