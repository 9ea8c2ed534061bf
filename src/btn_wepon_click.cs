/*
 * Handles a click on a skill or weapon button for the selected party member. Search skills run
 * only outside battle, and EXTRA skills run on the user outside battle. During manual battle
 * input, an analyze skill asks for confirmation, while any other button sets the member's action
 * against the selected enemy. Every rejection plays sound 0. If the click leaves members without
 * an action, the selection moves on to the next member.
 */
using UnityEngine;

public class btn_wepon_click : MonoBehaviour {

    /// <summary>
    /// Passed as the action type to action_set. Value 1 marks a skill button, which needs skill
    /// uses left and is blocked by state 3.
    /// </summary>
    public int btn_type;
    /// <summary>
    /// Index into TableData.SkillTable; -1 means the button has no skill and only plays the reject
    /// sound.
    /// </summary>
    public int skill_no;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

     void OnMouseDown() {
        if ( skill_no == -1 ) {
            GameObject.Find( "GameSystem" ).GetComponent<GameSystem>().play_se( 0 );
            return;
        }

        if ( btn_type == 1 ) {
            if ( RoomSystem.CharaFrame[GameSystem.Tower.Selected_PartyNo.no].GetComponent<Charactor>().OnStateErr_Checker( 3 ) ){
                GameObject.Find( "GameSystem" ).GetComponent<GameSystem>().play_se( 0 );
                return;
            }
        }
        

        // スキルを消費しないタイプ
        if ( TableData.SkillTable[ skill_no ].TYPE == (int)SKILL_TYPE.SERCH ) {
            // Search skills return here in every mode; serch_skill_exe itself refuses during
            // battle.
            if ( !serch_skill_exe() ) GameObject.Find( "GameSystem" ).GetComponent<GameSystem>().play_se( 0 );
            return;
        }




        // Outside battle only EXTRA skills do anything; every other type plays the reject sound.
        if ( !RoomSystem.BattleMode ) {
            if ( !heel_skill_exe() ) {
                GameObject.Find( "GameSystem" ).GetComponent<GameSystem>().play_se( 0 );
            }
            return;
        }

        if ( RoomSystem.AutoMode ) return;
        if ( RoomSystem.CharaFrame[GameSystem.Tower.Selected_PartyNo.no] == null ) return;
        if ( GameSystem.Tower.Selected_PartyNo.no == -1 ) return;
       
        // An analyze skill ends the click here once the confirmation popup is open, without
        // setting an action. The skill is spent only if the popup calls analyze_skill_sub.
        if ( analyze_skill_exe() ) return;
        
        
        //ほかはOK
        if ( btn_type == 1 ){ // 1:Skill
            // Skill uses are only checked here, not spent.
            if ( RoomSystem.CharaFrame[GameSystem.Tower.Selected_PartyNo.no].GetComponent<Charactor>().get_BattleParam().skill_num <= 0 ){
                GameObject.Find( "GameSystem" ).GetComponent<GameSystem>().play_se( 0 );
                return;
            }
            GameObject.Find( "GameSystem" ).GetComponent<GameSystem>().play_se( 11 );
        }
        else GameObject.Find( "GameSystem" ).GetComponent<GameSystem>().play_se( 1 );
        
        RoomSystem.CharaFrame[ GameSystem.Tower.Selected_PartyNo.no ].GetComponent<Charactor>().action_set( btn_type , RoomSystem.EnemyFrame[ GameSystem.Tower.Selected_MobNo.no ] );
        
        // 行動セット/メンバチェンジ
        if ( !GameObject.Find( "RoomSystem/BattleSystem" ).gameObject.GetComponent<BattleSystem>().ActSetChecker() ) {

            PARTY_NO index;
            index.no = GameSystem.Tower.Selected_PartyNo.no + 1;

            // The loop exits only when index equals Selected_PartyNo. Nothing in the loop changes
            // index after CharaChange, so it ends only if that call makes the selection equal to
            // index. Empty slots are skipped, and index wraps to the top once it passes PARTY_MAX.
            while ( index != GameSystem.Tower.Selected_PartyNo ) { // 選択状態がひとまわりすると後はしないでいいよ
                if ( index.no >= GameSystem.PARTY_MAX ) {
                    index.no = (int)PARTY_NO.PARTY_TOP;
                }
                if ( GameSystem.guild.PartyMember[ index.no ].no == -1 ) {
                    index.no++;
                    continue;
                }
                RoomSystem.CharaChange( index );
            }
        }
    }

