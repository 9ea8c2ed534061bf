using UnityEngine;

/// <summary>
/// A tap hides the parent without destroying it.
/// </summary>
public class MyDisable : MonoBehaviour {
	
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnMouseDown (){
		GameObject.Find ("GameSystem").GetComponent<GameSystem>().play_se((int)SE_LIST.BUTTON_OR_COST);
		transform.parent.gameObject.SetActive(false);
	}
}
