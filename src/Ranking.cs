using UnityEngine;

/// <summary>
/// Empty click handler; tapping does nothing.
/// </summary>
public class Ranking : MonoBehaviour {

	void OnMouseDown(){
	}
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
