using UnityEngine;

public class trap_msg_obj : MonoBehaviour {

	public int no;

	void OnMouseDown(){
		// The parent must carry a trap_msgs component, or this call fails.
		transform.parent.GetComponent<trap_msgs>().switch_on(no);
	}

	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
	
	}
}
