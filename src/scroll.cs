/*
 * Drag-scrolls the object named "MainCamera" along whichever axes are enabled. OnMouseDown records
 * the pointer position. Each OnMouseDrag then moves the camera opposite to the pointer by the
 * pixel change divided by Scroll_Speed, clamps it to that axis's limits, and resets the recorded
 * start point.
 */
using UnityEngine;

public class scroll : MonoBehaviour {
	
	
	public bool X_MOVE;
	public bool Y_MOVE;
	public float X_MOVE_MIN;
	public float X_MOVE_MAX;
	public float Y_MOVE_MIN;
	public float Y_MOVE_MAX;
	
	float start_mx;
	float start_my;
	
	/// <summary>
	/// Pixels of drag per world unit of camera travel, so it must not be zero.
	/// </summary>
	public float Scroll_Speed = 75;    // Scroll速度
	
	void OnMouseDown()
	{
		if(X_MOVE == true){
			start_mx = Input.mousePosition.x;
		}
		
		if(Y_MOVE == true){
			start_my = Input.mousePosition.y;
		}
	}
	
	// 左クリックボタンが上がった時の処理
	void OnMouseUp()
	{

	}
	
	// ドラッグしてるときに呼ばれる関数
	void OnMouseDrag()
	{
		// The camera is looked up by name on every drag frame, and a missing object leaves cam
		// null.
		GameObject cam = GameObject.Find("MainCamera");
		// For example, a 150-pixel drag to the right with Scroll_Speed 75 moves the camera 2 units
		// left, so the content follows the pointer.
		if(X_MOVE == true){
			//移動分
			cam.transform.localPosition -= new Vector3((Input.mousePosition.x - start_mx) / Scroll_Speed ,
			                                 0.0f,
			                                 0);
			// Max is clamped before min, so if the limits are inverted the min clamp wins.
			if(cam.transform.localPosition.x >X_MOVE_MAX ){
				cam.transform.localPosition = new Vector3(X_MOVE_MAX,cam.transform.localPosition.y,cam.transform.localPosition.z);
			}
			if(cam.transform.localPosition.x < X_MOVE_MIN){
				cam.transform.localPosition = new Vector3(X_MOVE_MIN,cam.transform.localPosition.y,cam.transform.localPosition.z);
			}
			// Resetting the start point each frame keeps each move incremental, so the next frame
			// applies only the new pointer change.
			start_mx = Input.mousePosition.x;
		}
		
		if(Y_MOVE == true){
			//移動分
			cam.transform.localPosition -= new Vector3(0.0f, 
			                                 (Input.mousePosition.y - start_my) / Scroll_Speed ,
			                                 0);
			if(cam.transform.localPosition.y > Y_MOVE_MAX){
				cam.transform.localPosition = new Vector3(cam.transform.localPosition.x,Y_MOVE_MAX,cam.transform.localPosition.z);
			}
			if(cam.transform.localPosition.y < Y_MOVE_MIN){
				cam.transform.localPosition = new Vector3(cam.transform.localPosition.x,Y_MOVE_MIN,cam.transform.localPosition.z);
			}
			start_my = Input.mousePosition.y;
		}
	}


	
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {

	}
}
