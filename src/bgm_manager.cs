/*
 * Controls this object's AudioSource for background music. change_audio swaps in a new clip, and
 * paly_audio and stop_audio only act when the play state would actually change.
 */
using UnityEngine;

public class bgm_manager : MonoBehaviour {
	public float[] volume_table;
	public int volume = 5;
	// Use this for initialization
	void Awake () {
		// Ten entries with index n holding 0.1 times n, so the table runs from 0.0 at index 0 to
		// 0.9 at index 9.
		volume_table = new float[10];

		for(int no=0;no<10;no++){
			volume_table[no] = 0.1f * no;
		}
	}

	// Update is called once per frame
	void Update () {
	
	}

	public void volume_set(int v){
		volume = v;
	}

	public void change_audio(AudioClip aud){
		// Passing the clip that is already set neither restarts nor interrupts playback.
		if (GetComponent<AudioSource>().clip != aud) {
			GetComponent<AudioSource> ().clip = aud;
			// While this component is disabled or inactive, the clip is assigned but does not
			// start until a later paly_audio call.
			if(this.isActiveAndEnabled){
				GetComponent<AudioSource> ().Play ();
			}
		}
	}

	public void paly_audio(){
		if (GetComponent<AudioSource>().isPlaying == false) {
			GetComponent<AudioSource> ().Play ();
		}
	}

	public void stop_audio(){
		if (GetComponent<AudioSource>().isPlaying == true) {
			GetComponent<AudioSource> ().Stop ();
		}
	}

	void Start(){
		volume_set(volume);

	}
}
