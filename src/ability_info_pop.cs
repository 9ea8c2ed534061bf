using UnityEngine;

/// <summary>
/// Behaviour with no logic; Start and Update are empty.
/// </summary>
public class ability_info_pop : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
