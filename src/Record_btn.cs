using UnityEngine;

/// <summary>
/// Button that opens the play record popup.
/// </summary>
public class Record_btn : MonoBehaviour {
	void OnMouseDown() {
		create_record_popup ();
	}
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}		public static void create_record_popup(){
		// 記録ポップアップ
		Vector3 pos = new Vector3(0, 0, -5);
		// All-zero quaternion passed as the spawn rotation.
		Quaternion qua = new Quaternion(0,0,0,0);
		// The popup prefab is loaded from Resources on each tap, so its path must stay under a
		// Resources folder.
		GameObject pObj  = (GameObject)Resources.Load("Infinity/prefab/record_pop_up");
		GameObject pop_up   = (GameObject) Instantiate(pObj, pos, qua);
		// set fills the texts; Start lays them out once the popup becomes active.
		pop_up.GetComponent<Record_pop_up> ().set ();
	}
}