    // アナライズ実行を確認した時の処理
    private void analyze_skill_sub() {
        // Runs only from the confirmation popup. It spends one use, runs the skill on the selected
        // enemy and refreshes the use count shown on the character.
        RoomSystem.CharaFrame[ GameSystem.Tower.Selected_PartyNo.no ].GetComponent<Charactor>().m_param.BattleParam.skill_num--;
        TableData.SkillTable[ skill_no ].exec( RoomSystem.CharaFrame[ GameSystem.Tower.Selected_PartyNo.no ] , RoomSystem.EnemyFrame[ GameSystem.Tower.Selected_MobNo.no ] , true , skill_no );
        RoomSystem.CharaFrame[ GameSystem.Tower.Selected_PartyNo.no ].transform.FindChild( "skillnum/text" ).gameObject.GetComponent<string_data>().data = GameSystem.jtext.numeric_changer( RoomSystem.CharaFrame[ GameSystem.Tower.Selected_PartyNo.no ].GetComponent<Charactor>().m_param.BattleParam.skill_num.ToString() );
    }

    ///<summary>
    /// 戦闘画面でのアナライズスキルを発動させようとした場合の処理
    /// </summary>
    private bool analyze_skill_exe() {
        
        // Returns false for a non-analyze skill or when no uses remain, which lets the click fall
        // through to a normal action.
        if ( TableData.SkillTable[ skill_no ].TYPE != (int)SKILL_TYPE.ANALYZE ) return false;
        if ( RoomSystem.CharaFrame[ GameSystem.Tower.Selected_PartyNo.no ].GetComponent<Charactor>().m_param.BattleParam.skill_num <= 0 ) return false;
        
        GameObject.Find( "GameSystem" ).GetComponent<GameSystem>().play_se( 1 );
        string st = RoomSystem.EnemyFrame[ GameSystem.Tower.Selected_MobNo.no ].GetComponent<Unit>().unit_name;
        string str1 = GameSystem.jtext.get_common_msg( 63 , st , string.Empty );
        string str2 = GameSystem.jtext.get_common_msg( 64 , string.Empty , string.Empty );
        StaticData_Common.Create_Popup_YesNo( str1 , str2 , analyze_skill_sub );
        
        return true;
    }

    ///<summary> EXTRAスキル処理 </summary>
    private bool heel_skill_exe() {
        
        // Returns false when the skill is not EXTRA or no uses remain. Otherwise it spends one
        // use, runs the skill with the user as its own target and refreshes the shown count.
        if ( TableData.SkillTable[ skill_no ].TYPE != (int)SKILL_TYPE.EXTRA ) return false;
        if ( RoomSystem.CharaFrame[ GameSystem.Tower.Selected_PartyNo.no ].GetComponent<Charactor>().m_param.BattleParam.skill_num <= 0 ) return false;

        
        RoomSystem.CharaFrame[ GameSystem.Tower.Selected_PartyNo.no ].GetComponent<Charactor>().m_param.BattleParam.skill_num--;
        TableData.SkillTable[ skill_no ].exec( RoomSystem.CharaFrame[ GameSystem.Tower.Selected_PartyNo.no ] , RoomSystem.CharaFrame[ GameSystem.Tower.Selected_PartyNo.no ] , true , skill_no );
        RoomSystem.CharaFrame[ GameSystem.Tower.Selected_PartyNo.no ].transform.FindChild( "skillnum/text" ).gameObject.GetComponent<string_data>().data = GameSystem.jtext.numeric_changer( RoomSystem.CharaFrame[ GameSystem.Tower.Selected_PartyNo.no ].GetComponent<Charactor>().m_param.BattleParam.skill_num.ToString() );

        return true;
    }

    ///<summary>
    /// 迷宮探索画面での捜索スキルを発動させようとした場合の処理
    /// </summary>
    private bool serch_skill_exe() {
        // Uses, type and mode are all checked before anything is spent, so a refused search costs
        // nothing.
        if ( RoomSystem.CharaFrame[ GameSystem.Tower.Selected_PartyNo.no ].GetComponent<Charactor>().m_param.BattleParam.skill_num <= 0 ) {
            return false;
        }

        if ( TableData.SkillTable[ skill_no ].TYPE != (int)SKILL_TYPE.SERCH ) return false;

        if ( RoomSystem.BattleMode ) return false;

        RoomSystem.CharaFrame[ GameSystem.Tower.Selected_PartyNo.no ].GetComponent<Charactor>().m_param.BattleParam.skill_num--;
        TableData.SkillTable[ skill_no ].exec( RoomSystem.CharaFrame[ GameSystem.Tower.Selected_PartyNo.no ] , RoomSystem.EnemyFrame[ GameSystem.Tower.Selected_MobNo.no ] , true , skill_no );
        RoomSystem.CharaFrame[ GameSystem.Tower.Selected_PartyNo.no ].transform.FindChild( "skillnum/text" ).gameObject.GetComponent<string_data>().data = GameSystem.jtext.numeric_changer( RoomSystem.CharaFrame[ GameSystem.Tower.Selected_PartyNo.no ].GetComponent<Charactor>().m_param.BattleParam.skill_num.ToString() );

        return true;
    }

}
