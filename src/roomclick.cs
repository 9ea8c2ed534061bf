/*
 * Declares a component whose Start and Update are empty.
 */
using UnityEngine;
public class RoomClick : MonoBehaviour {
	
	void Start () {
	}
	
	void Update () {
	}
}
