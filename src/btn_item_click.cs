using UnityEngine;

/// <summary>
/// Attached for clicks but does nothing yet.
/// </summary>
public class btn_item_click : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
