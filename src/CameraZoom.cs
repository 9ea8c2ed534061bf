/*
 * Clicking this object toggles the main camera between a normal view and a zoomed-out view, and
 * the collider on the object named sora is off while zoomed out. zoom_out must run before zoom_in
 * when big_flg is false, since that path restores the position zoom_out saved.
 */
using UnityEngine;

public class CameraZoom : MonoBehaviour {
	Camera cam;
	public bool zoomout_flg;
	public bool big_flg;
	private Vector3 bkup_cam_posi;

	void OnMouseDown(){
		if(!zoomout_flg)
			zoom_out();
		else
			zoom_in();
	}

	public void zoom_in(){//元の大きさにする
		zoomout_flg = false;
		// Read before the size changes, so the x is in the zoomed-out view's world units.
		float mouse_x = cam.ScreenToWorldPoint(Input.mousePosition).x;
		cam.orthographicSize =5;
		cam.gameObject.transform.localScale = new Vector3(1,1,1);
		if(big_flg){
			// Clamps the clicked x to -16..0; for example, -20 gives -16 and 3 gives 0.
			if(mouse_x < -16f)
				cam.gameObject.transform.position = new Vector3(-16,cam.gameObject.transform.position.y,cam.gameObject.transform.position.z);
			else if(mouse_x > 0f)
				cam.gameObject.transform.position = new Vector3(0,cam.gameObject.transform.position.y,cam.gameObject.transform.position.z);
			else
				cam.gameObject.transform.position = new Vector3(mouse_x,cam.gameObject.transform.position.y,cam.gameObject.transform.position.z);
		}else
			cam.gameObject.transform.position = bkup_cam_posi;

		GameObject.Find("sora").GetComponent<BoxCollider2D>().enabled = true;
	}

	public void zoom_out(){//引きの画面にする
		bkup_cam_posi = cam.gameObject.transform.position;
		zoomout_flg = true;
		cam.orthographicSize =9;
		cam.gameObject.transform.localScale = new Vector3(1.8f,1.8f,1);
		cam.gameObject.transform.position = new Vector3(-8.5f,cam.gameObject.transform.position.y,cam.gameObject.transform.position.z);

		GameObject.Find("sora").GetComponent<BoxCollider2D>().enabled = false;
	}

	// Use this for initialization
	void Start () {
		cam = Camera.main;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
