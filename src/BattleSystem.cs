/*
 * Runs a turn-based battle: ActTable holds one slot per queued actor, and BattleSystem fills it,
 * orders it and plays it back one step per frame. Once every party member has chosen an action,
 * ActSetChecker picks enemy actions and sorts the table by agility. Update then shows each
 * occupied slot's log on one frame and runs its action on a later one. Pending log lines,
 * destroyed units, a wiped-out party and a won battle take priority over the next action. init
 * must run before a battle starts, and act_tbl must already be assigned because the static field
 * starts out null.
 */
using UnityEngine;


/// <summary>
/// Fixed-size action queue of ENEMY_MAX + PARTY_MAX + 73 slots. A slot whose user is null is empty,
/// and now_act is the index that BattleSystem.Update plays next.
/// </summary>
public class ActTable {
    // 行動テーブル
    public struct Action {
        public GameObject user;
        public bool member_flg;
        public int log;
    }

    public Action[] Table;
    public int now_act;


    public ActTable() {
        init();
    }


    /// <summary>
    /// Allocates a fresh array, which drops every entry from a previous battle, then clears it
    /// through Reset.
    /// </summary>
    public void init() {
        this.Table = new Action[ GameSystem.ENEMY_MAX + GameSystem.PARTY_MAX + 73 ];
        this.Reset();
    }


    /// <summary>
    /// Empties slots only by nulling user; member_flg and log keep their old values until ActionSet
    /// or an insert overwrites them.
    /// </summary>
    public void Reset() {
        for ( int i = 0 ; i < ( GameSystem.ENEMY_MAX + GameSystem.PARTY_MAX + 73 ) ; i++ ) {
            this.Table[ i ].user = null;
        }
        this.now_act = 0;
    }


    /// <summary>
    /// Gives u a single slot. If u already has a slot, its flag is replaced and log is reset to 0
    /// in place, so it keeps its position; otherwise the first empty slot is used. When the table
    /// is full, nothing is stored.
    /// </summary>
    public void ActionSet( GameObject u , bool flg ) {
        for ( int i = 0 ; i < ( GameSystem.ENEMY_MAX + GameSystem.PARTY_MAX + 73 ) ; i++ ) {
            // 変更に対応
            if ( this.Table[ i ].user == u ) {
                this.Table[ i ].user = u;
                this.Table[ i ].member_flg = flg;
                this.Table[ i ].log = 0;

                return;
            }
        }
        for ( int i = 0 ; i < ( GameSystem.ENEMY_MAX + GameSystem.PARTY_MAX + 73 ) ; i++ ) {
            if ( this.Table[ i ].user == null ) {
                this.Table[ i ].user = u;
                this.Table[ i ].member_flg = flg;
                this.Table[ i ].log = 0;
                break;
            }
        }
    }

    /// <summary>
    /// Walks from the second-to-last slot down to posi, copying each occupied slot one place later,
    /// then writes u at posi. Example: with posi 2 and users A, B, C in slots 0 to 2, C moves to
    /// slot 3 and slot 2 gets u, giving A, B, u, C. Nothing is written when posi lies outside 0 to
    /// the second-to-last index.
    /// </summary>
    public void ActionInsert( GameObject u , bool flg , int posi ) {
        // データを一つ後ろに持って行くことでスペースを作る
        for ( int i = ( GameSystem.ENEMY_MAX + GameSystem.PARTY_MAX + 71 ) ; i >= 0 ; i-- ) {
            if ( this.Table[ i ].user != null ) {
                this.Table[ i + 1 ] = this.Table[ i ];
            }
            if ( i == posi ) {
                this.Table[ i ].user = u;
                this.Table[ i ].member_flg = flg;
                this.Table[ i ].log = 0;
                break;
            }
        }
    }

    /// <summary>
    /// Same shift as the other overload, with the insert position fixed at now_act + 1, so u acts
    /// right after the actor currently being played.
    /// </summary>
    public void ActionInsert( GameObject u , bool flg ) {
        // データを一つ後ろに持って行くことでスペースを作る
        for ( int i = ( GameSystem.ENEMY_MAX + GameSystem.PARTY_MAX + 71 ) ; i >= 0 ; i-- ) {
            if ( this.Table[ i ].user != null ) {
                this.Table[ i + 1 ] = this.Table[ i ];
            }
            if ( i == ( this.now_act + 1 ) ) {
                this.Table[ i ].user = u;
                this.Table[ i ].member_flg = flg;
                this.Table[ i ].log = 0;
                break;
            }
        }
    }



