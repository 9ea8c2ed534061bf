using UnityEngine;

/// <summary>
/// Tapping this object does nothing.
/// </summary>
public class ItemStore : MonoBehaviour {

    void OnMouseDown() {
    }

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
