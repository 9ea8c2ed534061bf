using UnityEngine;

public class NoClick : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	private void OnMouseDown() {
		// Closes by destroying the parent; no callback is invoked here.
		Destroy(this.transform.parent.gameObject);
	}
}
