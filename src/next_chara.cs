/*
 * On tap, moves the selection to the next occupied party slot, then plays sound 1 and calls
 * RoomSystem.CharaChange. Taps are ignored in AutoMode or when fewer than two slots are filled.
 */
using UnityEngine;
using UnityEngine.UI;

public class next_chara : MonoBehaviour {

    void OnMouseDown() {

        if (RoomSystem.AutoMode)
        {
            return;
        }

        {
            int num = 0;

            for ( int i = 0; i < 4; i++ ) {
                if ( GameSystem.guild.PartyMember[i].no != -1 ) num++;
            }

            if ( num <= 1 ) return;
        }

        {
            // Scanning starts after the current slot and wraps at 4. For example, if the current
            // slot is 3, slot 0 is empty and slot 1 is filled, the result is 1.
            int num = GameSystem.Tower.Selected_PartyNo.no + 1;

            for ( int i = 0; i < 4; i++ ) {
                if ( num >= 4 ) {
                    num = 0;
                }

                if ( GameSystem.guild.PartyMember[num].no != -1 ) {
                    break;
                }
							
                num++;
            }

            GameObject.Find("GameSystem").GetComponent<GameSystem>().play_se(1);
            RoomSystem.CharaChange((PARTY_NO)num);
        }
    }
		
    // Use this for initialization
    void Start () {

    }
	
    // Update is called once per frame
    void Update () {

    }
}
