/*
 * Persists game state as int arrays, ints and strings under fixed keys through ES2, then loads
 * them back into the static fields here and into GameSystem with its guild and Tower objects. Each
 * Save_ and Load_ pair writes and reads one positional array, so both sides must keep the same
 * field order and length. When a key is missing, the loader falls back to a default array it
 * supplies. Save and Load run the whole-guild sections in sequence, while SaveTower and LoadTower
 * handle the tower in progress and store each room enemy under its own key.
 */
using UnityEngine;

public class Userdata
{
    /// <summary>
    /// Held in memory between loads; Save_Config writes these in the order BGM, SE, LogWait, and
    /// Load_Config restores that order.
    /// </summary>
    public static int BGM_Volume;
    public static int SE_Volume;
	public static int LogWait;
    //メンバー部分のsend_int配列の長さ
    static int member_length = 26;


    //メンバーを保存
    public static void SaveMember(int box_no, MEMBER_BOX mb )
    {
        // The name goes under its own string key beside the int array, e.g. box 5 uses "member5n"
        // and "member5".
        save_string("member" + box_no + "n",mb.Member.BaseParam.Name);

        // The 26 slots are the member number, 14 base fields, 3 attack resists, 4 element resists,
        // rank and 3 training values, in exactly the order LoadMember reads them back.
        int[] data = new int[member_length];
        int p = 0;
        data[p] = mb.Member_Num; p++;
        // The cast stores the character number as a plain int; LoadMember casts it back to
        // CHARACTOR_NO.
        data[p] = (int)mb.Member.BaseParam.No; p++;
        data[p] = mb.Member.BaseParam.GRA_NO; p++;
        data[p] = mb.Member.BaseParam.Ability; p++;
        data[p] = mb.Member.BaseParam.Element; p++;
        data[p] = mb.Member.BaseParam.at_skill; p++;
        data[p] = mb.Member.BaseParam.skill; p++;
        data[p] = mb.Member.BaseParam.skill_num; p++;
        data[p] = mb.Member.BaseParam.HP; p++;
        data[p] = mb.Member.BaseParam.AT; p++;
        data[p] = mb.Member.BaseParam.DF; p++;
        data[p] = mb.Member.BaseParam.AGI; p++;
        data[p] = mb.Member.BaseParam.DEX; p++;
        data[p] = mb.Member.BaseParam.INT; p++;
        data[p] = mb.Member.BaseParam.Kyoka_Num; p++;
        data[p] = mb.Member.BaseParam.A_Resist.SLASH; p++;
        data[p] = mb.Member.BaseParam.A_Resist.BLOW; p++;
        data[p] = mb.Member.BaseParam.A_Resist.THRUST; p++;

        data[p] = mb.Member.BaseParam.E_Resist.FIRE; p++;
        data[p] = mb.Member.BaseParam.E_Resist.WATER; p++;
        data[p] = mb.Member.BaseParam.E_Resist.WIND; p++;
        data[p] = mb.Member.BaseParam.E_Resist.GROUND; p++;

        data[p] = mb.Member.BaseParam.Rank; p++;
        data[p] = mb.training.onoff; p++;
        data[p] = mb.training.in_maxfloor; p++;
        data[p] = mb.training.kyoka_num; p++;

        save_int_array("member" + box_no, data);

    }
    ////////////config
	public static void Save_Config()
	{
		// Three slots: BGM volume, SE volume, LogWait.
		int[] data = new int[3];
		int p = 0;
		data[p] = BGM_Volume;
		p++;
		data[p] = SE_Volume;
		p++;
		data[p] = LogWait;
		p++;
		
		save_int_array("config", data);
	}
	public static void Load_Config()
	{
		// Without a config key, the volumes load as 0 and LogWait as 3. A stored array replaces
		// this one whole, so it must hold at least three values.
		int[] data = new int[]{0,0,3};
		int p = 0;
		data = load_int_array("config", data);
		BGM_Volume = data[p];
		p++;
		SE_Volume = data[p];
		p++;
		LogWait = data[p];
		p++;

	}   
    //キーストーン読み込み
    public static void SaveKeyStone()
    {
        // Eight slots: the four Key entries, then the four KyokaStone entries.
        int[] data = new int[8];
        int p = 0;
        for (int i = 0; i < 4; i++)
        {
            data[p] = GameSystem.guild.Key[i];
            p++;
        }
        for (int i = 0; i < 4; i++)
        {
            data[p] = GameSystem.guild.KyokaStone[i];
            p++;
        }
        save_int_array("ETC1", data);
    }
    public static void LoadKeyStone()
    {
        int[] data = new int[8];
        data = load_int_array("ETC1", data);
        int p = 0;
        for (int i = 0; i < 4; i++)
        {
            GameSystem.guild.Key[i] = data[p];
            p++;
        }
        for (int i = 0; i < 4; i++)
        {
            GameSystem.guild.KyokaStone[i] = data[p];
            p++;
        }
    }
    //イベントフラグ読み込み
    public static void Save_EventFlg()
    {
        // One slot per event flag; Load_EventFlg reads the same 28 in the same order.
        int[] data = new int[28];
        int p = 0;
        for (int i = 0; i < 28; i++)
        {
            data[p] = GameSystem.guild.Event_Flgs[i];
            p++;
        }
        save_int_array("ETC2", data);
    }
    public static void Load_EventFlg()
    {
        int[] data = new int[28];
        data = load_int_array("ETC2", data);
        int p = 0;
        for (int i = 0; i < 28; i++)
        {
            GameSystem.guild.Event_Flgs[i] = data[p];
            p++;
        }
    }
    //パーティ情報読み込み
    public static void Save_Party()
    {//defallトだとクラッシュ!!!!!!1

        // Only the no field of each of the four party slots is stored.
        int[] data = new int[4];
            
        int p = 0;
        for (int i = 0; i < 4; i++)
        {
            data[p] = GameSystem.guild.PartyMember[i].no;
            p++;
        }

        save_int_array("ETC3", data);
    }
    public static void Load_Party()
    {//defallトだとクラッシュ!!!!!!1
        int[] data = new int[4];
        for (int i = 0; i < 4; i++)
        {
            // With no saved party, every slot is restored as -1.
            data[i] = -1;
        }
        data = load_int_array("ETC3", data);
        int p = 0;
        for (int i = 0; i < 4; i++)
        {
            GameSystem.guild.PartyMember[i].no = data[p];
            p++;
        }
    }
    //クリアフラグ読み込み
    public static void Save_RewardClearFlg()
    {
        // One slot per reward clear flag; Load_RewardClearFlg reads the same 33.
        int[] data = new int[33]; 
        int p = 0;
        for (int i = 0; i < 33; i++)
        {
            data[p] = GameSystem.guild.Rewords_Clear_Flgs[i];
            p++;
        }
        save_int_array("ETC4", data);
    }
    public static void Load_RewardClearFlg()
    {
        int[] data = new int[33];
        data = load_int_array("ETC4", data);
        int p = 0;
        for (int i = 0; i < 33; i++)
        {
            GameSystem.guild.Rewords_Clear_Flgs[i] = data[p];
            p++;
        }
    }
    //記録読み込み
    public static void Save_Record()
    {
        // Eight records in a fixed order. The last write does not advance p because nothing
        // follows it.
        int[] data = new int[8];
        int p = 0;

        data[p] = GameSystem.guild.Records.Box;
        p++;

        data[p] = GameSystem.guild.Records.Enemy;
        p++;
        
        data[p] = GameSystem.guild.Records.Kyoka_Num;
        p++;
        
        data[p] = GameSystem.guild.Records.PerfectFloor_Num;
        p++;


        data[p] = GameSystem.guild.Records.Hakase_Num;
        p++;

        data[p] = GameSystem.guild.Records.Escape_Num;
        p++;

        data[p] = GameSystem.guild.Records.BreakYorisiro_Num;
        p++;

        data[p] = GameSystem.guild.Records.FastClear_Num;



        save_int_array("ETC5", data);
    }
    public static void Load_Record()
    {
        int[] data = new int[8];
        int p = 0;

        // With no saved key, every record loads as 0.
        data = load_int_array("ETC5", data);
        GameSystem.guild.Records.Box = data[p];
        p++;
 
        GameSystem.guild.Records.Enemy = data[p];
        p++;
 
        GameSystem.guild.Records.Kyoka_Num = data[p];
        p++;

        GameSystem.guild.Records.PerfectFloor_Num = data[p];
        p++;


        GameSystem.guild.Records.Hakase_Num = data[p];
        p++;

        GameSystem.guild.Records.Escape_Num = data[p];
        p++;

        GameSystem.guild.Records.BreakYorisiro_Num = data[p];
        p++;

        GameSystem.guild.Records.FastClear_Num = data[p];
        
     }
///////
    public static void Save_ETC6()//チャレンジ層、OPフラグ
    {
        // Seven slots: the challenge floor number, the opening flag, member and skill sort types,
        // and the three small_clear entries.
        int[] data = new int[7];
        int p = 0;

        data[p] = GameSystem.guild.maxfloor_challenge_num;
        p++;

		Debug.Log("opning_flg_save:"+GameSystem.opning_flg);
        data[p] = GameSystem.opning_flg;
        p++;

		//メンバーの並び替えフラグ
		
		data[p] = GameSystem.guild.member_sort_type;
		p++;
		
		data[p] = GameSystem.guild.skill_sort_type;
		p++;

		data[p] = GameSystem.guild.small_clear[0];
		p++;
		data[p] = GameSystem.guild.small_clear[1];
		p++;
		data[p] = GameSystem.guild.small_clear[2];
		p ++;
		
        save_int_array("ETC6", data);
    }
    public static void Load_ETC6()//チャレンジ層、OPフラグ
    {
        int[] data = new int[7];
        int p = 0;

        // Read back in the same order Save_ETC6 writes, with all values 0 when no key exists.
        data = load_int_array("ETC6", data);
        GameSystem.guild.maxfloor_challenge_num = data[p];
        p++;
		Debug.Log("opning_flg_load:"+data[p]);
        GameSystem.opning_flg = data[p];
        p++;


		GameSystem.guild.member_sort_type = data[p];
		p++;
		
		GameSystem.guild.skill_sort_type = data[p];
		p++;

		GameSystem.guild.small_clear[0] = data[p];
		p++;
		GameSystem.guild.small_clear[1] = data[p];
		p++;
		GameSystem.guild.small_clear[2] = data[p];
		p++;


    }

