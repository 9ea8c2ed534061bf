/*
 * Arrow button that changes its parent volume by tani on each click, upward when up is set and
 * downward otherwise. add_volume handles the clamping and the sound.
 */
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;

public class volume_ud : MonoBehaviour {
	
	public bool up;
	
	public volume parent;
	
	public int tani;
	
	void OnMouseDown () {
		if(up){
			parent.add_volume(tani);
		}else{
			parent.add_volume(-1 * tani);
		}
	}
	
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
