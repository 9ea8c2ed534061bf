/*
 * On a click during manual battle input, sets a plain attack for every party member who has not
 * chosen yet. Outside battle or in auto mode it only plays sound 0.
 */
using UnityEngine;

public class btn_AllAttack : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnMouseDown() {
        if ( !RoomSystem.BattleMode ) {
            GameObject.Find( "GameSystem" ).GetComponent<GameSystem>().play_se( 0 );
            return;
        }
        
        if ( RoomSystem.AutoMode ) {
            GameObject.Find( "GameSystem" ).GetComponent<GameSystem>().play_se( 0 );
            return;
        }


        // 全員攻撃
        PARTY_NO index;
        int frg = 0;
        index.no = (int)PARTY_NO.PARTY_TOP;

        // The loop condition is what finishes the turn: ActSetChecker returns true once every
        // member has an action, and at that point it also picks enemy actions and starts play.
        // Each pass selects the member after the last one, wrapping past PARTY_MAX, and gives that
        // member action 0 against the selected enemy. frg stops the loop after 101 passes that
        // reach a member.
        while ( !GameObject.Find( "RoomSystem/BattleSystem" ).gameObject.GetComponent<BattleSystem>().ActSetChecker() ) {
            if ( index.no >= GameSystem.PARTY_MAX ) {
                index.no = (int)PARTY_NO.PARTY_TOP;
                continue;
            }
            if ( GameSystem.guild.PartyMember[ index.no ].no == -1 ) {
                index.no++;
                continue;
            }


            RoomSystem.CharaChange( index );

            if ( RoomSystem.CharaFrame[ GameSystem.Tower.Selected_PartyNo.no ].GetComponent<Charactor>().action == -1 ) {
                RoomSystem.CharaFrame[ GameSystem.Tower.Selected_PartyNo.no ].GetComponent<Charactor>().action_set( 0 , RoomSystem.EnemyFrame[ GameSystem.Tower.Selected_MobNo.no ] );
            }


            index.no = GameSystem.Tower.Selected_PartyNo.no + 1;
            frg++;
            if ( frg > 100 ){
                break;
            }
        }
        GameObject.Find( "GameSystem" ).GetComponent<GameSystem>().play_se( 11 );
    }
}