    public static void SaveMembers()
    {


        // Each of the 99 boxes is written to its own pair of keys through SaveMember.
        for (int i = 0; i < 99; i++)
        {
            SaveMember(i, GameSystem.guild.Member_Box[i]);
        }

    }
    public static void SaveSkillBox()
    {
        // Two ints per box, skill_no then Num, so 99 boxes take 198 slots.
        int[] data = new int[198];
        int p = 0;

        for (int i = 0; i < 99; i++)
        {
            data[p] = GameSystem.guild.SkillBox[i].skill_no;
            p++;
            data[p] = GameSystem.guild.SkillBox[i].Num;
            p++;
        }
        

        save_int_array("ETC7", data);
    }
    public static void LoadSkillBox()
    {
        int[] data = new int[198];
        for (int i = 0; i < data.Length; i++)
        {
            // Without a saved key, every skill_no and Num loads as -1.
            data[i] = -1;
        }
        int p = 0;
        
        data = load_int_array("ETC7", data);
        for (int i = 0; i < 99; i++)
        {
            GameSystem.guild.SkillBox[i].skill_no = data[p];
            p++;
            GameSystem.guild.SkillBox[i].Num = data[p];
            p++;
        }
    }

    public static void Save_ETC8()
    {
        // Five slots: play timer, present count, ticket, max floor, current floor.
        int[] data = new int[5];
        int p = 0;

        data[p] = GameSystem.playTimer;
        p++;

        data[p] = GameSystem.present_num;
        p++;
        
        data[p] = GameSystem.ticket;
        p++;
        
        data[p] = GameSystem.guild.MaxFloor;
       	p++;

		data[p] = GameSystem.guild.NowFloor;
        p++;
            
		Debug.Log(data[0]);
        save_int_array("ETC8", data);
    }
    public static void Load_ETC8()
    {
        // With no save, the ticket count starts at 3, the current floor at 1, and the rest at 0.
        int[] data = new int[5] {0,0,3,0,1};
        int p = 0;

        data = load_int_array("ETC8", data);
        GameSystem.playTimer = data[p];
        p++;

        GameSystem.present_num = data[p];
        p++;
 
        GameSystem.ticket = data[p];
        p++;
 
        GameSystem.guild.MaxFloor = data[p];
        p++;

		GameSystem.guild.NowFloor = data[p];
        p++;        
     }
     public static void Save_ETC9() { //日付を保存
        // Stores the current local year, month and day as three ints.
        int[] data = new int[3];
        int p = 0;
        
        data[p] = System.DateTime.Now.Year;
        p++;

        data[p] = System.DateTime.Now.Month;
        p++;
                
        data[p] = System.DateTime.Now.Day;
        p++;
                
		Debug.Log(data[0]);
        save_int_array("ETC9", data);
     }
     
