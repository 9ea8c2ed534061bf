/*
 * Party icon that selects its member on click, ignoring empty slots and the member already
 * selected. select_check shows the highlight child only while this icon's slot is the selected
 * one.
 */
using UnityEngine;

public class chara_icon_click : MonoBehaviour {

    public PARTY_NO PartyNo;

    public void select_check() {
        if ( GameSystem.Tower.Selected_PartyNo == PartyNo ) {
            this.transform.FindChild( "charaicon_select" ).gameObject.GetComponent<SpriteRenderer>().enabled = true;
        }
        else {
            this.transform.FindChild( "charaicon_select" ).gameObject.GetComponent<SpriteRenderer>().enabled = false;
        }
    }


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnMouseDown() {
        if ( GameSystem.guild.PartyMember[ PartyNo.no ].no == -1 ){
            return;
        }
        if ( GameSystem.Tower.Selected_PartyNo == PartyNo ) {
            return;
        }
        RoomSystem.CharaChange( PartyNo );
    }
}
