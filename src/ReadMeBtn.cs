using UnityEngine;

public class ReadMeBtn : MonoBehaviour {

	/// <summary>
	/// Opens the child readme object; it is never hidden here.
	/// </summary>
	void OnMouseDown(){
		GameObject.Find("GameSystem").GetComponent<GameSystem>().play_se(1);
		transform.FindChild("readme").gameObject.SetActive(true);
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
