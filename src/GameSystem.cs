/*
 * Holds the game's shared state in static fields (guild, tower, text tables, run flags) and drives
 * each tower run. tansaku_start or Small_Tower_Start rebuilds the tower grid and sets tansaku_flg;
 * Small_Tower_Next rebuilds it for the next level. tansaku_end hands the run's collected cards and
 * skills to the guild, or after a wipe-out with an empty guild restores a starting roster and
 * zeroes stones and keys. reward, Small_Tower_Clear and the drop helpers add stones and keys and
 * save. The component instance skips Awake's setup when resources are already marked loaded, loads
 * or creates save data in Start, then each frame may open a character event popup.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameSystem : MonoBehaviour
{
	/// <summary>
	/// Created in Awake; members, stones (KyokaStone), keys and the floor counters live here and
	/// are read and changed by every static method below.
	/// </summary>
	public static Guild guild;
	/// <summary>
	/// Current tower grid and run loot; init followed by Make rebuilds it at each run start or
	/// level change.
	/// </summary>
	public static Tower_Param Tower;
	public static japanese_textdata jtext;
	/// <summary>
	/// Set to 3 when a new save is created.
	/// </summary>
	public static int ticket;
	/// <summary>
	/// Grows on each reward and small-tower clear; set to 0 when a new save is created.
	/// </summary>
	public static int present_num;

	/// <summary>
	/// True from a run start until tansaku_end; while set, Update returns before the Android
	/// back-key check.
	/// </summary>
	public static bool tansaku_flg;
	/// <summary>
	/// Set by tansaku_start: false when the run's floor is above MaxFloor, true when replaying a
	/// reached floor.
	/// </summary>
	public static bool perfect_msg_flg;
	/// <summary>
	/// Cleared at each run start and by reward.
	/// </summary>
	public static bool maxfloor_update_flg;
	public static bool smalltower_clear_flg;

	/// <summary>
	/// Index into guild.Member_Box of the member being edited; Awake sets -1, and NameChangeExe
	/// reads it.
	/// </summary>
	public static MEMBERBOX_NO SelectMember;
	/// <summary>
	/// While true, event_create_jdge does not open the random town event.
	/// </summary>
	public static bool popup_flg;

    public static bool floor_changed;

	/// <summary>
	/// The child named List, found in Start and hidden there; run starts call ListOff on it.
	/// </summary>
	static public GameObject ListObj;

	/// <summary>
	/// Allows one random town event popup; cleared whenever any event popup is made, and set back
	/// to true only on the non-wipe-out path of tansaku_end.
	/// </summary>
	static bool chips_flg = true;

	public static bool TaikenBanFLG = true;

    public static bool debug_mode;             //デバッグモード判定

	/// <summary>
	/// Set to OPNING_FLG.OFF when a new save is created.
	/// </summary>
	public static int opning_flg;

	/// <summary>
	/// Frame counter advanced by Update, capped at 30000, reset to 0 on a new save.
	/// </summary>
	public static int playTimer=0;

	public const int PARTY_MAX = ConstData.PARTY_NUM;
	public const int ENEMY_MAX = ConstData.ROOM_ENEMY_MAX;

	// 2nd argument of LogTable.LogSet: a new message or one added below
	public const int LOGTYPE_000_SELF = ConstData.LOG_TYPE_NEW, LOGTYPE_001_DAMAGE = ConstData.LOG_TYPE_ADD;

	// jtext.get_battle_msg ids (the ailments as Unit.state_err_exe and the abilities apply them)
	public const int BATTLE_HAVE_ALREADY = 51, BATTLE_TAKED_DAMAGE = 44, BATTLE_HEALED = 43, BATTLE_DEMON_ABSORB = 39,
		BATTLE_CHANGE_MAGIC = 45, BATTLE_CHANGE_ABILITY = 46, BATTLE_CONSUME = 49, BATTLE_POISON_DAMAGE = 12,
		BATTLE_INACT_POISON = 9, BATTLE_SLEEP = 10,
		BATTLE_GAIN_SHIBIRE = 26, BATTLE_GAIN_POISON = 28, BATTLE_GAIN_CHARM = 27, BATTLE_GAIN_CONFUSION = 30, BATTLE_GAIN_SLEEP = 29,
		BATTLE_LOST_SHIBIRE = 32, BATTLE_LOST_POISON = 24, BATTLE_LOST_CHARM = 36, BATTLE_LOST_CONFUSION = 34, BATTLE_LOST_SLEEP = 33;

	// jtext.get_udparam_msg ids
	public const int UDPARAM_000_SLASH2DOWN = 0, UDPARAM_001_SLASH2RECOVER_DOWN = 1, UDPARAM_002_WATER2DOWN = 2, UDPARAM_003_WATER2RECOVER_DOWN = 3,
		UDPARAM_004_GROUND2DOWN = 4, UDPARAM_005_GROUND2RECOVER_DOWN = 5, UDPARAM_006_FIRE2DOWN = 6, UDPARAM_007_FIRE2RECOVER_DOWN = 7,
		UDPARAM_008_SLASH2UP = 8, UDPARAM_009_SLASH2RECOVER_UP = 9, UDPARAM_010_WATER2UP = 10, UDPARAM_011_WATER2RECOVER_UP = 11,
		UDPARAM_012_GROUND2UP = 12, UDPARAM_013_GROUND2RECOVER_UP = 13, UDPARAM_014_FIRE2UP = 14, UDPARAM_015_FIRE2RECOVER_UP = 15,
		UDPARAM_016_WIND2DOWN = 16, UDPARAM_017_WIND2RECOVER_DOWN = 17, UDPARAM_018_WIND2UP = 18, UDPARAM_019_WIND2RECOVER_UP = 19,
		UDPARAM_020_THRUST2DOWN = 20, UDPARAM_021_THRUST2RECOVER_DOWN = 21, UDPARAM_022_THRUST2UP = 22, UDPARAM_023_THRUST2RECOVER_UP = 23,
		UDPARAM_024_BLOW2DOWN = 24, UDPARAM_025_BLOW2RECOVER_DOWN = 25, UDPARAM_026_BLOW2UP = 26, UDPARAM_027_BLOW2RECOVER_UP = 27;

	// jtext.get_battle_msg ids of the battle's course
	public enum MEMBER_TURN_MSG_NO { MEMBER_DEAD = 2, MEMBER_APPEAR = 4, ENEMY_DEAD = 5, BATTLE_END = 6, ALL_MEMBER_DEAD = 14 }

	/// <summary>
	/// Set at the end of Start; until then Update only advances playTimer.
	/// </summary>
	private bool ready;

	/// <summary>
	/// Starts a small-tower run of the given type: hides the list, resets the tower with
	/// init(type,false), builds a square grid sized from the tower's floor, resets member battle
	/// state, marks the run active and saves.
	/// </summary>
	public static void Small_Tower_Start(int type) {
		ListObj.GetComponent<List>().ListOff();
		
		Tower.init(type,false);
		// Level counter inside the small tower; Small_Tower_Next adds one per level.
		Tower.small_now_kaiso = 0;
		smalltower_clear_flg = false;
		
		int tmp;
		// Grid side is 7 plus one per 25 floors plus one, forced odd by subtracting one, then
		// capped at 17. Floor 0: 8 becomes 7; floor 30: 9; floor 60: 10 becomes 9; floor 250: 18
		// becomes 17.
		tmp = 7 + (((int)Tower.nowfloor_get()/25)+1);

		if(tmp%2==0)
		{ // 偶数時　フロアを1階層大きく
			tmp--;
		}
		if(tmp > 17)
		{ // 最大値を超えた場合
			tmp = 17;
		}
		
		Tower.Make(tmp, tmp);
		guild.ALL_Member_BattleReset();
		
		tansaku_flg = true;
		maxfloor_update_flg = false;
		RoomSystem.RoomChangeFlg = true;
		
		Userdata.Save();
	}
	
	/// <summary>
	/// Moves to the next level of the current small tower. It keeps tower_type, calls init with
	/// true, raises the level counter, rebuilds the grid with the same size rule, changes to the
	/// room scene and saves. Unlike Small_Tower_Start, it leaves member battle state and the run
	/// flags as they are.
	/// </summary>
	public static void Small_Tower_Next() {
		int type = Tower.tower_type;
		
		Tower.init(type,true);
		Tower.small_now_kaiso += 1;

		
		int tmp;
		tmp = 7 + (((int)Tower.nowfloor_get()/25)+1);
		if(tmp%2==0)
		{ // 偶数時　フロアを1階層大きく
			tmp--;
		}
		if(tmp > 17)
		{ // 最大値を超えた場合
			tmp = 17;
		}
		
		Tower.Make(tmp, tmp);
		
		RoomSystem.RoomChangeFlg = true;
		// Scene change goes through the shared fade system to the room scene.
		StaticData_Common.fade_sys.scene_change_on("room",false);
		
		Userdata.Save();
	}
	
	/// <summary>
	/// Rewards depend on the tower type. Stones and keys go to all four slots, and each training_up
	/// call is repeated per grant. The run has already ended (GotoTown), so the loot is not moved
	/// in again; everything is saved.
	/// </summary>
	public static void Small_Tower_Clear() {
		// Both stay 0 for a type other than 1 to 3, so the default case still shows the popup and
		// saves with no gain.
		int stone_num=0,key_num=0;
		string attribute_name=string.Empty;
		
		switch(Tower.tower_type)
		{
		case 1:
			attribute_name = jtext.get_common_msg((int)JTEXT_COMMON_MSG.SMALL_TOWER_CLEAR,string.Empty,string.Empty);
			stone_num = 150;
			key_num = 4;

			guild.training_up(40);
			guild.training_up(40);
			guild.training_up(40);

			present_num += 2;

			guild.small_clear[0]++;
			break;
		case 2:
			attribute_name = jtext.get_common_msg((int)JTEXT_COMMON_MSG.DEEP_TOWER_CLEAR,string.Empty,string.Empty);
			stone_num = 500;
			key_num = 8;

			guild.training_up(80);
			guild.training_up(80);
			guild.training_up(80);
			guild.training_up(80);

			present_num += 3;

			guild.small_clear[1]++;
			break;
		case 3:
			attribute_name = jtext.get_common_msg((int)JTEXT_COMMON_MSG.LAST_TOWER_CLEAR,string.Empty,string.Empty);
			stone_num = 1500; key_num = 20;

			guild.training_up(300);
			guild.training_up(300);
			guild.training_up(300);
			guild.training_up(300);
			guild.training_up(300);

			present_num += 4;

			guild.small_clear[2]++;
			break;
		default:
			break;
		}

		string stone_string = jtext.get_common_msg((int)JTEXT_COMMON_MSG.KOUKA,stone_num.ToString(),string.Empty);
		string key_string = jtext.get_common_msg((int)JTEXT_COMMON_MSG.KAGI,key_num.ToString(),string.Empty);

		// The method is static, so it finds the live GameSystem object by name to reach its
		// se_manager child.
		GameObject gsys = GameObject.Find ("GameSystem");
		GameSystem gsys_mng = gsys.GetComponent <GameSystem>();
		gsys_mng.play_se((int)SE_LIST.CHANGE_SMALL_AREA);

		StaticData_Common.create_popup_info(attribute_name, stone_string, key_string, string.Empty, string.Empty);
		
		for(int i=0; i<4; i++)
		{
			guild.KyokaStone[i] += stone_num;
		}

		for(int i=0; i<4; i++)
		{
			guild.Key[i] += key_num;
		}

		Userdata.SaveKeyStone();
		Userdata.Save_ETC6();
		Userdata.Save_ETC8();
		
		Userdata.Save();
	}

	/// <summary>
	/// Starts a main-tower run: tower type 0, and the same odd, capped grid-size rule as
	/// Small_Tower_Start, but sized from guild.NowFloor. Floor 100 gives 7+5=12, then 11.
	/// </summary>
	public static void tansaku_start()
	{
		ListObj.GetComponent<List>().ListOff();

		Tower.init (0, false);

        int tmp;
        tmp = 7 + ((int)guild.NowFloor / 25 + 1);
        if (tmp % 2 == 0)
        { // 偶数時　フロアを1階層大きく
            tmp--;
        }
        if (tmp > 17)
        { // 最大値を超えた場合
            tmp = 17;
        }

		Tower.Make (tmp, tmp);
		
		guild.ALL_Member_BattleReset();
		
		tansaku_flg = true;
		maxfloor_update_flg = false;
        RoomSystem.RoomChangeFlg = true;
		// perfect_msg_flg is false only for a floor beyond MaxFloor.
		if(guild.NowFloor > guild.MaxFloor)
		{
			perfect_msg_flg = false;
		}
		else
		{
			perfect_msg_flg = true;
		}
		
		// Counts attempts at a floor beyond MaxFloor; reward treats a count of 0 or 1 as a
		// first-try clear and then resets it.
		if(guild.MaxFloor < guild.NowFloor)
		{
			guild.maxfloor_challenge_num++;
		}
		
		Userdata.Save();
	}
	
	/// <summary>
	/// Ends a run. With zenmetsu_flg, it only saves if any of the first 99 guild member slots still
	/// has a member; otherwise it puts back three starting members and zeroes all stones and keys.
	/// Without it, each card and skill counted in the tower's first 99 loot boxes is added to the
	/// guild.
	/// </summary>
	public static void tansaku_end(bool zenmetsu_flg)
	{
		guild.ALL_Member_BattleReset();
		tansaku_flg = false;
		
		if(zenmetsu_flg)
		{ // ギルドの所属メンバーがいずれかゼロの際
			//ギルドの手持ちの中に放り込まれているやつがいないので、
			//さっきまで所属していた奴らを戻す……と言う形
			for(int i=0; i<99; i++)
			{
				if(guild.Member_Box[i].Member_Num != 0)
				{ // どれか一人でも所属メンバーが居たら、
					//何もしないでセーブして終了
					Userdata.Save();
					return;
				}
			}
			//入ってこなかった(全滅時)

			guild.MemberPut(CHARACTOR_NO.KAYURI);
			guild.MemberPut(CHARACTOR_NO.TIA);
			guild.MemberPut(CHARACTOR_NO.QUALICE);
			
			guild.KyokaStone[0] = 0; guild.KyokaStone[1] = 0;
			guild.KyokaStone[2] = 0; guild.KyokaStone[3] = 0;
			
			for(int i=0; i<4; i++)
			{
				guild.Key[i] = 0;
			}
			Userdata.Save();
			return;
		}
		else
		{
			for(int i=0; i<99; i++ )
			{
				// One MemberPut per copy: a box with Member_Num 3 adds that character three times.
				if(Tower.GetCard_Box[i].Member_Num > 0)
				{
					for(int j=0; j<Tower.GetCard_Box[i].Member_Num; j++ )
					{
						guild.MemberPut(Tower.GetCard_Box[i].Member.BaseParam.No);
					}
				}
			}
			for(int i=0; i<99; i++ )
			{
				if(Tower.GetSkill_Box[i].Num > 0)
				{
					for(int j=0; j<Tower.GetSkill_Box[i].Num; j++ )
					{
						guild.SkillPut(Tower.GetSkill_Box[i].skill_no);
					}
				}
			}
			Userdata.Save();
		}
		// chips_flg is re-armed only here; both wipe-out branches return before reaching it.
		chips_flg = true;
		return;
	}

	/// <summary>
	/// Grants the clear reward from MaxFloor. Stones are MaxFloor*2 and keys MaxFloor/50 clamped to
	/// 1..25, both doubled when perfect, added to all four slots, and presents grow by MaxFloor/25.
	/// Example: MaxFloor 120 gives 240 stones, 2 keys and 4 presents, or 480 stones and 4 keys when
	/// perfect.
	/// </summary>
	public static void reward() {
		bool perfect = true;		//1つでも空きマスがあったらfalse

		// Perfect needs no hidden room with an object type other than -1; the break leaves only
		// the y loop, but perfect stays false once cleared.
		for(int x=0; x<Tower.X_NUM; x++)
		{
			for(int y=0; y<Tower.Y_NUM; y++)
			{
				if(Tower.room[x,y].hydeflg==true
				   && Tower.room[x,y].RoomObjectType != -1)
				{ perfect = false; break; }
			}
		}
		// A floor at or below MaxFloor never counts as perfect.
		if(guild.NowFloor <= guild.MaxFloor)
		{ //フロアが最高到達階より小さければ
			perfect = false;
		}
		
		int MindGet = guild.MaxFloor*2;
		int KeyGet = guild.MaxFloor/50;
		if(KeyGet <= 0)
		{
			KeyGet = 1;
		}
		if(KeyGet > 25)
		{
			KeyGet = 25;
		}

		present_num += (int)(guild.MaxFloor/25);
		Userdata.Save_ETC8();

		string tmp;

		if(perfect)
		{
			MindGet = MindGet * 2;
			KeyGet  = KeyGet * 2;
			tmp = jtext.get_common_msg((int)JTEXT_COMMON_MSG.CLEAR_INFO,guild.MaxFloor.ToString(),string.Empty);
			guild.Records.PerfectFloor_Num++;
			Userdata.Save_Record();
		}
		else
		{
			tmp = jtext.get_common_msg((int)JTEXT_COMMON_MSG.CLEAR_INFO2,guild.MaxFloor.ToString(),string.Empty);
		}

		string string_mind = jtext.get_common_msg((int)JTEXT_COMMON_MSG.KOUKA,MindGet.ToString(),string.Empty);
		string string_key  = jtext.get_common_msg((int)JTEXT_COMMON_MSG.KAGI, KeyGet.ToString(),string.Empty);

		StaticData_Common.create_popup_info(tmp,string_mind,string_key,string.Empty,string.Empty );

		maxfloor_update_flg = false;
		for(int i=0; i<4; i++)
		{
			guild.KyokaStone[i] += MindGet;
		}

		for(int i=0; i<4; i++)
		{
			guild.Key[i] += KeyGet;
		}
		Userdata.SaveKeyStone();
		
		// A count of 0 or 1 counts as a fast clear; both branches reset the count for the next new
		// floor.
		if(guild.maxfloor_challenge_num <= 1)
		{ //いっぱつで　クリアの場合
			guild.Records.FastClear_Num++;
			guild.maxfloor_challenge_num = 0;
			Userdata.Save_ETC6();
			Userdata.Save_Record();
		}
		else
		{ // リセットリセットで記録更新
			guild.maxfloor_challenge_num = 0;
			Userdata.Save_ETC6();
		}
	}

	/// <summary>
	/// Repeats Range(0,79) draws (0..78, upper bound exclusive) until a skill's Rank equals rank,
	/// adds it to the run loot via getskill and returns its number.
	/// </summary>
	public static int get_item(int rank)
	{
		int item_no = UnityEngine.Random.Range(0,79);
        while(true)
        {
			item_no = UnityEngine.Random.Range(0,79);
			if(TableData.SkillTable[item_no].Rank == rank)
			{
				Tower.getskill(item_no);
				return item_no;
			}
        }
	}

	/// <summary>
	/// Same draw loop over characters 0..24, matching MemberBaseTable rank; the match goes to the
	/// run loot via get_member.
	/// </summary>
	public static int get_chara(int rank)
	{
		int chara_no = UnityEngine.Random.Range(0,25);
        while(true)
        {
			chara_no = UnityEngine.Random.Range(0,25);
			if ( TableData.MemberBaseTable[chara_no].Param.Rank == rank )
			{
				Tower.get_member((CHARACTOR_NO)chara_no);
				return chara_no;
			}
        }
	}
	
	/// <summary>
	/// Tries three key slots in order and returns on the first success, so at most one key drops
	/// and Key[3] is never raised here. With s = rank*10+lv, the judges passed to randjudge_100 are
	/// 100-s (at least 25), s*0.5 and s*0.33 (each at least 1). Example: rank 3, lv 5 gives s=35
	/// and judges 65, 17 and 11.
	/// </summary>
	public static void get_drop_Key(int rank,int lv)
	{
		int judge = 0;
		
		// 青玉
		judge = (100-(rank*10+lv));
		if(judge < 25)
			judge = 25;
		if(StaticData_Common.randjudge_100(judge))
		{
			RoomSystem.log_tbl.LogSet(jtext.get_battle_msg(string.Empty,string.Empty,string.Empty,string.Empty,15),1);
			guild.Key[0]++;
			return;
		}

		// 赤玉
		judge = (int)((rank*10+lv)*0.5f);
		if(judge < 1)
			judge = 1;
		if(StaticData_Common.randjudge_100(judge))
		{
			RoomSystem.log_tbl.LogSet(jtext.get_battle_msg(string.Empty,string.Empty,string.Empty,string.Empty,16),1);
			guild.Key[1]++;
			return;
		}
		
		// 緑玉
		judge = (int)((rank*10+lv)*0.33f);
		if(judge < 1)
			judge = 1;
		if(StaticData_Common.randjudge_100(judge))
		{
			RoomSystem.log_tbl.LogSet(jtext.get_battle_msg(string.Empty,string.Empty,string.Empty,string.Empty,17),1);
			guild.Key[2]++;
			return;
		}
	}

	/// <summary>
	/// Adds stones of element el: one guaranteed, plus one per successful judge-40 roll, with
	/// (rank*6+lv)/10-1 rolls. Rank 5, lv 10 gives 3 rolls, so 1 to 4 stones. Each occupied
	/// CharaFrame slot whose unit has the greed ability then adds Range(0,3), that is 0..2, plus
	/// the tower floor/10.
	/// </summary>
	public static void get_drop_stone(int rank,int lv,int el)
	{
		int get_num=0;
		get_num++;
		for(int i=(rank*6+lv)/10-1;i>0;i-- )
		{
			if(StaticData_Common.randjudge_100(40))
				get_num++;
		}
		GameObject Take;
		for(int i = 0;i<4;i++){
			if (RoomSystem.CharaFrame[i] != null)Take = RoomSystem.CharaFrame[i];else continue;
			if(Take.GetComponent<Unit>().get_BattleParam().Ability==ConstData.ABILITY.greed)
			{ // カリ×煉獄骸持ちだと追加ドロップ。
				get_num = get_num + UnityEngine.Random.Range(0,3)
				                  + (int)(Tower.nowfloor_get()/10);
			}
		}
		
		// el is both the stone slot and the offset of log message 19+el, so it must be 0..3, like
		// the four slots used elsewhere.
		guild.KyokaStone[el] += get_num;
		RoomSystem.log_tbl.LogSet(jtext.get_battle_msg( string.Empty , string.Empty , string.Empty , string.Empty , 19 + el)
		                          +jtext.get_battle_msg( string.Empty , string.Empty , string.Empty , get_num.ToString() , 23)
		                          ,0);
	}

	/// <summary>
	/// Instance method: it swaps the bgm_manager child's clip to BGM[no], so static callers must
	/// first find the GameSystem object.
	/// </summary>
	public void bgm_change(int no){
		transform.FindChild("bgm_manager").GetComponent<bgm_manager>().change_audio(StaticData_Resource.BGM[no]);
	}

    /// <summary>
    /// Picks field music from NowFloor mod 30: 0..10 VITAL, 11..20 RHYTHM, 21..29 DARK_FES. Floor
    /// 45 gives 15, so RHYTHM.
    /// </summary>
    public void bgm_field_change()
    {
        if (guild.NowFloor % 30 <= 10)
        {
            bgm_change((int)BGM_LIST.VITAL);
        }
        else if (guild.NowFloor % 30 <= 20)
        {
            bgm_change((int)BGM_LIST.RHYTHM);
        }
        else if (guild.NowFloor % 30 <= 30)
        {
            bgm_change((int)BGM_LIST.DARK_FES);
        }
        else
        {
            bgm_change((int)BGM_LIST.VITAL);
        }
    }
	
	public void play_se(int se_no)
	{
		transform.FindChild ("se_manager").GetComponent<SE_manager> ().play_se (se_no , false );
	}

    public void play_se(int se_no,bool ef_flg)
    {
        transform.FindChild("se_manager").GetComponent<SE_manager>().play_se(se_no, true );
    }

	/// <summary>
	/// Pushes the saved volumes into the config popup's two controls, then activates bgm_manager
	/// and starts its AudioSource. Start calls bgm_change first, so the chosen clip is the one that
	/// plays.
	/// </summary>
	public void volumeSet() 
	{
		transform.FindChild("ConfigPopUp/Volume/BGM_Volume").GetComponent<volume>().set_volume(Userdata.BGM_Volume);
		transform.FindChild("ConfigPopUp/Volume/SE_Volume").GetComponent<volume>().set_volume(Userdata.SE_Volume);
		transform.FindChild("bgm_manager").gameObject.SetActive(true);
		transform.FindChild("bgm_manager").GetComponent<AudioSource>().Play ();
	}

	public void ConfigOpen()
	{
		transform.FindChild("ConfigPopUp").gameObject.SetActive(true);
	}

	void Awake()
	{
		if ( StaticData_Resource.Loaded == true )
		{ return; } // これすでに初期化を行われた場合通らない

		// -1 means no member selected.
		SelectMember.no = -1;

		String_Manager.init();
		// vSync is turned off so that the 30 fps target takes effect.
		QualitySettings.vSyncCount = 0;
		Application.targetFrameRate = 30;

		TableData.TableInit();
		StaticData_Resource.ResourceLoad();

		guild = new Guild();
		Tower = new Tower_Param();
        Tower.init(0, false);
		jtext = new japanese_textdata(); 
		Userdata.LogWait = 3;

		tansaku_flg = false;
		popup_flg = false;
	}
	
	// Use this for initialization
	void Start ()
	{
		// Keeps this object across scene loads, so the static ListObj and the audio children stay
		// valid.
		DontDestroyOnLoad(this);

		ListObj = transform.FindChild ("List").gameObject;
		ListObj.SetActive (false);

        // A stored GameVersion of 2 means a save exists and is loaded. Any other value starts a
        // new game with four members, 20 stones and 3 keys per slot, four skills and 3 tickets,
        // then writes it all.
        if (Userdata.load_int("GameVersion", 0) == 2)
        {
            Debug.Log("load");
			Userdata.Load();
        }else{
			playTimer = 0;
            Debug.Log("init");
			guild.MemberPut(CHARACTOR_NO.KAYURI);
			guild.MemberPut(CHARACTOR_NO.TIA);
			guild.MemberPut(CHARACTOR_NO.QUALICE);
			guild.MemberPut(CHARACTOR_NO.COTTO);
			//初期所有カード
			
			////初期資源
			guild.KyokaStone[0]=20;
			guild.KyokaStone[1]=20;
			guild.KyokaStone[2]=20;
			guild.KyokaStone[3]=20;
			
			guild.SkillPut(3);
			guild.SkillPut(6);
			guild.SkillPut(9);
			guild.SkillPut(12);
			//初期保有スキル
			
			for(int i=0; i<4; i++)
			{
				guild.Key[i] = 3;		// 初期保有鍵
			}
			
			opning_flg = (int)OPNING_FLG.OFF;
			ticket = 3;
			present_num=0;
			Userdata.BGM_Volume = 0;
			Userdata.SE_Volume = 0;
			Userdata.Save_ETC9();
			Userdata.Save();
			Userdata.save_int("chudan_data", 0);
        }
        
		bgm_change(3);
		volumeSet();
		ready = true;
	}


	/// <summary>
	/// Does nothing on Title or while an event is open. It checks event table entries 0..27 in
	/// order and opens a popup for the first whose judge passes, setting event_flg and clearing
	/// chips_flg. If none fires and chips_flg is still set, in Town with no fade running and no
	/// popup open, it opens one random event from Range(0,33), that is 0..32, with the second
	/// argument true.
	/// </summary>
	public static void event_create_jdge() 
	{
		if (SceneManager.GetActiveScene ().name == "Title")
			return;

		if (CharaEventSystem.event_flg == true)
			return;

		int event_no = 0;
		for (event_no = 0; event_no < 28; event_no++) {
			if ( TableData.EventTable [event_no].judge (event_no)) {
				CharaEventSystem.event_flg = true;
				chips_flg = false;
				
				Vector3 posi = new Vector3 (0, 0, -5.5f);
				Quaternion rot = new Quaternion (0, 0, 0, 0);
				// The popup is loaded from Resources, placed at z -5.5 and kept across scene
				// loads.
				GameObject obj = Resources.Load ("Infinity/prefab/event_pop_up") as GameObject;

				GameObject child = Instantiate (obj, posi, rot) as GameObject;
				/* create_cosnt_popup とまったく同じ挙動 */
				DontDestroyOnLoad (child);
				child.GetComponent<CharaEventSystem> ().set (event_no , false );
				break;
			} 
		}

		// A fired table event has already cleared chips_flg, so the random event cannot also open
		// in the same call.
		if (chips_flg == true) {

			if (SceneManager.GetActiveScene ().name == "Town" && CharaEventSystem.event_flg == false ) {
				if(StaticData_Common.fade_sys.GetComponent<fade_system>().start_flg == true )
				{ return; }//シーン移行中ならばできない。
				if(popup_flg == true)
				{ return; }//なんらかのポップアップ中ならばできない。
				chips_flg = false;
				
				Vector3 posi = new Vector3 (0, 0, -5.5f);
				Quaternion rot = new Quaternion (0, 0, 0, 0);
				GameObject obj = Resources.Load ("Infinity/prefab/event_pop_up") as GameObject;
				
				GameObject child = Instantiate (obj, posi, rot) as GameObject;
				/* create_cosnt_popup とまったく同じ挙動 */
				DontDestroyOnLoad (child);
				child.GetComponent<CharaEventSystem> ().set (UnityEngine.Random.Range (0, 33), true );
			}
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Counts even before ready; at the 30 fps set in Awake the cap is about 1000 seconds.
		if (playTimer<30000) {
			playTimer++;
		}

		if (ready == false) {
			return;
		} // 初回 Resource が読み込まれるまで、実行しない。

		event_create_jdge();
		
		// The Android back key quits only on the Title scene and only when no run is active.
		if( tansaku_flg == true)
		{
			return;
		}
		else
		{ // タンサク中には呼ばれないように
			if(Application.platform == RuntimePlatform.Android )
			{
				if (Input.GetKey ( KeyCode.Escape ))
	            {
					if(SceneManager.GetActiveScene ().name == "Title")
					{
						Application.Quit();
					}
	            }
		   }
		}
	}
	void OnApplicationPause(bool pauseStatus) {
	}
	
	
	
	/// <summary>
	/// Picks a random NONE or EVENT room and moves there. The loop never ends if no such room
	/// exists.
	/// </summary>
	public void random_jump()
	{
		// Range's upper bound is exclusive, so both indexes stay inside the grid.
		while(true)
		{
			int random_x = UnityEngine.Random.Range(0,Tower.X_NUM);
			int random_y = UnityEngine.Random.Range(0,Tower.Y_NUM);
			
			if(Tower.room[random_x,random_y].RoomObjectType == (int)ROOM_OBJECT_TYPE.NONE
			   || Tower.room[random_x,random_y].RoomObjectType == (int)ROOM_OBJECT_TYPE.EVENT)
			{
				Tower.move(random_x,random_y,false);
				break;
			}
		}
	}

}
