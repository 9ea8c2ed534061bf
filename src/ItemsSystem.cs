using UnityEngine;

public class ItemsSystem : MonoBehaviour {

	//true 憑依体一覧 false 技一覧
	public bool chara_flg = true;

	// Use this for initialization
	void Start () {
		//リスト作成
		GameSystem.ListObj.GetComponent<List>().page_update();
	}
	
	// Update is called once per frame
	void Update () {
	}
}
