/*
 * Shows each unit's turn order as a number over it and closes when clicked. Start ranks every
 * party member and enemy on the field by agility and spawns one number object per unit. The
 * numbers are children of this object, so destroying the list removes them too.
 */
using UnityEngine;

public class act_list : MonoBehaviour {

	// Use this for initialization
	void Start () {
        Unit[] uni = new Unit[ GameSystem.PARTY_MAX + GameSystem.ENEMY_MAX ];
        int no = 0;

        for ( int i = 0 ; i < GameSystem.PARTY_MAX ; i++ ) {
            if ( RoomSystem.CharaFrame[i] != null ) {
                uni[ no ] = RoomSystem.CharaFrame[i].GetComponent<Unit>();
                no++;
            }
        }

        for ( int i = 0 ; i < GameSystem.ENEMY_MAX ; i++ ) {
            if ( RoomSystem.EnemyFrame[i] != null ) {
                uni[ no ] = RoomSystem.EnemyFrame[i].GetComponent<Unit>();
                no++;
            }
        }

        
        int[] list = new int[ no ];
        for ( int i = 0 ; i < no ; i++ ) {
            list[ i ] = 1;
        }

        // A unit's rank is 1, plus the number of units with higher agility, plus the number of
        // units with equal agility collected before it. Example: agility 7, 9, 7 gives ranks 2, 1,
        // 3.
        for ( int i = 0 ; i < no ; i++ ) {
            for ( int j = 0 ; j < no ; j++ ) {
                if ( i == j ) continue;
                if ( uni[ j ].get_BattleParam().agi() > uni[ i ].get_BattleParam().agi() ) {
                    list[ i ]++;
                }
                else if ( uni[ j ].get_BattleParam().agi() == uni[ i ].get_BattleParam().agi() && i > j ) {
                    list[ i ]++;
                }
            }
        }

        for ( int i = 0 ; i < no ; i++ ) {
            create_num( list[ i ] , uni[ i ].transform.position );
        }
        
	}

	// Update is called once per frame
	void Update () {
	
	}

    void OnMouseDown() {
        GameObject.Find( "GameSystem" ).GetComponent<GameSystem>().play_se( 1 );
        Destroy( gameObject );
    }


    /// <summary>
    /// Spawns the act_list_num prefab at pos and sets its text to no, formatted through
    /// numeric_changer.
    /// </summary>
    void create_num( int no , Vector3 pos ) {
        Quaternion quaternion = new Quaternion( 0 , 0 , 0 , 0 );
        Vector3 lpos = pos;
        GameObject prefab = (GameObject)Resources.Load( "Infinity/prefab/Room/act_list_num" );
        GameObject obj = (GameObject)Instantiate( prefab , lpos , quaternion );

        obj.transform.parent = this.transform;

        obj.transform.FindChild( "text" ).GetComponent<string_data>().data = GameSystem.jtext.numeric_changer( no.ToString() );
    }

}
