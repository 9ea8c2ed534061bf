/*
 * Makes a sprite blink by lowering its alpha by value/255 each frame until it is nearly
 * transparent, then raising it back to opaque, over and over.
 */
using UnityEngine;

public class tenmetsu : MonoBehaviour {
	public float value = 7;	//1フレームあたりの増加量。7で１秒に１周、15で１曲か。
	float add;
	void Start () {
		add = value;
	}
	
	// Update is called once per frame
	void Update () {
		// With the default of 7, one fade from 1 to near 0 takes about 37 frames.
		if (GetComponent<SpriteRenderer> ().color.a >= 1.0f) {
			add = value;
		}
		else if (GetComponent<SpriteRenderer> ().color.a <= 1.0f / 255.0f) {
			add = -value;
		}

		GetComponent<SpriteRenderer> ().color -= new Color (0, 0, 0, add / 255);
	}
}
