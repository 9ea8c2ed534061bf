/*
 * Moves the object by speed_x and speed_y world units every frame. When an axis passes its end
 * value in its direction of travel, that axis snaps back to its start value, giving an endless
 * loop.
 */
using UnityEngine;

public class slide_loop : MonoBehaviour {
	public float st_x;
	public float st_y;
	public float end_x;
	public float end_y;
	public float speed_x;
	public float speed_y;
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		transform.position += new Vector3(speed_x, speed_y, 0);
		// An axis with zero speed is never reset.
		if (speed_x != 0) {
			if(speed_x > 0){
				// For example, with st_x -10, end_x 10 and speed_x 0.5, the object jumps back to
				// -10 once x exceeds 10. Any overshoot past the end value is dropped rather than
				// carried over.
				if(end_x < transform.position.x){
					transform.position = new Vector3(st_x,transform.position.y,transform.position.z);
				}
			}
			if(speed_x < 0){
				if(end_x > transform.position.x){
					transform.position = new Vector3(st_x,transform.position.y,transform.position.z);
				}
			}
		}
		
		if (speed_y != 0) {
			if(speed_y > 0){
				if(end_y < transform.position.y){
					transform.position  = new Vector3(transform.position.x,st_y,transform.position.z);
				}
			}
			if(speed_y < 0){
				if(end_y > transform.position.y){
					transform.position  = new Vector3(transform.position.x,st_y,transform.position.z);
				}
			}
		}
	}
}