    /// <summary>
    /// Bubble-sorts the whole table by agility, highest first, then rewinds now_act to 0. Empty
    /// slots score -9999 so they sink below occupied ones. A swap happens only on a strictly
    /// greater value, so units with equal agility keep their earlier order. Example: agility 5,
    /// empty, 9 becomes 9, 5, empty.
    /// </summary>
    public void SetEnd() {
        int num;
        int num2;
        for ( int j = 0 ; j < GameSystem.PARTY_MAX + GameSystem.ENEMY_MAX + 73 - 1 ; j++ ) {
            for ( int m = GameSystem.PARTY_MAX + GameSystem.ENEMY_MAX + 73 - 1 ; m > j ; m-- ) {
                if ( this.Table[ m ].user == null ) {
                    num = -9999;
                }
                else {
                    num = this.Table[ m ].user.GetComponent<Unit>().get_BattleParam().agi();
                }

                if ( this.Table[ m - 1 ].user == null ) {
                    num2 = -9999;
                }
                else {
                    num2 = this.Table[ m - 1 ].user.GetComponent<Unit>().get_BattleParam().agi();
                }

                if ( num > num2 ) {
                    Action action = this.Table[ m ];
                    this.Table[ m ] = this.Table[ m - 1 ];
                    this.Table[ m - 1 ] = action;
                }
            }
        }
        this.now_act = 0;
    }
}

public class BattleSystem : MonoBehaviour {

    /// <summary>
    /// Set right after the party-wipe message is queued. Update acts on it on a later frame, once
    /// that message has been shown.
    /// </summary>
    public static bool ALLDead_Flg;
    /// <summary>
    /// Set by battle_end_check. While it is true, Update grants drops on one frame and leaves the
    /// battle on the next, with drop_flg telling the two frames apart.
    /// </summary>
    public static bool BattleEnd_Flg;
    public static bool drop_flg;
    /// <summary>
    /// Set on a 7% roll as the battle closes in a room that is not an opened treasure room, just
    /// before the room scene is reloaded.
    /// </summary>
    public static bool skiildrop_flg;
    /// <summary>
    /// One entry per enemy slot, filled by init with that enemy's skill number, or -1 where no
    /// enemy stands.
    /// </summary>
    public static int[] skiildropbox;
    /// <summary>
    /// Totals over the room's enemies, built by init and passed to the drop calls. enemy_element is
    /// not a total: it holds the element of the last occupied enemy slot.
    /// </summary>
    private static int enemy_rank;
    private static int enemy_lv;
    private static int enemy_element;
    
    // 逃げるために使える方向
    public static int EscapeDir;

    // 該当行動リスト
    public static ActTable act_tbl = null;
    
    /// <summary>
    /// パーティ全員の行動がセットされたかチェックし、揃っていれば敵の行動を決める
    /// </summary>
    /// <returns>true:行動セット完了 , false:未セットのメンバーあり</returns>
    public bool ActSetChecker() {
        // Any party slot holding a member whose character still has action -1 blocks the turn;
        // empty slots (no == -1) are skipped.
        bool flg = true;
        for ( int i = 0 ; i < GameSystem.PARTY_MAX ; i++ ) {
            if ( GameSystem.guild.PartyMember[ i ].no != -1 && RoomSystem.CharaFrame[ i ].GetComponent<Charactor>().action == -1 ) {
                flg = false;
            }
        }

        if ( !flg ) {
            return false;
        }

        // Auto mode is turned on before the enemy choices and the sort, so Update starts playing
        // the table on a following frame.
        AutoOn();

        for ( int i = 0 ; i < GameSystem.ENEMY_MAX ; i++ ) {
            if ( RoomSystem.EnemyFrame[ i ] != null ) {
                // An enemy with no skill, no uses left, or state 3 reported by OnStateErr_Checker
                // always gets action 0. Any other enemy gets action 0 on a 70% roll and action 1
                // otherwise.
                if ( RoomSystem.EnemyFrame[ i ].GetComponent<Enemy>().get_BattleParam().skill == -1 ||
                     RoomSystem.EnemyFrame[ i ].GetComponent<Enemy>().get_BattleParam().skill_num <= 0 ||
                     RoomSystem.EnemyFrame[ i ].GetComponent<Enemy>().OnStateErr_Checker(3) ){
                    RoomSystem.EnemyFrame[ i ].GetComponent<Enemy>().action_set( 0 , gameObject );
                }
                else if ( StaticData_Common.randjudge_100( 70 ) ){
                    RoomSystem.EnemyFrame[ i ].GetComponent<Enemy>().action_set( 0 , gameObject );
                }
                else{
                    RoomSystem.EnemyFrame[ i ].GetComponent<Enemy>().action_set( 1 , gameObject );
                }
            }
        }


        // Sorting happens only here, after every enemy has chosen, so the table is ordered by
        // agility before the first step plays.
        act_tbl.SetEnd();
        return true;
    }