     public static System.DateTime Load_ETC9()
    {
        int[] data = new int[3] {2000,1,1};
        int p = 0;

        data = load_int_array("ETC9", data);
        int year = data[p];
        p++;

        int month = data[p];
        p++;
 
        int day = data[p];
        p++;
        // The DateTime constructor throws ArgumentOutOfRangeException if the stored year, month
        // and day do not form a valid date.
        System.DateTime dt = new System.DateTime(year, month, day);
        return dt;
     }
     
     
     
    /////////セーブ///////
#region save
    public static void Save() {
        // The format number is written first. Each following call writes its own independent keys,
        // so the sections themselves do not depend on this order.
        save_int("GameVersion", 2);//バージョン保存

		Save_RewardClearFlg();//クリアフラグ関連
		Save_Record();//記録の保存
		Save_EventFlg();//イベントフラグの保存

		Save_ETC6();
		Save_ETC8();

		SaveKeyStone();//キーストーン情報
        SaveMembers();//すべてのメンバー情報

        SaveSkillBox();//スキルボックス
		Save_Config();
		Save_Party();
	}
	

	/// <summary>
	/// The string is turned into UTF-16 bytes and then Base64 before it goes into PlayerPrefs;
	/// GetString_Custom reverses both steps.
	/// </summary>
	private static void SetString_Custom(string key, string str) { 
		string src = str;
		string srcBase64 = System.Convert.ToBase64String(System.Text.Encoding.Unicode.GetBytes(src));
		PlayerPrefs.SetString(key, srcBase64);
	}

