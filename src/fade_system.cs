/*
 * Slides a fade sprite over the view to cover a scene change. scene_change_on moves the sprite to
 * its start edge, and Update carries it to the origin and then loads the target scene.
 * scene_change_off pushes it from the origin to its end edge and turns the camera's GUILayer back
 * on. start_flg and end_flg together act as a lock, so no new transition begins while either phase
 * runs. Start registers this instance in StaticData_Common.fade_sys.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class fade_system : MonoBehaviour {
	bool tate_flg;
	public float start_posi_x;
	public float end_posi_x;
	public float start_posi_y;
	public float end_posi_y;
	public float speed = 0;
	string target_scene;
	public bool start_flg;
	public bool end_flg;
	public void scene_change_on(string str,bool tate){
		// Calls made during either phase are ignored, so repeated taps cannot restart the slide or
		// change its target.
		if (start_flg == true || end_flg == true)
			return;

		tate_flg = tate;
		// GUI layer input stays off until the end phase finishes. The sprite and collider are
		// found by the object name "fade_system".
		Camera.main.GetComponent<GUILayer> ().enabled = false;
		GameObject.Find ("fade_system").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("fade_system").GetComponent<BoxCollider2D> ().enabled = true;
		start_flg = true;
		target_scene = str;
		//画面端に移動する
		if (tate_flg == true) {
			transform.localPosition = new Vector3(0,start_posi_y,1);
		} else {
			transform.localPosition = new Vector3(start_posi_x,0,1);
		}
		GameObject.Find ("GameSystem").GetComponent<GameSystem> ().play_se (1);
	}
	public void scene_change_off(){
		if (start_flg == true || end_flg == true)
			return;
		end_flg = true;
		transform.localPosition = new Vector3(0,0,1);
	}
	void Start () {
		StaticData_Common.fade_sys = this;
	}
	
	// Update is called once per frame
	void Update () {
		if (start_flg == true) {
			if(tate_flg == true){
				transform.localPosition += new Vector3(0 ,speed,0);
				// Speed is added every frame but only reaching zero or above is tested, so the
				// start position must be below zero and speed must be positive. For example, a
				// start of -10 with speed 0.5 loads on the 20th frame.
				if(transform.localPosition.y >= 0){
					transform.localPosition = new Vector3(0 ,0,1);
					start_flg = false;
					// The sprite snaps to the origin before the load, so the view is fully covered
					// when the scene switches.
					SceneManager.LoadScene(target_scene); 
				}
			}
			else{
				transform.localPosition += new Vector3(speed, 0,0);
				if(transform.localPosition.x >= 0){
					transform.localPosition = new Vector3(0,0,1);
					start_flg = false;
					SceneManager.LoadScene(target_scene); 
				}
			}
		}
		
		if (end_flg == true) {
			if(tate_flg == true){
				transform.localPosition += new Vector3(0 ,speed,0);
				// The end position must lie past zero in the direction of speed, and the sprite
				// stops exactly on it.
				if(transform.localPosition.y >= end_posi_y){
					transform.localPosition = new Vector3(0 ,end_posi_y,1);
					Camera.main.GetComponent<GUILayer> ().enabled = true;
					end_flg = false;
				}
			}
			else{
				transform.localPosition += new Vector3(speed ,0,0);
				if(transform.localPosition.x >= end_posi_x){
					transform.localPosition = new Vector3(end_posi_x,0,1);
					Camera.main.GetComponent<GUILayer> ().enabled = true;
					end_flg = false;
				}
			}
		}
	}
}