    /// <summary>
    /// Clears the flags, empties the action and log tables, shows the room's treasure box if it has
    /// one, and spawns each room enemy. Music, drop totals and appearance logs are prepared only
    /// when RoomSystem.RoomChangeFlg is set; otherwise the method returns right after spawning.
    /// </summary>
    public void init() {
        ALLDead_Flg = false;
        BattleEnd_Flg = false;
        drop_flg = false;

        act_tbl.init();
        RoomSystem.log_tbl.init();

        // BoxRank -1 means the room has no box; any other value indexes the box sprite.
        if ( GameSystem.Tower.Now_Room().BoxRank != -1 ) {
            this.transform.FindChild( "image_box" ).gameObject.SetActive( true );
            this.transform.FindChild( "image_box" ).GetComponent<SpriteRenderer>().sprite = StaticData_Resource.BOX_S_Image[ GameSystem.Tower.Now_Room().BoxRank ];
        }
        else {
            this.transform.FindChild( "image_box" ).gameObject.SetActive( false );
        }
        
        for ( int i = 0 ; i < GameSystem.ENEMY_MAX ; i++ ) {
            if ( GameSystem.Tower.Now_Room().Enemy[ i ] != null ) {
                RoomSystem.create_enemy( (PARTY_NO)i );
                RoomSystem.TargetChange_Reset();
            }
        }

        if ( !RoomSystem.RoomChangeFlg ) {
            return;
        }


        // frg stays true until the first appearance message is logged. The boss branch clears it,
        // so in a boss room every appearance is logged with mode 1 after the boss message.
        bool frg = true;
        if ( GameSystem.Tower.Now_Room().RoomObjectType == (int)RoomImage.ROOM_OBJ.BOSS_ROOM ) {
            // Boss rooms pick track 0 or 1 on an even roll; all other rooms use track 2.
            if ( StaticData_Common.randjudge_100( 50 ) ) {
                GameObject.Find( "GameSystem" ).GetComponent<GameSystem>().bgm_change( 0 );
            }
            else {
                GameObject.Find( "GameSystem" ).GetComponent<GameSystem>().bgm_change( 1 );
            }
            this.AutoOn();
            RoomSystem.log_tbl.LogSet( GameSystem.jtext.get_common_msg( 15 , string.Empty , string.Empty ) , 0 );
            frg = false;
        }
        else {
            GameObject.Find( "GameSystem" ).GetComponent<GameSystem>().bgm_change( 2 );            
        }

        skiildrop_flg = false;
        skiildropbox = new int[ GameSystem.ENEMY_MAX ];
        // The totals restart at 0 here and are rebuilt below; when RoomChangeFlg is false they
        // keep their previous values.
        enemy_rank = 0;
        enemy_lv = 0;
        enemy_element = 0;

        for ( int i = 0 ; i < GameSystem.ENEMY_MAX ; i++ ) {
            skiildropbox[ i ] = -1;
            if ( GameSystem.Tower.Now_Room().Enemy[ i ] != null ) {
                this.AutoOn();
                enemy_rank += GameSystem.Tower.Now_Room().Enemy[ i ].BaseParam.Param.Rank;
                enemy_lv += GameSystem.Tower.Now_Room().Enemy[ i ].lv;
                enemy_element = GameSystem.Tower.Now_Room().Enemy[ i ].BaseParam.Param.Element;
                skiildropbox[ i ] = (int)GameSystem.Tower.Now_Room().Enemy[ i ].BaseParam.Param.skill;
                // The first appearance message is logged with mode 0 and later ones with mode 1.
                // Example: in a normal room with enemies in slots 0 and 2, slot 0 logs with 0 and
                // slot 2 logs with 1.
                if ( frg ) {
                    RoomSystem.log_tbl.LogSet( GameSystem.jtext.get_battle_msg( GameSystem.Tower.Now_Room().Enemy[ i ].BaseParam.Param.Name , string.Empty , string.Empty , string.Empty , (int)GameSystem.MEMBER_TURN_MSG_NO.MEMBER_APPEAR ) , 0 );
                    frg = false;
                }
                else {
                    RoomSystem.log_tbl.LogSet( GameSystem.jtext.get_battle_msg( GameSystem.Tower.Now_Room().Enemy[ i ].BaseParam.Param.Name , string.Empty , string.Empty , string.Empty , (int)GameSystem.MEMBER_TURN_MSG_NO.MEMBER_APPEAR ) , 1 );
                }
            }
        }
    }

