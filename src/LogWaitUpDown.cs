/*
 * Clicking steps Userdata.LogWait by one, up or down by the up flag, only while it stays within
 * min to max, plays a sound on each change and shows the value in the sibling label zero-padded,
 * e.g. 7 as "LogWait:007".
 */
using UnityEngine;

public class LogWaitUpDown : MonoBehaviour {

	public bool up;
	public int max;
	public int min;
	// Use this for initialization
	void Start () {
		update_text();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnMouseDown()
	{
		if( up && max > Userdata.LogWait)
		{
			Userdata.LogWait += 1;
			GameObject.Find("GameSystem").GetComponent<GameSystem>().play_se(2);
			
		}
		else if( !up && min < Userdata.LogWait ){
			Userdata.LogWait -= 1;
			GameObject.Find("GameSystem").GetComponent<GameSystem>().play_se(2);
			
		}
		update_text();
	}
	
	
	public void update_text(){
		transform.parent.FindChild("text").GetComponent<TextMesh>().text = "LogWait:" + Userdata.LogWait.ToString("D3");
	}
}
