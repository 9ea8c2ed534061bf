/*
 * Clickable scene-change button. A mouse press checks the exploration-time rules, prepares for the
 * target scene, then asks the shared fade system to switch to the scene named in scene_name.
 * OnMouseDown applies the guards and handles Title and help, then calls proc. proc saves data tied
 * to the scene being left, rebuilds the shared List object's contents for the target scene and
 * finally starts the fade. proc is public, so other code can run the same transition without the
 * click guards. The state it reads and writes lives in static fields of GameSystem, RoomSystem,
 * Userdata and StatusCustom, not in this component.
 */
using UnityEngine;

public class ChangeScene : MonoBehaviour
{
    //シーン遷移先の名前を入力しておく。
    public string scene_name ;

    private void OnMouseDown()
    {
        // While exploring in auto mode, every click is ignored without any sound.
        if( GameSystem.tansaku_flg && RoomSystem.AutoMode ){
            return;
        }
        if( GameSystem.tansaku_flg ){
            // During exploration, a move to party editing is refused in a room whose
            // RoomObjectType is 1 with a nonzero SubType, and the refusal plays sound effect 0.
            if( GameSystem.Tower.Now_Room().RoomObjectType == 1 && GameSystem.Tower.Now_Room().SubType != 0 && scene_name == "CharaSelectParty" ){
                // se
                GameObject.Find( "GameSystem" ).GetComponent<GameSystem>().play_se( 0 );
                return;
            }

            // パーティ編成できないなら、変えないようにする。
            bool cancel_flg = false;
            // The click goes on only if at least one of the four party slots holds a member (no !=
            // -1). An all-empty party plays sound effect 0 and stops here.
            for (int j = 0; j < 4; j++)
            {
                if (GameSystem.guild.PartyMember[j].no != -1)
                {
                    cancel_flg = true;
                    break;
                }
            }
            if (cancel_flg == false)
            {
                // se
                GameObject.Find("GameSystem").GetComponent<GameSystem>().play_se(0);
                return;
            }
        }


        // シーン遷移
        if (scene_name == "Title")
        {
            // セーブ
            Userdata.Save();
            //　ゲームシステム(Titleで作ったもの)を消去
            Object.Destroy(GameObject.Find("GameSystem"));
        }
        // Records the active scene's name in help_system.pre_SceneName before that scene is left.
        if (scene_name == "help")
        {
            help_system.pre_SceneName = UnityEngine.SceneManagement.SceneManager.GetActiveScene().name;
        }

        proc();
    }

    public void proc()
    {
        // Leaving party editing saves the party, key stones and members, and stores the list page,
        // before the list is hidden and rebuilt below.
        if( UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "CharaSelectParty" )
        {
            Userdata.Save_Party();
            Userdata.SaveKeyStone();
            Userdata.SaveMembers(); // 利便性追求
            GameSystem.ListObj.GetComponent<List>().page_store( "CharaSelectParty" );

            if ( scene_name == "room" ){
                RoomSystem.RoomChangeFlg = false;
            }
        }
        if( UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "StatusCustom" )
        {
            // Leaving StatusCustom through this button undoes the uncommitted training; see
            // training_cancel.
            training_cancel();
        }

        if (scene_name == "StatusCustom")
        {
            // The member box is rebuilt here only for the SkillGet to StatusCustom move, because
            // the branches below build nothing for StatusCustom.
            if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "SkillGet")
            {
                GameSystem.ListObj.GetComponent<List>().make_MemberBox(scene_name);
            }
        }

        // List表示OFF !(内部でチェック)
        GameSystem.ListObj.GetComponent<List>().ListOff();

        if (scene_name == "CharaSelectParty")
        {
            Userdata.SaveSkillBox();
            Userdata.SaveMembers(); // 利便性追求
            GameSystem.ListObj.GetComponent<List>().make_MemberBox(scene_name);
        }
        // キャラ選択シーン専用
        else if (scene_name == "CharaSelectTraining")
        {
            GameSystem.ListObj.GetComponent<List>().make_MemberBox(scene_name);
        }
        else if ( scene_name == "SkillGet" || scene_name == "SkillChange" )
        {
            if (scene_name == "SkillGet")
            {

                //---memlist_bkup
                SkillGetSystem.memlist_bkup( GameSystem.ListObj.GetComponent<List>().list.Length ,GameSystem.ListObj.GetComponent<List>().list );

                // The selected member is taken from the parent CharaFrame_Party only when the
                // click comes from a scene other than StatusCustom or SkillGet. In those other
                // scenes this button must therefore sit under such a frame.
                if(  UnityEngine.SceneManagement.SceneManager.GetActiveScene().name != "StatusCustom" ){
                    if(  UnityEngine.SceneManagement.SceneManager.GetActiveScene().name != "SkillGet" ){
                        GameSystem.SelectMember = transform.parent.GetComponent<CharaFrame_Party>().bno;
                    }
                }
            }
            // The false argument is passed for both SkillGet and SkillChange, after the member
            // list was backed up for SkillGet.
            GameSystem.ListObj.GetComponent<List>().make_SkillBox( scene_name, false );
        }
        else if (scene_name == "Items")
        {
            GameSystem.ListObj.GetComponent<List>().make_GetCardBox(scene_name);
        }
        else if (scene_name == "Reward")
        {
            GameSystem.ListObj.GetComponent<List>().make_Rewards(scene_name);
        }
        else if (scene_name == "TowerHeal")
        {
            GameSystem.ListObj.GetComponent<List>().make_MemberBox(scene_name);
        }

        //fade_system に start-endを依頼(オブジェクトはGameSystemが生成しておいたもの)
        StaticData_Common.fade_sys.scene_change_on(scene_name, false);
    }

    /// <summary>
    /// Reads the member through GameSystem.SelectMember.no, so SelectMember must point at a valid
    /// Member_Box entry whenever StatusCustom is left this way.
    /// </summary>
    private void training_cancel()
    {
        // パーティバックアップに戻す
        MemberParam member = GameSystem.guild.Member_Box[GameSystem.SelectMember.no].Member;

        // Rebuilds BattleParam from the member's data. HP and skill count are then reset to their
        // BaseParam values.
        member.BattleParamSet(); // 付け足し・値を更新

        member.BattleParam.HP = member.BaseParam.HP; // HP回復
        member.BattleParam.skill_num = member.BaseParam.skill_num; // 技数 変更なし

        // Refunds the stones spent on this visit to the pool for the member's element; e.g.
        // used_const 3 with Element 2 adds 3 to KyokaStone[2]. Zeroing used_const afterwards keeps
        // a second call from refunding again.
        GameSystem.guild.KyokaStone[member.BaseParam.Element] += StatusCustom.used_const;
        StatusCustom.used_const = 0; // 一応
    }

    private void Start()
    {
    }

    private void Update()
    {
    }
}
