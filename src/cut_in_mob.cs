/*
 * Mirror of the character cut-in for enemies. The image slides in from the right, starting at x 7,
 * toward end_x. Its height and scale are chosen by mob_size. The object destroys itself after the
 * same LogWait-based delay.
 */
using UnityEngine;

public class cut_in_mob : MonoBehaviour {
	float start_x = 7;
	float start_y;
	float end_x;
	float frame_add;
	bool set_flg;
	
	int move_frame_num = 3;
	
	void OnMouseDown(){
		
	}
	
	// Use this for initialization
	void Start () {
		
	}
	
	public void set(Sprite image ,int mob_size, string s_name ){
		
		// Sizes 0 to 3 pick the L, M, S and SS placements. Any other value leaves start_y at 0 and
		// the image's scale unchanged.
		switch(mob_size){
		case 0: //L
			start_y = 1.7f;
			transform.FindChild("image").localScale = new Vector3(4,4,1);
			break;
		case 1: //M
			start_y = 1.0f;
			transform.FindChild("image").localScale = new Vector3(3.5f,3.5f,1);
			break;
		case 2: //S
			start_y = 0.0f;
			transform.FindChild("image").localScale = new Vector3(3.0f,3.0f,1);		
			break;
		case 3: //SS
			start_y = 0.0f;
			transform.FindChild("image").localScale = new Vector3(2.0f,2.0f,1);			
			break;
		}
		
		transform.FindChild("action_text").GetComponent<string_data>().data = s_name;
		
		transform.FindChild("image").GetComponent<SpriteRenderer>().sprite = image;
		// end_x stays 0, so the step is 7/3 ≈ 2.33 units per frame and the image arrives in three
		// frames.
		frame_add = Mathf.Abs(start_x - end_x) /move_frame_num;
		
		set_flg = true;
		
		transform.FindChild("image").position = new Vector3(start_x,start_y,transform.position.z);
		
		Destroy(gameObject, (Userdata.LogWait * 5 + 14) / 30.0f);
	}
	
	// Update is called once per frame
	void Update () {
		if(set_flg){
			transform.FindChild("image").position -= new Vector3(frame_add,0,0);
			
			// When the image crosses end_x it snaps there but keeps its current y and z. cut_in,
			// by contrast, resets y to start_y.
			if(end_x >= transform.FindChild("image").position.x){
				transform.FindChild("image").position = new Vector3(end_x,transform.FindChild("image").position.y,transform.FindChild("image").position.z);
				set_flg = false;
			}
		}
	}
}
