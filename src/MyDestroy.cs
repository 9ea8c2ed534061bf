using UnityEngine;

/// <summary>
/// A tap closes the whole parent popup after playing the button sound.
/// </summary>
public class MyDestroy : MonoBehaviour {
	
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnMouseDown (){
		GameObject.Find ("GameSystem").GetComponent<GameSystem>().play_se((int)SE_LIST.BUTTON_OR_COST);
		Destroy (this.transform.parent.gameObject);
	}
}