    private void AutoOn() {
        RoomSystem.AutoOn();
    }

    /// <summary>
    /// Ends auto play by clearing the queue and pending logs, then hands control back through
    /// RoomSystem.AutoOff. Called when the table runs out and when the party is wiped out.
    /// </summary>
    private void AutoOff() {
        act_tbl.Reset();
        RoomSystem.log_tbl.Reset();
        RoomSystem.AutoOff();
    }

    // Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Each frame performs at most one step and returns. The checks run in priority order: log
        // wait, queued log, removal of dead units, party wipe, battle end, then the next queued
        // action.
        if ( !RoomSystem.AutoMode ) return;

        // ログ表示がウェイト中は処理しない
        if ( RoomSystem.logArea.GetComponent<LogSystem>().LogWait > 0 ) return;


        // ログの処理を優先して行う
        if ( !RoomSystem.log_tbl.empty_flg ) {
            RoomSystem.log_tbl.put();
            return;
        }

        // 次の行動を決める前に死亡キャラのオブジェクト削除を確認する
        if ( dead_check() ) return;

        // Reached only after the wipe message queued on an earlier frame has been shown. Leaves
        // the battle, ends the exploration and fades to the Town scene.
        if ( ALLDead_Flg ) {
            this.AutoOff();
            GameSystem.tansaku_end( true );
            StaticData_Common.fade_sys.scene_change_on( "Town" , false );
            return;
        }

        if ( BattleEnd_Flg ) {
            // On the first frame after the battle ends, grants stones from the enemy totals and,
            // on a 40% roll, a key. The next frame takes the else branch.
            if ( !drop_flg ) {
                drop_flg = true;
                GameSystem.get_drop_stone( enemy_rank , enemy_lv , enemy_element );
                if ( StaticData_Common.randjudge_100( 40 ) ) {
                    GameSystem.get_drop_Key( enemy_rank , enemy_lv );
                }
            }
            else {
                RoomSystem.BattleEnd_exe();

                this.gameObject.SetActive( false );

                // battle_end_check set the room type to TREASURE_OPEN when the room had a box.
                // That case always reloads the room scene with RoomChangeFlg set, while other
                // rooms reload only on the 7% skill-drop roll.
                if ( GameSystem.Tower.Now_Room().RoomObjectType == (int)RoomImage.ROOM_OBJ.TREASURE_OPEN ) {
                    RoomSystem.MoveOff();
                    RoomSystem.RoomChangeFlg = true;
                    StaticData_Common.fade_sys.scene_change_on( "room" , false );
                }
                else if ( StaticData_Common.randjudge_100( 7 ) ) {
                    skiildrop_flg = true;
                    StaticData_Common.fade_sys.scene_change_on( "room" , false );
                }
                RoomSystem.AutoOn();
            }
            return;
        }

        // Only queues the message and sets the flag; the wipe itself is handled on a later frame,
        // after the message is shown.
        if ( GameSystem.Tower.AllDead_Check() ) {
            RoomSystem.log_tbl.LogSet( GameSystem.jtext.get_battle_msg( string.Empty , string.Empty , string.Empty , string.Empty , (int)GameSystem.MEMBER_TURN_MSG_NO.ALL_MEMBER_DEAD ) , 0 );
            ALLDead_Flg = true;
            return;
        }

        if ( battle_end_check() ) return;

        // 次に行動すべきキャラ（マス）を見つける
        // 行動予定サインが出ていない場合、その次に進む（動かないキャラがいるので！）
        while ( act_tbl.Table[ act_tbl.now_act ].user == null ) {
            act_tbl.now_act++;
            if ( act_tbl.now_act >= ( GameSystem.PARTY_MAX + GameSystem.ENEMY_MAX + 73 ) ) {
                this.AutoOff();
                return;
            }
        }

