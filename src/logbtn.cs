using UnityEngine;

public class logbtn : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	/// <summary>
	/// Shows the log area in place of the command area.
	/// </summary>
	void OnMouseDown(){
		//ログ、コマンド
		RoomSystem.logArea.SetActive(true);
		RoomSystem.commandArea.SetActive(false);
	}
}
