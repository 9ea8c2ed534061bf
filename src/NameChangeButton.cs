/*
 * On click, plays a sound and opens the name-change popup, placed at z -9 and named
 * NameChangeSystem.
 */
using UnityEngine;

public class NameChangeButton : MonoBehaviour {

	public NameChangeButton () {}
	
    void OnMouseDown () {

        GameObject.Find("GameSystem").GetComponent<GameSystem>().play_se((int)SE_LIST.BUTTON_OR_COST);
		PopUp_Create();
	}
	
	// Use this for initialization
	void Start () {
	}

	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Static, so the popup can be opened without a button instance.
	/// </summary>
	static public void PopUp_Create(){
		Quaternion rot = new Quaternion(0,0,0,0);
		
		GameObject item_pref =  (GameObject)Resources.Load ("Infinity/prefab/NameChangeSystem");
		
		GameObject Test = (GameObject)Instantiate (item_pref	,new Vector3(0,0,-9), rot );
		Test.name = "NameChangeSystem";

	}
}
