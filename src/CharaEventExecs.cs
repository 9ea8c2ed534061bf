/*
 * One-shot trigger conditions and actions for scripted character events, all static and keyed by
 * an event number that indexes GameSystem.guild.Event_Flgs. Each judge method except no_judge
 * returns true at most once per event. It needs the flag to still be 0, plus its own scene, room
 * or record condition, and refuses while a popup is open or the fade system's start_flg is set.
 * All of them except floor_town_judge also refuse while RoomSystem.AutoMode is on. On success a
 * judge writes 1 to the flag and calls Userdata.Save_EventFlg. CharaEventSystem calls an
 * EventTable entry's exe with this same number when that event's dialogue closes.
 */
using UnityEngine;

public class CharaEventExecs : MonoBehaviour
{

    // 初期化だけするもの
    public static bool no_judge(int no)
    {
        // Only reports whether the flag is still 0 and never sets it, so it keeps returning true
        // until some other code marks the event.
        if (GameSystem.guild.Event_Flgs[no] == 0)
        {
            return true;
        }
        return false;
    }

    // フロア・タウン専用
    public static bool floor_town_judge(int no)
    {
        if (GameSystem.guild.Event_Flgs[no] != 0)
        {
            return false;
        }
        // Unlike the room-based judges below, this one never consults RoomSystem.AutoMode.
        if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name != "Town")
        {
            return false;
        }
        // Fires only when the guild's current floor equals the param stored for this event in
        // TableData.EventTable; e.g. param 3 matches only while NowFloor is 3.
        if (GameSystem.guild.NowFloor != TableData.EventTable[no].param)
        {
            return false;
        }
        if (GameSystem.popup_flg)
        {
            return false; // Popupは上位条件
        }
        // A running fade (start_flg) holds the event back without using it up: the flag stays 0,
        // so a later call can still fire it.
        if (StaticData_Common.fade_sys.GetComponent<fade_system>().start_flg)
        {
            return false;
        }
        // OK !
        GameSystem.guild.Event_Flgs[no] = 1;
        // The flag is written and saved before true is returned, so no judge that checks this flag
        // offers the event again.
        Userdata.Save_EventFlg();
        return true;
    }


    // 探索スタート時
    public static bool tansaku_start_judge(int no)
    {
        // The flag test comes before every other check, so a used event is rejected whatever the
        // scene. It also means no must be a valid index into Event_Flgs.
        if (GameSystem.guild.Event_Flgs[no] != 0)
        {
            return false;
        }
        // Fires in the room scene for any room type, as long as auto mode is off.
        if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name != "room")
        {
            return false;
        }
        // Auto mode blocks the event without using it up, so it can fire on a later call once auto
        // mode is off.
        if (RoomSystem.AutoMode)
        {
            return false;
        }
        if (GameSystem.popup_flg)
        {
            return false; // Popupは上位条件
        }
        if (StaticData_Common.fade_sys.GetComponent<fade_system>().start_flg)
        {
            return false;
        }
        // OK !
        GameSystem.guild.Event_Flgs[no] = 1;
        Userdata.Save_EventFlg();
        return true;
    }

    // 安全地帯
    public static bool safe_erea_judge(int no)
    {
        if (GameSystem.guild.Event_Flgs[no] != 0)
        {
            return false;
        }
        if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name != "room")
        {
            return false;
        }
        // Requires the current room's RoomObjectType to be exactly 4. The two judges that follow
        // and boss_judge have the same shape and differ only in the type they accept: 0, 2 and 7.
        if (GameSystem.Tower.Now_Room().RoomObjectType != 4)
        {
            return false;
        }
        if (RoomSystem.AutoMode)
        {
            return false;
        }
        if (GameSystem.popup_flg)
        {
            return false; // Popupは上位条件
        }
        if (StaticData_Common.fade_sys.GetComponent<fade_system>().start_flg)
        {
            return false;
        }
        // OK !
        GameSystem.guild.Event_Flgs[no] = 1;
        Userdata.Save_EventFlg();
        return true;
    }

    // 敵出るとこ
    public static bool enemy_erea_judge(int no)
    {
        if (GameSystem.guild.Event_Flgs[no] != 0)
        {
            return false;
        }
        if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name != "room")
        {
            return false;
        }
        // Same pattern as safe_erea_judge, but with RoomObjectType 0.
        if (GameSystem.Tower.Now_Room().RoomObjectType != 0)
        {
            return false;
        }
        if (RoomSystem.AutoMode)
        {
            return false;
        }
        if (GameSystem.popup_flg)
        {
            return false; // Popupは上位条件
        }
        if (StaticData_Common.fade_sys.GetComponent<fade_system>().start_flg)
        {
            return false;
        }
        // OK !
        GameSystem.guild.Event_Flgs[no] = 1;
        Userdata.Save_EventFlg();
        return true;
    }

    // BOXがでるとこ
    public static bool box_erea_judge(int no)
    {
        if (GameSystem.guild.Event_Flgs[no] != 0)
        {
            return false;
        }
        if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name != "room")
        {
            return false;
        }
        // Same pattern again, with RoomObjectType 2.
        if (GameSystem.Tower.Now_Room().RoomObjectType != 2)
        {
            return false;
        }
        if (RoomSystem.AutoMode)
        {
            return false;
        }
        if (GameSystem.popup_flg)
        {
            return false; // Popupは上位条件
        }
        if (StaticData_Common.fade_sys.GetComponent<fade_system>().start_flg)
        {
            return false;
        }
        // OK !
        GameSystem.guild.Event_Flgs[no] = 1;
        Userdata.Save_EventFlg();
        return true;
    }


    // パーティ編成
    public static bool CharaSelectParty_judge(int no)
    {
        if (GameSystem.guild.Event_Flgs[no] != 0)
        {
            return false;
        }
        if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name != "CharaSelectParty")
        {
            return false;
        }
        // Refused while GameSystem.tansaku_flg is set, so this fires only when CharaSelectParty is
        // open outside exploration.
        if (GameSystem.tansaku_flg)
        {
            return false;
        }
        if (RoomSystem.AutoMode)
        {
            return false;
        }
        if (GameSystem.popup_flg)
        {
            return false; // Popupは上位条件
        }
        if (StaticData_Common.fade_sys.GetComponent<fade_system>().start_flg)
        {
            return false;
        }
        // OK !
        GameSystem.guild.Event_Flgs[no] = 1;
        Userdata.Save_EventFlg();
        return true;
    }

    // ステータス編集
    public static bool StatusCustom_judge(int no)
    {
        if (GameSystem.guild.Event_Flgs[no] != 0)
        {
            return false;
        }
        // The scene-name judges from here to training_judge all share one shape: the flag is still
        // 0, the named scene is active, AutoMode is off, and there is no popup and no fade.
        if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name != "StatusCustom")
        {
            return false;
        }
        if (RoomSystem.AutoMode)
        {
            return false;
        }
        if (GameSystem.popup_flg)
        {
            return false; // Popupは上位条件
        }
        if (StaticData_Common.fade_sys.GetComponent<fade_system>().start_flg)
        {
            return false;
        }
        // OK !
        GameSystem.guild.Event_Flgs[no] = 1;
        Userdata.Save_EventFlg();
        return true;
    }

    // チケット交換
    public static bool ticket_change_judge(int no)
    {
        if (GameSystem.guild.Event_Flgs[no] != 0)
        {
            return false;
        }
        // The scene names are compared exactly, so a scene whose name differs even in case never
        // satisfies this judge.
        if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name != "ticket_change")
        {
            return false;
        }
        if (RoomSystem.AutoMode)
        {
            return false;
        }
        if (GameSystem.popup_flg)
        {
            return false; // Popupは上位条件
        }
        if (StaticData_Common.fade_sys.GetComponent<fade_system>().start_flg)
        {
            return false;
        }
        // OK !
        GameSystem.guild.Event_Flgs[no] = 1;
        Userdata.Save_EventFlg();
        return true;
    }



    // 戦利品
    public static bool Reward_judge(int no)
    {
        if (GameSystem.guild.Event_Flgs[no] != 0)
        {
            return false;
        }
        // Same shape as ticket_change_judge, keyed to the Reward scene.
        if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name != "Reward")
        {
            return false;
        }
        if (RoomSystem.AutoMode)
        {
            return false;
        }
        if (GameSystem.popup_flg)
        {
            return false; // Popupは上位条件
        }
        if (StaticData_Common.fade_sys.GetComponent<fade_system>().start_flg)
        {
            return false;
        }
        // OK !
        GameSystem.guild.Event_Flgs[no] = 1;
        Userdata.Save_EventFlg();
        return true;
    }


    // 階段
    public static bool FloorChange_judge(int no)
    {
        if (GameSystem.guild.Event_Flgs[no] != 0)
        {
            return false;
        }
        // Same shape, keyed to the FloorChange scene.
        if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name != "FloorChange")
        {
            return false;
        }
        if (RoomSystem.AutoMode)
        {
            return false;
        }
        if (GameSystem.popup_flg)
        {
            return false; // Popupは上位条件
        }
        if (StaticData_Common.fade_sys.GetComponent<fade_system>().start_flg)
        {
            return false;
        }
        // OK !
        GameSystem.guild.Event_Flgs[no] = 1;
        Userdata.Save_EventFlg();
        return true;
    }




    //スキルGET
    public static bool SkillGet_judge(int no)
    {
        if (GameSystem.guild.Event_Flgs[no] != 0)
        {
            return false;
        }
        // Same shape, keyed to the SkillGet scene.
        if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name != "SkillGet")
        {
            return false;
        }
        if (RoomSystem.AutoMode)
        {
            return false;
        }
        if (GameSystem.popup_flg)
        {
            return false; // Popupは上位条件
        }
        if (StaticData_Common.fade_sys.GetComponent<fade_system>().start_flg)
        {
            return false;
        }
        // OK !
        GameSystem.guild.Event_Flgs[no] = 1;
        Userdata.Save_EventFlg();
        return true;
    }


    // 依代破壊
    public static bool Yorisiro_Break_judge(int no)
    {
        if (GameSystem.guild.Event_Flgs[no] != 0)
        {
            return false;
        }
        // Has no scene test. It fires in whatever scene is active once Records.BreakYorisiro_Num
        // is nonzero, subject to the usual AutoMode, popup and fade checks.
        if (GameSystem.guild.Records.BreakYorisiro_Num == 0)
        {
            return false;
        }
        if (RoomSystem.AutoMode)
        {
            return false;
        }
        if (GameSystem.popup_flg)
        {
            return false; // Popupは上位条件
        }
        if (StaticData_Common.fade_sys.GetComponent<fade_system>().start_flg)
        {
            return false;
        }
        // OK !
        GameSystem.guild.Event_Flgs[no] = 1;
        Userdata.Save_EventFlg();
        return true;
    }

    // ボス出現
    public static bool boss_judge(int no)
    {
        if (GameSystem.guild.Event_Flgs[no] != 0)
        {
            return false;
        }
        if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name != "room")
        {
            return false;
        }
        // Accepts only RoomObjectType 7, and is otherwise identical to the other room judges.
        if (GameSystem.Tower.Now_Room().RoomObjectType != 7)
        {
            return false;
        }
        if (RoomSystem.AutoMode)
        {
            return false;
        }
        if (GameSystem.popup_flg)
        {
            return false; // Popupは上位条件
        }
        if (StaticData_Common.fade_sys.GetComponent<fade_system>().start_flg)
        {
            return false;
        }
        // OK !
        GameSystem.guild.Event_Flgs[no] = 1;
        Userdata.Save_EventFlg();
        return true;
    }

    // 修行パーティ編成
    public static bool training_judge(int no)
    {
        if (GameSystem.guild.Event_Flgs[no] != 0)
        {
            return false;
        }
        // Tied to the CharaSelectTraining scene, for which ChangeScene builds a member box before
        // the fade.
        if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name != "CharaSelectTraining")
        {
            return false;
        }
        if (RoomSystem.AutoMode)
        {
            return false;
        }
        if (GameSystem.popup_flg)
        {
            return false; // Popupは上位条件
        }
        if (StaticData_Common.fade_sys.GetComponent<fade_system>().start_flg)
        {
            return false;
        }
        // OK !
        GameSystem.guild.Event_Flgs[no] = 1;
        Userdata.Save_EventFlg();
        return true;
    }










    //----------------------
    // エクゼ

    public static bool no_exe(int no)
    {
        // 空いてる -> 実行してしまう
        return true;
    }


    // 管理人獲得
    public static bool kanrinin_get_exe(int no)
    {
        // 管理人獲得
        GameSystem.guild.MemberPut(CHARACTOR_NO.MANAGER);

        // Adds the CHARACTOR_NO.MANAGER character to the guild through MemberPut and reports
        // success. no_exe above does nothing and also returns true.
        return true;
    }
}
