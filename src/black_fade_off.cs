using UnityEngine;

/// <summary>
/// Fades objects out one after another: each waits until the shared timing equals its own
/// my_timing.
/// </summary>
public class black_fade_off : MonoBehaviour {

	public int my_timing;

	public static int timing;
	float speed = 2f;
	// Use this for initialization
	void Start () {
		// Only the first object in the chain resets the shared counter, so a reloaded scene starts
		// from zero.
		if(my_timing==0){
			timing=0;
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(timing==my_timing){
			op_system.now_obj=this.gameObject;
			// Alpha drops by 2/255 per frame, so a full fade takes about 128 frames.
			GetComponent<SpriteRenderer>().color -= new Color(0,0,0,speed/255);
			if(GetComponent<SpriteRenderer>().color.a<=0){
				// Advancing timing hands over to the next object; destroying only this component
				// leaves the sprite in place.
				timing++;
				Destroy(this);
			}
		}
	}
}