        // Each slot takes two frames of work: first its log line is shown and log becomes 1, then
        // on a later frame its action runs and now_act advances.
        if ( act_tbl.Table[ act_tbl.now_act ].log == 0 ) {

            if ( act_tbl.Table[ act_tbl.now_act ].user != null ) {
                act_tbl.Table[ act_tbl.now_act ].user.GetComponent<Unit>().log_put();
            }
            act_tbl.Table[ act_tbl.now_act ].log++;
            return;
        }
        else{
             if(act_tbl.Table[ act_tbl.now_act ].user != null){
                 act_tbl.Table[ act_tbl.now_act ].user.GetComponent<Unit>().action_exe();
             }

             act_tbl.now_act++;
        }
	}


    /// <summary>
    /// 戦闘メンバーの存在をチェックし、存在しない（死亡している）キャラは削除する
    /// </summary>
    bool dead_check() {
        // Removes at most one unit per call, party slots first. A unit is removed when its data
        // slot is empty but its object still exists. The death message is queued, and returning
        // true makes Update wait for that message before doing anything else.
        for ( int i = 0 ; i < GameSystem.PARTY_MAX ; i++ ) {
            if ( GameSystem.guild.PartyMember[ i ].no == -1 && RoomSystem.CharaFrame[ i ] != null ) {
                RoomSystem.log_tbl.LogSet( GameSystem.jtext.get_battle_msg( RoomSystem.CharaFrame[ i ].GetComponent<Charactor>().m_param.BaseParam.Name , string.Empty , string.Empty , string.Empty , (int)GameSystem.MEMBER_TURN_MSG_NO.MEMBER_DEAD ) , 0 );
                Destroy( RoomSystem.CharaFrame[ i ] );
                return true;
            }
        }
        for ( int i = 0 ; i < GameSystem.ENEMY_MAX ; i++ ) {
            if ( GameSystem.Tower.Now_Room().Enemy[ i ] == null && RoomSystem.EnemyFrame[ i ] != null ) {
                RoomSystem.log_tbl.LogSet( GameSystem.jtext.get_battle_msg( RoomSystem.EnemyFrame[ i ].GetComponent<Enemy>().e_param.BaseParam.Param.Name , string.Empty , string.Empty , string.Empty , (int)GameSystem.MEMBER_TURN_MSG_NO.ENEMY_DEAD ) , 0 );
                Destroy( RoomSystem.EnemyFrame[ i ] );
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// 戦闘が終了したかチェックする処理
    /// </summary>
    /// <returns>true:戦闘終了 , false:戦闘継続</returns>
    bool battle_end_check() {
        // Queues the end message and updates the room type: a boss room opens the stairs, any
        // other room becomes BATTLE_END. A room with a box is then switched to TREASURE_OPEN,
        // overriding the type set just before.
        if ( GameSystem.Tower.NowRoomEnemyNum() == 0 ) {
            RoomSystem.log_tbl.LogSet( GameSystem.jtext.get_battle_msg( string.Empty , string.Empty , string.Empty , string.Empty , (int)GameSystem.MEMBER_TURN_MSG_NO.BATTLE_END ) , 1 );
            if ( GameSystem.Tower.Now_Room().RoomObjectType == (int)RoomImage.ROOM_OBJ.BOSS_ROOM ) {
                RoomSystem.log_tbl.LogSet( GameSystem.jtext.get_common_msg( 16 , string.Empty , string.Empty ) , 1 );
                GameSystem.Tower.Up_Stairs_flg = true;
            }
            else {
                GameSystem.Tower.Update_NowRoomType( (int)RoomImage.ROOM_OBJ.BATTLE_END );
            }
            if ( GameSystem.Tower.Now_Room().BoxRank != -1 ) {
                GameSystem.Tower.Update_NowRoomType( (int)RoomImage.ROOM_OBJ.TREASURE_OPEN );
            }
            BattleEnd_Flg = true;

            return true;
        }
        return false;
    }

    /// <summary>
    /// Gives every party member on the field action 2 with no target, then runs ActSetChecker on
    /// the BattleSystem at RoomSystem/BattleSystem. That call starts the turn if every member now
    /// has an action.
    /// </summary>
    public static void EscapeSetParty( int dir ){
        EscapeDir = dir;
        for ( int i = 0 ; i < GameSystem.PARTY_MAX ; i++ ) {
            if ( RoomSystem.CharaFrame[ i ] == null ) {
                continue;
            }
            RoomSystem.CharaFrame[ i ].GetComponent<Charactor>().action_set( 2 , null );
        }
        GameObject.Find( "RoomSystem/BattleSystem" ).gameObject.GetComponent<BattleSystem>().ActSetChecker();
    }
}