	private static string GetString_Custom(string str) { 
		string dst;
		string dstBase64 = PlayerPrefs.GetString(str, string.Empty);
		dst = System.Text.Encoding.Unicode.GetString(System.Convert.FromBase64String(dstBase64));
		return dst;
	}     
    
#endregion


#region load
    public static void LoadMember(int box_no)
    {
        // A box with no saved name key gets an empty name.
        GameSystem.guild.Member_Box[box_no].Member.BaseParam.Name = load_string("member" + box_no + "n", string.Empty);

        int[] data = new int[member_length];
        // The fields are assigned in the same order SaveMember wrote them, so the two lists must
        // change together.
        data = load_int_array("member" + box_no, data);

        int p = 0;
        GameSystem.guild.Member_Box[box_no].Member_Num = data[p]; p++;
        GameSystem.guild.Member_Box[box_no].Member.BaseParam.No = (CHARACTOR_NO)data[p]; p++;
        GameSystem.guild.Member_Box[box_no].Member.BaseParam.GRA_NO = data[p]; p++;
        GameSystem.guild.Member_Box[box_no].Member.BaseParam.Ability = data[p]; p++;
        GameSystem.guild.Member_Box[box_no].Member.BaseParam.Element = data[p]; p++;
        GameSystem.guild.Member_Box[box_no].Member.BaseParam.at_skill = data[p]; p++;
        GameSystem.guild.Member_Box[box_no].Member.BaseParam.skill = data[p]; p++;
        GameSystem.guild.Member_Box[box_no].Member.BaseParam.skill_num = data[p]; p++;
        GameSystem.guild.Member_Box[box_no].Member.BaseParam.HP = data[p]; p++;
        GameSystem.guild.Member_Box[box_no].Member.BaseParam.AT = data[p]; p++;
        GameSystem.guild.Member_Box[box_no].Member.BaseParam.DF = data[p]; p++;
        GameSystem.guild.Member_Box[box_no].Member.BaseParam.AGI = data[p]; p++;
        GameSystem.guild.Member_Box[box_no].Member.BaseParam.DEX = data[p]; p++;
        GameSystem.guild.Member_Box[box_no].Member.BaseParam.INT = data[p]; p++;
        GameSystem.guild.Member_Box[box_no].Member.BaseParam.Kyoka_Num = data[p]; p++;
        GameSystem.guild.Member_Box[box_no].Member.BaseParam.A_Resist.SLASH = data[p]; p++;
        GameSystem.guild.Member_Box[box_no].Member.BaseParam.A_Resist.BLOW = data[p]; p++;
        GameSystem.guild.Member_Box[box_no].Member.BaseParam.A_Resist.THRUST = data[p]; p++;

        GameSystem.guild.Member_Box[box_no].Member.BaseParam.E_Resist.FIRE = data[p]; p++;
        GameSystem.guild.Member_Box[box_no].Member.BaseParam.E_Resist.WATER = data[p]; p++;
        GameSystem.guild.Member_Box[box_no].Member.BaseParam.E_Resist.WIND = data[p]; p++;
        GameSystem.guild.Member_Box[box_no].Member.BaseParam.E_Resist.GROUND = data[p]; p++;

        GameSystem.guild.Member_Box[box_no].Member.BaseParam.Rank = data[p]; p++;
        GameSystem.guild.Member_Box[box_no].training.onoff = data[p]; p++;
        GameSystem.guild.Member_Box[box_no].training.in_maxfloor = data[p]; p++;
        GameSystem.guild.Member_Box[box_no].training.kyoka_num = data[p]; p++;




        //戦闘パラメータ（念のため
        GameSystem.guild.Member_Box[box_no].Member.BattleParamSet_ALL();

    }
    
    
    /// <summary>
    /// Config loads first, then the guild sections and the party. The 99 member boxes load last,
    /// one at a time through LoadMember.
    /// </summary>
    public static void Load()
    {
		Load_Config();
		Load_RewardClearFlg();//クリアフラグ関連
		Load_Record();//記録の読み込み
		Load_EventFlg();//イベントフラグの読み込み
		Load_ETC6();
		Load_ETC8();
		
		LoadKeyStone();//キーストーン情報
        LoadSkillBox();//スキルボックス

		Load_Party();//パーティ情報
	//メンバー
        for (int i = 0; i < 99; i++)
        {
            LoadMember(i);

        }

		
    }
    
