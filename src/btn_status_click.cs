using UnityEngine;

public class btn_status_click : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnMouseDown() {
        // Status opens only while a party member is selected.
        if ( GameSystem.Tower.Selected_PartyNo.no != -1 ) create_StatusPrint();
    }

   
    void create_StatusPrint() {
        StaticData_Common.create_StatusPrint( GameSystem.guild.PartyMember[ GameSystem.Tower.Selected_PartyNo.no ] );
    }
}
