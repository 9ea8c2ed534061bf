using UnityEngine;





public class btn_move : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Toggles move mode on and off.
    /// </summary>
    void OnMouseDown() {
        if ( RoomSystem.MoveMode == false ) {
            RoomSystem.MoveOn();
        }
        else{
            RoomSystem.MoveOff();
        }
    }
}
