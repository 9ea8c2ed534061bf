using UnityEngine;

/// <summary>
/// Plays one clip on its own AudioSource, then destroys the whole GameObject once playback ends.
/// </summary>
public class audio : MonoBehaviour {
	//からっぽのゲームオブジェクトにアタッチして使ってください。
	public bool start_flg;	//スタートフラグ。

	public int no; //管理Noです。

	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
		// Guards the self-destroy: before set() runs, isPlaying is false and the object would be
		// destroyed at once.
		if (start_flg == false) return;

		if (!GetComponent<AudioSource>().isPlaying){
			Destroy(gameObject);
		}
	}
	/// <summary>
	/// The volume argument is not applied; the AudioSource keeps its own volume.
	/// </summary>
	public void set(int pno,AudioClip au,float volume){
		no = pno;
		GetComponent<AudioSource>().clip = au;
		GetComponent<AudioSource>().Play();
		start_flg = true;
	}
}