    public static void SaveTower()
    {
		// The length is derived as 9 header values + 99×2 member HP/MP + 99×2 card entries + 99×2
		// skill entries + 17×17 rooms × 10 = 3493, which is the p value tower_length2 logs once
		// every slot is filled.
		int tower_length_num = 3492+1;//レベル追加のため+1してる
 		Debug.Log("tower_length1:" + tower_length_num);
        int[] data = new int[tower_length_num];
        int p = 0;
        
        data[p] = GameSystem.Tower.tower_type; p++;
        data[p] = GameSystem.Tower.small_now_kaiso; p++;
        data[p] = GameSystem.Tower.X_NUM; p++;
        data[p] = GameSystem.Tower.Y_NUM; p++;
        data[p] = GameSystem.Tower.Now_X; p++;
        data[p] = GameSystem.Tower.Now_Y; p++;
        data[p] = GameSystem.Tower.escape_count; p++;
        
        // Booleans are stored as 1 or 0; LoadTower treats only 1 as true.
        if(GameSystem.perfect_msg_flg)
            data[p] = 1;
        else 
            data[p] = 0;
        p++;
        
        if( GameSystem.Tower.Up_Stairs_flg)
            data[p] = 1;
        else 
            data[p] = 0;
        p++;
   
  
        // The current battle HP and skill_num are saved for all 99 boxes, not only for the party.
        for (int i = 0; i < 99; i++)
        {
            data[p] = GameSystem.guild.Member_Box[i].Member.BattleParam.HP; p++;//HP
            data[p] = GameSystem.guild.Member_Box[i].Member.BattleParam.skill_num; p++;//MP
        }
        
        for (int i = 0; i < 99; i++)
        {
            // Species number first, then member number; LoadTower uses the species to rebuild the
            // card.
            data[p] = GameSystem.Tower.GetCard_Box[i].Member.BaseParam.No.no; p++;//種
            data[p] = GameSystem.Tower.GetCard_Box[i].Member_Num; p++;//番号
      
        }
			
        for (int i = 0; i < 99; i++){
            data[p] = GameSystem.Tower.GetSkill_Box[i].skill_no;
            p++;
            data[p] = GameSystem.Tower.GetSkill_Box[i].Num;
            p++;
        }
        
        // The full 17×17 grid is written no matter what X_NUM and Y_NUM are, with j outer and i
        // inner; LoadTower must keep the same nesting.
        for (int j = 0; j < 17; j++)
        {
			
            for (int i = 0; i < 17; i++)
            {
                if (GameSystem.Tower.room[i, j].hydeflg)
                    data[p] = 1;
                else
                    data[p] = 0;
                p++;

                data[p] = GameSystem.Tower.room[i, j].RoomObjectType; p++;
                data[p] = GameSystem.Tower.room[i, j].SubType; p++;
                data[p] = GameSystem.Tower.room[i, j].RoomBack; p++;
                data[p] = GameSystem.Tower.room[i, j].RoomElement1; p++;
                data[p] = GameSystem.Tower.room[i, j].RoomElement2; p++;
                data[p] = GameSystem.Tower.room[i, j].BoxRank; p++;

		
                for (int k = 0; k < 3; k++)
                {
                    // The slot flag is 0 when an enemy is present and 1 when the slot is empty. A
                    // present enemy's details go to a separate key.
                    if (GameSystem.Tower.room[i, j].Enemy[k] != null)
                    {
                        data[p] = 0;
                        
                        // The slot index k becomes SaveEnemy's p and is part of the enemy key.
                        SaveEnemy(i,j, GameSystem.Tower.room[i, j].Enemy[k], k);
                    }
                    else
                        data[p] = 1;
                    p++;

            
                }

                        //RoomBackColor＝onoffだけでやるー


            }
        }

        save_int_array("TowerData", data);
		Debug.Log("tower_length2:" + p);
    }
    
    
    
