using UnityEngine;

public class GameEnd_Btn : MonoBehaviour {

	void OnMouseDown(){
		// Ignored in the editor; only a built player closes.
		Application.Quit();//ゲーム終了
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
