using UnityEngine;

public class YesClick : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	private void OnMouseDown() {
		// Callback runs before the popup is destroyed; a null yes_exec throws.
		this.transform.parent.GetComponent<PopUpYesNo>().yes_exec();
		Destroy(this.transform.parent.gameObject);
	}
}
