using UnityEngine;

/// <summary>
/// Button that opens the config popup through GameSystem.
/// </summary>
public class config_create : MonoBehaviour {
	
	
	void OnMouseDown(){
		// The sound plays before the popup opens.
		GameObject.Find("GameSystem").GetComponent<GameSystem>().play_se(1);
		create_cosnt_popup();
	}
	
	//ポップアップ作成
	public void create_cosnt_popup(){		
		GameObject.Find("GameSystem").GetComponent<GameSystem>().ConfigOpen();
	}
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
}
