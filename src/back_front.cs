/*
 * Shows the front overlay sprite for room backgrounds 0, 1 and 7 and hides it for 2 to 6 and 8 to
 * 11. Any other value leaves the renderer as it was set in the scene.
 */
using UnityEngine;

public class back_front : MonoBehaviour {

	// Use this for initialization
	void Start () {
        switch ( GameSystem.Tower.Now_Room().RoomBack ) {
            case 0:
            case 1:
            case 7:
                GetComponent<SpriteRenderer>().enabled = true;
                GetComponent<SpriteRenderer>().sprite = StaticData_Resource.RoomBack_Front_Image[ 0 ];
                break;
            case 2:
            case 3:
            case 4:
            case 5:
            case 6:
            case 8:
            case 9:
            case 10:
            case 11:
                GetComponent<SpriteRenderer>().enabled = false;
                break;
        }
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
