/*
 * Writes the party's X and Y into a text component once, through common message 20.
 */
using UnityEngine;

public class NowPosition : MonoBehaviour {

	void Start () {
		GetComponent<string_data> ().data = GameSystem.jtext.get_common_msg (20, GameSystem.Tower.Now_X.ToString(), GameSystem.Tower.Now_Y.ToString());
	}
	
	void Update () {
	
	}
}