            static void SaveEnemy(int x,int y, EnemyParam e ,int p)
        {
			// 46 = 9 scalar fields + 13 ud_param pairs × 2 + 7 state_err entries + 4 hate entries.
			int enemy_length = 46;
            int[] data = new int[enemy_length];
			int t = 0;
            data[t] = e.lv; t++;

            data[t] = e.BaseParam.Param.No.no; t++;
    
            data[t] = e.BattleParam.Ability; t++;
            data[t] = e.BattleParam.Element; t++;
            data[t] = e.BattleParam.at_skill; t++;
            data[t] = e.BattleParam.skill; t++;
            data[t] = e.BattleParam.skill_num; t++;
            data[t] = e.BattleParam.HP; t++;

            data[t] = e.BaseParam.Param.HP; t++;
			
            for (int i = 0; i < 13; i++)
            {
                data[t] = e.BattleParam.ud_param[i].param; t++;
                data[t] = e.BattleParam.ud_param[i].turn; t++;
            }
            for (int i = 0; i < 7; i++)
            {
                data[t] = e.BattleParam.state_err[i]; t++;
            }
            
            for(int i = 0; i < 4; i++){
				data[t] = e.hate[i];t++;
			}
				

            // Example key: slot 2 in room (3,5) is "C_enemy_2_3_5". Empty slots write nothing
            // here, and LoadTower reads a key only when its slot flag is 0.
            save_int_array("C_enemy_" + p + "_" + x + "_" + y, data);

        }

    
    public static void LoadTower()
    {
 		
		int tower_length_num = 3492+1;//レベル追加のため+1してる
 		Debug.Log("tower_length3:" + tower_length_num);
        int[] data = new int[tower_length_num];
		// With no saved tower, every slot reads as 0.
		data = load_int_array("TowerData", data);
        int p = 0;
        GameSystem.Tower.tower_type = data[p];p++;
       
        GameSystem.Tower.small_now_kaiso = data[p]; p++;
        GameSystem.Tower.X_NUM = data[p]; p++;
        GameSystem.Tower.Y_NUM = data[p]; p++;
        // The tower is rebuilt from the stored type and grid size, which is why those come first
        // in the array. The member battle state is then reset and the exploration and room-change
        // flags are set before the saved details are applied.
        GameSystem.Tower.init(GameSystem.Tower.tower_type, false);
        GameSystem.Tower.Make(GameSystem.Tower.X_NUM, GameSystem.Tower.Y_NUM);
        GameSystem.guild.ALL_Member_BattleReset();
        GameSystem.tansaku_flg = true;
        GameSystem.maxfloor_update_flg = false;

        RoomSystem.RoomChangeFlg = true;

        // The position is assigned after the rebuild above, yet it sits right after the grid size
        // in the array, matching SaveTower's order.
        GameSystem.Tower.Now_X = data[p]; p++;
        GameSystem.Tower.Now_Y = data[p]; p++;
     
        GameSystem.Tower.escape_count = data[p]; p++;
     

     	if(data[p] == 1)
        	GameSystem.perfect_msg_flg = true;
        else
        	GameSystem.perfect_msg_flg = false;
        p++;
        
        if(data[p] == 1)
        	GameSystem.Tower.Up_Stairs_flg = true;
         else
        	GameSystem.Tower.Up_Stairs_flg = false;
        p++;
        
        // These run after ALL_Member_BattleReset above, so the saved HP and skill_num stay in
        // place instead of being reset.
        for (int i = 0; i < 99; i++) {
            GameSystem.guild.Member_Box[i].Member.BattleParam.HP = data[p];
            p++;//HP
            GameSystem.guild.Member_Box[i].Member.BattleParam.skill_num = data[p];
            p++;//MP
        }
        for (int i = 0; i < 99; i++) {
            // A species of -1 skips the table lookup, since -1 is not a valid index. The -1 is
            // still stored in No.no.
            if (data[p] != -1) GameSystem.Tower.GetCard_Box[i].Member.set(TableData.MemberBaseTable[data[p]]);
            GameSystem.Tower.GetCard_Box[i].Member.BaseParam.No.no = data[p];
            p++;//種
            GameSystem.Tower.GetCard_Box[i].Member_Num = data[p];
            p++;//番号
        }
			
        for (int i = 0; i < 99; i++){
            GameSystem.Tower.GetSkill_Box[i].skill_no = data[p];
            p++;
			GameSystem.Tower.GetSkill_Box[i].Num = data[p];
            p++;
			}

        for (int j = 0; j < 17; j++)
        {

            for (int i = 0; i < 17; i++)
            {
                if (data[p] == 1)
                   GameSystem.Tower.room[i, j].hydeflg = true;
               else
                   GameSystem.Tower.room[i, j].hydeflg = false;
                p++;

                GameSystem.Tower.room[i, j].RoomObjectType = data[p]; p++;
                GameSystem.Tower.room[i, j].SubType = data[p]; p++;
                GameSystem.Tower.room[i, j].RoomBack = data[p]; p++;
                GameSystem.Tower.room[i, j].RoomElement1 = data[p]; p++;
                GameSystem.Tower.room[i, j].RoomElement2 = data[p]; p++;
                GameSystem.Tower.room[i, j].BoxRank = data[p]; p++;

                for (int k = 0; k < 3; k++)
                {
                    // 0 means an enemy was saved for this slot; see the flag set in SaveTower.
                    if (data[p] == 0)
                    {
                        LoadEnemy(i,j,k);
                    }
                    else
                    {
                        // Any enemy the rebuilt room holds in this slot is explicitly cleared.
                        GameSystem.Tower.room[i, j].Enemy[k] = null;
                    }

                    p++;
                }



            }
        }
		Debug.Log("tower_length4:" + p);
    } 
    
    
    
    
        static void LoadEnemy(int x, int y, int p)
        {
			int enemy_length = 46;
            int[] data = new int[enemy_length];
            data = load_int_array("C_enemy_" + p + "_" + x + "_" + y, data);
            
			int t=0;
            // A fresh EnemyParam is built from the base table by species and level, and the saved
            // battle values below then overwrite what set produced.
            GameSystem.Tower.room[x, y].Enemy[p] = new EnemyParam();
    
            // Level comes before species here, matching SaveEnemy's order.
            int lv = data[t]; t++;
            int no = data[t]; t++;
            GameSystem.Tower.room[x, y].Enemy[p].set(TableData.EnemyBaseTable[no], lv);
    
			
            GameSystem.Tower.room[x, y].Enemy[p].BattleParam.Ability = data[t]; t++;
            GameSystem.Tower.room[x, y].Enemy[p].BattleParam.Element = data[t]; t++;
            GameSystem.Tower.room[x, y].Enemy[p].BattleParam.at_skill = data[t]; t++;
            GameSystem.Tower.room[x, y].Enemy[p].BattleParam.skill = data[t]; t++;
            GameSystem.Tower.room[x, y].Enemy[p].BattleParam.skill_num = data[t]; t++;
            GameSystem.Tower.room[x, y].Enemy[p].BattleParam.HP = data[t]; t++;
            // The saved base HP also replaces the value set derived from the table.
            GameSystem.Tower.room[x, y].Enemy[p].BaseParam.Param.HP = data[t]; t++;
        	for (int i = 0; i < 13; i++)
            {
                GameSystem.Tower.room[x, y].Enemy[p].BattleParam.ud_param[i].param = data[t]; t++;
                GameSystem.Tower.room[x, y].Enemy[p].BattleParam.ud_param[i].turn = data[t]; t++;
            }
            for (int i = 0; i < 7; i++)
            {
                GameSystem.Tower.room[x, y].Enemy[p].BattleParam.state_err[i] = data[t]; t++;
            }

        for(int i = 0; i < 4; i++){
				GameSystem.Tower.room[x, y].Enemy[p].hate[i] = data[t];

				t++;
			}
			

        }
   
#endregion


#region wrap
    public static void save_int_array(string key, int[] data)
    {
        // The whole array goes under one key, replacing any value already saved there.
        ES2.Save<int>(data, key);

    }
    public static void save_int(string key , int data) {
		ES2.Save<int>(data, key);
	}
    public static void save_string(string key , string data) {
        ES2.Save<string>(data, key);
	}
    
    public static int[] load_int_array(string key,int[] def)
    {
        if (ES2.Exists(key))
        {
            // The stored array is returned as is, whatever its length. Callers then index it by
            // their own expected layout, so a shorter stored array than expected throws
            // IndexOutOfRangeException.
            return ES2.LoadArray<int>(key);
        }
        else
        {
            Debug.Log("def");
            // The default is used only when the key is missing, and the fallback is logged as
            // "def".
            return def;
        }

    }
    /// <summary>
    /// Returns def, 0 unless given, when the key does not exist.
    /// </summary>
    public static int load_int(string key,int def = 0) {
        if (ES2.Exists(key))
        {
             return ES2.Load<int>(key);
        }
        else
        {
            return def;
        }
	}
    public static string load_string(string key,string def) {
        if (ES2.Exists(key))
        {
             return ES2.Load<string>(key);
        }
        else
        {
            return def;
        }
	}

#endregion

}
