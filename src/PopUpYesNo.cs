using UnityEngine;

public class PopUpYesNo : MonoBehaviour {

	public delegate void AFTER_EXE();
	public AFTER_EXE	yes_exec;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	// 呼び出し時にメッセージ設定
	public void set(string str1, string str2, AFTER_EXE exec) {
		// Children named text1 and text2 with string_data must exist; exec runs only on yes.
		this.transform.FindChild("text1").GetComponent<string_data>().data = str1;
		this.transform.FindChild("text2").GetComponent<string_data>().data = str2;
		yes_exec = exec;
	}

}
