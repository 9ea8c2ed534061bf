using UnityEngine;

public class CharaFrame_mini_batsu : MonoBehaviour {

	void OnMouseDown () {
		// Removal is handled by the parent plate, so this object must stay a direct child of a
		// CharaFrame_Mini.
		transform.parent.GetComponent<CharaFrame_Mini>().unset();
	}
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
