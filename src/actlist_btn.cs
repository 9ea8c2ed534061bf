/*
 * Opens the turn-order list on click. It leaves move mode if that is on, spawns the act_list
 * prefab at z -5, names it act_list and plays sound 1.
 */
using UnityEngine;

public class actlist_btn : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnMouseDown() {
        if ( RoomSystem.MoveMode ) {
            RoomSystem.MoveOff();
        }
        create();
    }

    private void create() {
        Quaternion quaternion = new Quaternion( 0 , 0 , 0 , 0 );
        Vector3 lpos = new Vector3( 0 , 0 , -5 );
        GameObject prefab = (GameObject)Resources.Load( "Infinity/prefab/Room/act_list" );
        GameObject obj = (GameObject)Instantiate( prefab , lpos , quaternion );
        obj.name = "act_list";
        GameObject.Find( "GameSystem" ).GetComponent<GameSystem>().play_se( 1 );
    }
}
