using UnityEngine;

/// <summary>
/// A tap hides only this object.
/// </summary>
public class MyNonActive : MonoBehaviour {

	// Use this for initialization
	void Start () {	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnMouseDown (){
		GameObject.Find ("GameSystem").GetComponent<GameSystem>().play_se((int)SE_LIST.BUTTON_OR_COST);
		this.gameObject.SetActive(false);
	}
}
