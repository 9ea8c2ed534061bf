using UnityEngine;

/// <summary>
/// Empty click handler; it only gives the object a mouse-down target.
/// </summary>
public class OnMouse_Only : MonoBehaviour {
	
	void OnMouseDown(){
	}
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
