/*
 * Slides a character image in from the left for a battle cut-in and shows the action name under
 * it. The object destroys itself after a delay based on Userdata.LogWait.
 */
using UnityEngine;

public class cut_in : MonoBehaviour {
	float start_x = -5;
	float start_y = -0.5f;
	float end_x;
	float frame_add;
	bool set_flg;
	
	int move_frame_num = 3;
	
	void OnMouseDown(){
	
	}
	
	// Use this for initialization
	void Start () {
		
	}
	
	public void set(Sprite image ,string s_name ){
		transform.FindChild("image").GetComponent<SpriteRenderer>().sprite = image;
		// end_x is never assigned, so it stays 0. The step is |-5 - 0| / 3 ≈ 1.67 units per frame,
		// reaching x 0 in three frames.
		frame_add = Mathf.Abs(start_x - end_x) /move_frame_num;
		
		set_flg = true;
		
		transform.FindChild("action_text").GetComponent<string_data>().data = s_name;
		
		transform.FindChild("image").position = new Vector3(start_x,start_y,transform.position.z);
		
		// Lifetime in seconds is (LogWait*5+14)/30. For example, LogWait 2 gives 24/30 = 0.8 s.
		Destroy(gameObject, (Userdata.LogWait * 5 + 14) / 30.0f);
	}
	
	// Update is called once per frame
	void Update () {
		if(set_flg){
			transform.FindChild("image").position += new Vector3(frame_add,0,0);
			
			// Once the image reaches or passes end_x, it snaps to end_x and movement stops.
			if(end_x <= transform.FindChild("image").position.x){
				transform.FindChild("image").position = new Vector3(end_x,start_y,transform.position.z);
				set_flg = false;
			}
		}
	}
}
