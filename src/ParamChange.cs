using UnityEngine;

public class ParamChange : MonoBehaviour {
	public string param_name;//変数の名前
	public int param;//参照する変数
	public int param_num;//変えられる数値の数

	public void param_change(int n){//クリックされたら変数を変更して色を付ける
		// Stores the value first so the recolouring below uses it.
		param = n;
		select_check();
	}

	public void select_check(){
		for(int i=0;i<param_num;i++){//変更する数値の数
			// Children must be named num_0 up to num_(param_num-1), each with ParamChange_Num.
			transform.FindChild("num_"+i).GetComponent<ParamChange_Num>().param_check(param);//色を付けにいく
		}
	}

	// Use this for initialization
	void Start () {
		// Names other than "BGM", "SE" or "Speed" keep the inspector value.
		if(param_name == "BGM")
			param_change(GameObject.Find("GameSystem/bgm_manager").GetComponent<bgm_manager>().volume);//bgmの音量を読み込む
		else if(param_name == "SE")
			param_change(GameObject.Find("GameSystem/se_manager").GetComponent<SE_manager>().volume);//seの音量を読み込む
		else if(param_name == "Speed")
			param_change(Userdata.LogWait);//改行時の待ち時間を読み込む

		select_check();//色を付けにいく
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
