using UnityEngine;

/// <summary>
/// Makes the sprite blink by moving its alpha by value/255 each frame. The direction flips at full
/// opacity and at 1/255.
/// </summary>
public class SmallBox_Icon : MonoBehaviour {

	public float value = 7;
	private float add;

	// Use this for initialization
	void Start () {
		add = value;
	}
	
	// Update is called once per frame
	void Update () {
		if (GetComponent<SpriteRenderer>().color.a >= 1) {
			add = value;
		}else if(GetComponent<SpriteRenderer>().color.a <= 0.003921569f){
			add = - value;
		}
		GetComponent<SpriteRenderer>().color -= new Color(0, 0, 0, add/255);
	}
		
}
