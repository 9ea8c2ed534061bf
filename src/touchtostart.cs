/*
 * Shows a pulsing "now loading" label and switches it to "touch to start" after just over 100
 * frames. The next tap then plays sound effect 1, shows the child "btn" and hides the label. The
 * alpha changes by 8/255 per frame through string_data's color field, which string_data picks up
 * in its own Update.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class touchtostart : MonoBehaviour {
	int counter;
	bool flg = false;
	bool start_ok;
	bool tenmetsu_sw = false;
	void OnMouseDown(){
		if (start_ok == false)
			return;
		GameObject.Find ("GameSystem").GetComponent<GameSystem> ().play_se (1);
		// Clearing start_ok at once makes later taps do nothing.
		start_ok = false;
		transform.FindChild ("btn").gameObject.SetActive (true);
		transform.FindChild ("text").gameObject.SetActive (false);
	}

	// Use this for initialization
	void Start () {
		transform.FindChild ("text").GetComponent<string_data>().data = "now loading";
		flg = true;
	}
	
	// Update is called once per frame
	void Update () {
		// After a tap, both flags are false and Update stops here.
		if (flg == false && start_ok == false)
			return;
		if (tenmetsu_sw == true) {
			transform.FindChild ("text").GetComponent<string_data> ().color -= new Color (0, 0, 0, 8 / 255.0f);
			if(transform.FindChild ("text").GetComponent<string_data> ().color.a <= 0){
				tenmetsu_sw = false;
			}
			
		} else if (tenmetsu_sw == false) {
			transform.FindChild ("text").GetComponent<string_data> ().color += new Color (0, 0, 0, 8 / 255.0f);
			if(transform.FindChild ("text").GetComponent<string_data> ().color.a >= 1.0f){
				tenmetsu_sw = true;
			}
		}

		if (flg == true)
			counter++;
		else
			return;
		// counter counts Updates since Start, so the text changes on the 101st frame.
		if (counter>100){
			transform.FindChild ("text").GetComponent<string_data> ().data = "touch to start";
			start_ok = true;
			flg = false;
		}
	}
}
