/*
 * Builds and holds one tower floor as a grid of rooms, along with the cards and skills collected
 * during a run. init clears this state. Make then fills the top-left X_NUM×Y_NUM part of the fixed
 * 17×17 grid: make_sub rolls room types and fills them through EnemySet, EventSet and BoxSet,
 * repeating whole passes until enough mob rooms exist. Make then places the fountain, stairs and
 * boss rooms through SetOnlyRoom, followed by the start room, extra empty rooms, pits and
 * background elements. While the party explores, move, Now_Room and the enemy-count helpers read
 * and update the grid, and room_randommove swaps neighbouring rooms through room_change while a
 * boss room remains. Floor-based strength comes from nowfloor_get, which maps small-tower depth
 * onto a floor number, and party data is read from GameSystem.guild.
 */
using UnityEngine;

/// <summary>
/// Room type codes used here: -1 pit, 0 mob room, 1 event, 2 treasure box, 3 up stairs, 4 fountain,
/// 5 start, 6 empty, 7 boss. Only cells with x below X_NUM and y below Y_NUM belong to the current
/// floor; Make never touches the rest of the 17×17 grid, so those cells keep whatever init or an
/// earlier floor left.
/// </summary>
public class Tower_Param
{
    /// <summary>
    /// 入手済みカード状況
    /// </summary>
    public MEMBER_BOX[] GetCard_Box;

    /// <summary>
    /// 入手済みスキル状況
    /// </summary>
    public SKILL_BOX[] GetSkill_Box;

    /// <summary>
    /// フロア情報
    /// </summary>
    public Room_Class[,] room;

    /// <summary>
    /// X要素数(=6)
    /// </summary>
    public int X_NUM;

    /// <summary>
    /// Y要素数(=6)
    /// </summary>
    public int Y_NUM;

    /// <summary>
    /// 現在地
    /// </summary>
    public int Now_X;

    /// <summary>
    /// 現在地
    /// </summary>
    public int Now_Y;

    /// <summary>
    /// 選択性カードのパーティNo
    /// </summary>
    public PARTY_NO Selected_PartyNo;

    /// <summary>
    /// 選択性ｍｏｂの記録
    /// </summary>
    public PARTY_NO Selected_MobNo;

    /// <summary>
    /// 上り階段フラグを設置できるか
    /// </summary>
    public bool Up_Stairs_flg;

    /// <summary>
    /// イベント発生済みか
    /// </summary>
    public bool[] check_event_tbl;

    /// <summary>
    /// Any nonzero value makes nowfloor_get derive the floor from small_now_kaiso, makes
    /// judge_floorToBack pick a random background, and sends BossSet to BossSet_SmallTower.
    /// </summary>
    public int tower_type;  // 0:マスタータワー 1:小タワー1 2:小タワー2 3:小タワー3
    /// <summary>
    /// Depth inside a small tower, read only when tower_type is not 0; for example, tower_type 1
    /// with small_now_kaiso 3 gives nowfloor_get 20 + 3×10 = 50.
    /// </summary>
    public int small_now_kaiso;

    /// <summary>
    /// 持ち逃げからのバトルかどうか
    /// </summary>
    public int escape_count;

    /// <summary>
    /// 設置したボックスの数
    /// </summary>
    private int wk_box_num;

    /// <summary>
    /// Allocates the full 17×17 grid once, with every room hidden and three EnemyParam slots each,
    /// plus the 99-slot card and skill boxes and the 10 event flags; the box slots get their
    /// empty-marker contents from init(type, false).
    /// </summary>
    public Tower_Param()
    {
        room = new Room_Class[17, 17];  // 塔の最大サイズは 17×17
        for (int i = 0; i < 17; i++)
        {
            for (int j = 0; j < 17; j++)
            {
                room[i, j].hydeflg = true;
                room[i, j].Enemy = new EnemyParam[3]; //３体モブが住み着く事がある
                for (int k = 0; k < 3; k++)
                {
                    room[i, j].Enemy[k] = new EnemyParam();
                }
            }
        }

        // Every loop in this class that scans these boxes uses the literal 99, so the array
        // lengths must stay in step with those loops.
        GetCard_Box = new MEMBER_BOX[99];
        GetSkill_Box = new SKILL_BOX[99];
        // One flag per event SubType 0..9 that EventSet can draw.
        check_event_tbl = new bool[10];
    }

    /// <summary>
    /// 塔やメンバーの初期化
    /// </summary>
    /// <param name="type">塔タイプ</param>
    /// <param name="next_flg">次の階に進む前ならなら true</param>
    public void init(int type,bool next_flg)
    {
        tower_type = type;
        escape_count = 0;

        // With next_flg true, the collected cards and skills carry over and only the map, event
        // flags and box counter are reset below. With false, every slot returns to its empty
        // marker (card No.no -1, skill_no -1) with a count of 0.
        if (!next_flg)
        {
            for (int i = 0; i < 99; i++)
            {
                // Each slot gets a fresh MemberParam filled from table entry 0 as a template; the
                // number -1 set next is what get_member searches for when it needs a free slot.
                GetCard_Box[i].Member = new MemberParam();
                GetCard_Box[i].Member.set(TableData.MemberBaseTable[0]);
                GetCard_Box[i].Member.BaseParam.No.no = -1;
                GetCard_Box[i].Member_Num = 0;
            }
            for (int i = 0; i < 99; i++)
            {
                GetSkill_Box[i].skill_no = -1;
                GetSkill_Box[i].Num = 0;
            }
        }


        // The whole 17×17 grid is reset, not just the last floor's area, so a later Make of any
        // size starts from hidden type-0 rooms with no box and three new enemy slots.
        for (int i = 0; i < 17; i++)
        {
            for (int j = 0; j < 17; j++)
            {
                room[i, j].hydeflg = true;
                room[i, j].RoomObjectType = 0;
                room[i, j].BoxRank = -1;
                room[i, j].Enemy = new EnemyParam[3];
                for (int k = 0; k < 3; k++)
                {
                    room[i, j].Enemy[k] = new EnemyParam();
                }
            }
        }

        for (int i = 0; i < 10; i++)
        {
            check_event_tbl[i] = false;
        }
        // BoxSet raises this counter for counted boxes, and Make reads it to top boxes up to two.
        wk_box_num = 0;
    }

    /// <summary>
    /// スキルを手に入れる
    /// </summary>
    public void getskill(int skill_no)
    {
        // First pass: a skill already held only has its count raised.
        for (int i = 0; i < 99; i++)
        {
            if (GetSkill_Box[i].skill_no == skill_no)
            {
                GetSkill_Box[i].Num++;
                return ;
            }
        }

        // Second pass: the first empty slot (skill_no -1) takes the new skill with count 1. If all
        // 99 slots hold other skills, the call changes nothing.
        for (int i = 0; i < 99; i++)
        {
            if (GetSkill_Box[i].skill_no == -1)
            {
                GetSkill_Box[i].skill_no = skill_no;
                GetSkill_Box[i].Num = 1;
                return ;
            }
        }
    }

    //======================================================
    /// <summary> 
    /// メンバー取得
    /// </summary> 
    /// <param name="no">メンバーNo</param>
    //======================================================
    public void get_member(CHARACTOR_NO no)
    {
        // Same two-pass scheme as getskill. An owned character raises Member_Num; otherwise the
        // first slot whose number is -1 is filled from MemberBaseTable[no.no]. With 99 distinct
        // members stored, the call has no effect.
        for (int i = 0; i < 99; i++)
        {
            if (GetCard_Box[i].Member.BaseParam.No == no)
            {
                GetCard_Box[i].Member_Num++;
                return;
            }
        }
        for (int i = 0; i < 99; i++)
        {
            if (GetCard_Box[i].Member.BaseParam.No.no == -1)
            {
                GetCard_Box[i].Member.set(TableData.MemberBaseTable[no.no]);
                // Member_Num is 0 on a slot emptied by init or GetCard_Box_Reset, so a newly
                // stored member starts at 1.
                GetCard_Box[i].Member_Num++;
                return;
            }
        }

    }

    //======================================================
    /// <summary> 
    /// 移動
    /// </summary> 
    /// <returns> false... 移動不能 true...移動成功</returns>
    /// <param name="x">移動させたいX座標</param>
    /// <param name="y">移動させたいY座標</param>
    /// <param name="kari">true:仮移動</param>
    //======================================================
    public bool move(int x, int y,bool kari)
    {
        //移動範囲外か？
        if (x >= GameSystem.Tower.X_NUM || x < 0)
        {
            return false;
        }
        if (y >= GameSystem.Tower.Y_NUM || y < 0)
        {
            return false;
        }

        //空が行き先か？
        if (GameSystem.Tower.room[x, y].RoomObjectType == -1)
        {
            return false;
        }

        // With kari true, the method only answers whether the cell can be entered: inside
        // 0..X_NUM-1 and 0..Y_NUM-1 and not a pit. Any other type, including empty or boss,
        // passes. The bounds and pit tests read GameSystem.Tower, while the position and reveal
        // below are written to this instance.
        if (!kari)
        {
            Now_X = x;
            Now_Y = y;

            //移動先を判明状態にしておく
            room[x, y].hydeflg = false;
        }

        return true;
    }


    public MemberParam GetSelectedMember()
    {
        // Two-step lookup: Selected_PartyNo.no picks a party slot, and that slot's .no indexes
        // guild.Member_Box. The chosen slot is expected to be filled; empty slots hold -1, as
        // AllDead_Check shows.
        return GameSystem.guild.Member_Box[GameSystem.guild.PartyMember[Selected_PartyNo.no].no].Member;
    }

    public MemberParam GetPartyNoMember(PARTY_NO p_no)
    {
        // Same two-step lookup as GetSelectedMember, for any given party slot.
        return GameSystem.guild.Member_Box[GameSystem.guild.PartyMember[p_no.no].no].Member;
    }

    //======================================================
    /// <summary> 現在ルーム</summary>
    //======================================================
    public Room_Class Now_Room()
    {
        // The cell at the position last set by move(…, false), which Make also uses to place the
        // party at the centre.
        return room[Now_X, Now_Y];
    }

    //======================================================
    /// <summary> 現在ルームの種別を変更</summary>
    //======================================================
    public void Update_NowRoomType(int type)
    {
        // Writes only RoomObjectType; the room's enemies, BoxRank and SubType are left as they
        // are.
        room[Now_X, Now_Y].RoomObjectType = type;
    }

    //======================================================
    /// <summary> 現在地のモブの数を返す</summary>
    //======================================================
    public int NowRoomEnemyNum()
    {
        int num = 0;

        // A slot counts when it is not null, so the result is 0..3. Make, EnemySet and MimicSet
        // null unused slots, while a room straight from init still reports 3.
        for (int i = 0; i < 3; i++)
        {
            if (room[Now_X, Now_Y].Enemy[i] != null)
            {
                num++;
            }
        }
        return num;
    }

    //======================================================
    /// <summary> 指定部屋のモブの数を返す</summary>
    //======================================================
    public int RoomEnemyNum(int x,int y)
    {
        int num = 0;

        // Same count as NowRoomEnemyNum for any cell; x and y must lie inside the 17×17 array.
        for (int i = 0; i < 3; i++)
        {
            if (room[x, y].Enemy[i] != null)
            {
                num++;
            }
        }
        return num;
    }


    //======================================================
    /// <summary> パーティ全員がいなくなったか</summary>
    //======================================================
    public bool AllDead_Check()
    {
        // The party has four slots, and a slot holding -1 is empty. The method returns true only
        // when all four are -1.
        for (int i = 0; i < 4; i++)
        {
            if (GameSystem.guild.PartyMember[i].no != -1)
            {
                //パーティの誰かは生きている
                return false;
            }
        }

        return true;
    }


    //======================================================
    /// <summary> パーティ全員の器用さの合計値を返す</summary>
    //======================================================
    public int get_allDex()
    {
        int dex = 0;

        // Adds BattleParam.DEX for each filled party slot, so an empty party gives 0.
        for (int i = 0; i < 4; i++)
        {
            if (GameSystem.guild.PartyMember[i].no != -1)
            {
                dex += GameSystem.guild.Member_Box[GameSystem.guild.PartyMember[i].no].Member.BattleParam.DEX;
            }
        }
        return dex;
    }

    //======================================================
    /// <summary> メンバー記録状態をクリア</summary>
    //======================================================
    public void GetCard_Box_Reset()
    {
        // Reuses the MemberParam already in each slot instead of creating one, so init(type,
        // false) must have run first to allocate them. Afterwards the slots match init's empty
        // state.
        for (int i = 0; i < 99; i++)
        {
            GetCard_Box[i].Member.set(TableData.MemberBaseTable[0]);
            GetCard_Box[i].Member.BaseParam.No.no = -1;
            GetCard_Box[i].Member_Num = 0;
        }
    }

    //======================================================
    /// <summary> スキル記録状態をクリア</summary>
    //======================================================
    public void GetSkill_Box_Reset()
    {
        for (int i = 0; i < 99; i++)
        {
            // Leaves the skill box in the same state as the skill part of init(type, false).
            GetSkill_Box[i].skill_no = -1;
            GetSkill_Box[i].Num = 0;
        }
    }

    //======================================================
    /// <summary> 指定部屋にストーリー用部屋をセット</summary>
    //======================================================
    private void SetOnlyRoom(int x, int y,int objtype,int back)
    {
        //座標のランダム取得
        while(true)
        {
            // x and y are the floor size, not a position. Cells are drawn from 0..x-1 and 0..y-1
            // until one lies outside the 5×5 square centred on the party and is still a mob room.
            // There is no retry limit, so such a cell must exist. For example, with the party at
            // (3, 3) on 7×7, only cells with x or y equal to 0 or 6 qualify.
            int x3 = Random.Range(0,x);
            int y3 = Random.Range(0,y);

            //ランダムで出てきた座標が主人公より
            //５マス以内の場合はやり直し
            if(x3 < Now_X-2 || x3 > Now_X+2 ||
                y3 < Now_Y-2 || y3 > Now_Y+2 )
            {
                if (room[x3,y3].RoomObjectType == 0)
                {
                    // Fountain and stairs keep the cell's old enemy slots here; Make later nulls
                    // the enemies of every room that is neither type 0 nor 7.
                    room[x3,y3].RoomBack = back;
                    room[x3,y3].RoomObjectType = objtype;

                    if (objtype == 7)
                    {
                        //１８ポイント以内の場合
                        //強さランクが良い感じになっていたら　終了
                        while (true)
                        {
                            // The whole BossSet is re-rolled, box rank included, until the three
                            // enemy ranks add up to 18 or less. For example, ranks 7, 6 and 5 (18)
                            // are kept, while 7, 7 and 5 (19) are rolled again.
                            BossSet(x3, y3);
                            int total_rank = totalrank_judge(x3, y3);
                            if (total_rank <= 18)
                            {
                                break;
                            }
                        }
                    }
                    
                    //泉の部屋は最初から判明した状態にしておきたい
                    if (objtype == 4)
                    {
                        room[x3, y3].hydeflg = false;
                    }

                    break;
                }
            }
        }
    }

    //======================================================
    /// <summary> 指定部屋のレアリティトータルを返す</summary>
    //======================================================
    private int totalrank_judge(int x, int y)
    {
        // Adds Param.Rank over the non-null slots; make_sub limits mob rooms to 11 with it and
        // SetOnlyRoom limits boss rooms to 18.
        int rank = 0;

        for (int i = 0; i < 3; i++)
        {
            if (room[x, y].Enemy[i] != null)
            {
                rank += room[x, y].Enemy[i].BaseParam.Param.Rank;
            }
        }

        return rank;
    }

    //======================================================
    /// <summary> 今いる階数から背景バリエーションを返す</summary>
    //======================================================
    private int judge_floorToBack()
    {
        // Small towers and master-tower floors from 51 up get a random background 0..9, because
        // Random.Range with int bounds excludes the upper bound.
        if (tower_type != 0)
        {
            return Random.Range(0, 10);
        }

        if (GameSystem.guild.NowFloor >= 51)
        {
            return Random.Range(0, 10);
        }

        // Floor 50 (and 0) gives 9. Below that, each block of five floors gets the next value: 1–5
        // → 0, 6–10 → 1, up to 41–45 → 8 and 46–49 → 9. For example, floor 23 is ≤ 25 and gives 4.
        if (GameSystem.guild.NowFloor % 50 == 0)
        {
            return 9;
        }

        if (GameSystem.guild.NowFloor % 50 <= 5)
        {
            return 0;
        }
        if (GameSystem.guild.NowFloor % 50 <= 10)
        {
            return 1;
        }
        if (GameSystem.guild.NowFloor % 50 <= 15)
        {
            return 2;
        }
        if (GameSystem.guild.NowFloor % 50 <= 20)
        {
            return 3;
        }
        if (GameSystem.guild.NowFloor % 50 <= 25)
        {
            return 4;
        }
        if (GameSystem.guild.NowFloor % 50 <= 30)
        {
            return 5;
        }
        if (GameSystem.guild.NowFloor % 50 <= 35)
        {
            return 6;
        }
        if (GameSystem.guild.NowFloor % 50 <= 40)
        {
            return 7;
        }
        if (GameSystem.guild.NowFloor % 50 <= 45)
        {
            return 8;
        }
        if (GameSystem.guild.NowFloor % 50 <= 50)
        {
            return 9;
        }

        return 0;
    }

    /// <summary>
    /// Fills a boss room: box rank first, then three enemies, each with tripled HP. On the master
    /// tower, slot 0 is a fixed enemy on floors ending in 25, 50, 75 or 00, otherwise a pick from
    /// RoomOkEnemyTable[10]; slots 1 and 2 are always picks from that table.
    /// </summary>
    private void BossSet(int x, int y)
    {
        // While guild.maxfloor_challenge_num is 1 or less, the box rank follows the floor: floor/5
        // + 1, plus 1, capped at 7. Floor 12 gives 2 + 1 + 1 = 4, and floor 30 gives 8, which is
        // capped to 7. Otherwise BoxSet rolls a random rank without counting the box.
        if (GameSystem.guild.maxfloor_challenge_num <= 1)
        {
            //宝ランクを上げる
            room[x, y].BoxRank = (nowfloor_get() / 5) + 1;
            room[x, y].BoxRank++;
            if (room[x, y].BoxRank >= 8)
            {
                room[x, y].BoxRank = 7;
            }
        }
        else
        {
            //宝ランクはランダム
            BoxSet(x, y, false, false);
        }


        ////////////////////////////////////
        //本当にボスにしたい場合がここで分岐
        ////////////////////////////////////
        if (tower_type != 0)
        {
            BossSet_SmallTower(x, y); //小タワー
            return;
        }

        for (int i = 0; i < 3; i++)
        {
            room[x, y].Enemy[i] = new EnemyParam();
        }

        //ルームランク計算
        int m_rank = ((nowfloor_get() - 1) / 5) + 2;
        // b_flg records that a fixed enemy already filled slot 0. m_rank above is one higher than
        // EnemySet's on the same floor; floor 12 gives (11/5) + 2 = 4.
        bool b_flg = false;

        //レベルアップボーナス
        int m_bonus_lv = (int)((nowfloor_get()) * 1.5f - 5);
        // m_bonus_lv above is floor × 1.5 − 5, truncated toward zero and raised to at least 1.
        // Floor 12 gives 13, and floor 3 gives −0.5 → 0 → 1.
        if (m_bonus_lv < 1)
        {
            m_bonus_lv = 1;
        }

        //フロア進行に伴い、必ず出てくるﾓﾌﾞに変更
        if ((nowfloor_get() % 100) == 25)
        {
            // Fixed enemies come from table entries 99–102 at level m_bonus_lv..m_bonus_lv+9. This
            // level is drawn before the rank bonus below is added, and only one of the four
            // remainder checks can match.
            room[x, y].Enemy[0].set(TableData.EnemyBaseTable[99], Random.Range(m_bonus_lv, m_bonus_lv + 10));   //mob 西風
            // HP += HP × 2 triples the base HP, and BattleParam.HP is set to the same value so the
            // enemy enters battle at that full amount.
            room[x, y].Enemy[0].BaseParam.Param.HP += room[x, y].Enemy[0].BaseParam.Param.HP * 2;
            room[x, y].Enemy[0].BattleParam.HP = room[x, y].Enemy[0].BaseParam.Param.HP;

            b_flg = true;
        }
        if ((nowfloor_get() % 100) == 50)
        {
            room[x, y].Enemy[0].set(TableData.EnemyBaseTable[100], Random.Range(m_bonus_lv, m_bonus_lv + 10));   //mob 東風
            room[x, y].Enemy[0].BaseParam.Param.HP += room[x, y].Enemy[0].BaseParam.Param.HP * 2;
            room[x, y].Enemy[0].BattleParam.HP = room[x, y].Enemy[0].BaseParam.Param.HP;

            b_flg = true;
        }
        if ((nowfloor_get() % 100) == 75)
        {
            room[x, y].Enemy[0].set(TableData.EnemyBaseTable[101], Random.Range(m_bonus_lv, m_bonus_lv + 10));   //mob 南風
            room[x, y].Enemy[0].BaseParam.Param.HP += room[x, y].Enemy[0].BaseParam.Param.HP * 2;
            room[x, y].Enemy[0].BattleParam.HP = room[x, y].Enemy[0].BaseParam.Param.HP;

            b_flg = true;
        }
        if ((nowfloor_get() % 100) == 0)
        {
            room[x, y].Enemy[0].set(TableData.EnemyBaseTable[102], Random.Range(m_bonus_lv, m_bonus_lv + 10));   //mob 北風
            room[x, y].Enemy[0].BaseParam.Param.HP += room[x, y].Enemy[0].BaseParam.Param.HP * 2;
            room[x, y].Enemy[0].BattleParam.HP = room[x, y].Enemy[0].BaseParam.Param.HP;

            b_flg = true;
        }

        //部屋出現モブ設定
        ROOM_OK_ENEMYNO room_table = TableData.RoomOkEnemyTable[10];

        // Every boss room uses table 10, whatever its RoomBack; EnemySet instead matches the table
        // to the background.
        int enemy;
        enemy = room_table.e_get(m_rank);

        //弱いのに高レベルならボーナスレベル追加
        if (TableData.EnemyBaseTable[enemy].Param.Rank < m_rank)
        {
            // A pick ranked below m_rank gains 5 levels per missing rank; for example, m_rank 4
            // with a rank-2 pick adds 10. The raised level is used for slot 0 only when no fixed
            // enemy took it, and always for both companions.
            m_bonus_lv += 5 * (m_rank - TableData.EnemyBaseTable[enemy].Param.Rank);
        }

        if (!b_flg)
        {
            room[x, y].Enemy[0].set(TableData.EnemyBaseTable[enemy], Random.Range(m_bonus_lv, m_bonus_lv + 10));   //mob
            room[x, y].Enemy[0].BaseParam.Param.HP += room[x, y].Enemy[0].BaseParam.Param.HP * 2;
            room[x, y].Enemy[0].BattleParam.HP = room[x, y].Enemy[0].BaseParam.Param.HP;
        }


        // Companions are fresh picks from the same table at exactly m_bonus_lv, so a boss room
        // holds three enemies when this returns.
        for (int i = 1; i < 3; i++)
        {
            enemy = room_table.e_get(m_rank);
            room[x, y].Enemy[i] = new EnemyParam();
            room[x, y].Enemy[i].set(TableData.EnemyBaseTable[enemy], m_bonus_lv);   //mob
            room[x, y].Enemy[i].BaseParam.Param.HP += room[x, y].Enemy[i].BaseParam.Param.HP * 2;
            room[x, y].Enemy[i].BattleParam.HP = room[x, y].Enemy[i].BaseParam.Param.HP;
        }
    }

    //======================================================
    /// <summary> ミミック部屋作成</summary>
    //======================================================
    public void MimicSet(int x, int y)
    {
        // Makes a single-enemy room with no box: one of table entries 57, 58 or 59 at level floor
        // × 2 − 5 (at least 1), so floor 10 gives 15. Slots 1 and 2 become null, and
        // RoomObjectType is not changed here.
        room[x, y].BoxRank = -1;
        for (int i = 0; i < 3; i++)
        {
            room[x, y].Enemy[i] = new EnemyParam();
        }

        int enemy = Random.Range(57, 60);   //mob
        int m_bonus_lv = (nowfloor_get() * 2) - 5;

        if (m_bonus_lv < 1)
        {
            m_bonus_lv = 1;
        }
        room[x, y].Enemy[0].set(TableData.EnemyBaseTable[enemy], m_bonus_lv);   //mob

        room[x, y].Enemy[1] = null;
        room[x, y].Enemy[2] = null;
    }

    //======================================================
    /// <summary> 
    /// エネミー部屋作成
    /// </summary>
    ///
    /// <param name="x">設定する部屋のX座標</param>
    /// <param name="y">設定する部屋のY座標</param>
    //======================================================
    public void EnemySet(int x, int y)
    {
        //モブ部屋となった時点で宝部屋を考える
        if (StaticData_Common.randjudge_100(8))    //8％で宝部屋に変更
        {
            // With an 8% chance a box rank is rolled without counting it in wk_box_num. The type
            // is still forced to 0 on the next line, so the room keeps its enemies as well as the
            // rank.
            BoxSet(x, y,false,false);
        }

        room[x, y].RoomObjectType = 0;

        for (int i = 0; i < 3; i++)
        {
            room[x, y].Enemy[i] = new EnemyParam();
        }



        //ルームランク計算
        int m_rank = ((nowfloor_get() - 1) / 5) + 1;

        //レベルアップボーナス
        int m_bonus_lv = (int)((nowfloor_get()) * 1.5f - 5);
        // m_rank above is (floor − 1)/5 + 1, so floors 1–5 give 1 and floors 6–10 give 2. With the
        // level formula, floor 12 gives rank 3 and level 13.
        if (m_bonus_lv < 1)
        {
            m_bonus_lv = 1;
        }

        //部屋出現モブ設定
        ROOM_OK_ENEMYNO room_table = TableData.RoomOkEnemyTable[0];

        // Takes the first of the eleven tables whose room_back equals this room's background,
        // keeping table 0 if none matches.
        for (int i = 0; i < 11; i++)
        {
            if (TableData.RoomOkEnemyTable[i].room_back == room[x, y].RoomBack)
            {
                room_table = TableData.RoomOkEnemyTable[i];
                break;
            }
        }

        int enemy;
        enemy = room_table.e_get(m_rank);
        // The first enemy is always present, at level m_bonus_lv..m_bonus_lv+4.
        room[x, y].Enemy[0].set(TableData.EnemyBaseTable[enemy], Random.Range(m_bonus_lv, m_bonus_lv + 5));   //mob


        for (int i = 1; i < 3; i++)
        {
            // Each of the other two slots independently gets an enemy from the same table at
            // exactly m_bonus_lv with a 60% chance, or stays null. Before make_sub's rank limit, a
            // room therefore holds 1, 2 or 3 enemies with chances of 16%, 48% and 36%.
            if (StaticData_Common.randjudge_100(60))    //60％で複数モブが出る
            {
                enemy = room_table.e_get(m_rank);
                room[x, y].Enemy[i].set(TableData.EnemyBaseTable[enemy], m_bonus_lv);   //mob
            }
            else
            {
                room[x, y].Enemy[i] = null;
            }
        }
    }

    //======================================================
    /// <summary> 宝部屋作成</summary>
    //======================================================
    public void BoxSet(int x, int y,bool check_flg,bool count_up)
    {
        //BOXが出るかどうかのチェック
        if (check_flg &&
            !StaticData_Common.randjudge_100(20))
        {
            //BOXが出ない
            room[x, y].RoomObjectType = 6;
            // With check_flg, a box appears only 20% of the time. In the other 80% the room
            // becomes empty with no rank, and nothing is counted.
            room[x, y].BoxRank = -1;
            return;
        }

        //出したボックスの数
        if (count_up)
        {
            // wk_box_num rises only for boxes actually placed while count_up is set; Make reads it
            // to top boxes up toward two.
            wk_box_num++;
        }

        //一旦　現在フロア／５　だけのランダムとする
        if ((nowfloor_get() / 5) + 1 < 8)
        {
            // The base rank is uniform over 0..floor/5 while floor/5 + 1 is below 8, else over
            // 0..7. Floor 20 gives 0..4, and floors 1–4 give only 0.
            room[x, y].BoxRank = Random.Range(0, (nowfloor_get() / 5) + 1);
        }
        else
        {
            room[x, y].BoxRank = Random.Range(0, 8);
        }

        if (room[x, y].BoxRank >= 2)
        {
            // Ranks of 2 or more lose between 0 and rank−2, so the result stays between 2 and the
            // rolled rank; a rolled 4 becomes 2, 3 or 4. Ranks 0 and 1 are left unchanged.
            room[x, y].BoxRank -= Random.Range(0, room[x, y].BoxRank - 1);
        }

        //範囲外にならないようにする
        if (room[x, y].BoxRank < 0)
        {
            // Keeps the rank within 0..7 in every branch.
            room[x, y].BoxRank = 0;
        }
        else if (room[x, y].BoxRank >= 8)
        {
            room[x, y].BoxRank = 7;
        }
    }

    //======================================================
    /// <summary> イベント部屋作成</summary>
    //======================================================
    private void EventSet(int x, int y)
    {
        room[x, y].RoomObjectType = 1;

        // Draws SubType 0..9 until it finds one not flagged in check_event_tbl. Within this class
        // only 3, 4, 5, 6 and 9 are ever flagged, so 0, 1, 2, 7 and 8 stay available and the loop
        // can end.
        while (true)
        {
            room[x, y].SubType = Random.Range(0, 10);
            if (!check_event_tbl[room[x, y].SubType])
            {
                break;
            }
        }

        //隣にサブタイプ0のイベント部屋がある場合
        //強制的に空き部屋に変更にする
        if (room[x, y].SubType == 0)
        {
            //空き部屋に変更する確認
            bool check_b_flg = false;

            // Neighbour index i means: 0 (x−1,y−1), 1 (x−1,y), 2 (x−1,y+1), 3 (x,y−1), 4
            // (x+1,y−1), 5 (x+1,y), 6 (x+1,y+1), 7 (x,y+1). The four tests below skip the indices
            // that would leave the floor at each edge; at x = 0, for example, indices 0, 1 and 2
            // are skipped.
            for (int i = 0; i < 8; i++)
            {
                if (x + 1 >= X_NUM && (i == 4 || i == 5 || i == 6))
                {
                    continue;
                }
                if (y + 1 >= Y_NUM && (i == 2 || i == 6 || i == 7))
                {
                    continue;
                }

                if (x - 1 < 0 && (i == 0 || i == 1 || i == 2))
                {
                    continue;
                }
                if (y - 1 < 0 && (i == 0 || i == 3 || i == 4))
                {
                    continue;
                }

                switch (i)
                {
                    case 0:
                        if (room[x - 1, y - 1].RoomObjectType == 1 &&
                            room[x - 1, y - 1].SubType == 0)
                        {
                            check_b_flg = true;
                        }
                        break;
                    case 1:
                        if (room[x - 1, y].RoomObjectType == 1 &&
                            room[x - 1, y].SubType == 0)
                        {
                            check_b_flg = true;
                        }
                        break;
                    case 2:
                        if (room[x - 1, y + 1].RoomObjectType == 1 &&
                            room[x - 1, y + 1].SubType == 0)
                        {
                            check_b_flg = true;
                        }
                        break;
                    case 3:
                        if (room[x, y - 1].RoomObjectType == 1 &&
                            room[x, y - 1].SubType == 0)
                        {
                            check_b_flg = true;
                        }
                        break;
                    case 4:
                        if (room[x + 1, y - 1].RoomObjectType == 1 &&
                            room[x + 1, y - 1].SubType == 0)
                        {
                            check_b_flg = true;
                        }
                        break;
                    case 5:
                        if (room[x + 1, y].RoomObjectType == 1 &&
                            room[x + 1, y].SubType == 0)
                        {
                            check_b_flg = true;
                        }
                        break;
                    case 6:
                        if (room[x + 1, y + 1].RoomObjectType == 1 &&
                            room[x + 1, y + 1].SubType == 0)
                        {
                            check_b_flg = true;
                        }
                        break;
                    case 7:
                        if (room[x, y + 1].RoomObjectType == 1 &&
                            room[x, y + 1].SubType == 0)
                        {
                            check_b_flg = true;
                        }
                        break;
                }

                // A single neighbouring subtype-0 event makes this room empty. Its SubType stays
                // 0, but the neighbour tests require type 1, so the room no longer counts as such
                // an event.
                if (check_b_flg)
                {
                    room[x, y].RoomObjectType = 6;
                    break;
                }
            }
        }

        //サブタイプ関係のイベントは確率で発生うにしよう
        switch (room[x, y].SubType)
        {
            // For subtypes 3, 6, 4, 5 and 9, the room becomes empty with the given chance (60, 30,
            // 40, 55 or 35%); otherwise it stays an event and flags its subtype. Each of these
            // subtypes therefore appears at most once per make_sub pass, while 0, 1, 2, 7 and 8
            // can repeat.
            case 3:
                if (StaticData_Common.randjudge_100(60))
                {
                    room[x, y].RoomObjectType = 6;
                }
                else
                {
                    check_event_tbl[room[x, y].SubType] = true;
                }
                break;
            case 6:
                if (StaticData_Common.randjudge_100(30))
                {
                    room[x, y].RoomObjectType = 6;
                }
                else
                {
                    check_event_tbl[room[x, y].SubType] = true;
                }
                break;
            case 4:
                if (StaticData_Common.randjudge_100(40))
                {
                    room[x, y].RoomObjectType = 6;
                }
                else
                {
                    check_event_tbl[room[x, y].SubType] = true;
                }
                break;
            case 5:
                if (StaticData_Common.randjudge_100(55))
                {
                    room[x, y].RoomObjectType = 6;
                }
                else
                {
                    check_event_tbl[room[x, y].SubType] = true;
                }
                break;
            case 9:
                if (StaticData_Common.randjudge_100(35))
                {
                    room[x, y].RoomObjectType = 6;
                }
                else
                {
                    check_event_tbl[room[x, y].SubType] = true;
                }
                break;
        }

    }

    //======================================================
    /// <summary> 階層作り中の処理</summary>
    //======================================================
    private void make_sub(int x, int y)
    {
        //エネミーの背景バリエーション
        int bg = judge_floorToBack();

        //やり直した時は前回の箱とイベントを数えない
        wk_box_num = 0;
        check_event_tbl = new bool[10];

        //まずは各部屋のタイプをランダムで割り当てる
        for (int i = 0; i < x; i++)
        {
            for (int j = 0; j < y; j++)
            {
                // Every cell in the x×y area is reset here: three new enemy slots, the pass's
                // single background bg and no box. Any pits or fixed rooms from a rejected pass
                // are overwritten.
                room[i, j].Enemy[0] = new EnemyParam();
                room[i, j].Enemy[1] = new EnemyParam();
                room[i, j].Enemy[2] = new EnemyParam();

                room[i, j].RoomBack = bg;
                room[i, j].BoxRank = -1;

                // Random.Range(0, 8) yields 0..7 evenly. Because 3 and 5 fold into 0 and 4 and 7
                // fold into 6 below, a cell starts as a mob room 3/8, event 1/8, box 1/8 and empty
                // 3/8 of the time, before events and boxes may turn empty.
                room[i, j].RoomObjectType = Random.Range(0, 8);
                if (room[i, j].RoomObjectType == 3 ||
                    room[i, j].RoomObjectType == 5)
                {
                    //上り階段とスタートは後で配置するので避けています
                    room[i, j].RoomObjectType = 0;
                }

                if (room[i, j].RoomObjectType == 0)
                {
                    //モブ部屋が出現
                    //ランクチェック
                    //合計が一定以下になるまでやり直し
                    while (true)
                    {
                        // Mob rooms are re-rolled until their enemy ranks add up to 11 or less;
                        // for example, 5 + 4 + 2 is kept and 6 + 4 + 2 is rolled again.
                        EnemySet(i, j);

                        // A set BoxRank means EnemySet turned the room into a treasure room (8%
                        // roll), so the rank limit is not checked. BoxRank is reset to -1 for
                        // each cell at the top of this loop.
                        if (room[i, j].BoxRank != -1)
                        {
                            break;  //宝が設定された部屋の場合
                        }

                        int total_rank = totalrank_judge(i, j);
                        if (total_rank <= 11)
                        {
                            break;
                        }
                    }
                }
                else if (room[i, j].RoomObjectType == 1)
                {
                    EventSet(i, j);
                }
                else if (room[i, j].RoomObjectType == 4 ||
                         room[i, j].RoomObjectType == 7)
                {
                    // Fountain and boss codes drawn at random become empty rooms; those room types
                    // are placed only through SetOnlyRoom.
                    room[i, j].RoomObjectType = 6;
                }
                else if (room[i, j].RoomObjectType == 2)
                {
                    //アイテム確定
                    BoxSet(i, j,true,true);

                }
            }
        }
    }

    //======================================================
    /// <summary> 塔作成</summary>
    /// <param name="x">X座標</param>
    /// <param name="y">Y座標</param>
    //======================================================
    public void Make(int x, int y)
    {
        // x and y are the floor size and may be at most 17, the size of the room array.
        X_NUM = x;
        Y_NUM = y;

        //初期位置は塔の真ん中 奇数(5×5や7×7)から始まらないとうまく動かない
        move(X_NUM / 2, Y_NUM / 2, false);

        // The party starts at (X_NUM/2, Y_NUM/2), which is (3, 3) on 7×7. Whole passes are
        // regenerated until more than five mob rooms lie outside the 5×5 square around that start;
        // on 7×7 only the 24 border cells count. SetOnlyRoom later draws its up to three cells
        // from these rooms.
        while (true)
        {
            make_sub(x, y);

            //主人公の周り以外にあるモブ部屋の数を数える
            int num = 0;
            for (int i = 0; i < x; i++)
            {
                for (int j = 0; j < y; j++)
                {
                    if (i < Now_X - 2 || i > Now_X + 2 ||
                        j < Now_Y - 2 || j > Now_Y + 2)
                    {
                        if (room[i, j].RoomObjectType == 0)
                        {
                            num++;
                        }
                    }
                }
            }

            if (num > 5)
            {
                //ループ抜ける
                break;
            }
        }

        //設置数に足りないBOXがまだ無いか一応確認　足りなければ作成する
        for (int i = 0; i < x; i++)
        {
            for (int j = 0; j < y; j++)
            {
                // Tops boxes up to two. The break leaves only the inner loop, so each column turns
                // at most its first empty room into a box, and none are made once wk_box_num
                // reaches 2. With no boxes yet, the first two columns that contain an empty room
                // each get one.
                if (room[i, j].RoomObjectType == 6)
                {
                    if (wk_box_num < 2)
                    {
                        //設置数にまだ足りない場合
                        //アイテム確定
                        room[i, j].RoomObjectType = 2;
                        BoxSet(i, j, false, true);
                        break;
                    }
                }
            }
        }

        //上り階段　泉を配置

        //座標のランダム取得
        SetOnlyRoom(x, y, 4, 10);
        // The fountain, then the up stairs, then any boss room each take a different mob room,
        // because a claimed cell is no longer type 0.
        SetOnlyRoom(x, y, 3, 10);

        // On the master tower, while guild.MaxFloor is at or above NowFloor, the floor gets no
        // boss and Up_Stairs_flg is set; above MaxFloor a boss room is placed instead. Small
        // towers always get a boss room and a cleared flag.
        if (tower_type == 0)
        {
            //---------
            //大きい塔
            //---------
            if (GameSystem.guild.MaxFloor >= GameSystem.guild.NowFloor)
            {
                //未踏の地なら　
                Up_Stairs_flg = true;   //後程上り階段設置可能
            }
            else
            {
                //未踏の地でなく場合は　上り階段無し
                //その代わり　BOSS部屋設置
                Up_Stairs_flg = false;
                SetOnlyRoom(x, y, 7, 10);
            }
        }
        else
        {
            //---------
            //小さい塔
            //---------
            Up_Stairs_flg = false;
            SetOnlyRoom(x, y, 7, 10);
        }


        //プレイヤーの初期配置
        room[Now_X, Now_Y].RoomBack = 11;   //とりあえず現在地を固定で設置
        // The start cell lies inside the square SetOnlyRoom excludes, so no fixed room lands on
        // it; it gets background 11, type 5 and no enemies.
        room[Now_X, Now_Y].RoomObjectType = 5;
        for (int i = 0; i < 3; i++)
        {
            room[Now_X, Now_Y].Enemy[i] = null;
        }

        //モブ部屋を確率で空き部屋にする
        for (int i = 0; i < x; i++)
        {
            for (int j = 0; j < y; j++)
            {
                // A quarter of the remaining mob rooms become empty after the count above was
                // checked, so the final floor may hold five or fewer mob rooms.
                if (room[i, j].RoomObjectType == 0 &&
                    StaticData_Common.randjudge_100(25))   //%設定
                {
                    room[i, j].RoomObjectType = 6;
                }
            }
        }

        //モブ部屋とボス部屋以外のエネミー情報は消す
        for (int i = 0; i < x; i++)
        {
            for (int j = 0; j < y; j++)
            {

                // Only mob (0) and boss (7) rooms keep enemies. Every other room, including those
                // just emptied, has all three slots nulled, which is what NowRoomEnemyNum and
                // RoomEnemyNum count.
                if (room[i, j].RoomObjectType != 0 &&
                    room[i, j].RoomObjectType != 7)
                {
                    for (int k = 0; k < 3; k++)
                    {
                        room[i, j].Enemy[k] = null;
                    }
                }
            }
        }

        //全部見ていって、ピットを作る
        for (int i = 0; i < x; i++)
        {
            for (int j = 0; j < y; j++)
            {
                // Each empty room is offered as a pit with a 30% chance. Cells are visited in
                // order and make_dungeon_block_room_maker refuses any cell next to an existing
                // pit, so no two pits made here touch, not even diagonally.
                if (room[i,j].RoomObjectType == 6 &&
                    Random.Range(0,100) < 30) //ピットの数 30%
                {
                    make_dungeon_block_room_maker(i, j);
                }
            }
        }

        //背景判定
        for (int i = 0; i < x; i++)
        {
            for (int j = 0; j < y; j++)
            {
                // Each background 0..11 maps to an element pair, and RoomElement2 stays 4 unless
                // the case sets it. Background 3 gives (3, 2), while 10 and 11 give (4, 4).
                room[i, j].RoomElement2 = 4;

                switch (room[i, j].RoomBack)
                {
                    case 0:
                    case 1:
                        room[i, j].RoomElement1 = 2;
                        break;
                    case 2:
                        room[i, j].RoomElement1 = 0;
                        room[i, j].RoomElement2 = 3;
                        break;
                    case 5:
                    case 6:
                        room[i, j].RoomElement1 = 3;
                        break;
                    case 3:
                        room[i, j].RoomElement1 = 3;
                        room[i, j].RoomElement2 = 2;
                        break;
                    case 8:
                        room[i, j].RoomElement1 = 1;
                        room[i, j].RoomElement2 = 3;
                        break;
                    case 4:
                        room[i, j].RoomElement1 = 1;
                        break;
                    case 7:
                        room[i, j].RoomElement1 = 1;
                        room[i, j].RoomElement2 = 2;
                        break;
                    case 10:
                    case 11:
                        room[i, j].RoomElement1 = 4;
                        break;
                    case 9:
                        room[i, j].RoomElement1 = 0;
                        break;
                }

            }
        }
    }

    //======================================================
    /// <summary> ダンジョンブロック部屋作成</summary>
    //======================================================
    private void make_dungeon_block_room_maker(int x, int y)
    {
        //まわりに空かサブタイプ0のイベント部屋が
        //１つでもあればピットにしない

        bool check_b_flg = false;

        // Uses the same neighbour indexing and edge skips as the subtype-0 check in EventSet.
        for (int i = 0; i < 8; i++)
        {
            if (x + 1 >= X_NUM && (i == 4 || i ==5 || i == 6))
            {
                continue;
            }
            if (y + 1 >= Y_NUM && (i == 2 || i == 6 || i == 7))
            {
                continue;
            }

            if (x - 1 < 0 && (i == 0 || i == 1 || i == 2))
            {
                continue;
            }
            if (y - 1 < 0 && (i == 0 || i == 3 || i == 4))
            {
                continue;
            }

            switch (i)
            {
                case 0:
                    if (room[x - 1, y - 1].RoomObjectType == -1)
                    {
                        check_b_flg = true;
                    }
                    if (room[x - 1, y - 1].RoomObjectType == 1 &&
                        room[x - 1, y - 1].SubType == 0)
                    {
                        check_b_flg = true;
                    }
                    break;
                case 1:
                    if (room[x - 1, y].RoomObjectType == -1)
                    {
                        check_b_flg = true;
                    }
                    if (room[x - 1, y].RoomObjectType == 1 &&
                        room[x - 1, y].SubType == 0)
                    {
                        check_b_flg = true;
                    }
                    break;
                case 2:
                    if (room[x - 1, y + 1].RoomObjectType == -1)
                    {
                        check_b_flg = true;
                    }
                    if (room[x - 1, y + 1].RoomObjectType == 1 &&
                        room[x - 1, y + 1].SubType == 0)
                    {
                        check_b_flg = true;
                    }
                    break;
                case 3:
                    if (room[x, y - 1].RoomObjectType == -1)
                    {
                        check_b_flg = true;
                    }
                    if (room[x, y - 1].RoomObjectType == 1 &&
                        room[x, y - 1].SubType == 0)
                    {
                        check_b_flg = true;
                    }
                    break;
                case 4:
                    if (room[x + 1, y - 1].RoomObjectType == -1)
                    {
                        check_b_flg = true;
                    }
                    if (room[x + 1, y - 1].RoomObjectType == 1 &&
                        room[x + 1, y - 1].SubType == 0)
                    {
                        check_b_flg = true;
                    }
                    break;
                case 5:
                    if (room[x + 1, y].RoomObjectType == -1)
                    {
                        check_b_flg = true;
                    }
                    if (room[x + 1, y].RoomObjectType == 1 &&
                        room[x + 1, y].SubType == 0)
                    {
                        check_b_flg = true;
                    }
                    break;
                case 6:
                    if (room[x + 1, y + 1].RoomObjectType == -1)
                    {
                        check_b_flg = true;
                    }
                    if (room[x + 1, y + 1].RoomObjectType == 1 &&
                        room[x + 1, y + 1].SubType == 0)
                    {
                        check_b_flg = true;
                    }
                    break;
                case 7:
                    if (room[x, y + 1].RoomObjectType == -1)
                    {
                        check_b_flg = true;
                    }
                    if (room[x, y + 1].RoomObjectType == 1 &&
                        room[x, y + 1].SubType == 0)
                    {
                        check_b_flg = true;
                    }
                    break;

            }

            if (check_b_flg)
            {
                //ルームが１つでも見つかれば　ok
                break;
            }
        }

        // The cell becomes a pit only when no neighbour on the floor is a pit or a type-1
        // subtype-0 event.
        if (check_b_flg)
        {
            //ピットにしない
            return;
        }
        else
        {
            //ピットね
            room[x,y].RoomObjectType = -1;
            return;
        }
    }

    //======================================================
    /// <summary> 部屋ランダム移動</summary>
    //======================================================
    public void room_randommove()
    {
        // judge_bosslive looks for any type-7 cell, so on a floor where Make placed no boss room
        // the layout stays fixed as well.
        if (!judge_bosslive())
        {
            //ボスを倒している場合は止める
            return;
        }

        // Cells are visited column by column, so a room swapped into a later cell can be chosen
        // again and move twice in one call. Pits, mob, event, box and empty rooms can all move,
        // and their hidden or revealed state moves with them.
        for (int i = 0; i < X_NUM; i++)
        {
            for (int j = 0; j < Y_NUM; j++)
            {
                // Start (5), boss (7), fountain (4) and up-stairs (3) rooms never move, neither as
                // source nor as target, and the party's own cell is never a source or target.
                if (i == Now_X && j == Now_Y)
                {
                    continue;
                }
                if (room[i, j].RoomObjectType == 5 ||
                    room[i, j].RoomObjectType == 7 ||
                    room[i, j].RoomObjectType == 4 ||
                    room[i, j].RoomObjectType == 3)
                {
                    continue;
                }

                //対象であっても、移動するのは３０％だけ
                if (!StaticData_Common.randjudge_100(30))
                {
                    continue;
                }

                // The target is drawn with each offset in −1..1, giving the cell itself or one of
                // its eight neighbours. Staying put, leaving the floor, hitting a fixed room or
                // hitting the party cell skips the move.
                int kan_x = i + Random.Range(-1, 2);    //-1〜１の間
                int kan_y = j + Random.Range(-1, 2);    //-1〜１の間
                if (kan_x == i && kan_y == j)
                {
                    //元の位置
                    continue;
                }

                if (kan_x < 0 || kan_y < 0)
                {
                    //移動後が塔の外なら止め
                    continue;
                }
                if (kan_x >= X_NUM || kan_y >= Y_NUM)
                {
                    //移動後が塔の外なら止め
                    continue;
                }
                if (room[kan_x, kan_y].RoomObjectType == 5 ||
                    room[kan_x, kan_y].RoomObjectType == 7 ||
                    room[kan_x, kan_y].RoomObjectType == 4 ||
                    room[kan_x, kan_y].RoomObjectType == 3)
                {
                    continue;
                }
                if (kan_x == Now_X && kan_y == Now_Y)
                {
                    continue;
                }

                //入れ替え
                room_change(i, j, kan_x, kan_y);
            }
        }
    }

    //======================================================
    /// <summary> いずれかの部屋にボスが残っている場合はtrue</summary>
    //======================================================
    private bool judge_bosslive()
    {
        //前提　ボス部屋は一個
        for (int i = 0; i < X_NUM; i++)
        {
            for (int j = 0; j < Y_NUM; j++)
            {
                if (room[i, j].RoomObjectType == 7)
                {
                    return true;
                }
            }
        }

        return false;
    }

    //======================================================
    /// <summary> 部屋入れ替え</summary>
    //======================================================
    public bool room_change(int x1, int y1, int x2, int y2)
    {
        // Returns false when x1 or y1 is negative, or when x2 or y2 reaches the floor size; the
        // other coordinates are used as given, and room_randommove passes cells already inside the
        // floor.
        if (x1 < 0 || y1 < 0)
        {
            return false;
        }
        if (x2 >= X_NUM || y2 >= Y_NUM)
        {
            return false;
        }

        // A three-step swap: the first cell's values are saved in Wk_Room, the second cell is
        // copied into the first, then the saved values go into the second. Without the save, the
        // first cell's data would be lost before reaching the second.
        Room_Class Wk_Room;
        Wk_Room = new Room_Class();

        //今の部屋情報を保持
        Wk_Room.Enemy = new EnemyParam[3];
        for(int i = 0;i < 3;i++)
        {
            // Enemies are rebuilt as new EnemyParam objects carrying BaseParam, lv and
            // BattleParam. A null slot stays null, so each room's enemy count moves with it.
            if (room[x1, y1].Enemy[i] != null)
            {
                Wk_Room.Enemy[i] = new EnemyParam();
                Wk_Room.Enemy[i].BaseParam = room[x1, y1].Enemy[i].BaseParam;
                Wk_Room.Enemy[i].lv = room[x1, y1].Enemy[i].lv;
                Wk_Room.Enemy[i].BattleParam = room[x1, y1].Enemy[i].BattleParam;

            }
            else
            {
                Wk_Room.Enemy[i] = null;
            }
        }
        Wk_Room.hydeflg = room[x1, y1].hydeflg;
        Wk_Room.RoomElement1 = room[x1, y1].RoomElement1;
        Wk_Room.RoomElement2 = room[x1, y1].RoomElement2;
        Wk_Room.RoomBack = room[x1, y1].RoomBack;
        Wk_Room.RoomObjectType = room[x1, y1].RoomObjectType;
        Wk_Room.SubType = room[x1, y1].SubType;
        Wk_Room.BoxRank = room[x1, y1].BoxRank;


        //入れ替え

        for (int i = 0; i < 3; i++)
        {
            if (room[x2, y2].Enemy[i] != null)
            {
                room[x1, y1].Enemy[i] = new EnemyParam();
                room[x1, y1].Enemy[i].BaseParam = room[x2, y2].Enemy[i].BaseParam;
                room[x1, y1].Enemy[i].lv = room[x2, y2].Enemy[i].lv;
                room[x1, y1].Enemy[i].BattleParam = room[x2, y2].Enemy[i].BattleParam;

            }
            else
            {
                room[x1, y1].Enemy[i] = null;
            }
        }
        room[x1, y1].hydeflg = room[x2, y2].hydeflg;
        room[x1, y1].RoomElement1 = room[x2, y2].RoomElement1;
        room[x1, y1].RoomElement2 = room[x2, y2].RoomElement2;
        room[x1, y1].RoomBack = room[x2, y2].RoomBack;
        room[x1, y1].RoomObjectType = room[x2, y2].RoomObjectType;
        room[x1, y1].SubType = room[x2, y2].SubType;
        room[x1, y1].BoxRank = room[x2, y2].BoxRank;


        //反映
        for (int i = 0; i < 3; i++)
        {
            if (Wk_Room.Enemy[i] != null)
            {
                room[x2, y2].Enemy[i] = new EnemyParam();
                room[x2, y2].Enemy[i].BaseParam = Wk_Room.Enemy[i].BaseParam;
                room[x2, y2].Enemy[i].lv = Wk_Room.Enemy[i].lv;
                room[x2, y2].Enemy[i].BattleParam = Wk_Room.Enemy[i].BattleParam;

            }
            else
            {
                room[x2, y2].Enemy[i] = null;
            }
        }
        room[x2, y2].hydeflg = Wk_Room.hydeflg;
        room[x2, y2].RoomElement1 = Wk_Room.RoomElement1;
        room[x2, y2].RoomElement2 = Wk_Room.RoomElement2;
        room[x2, y2].RoomBack = Wk_Room.RoomBack;
        room[x2, y2].RoomObjectType = Wk_Room.RoomObjectType;
        room[x2, y2].SubType = Wk_Room.SubType;
        room[x2, y2].BoxRank = Wk_Room.BoxRank;


        return true;
    }

    //======================================================
    /// <summary> 階数取得　小タワーなら階層から計算</summary>
    //======================================================
    public int nowfloor_get()
    {
        //マスタータワー
        if (tower_type == 0)
        {
            // On the master tower, the floor is the guild's current floor.
            return GameSystem.guild.NowFloor;
        }

        //小タワー
        int o_floor = 0;

        // Small towers map depth k = small_now_kaiso to an equivalent floor: type 1 gives 20 +
        // 10k, type 2 gives 40 + 20k and type 3 gives 100 + 100k, so type 2 with k = 3 gives 100.
        // Any other nonzero tower_type gives 0.
        switch (tower_type)
        {
            case 1:
                o_floor = 20 + (small_now_kaiso * 10);
                break;
            case 2:
                o_floor = 40 + (small_now_kaiso * 20);
                break;
            case 3:
                o_floor = 100 + (small_now_kaiso * 100);
                break;
        }

        return o_floor;
    }

    //======================================================
    /// <summary> 小タワー用ボス部屋作成</summary>
    //======================================================
    private void BossSet_SmallTower(int x, int y)
    {
        // Follows the master-tower steps of BossSet, with the box rank already set by the caller,
        // except for the fixed first enemy. Above equivalent floor 80, slot 0 is a random pick
        // among entries 99..102. Under nowfloor_get's mapping, that happens for type 3 at every k
        // ≥ 0, for type 2 from k = 3 (floor 100) and for type 1 from k = 7 (floor 90).
        for (int i = 0; i < 3; i++)
        {
            room[x, y].Enemy[i] = new EnemyParam();
        }


        //ルームランク計算
        int m_rank = ((nowfloor_get() - 1) / 5) + 2;
        bool b_flg = false;

        //レベルアップボーナス
        int m_bonus_lv = (int)((nowfloor_get()) * 1.5f - 5);
        if (m_bonus_lv < 1)
        {
            m_bonus_lv = 1;
        }

        //80フロア以上なら季節の風
        if (nowfloor_get() > 80)
        {
            room[x, y].Enemy[0].set(TableData.EnemyBaseTable[Random.Range(99, 103)], Random.Range(m_bonus_lv, m_bonus_lv + 10));   //mob 季節の風
            room[x, y].Enemy[0].BaseParam.Param.HP += room[x, y].Enemy[0].BaseParam.Param.HP * 2;
            room[x, y].Enemy[0].BattleParam.HP = room[x, y].Enemy[0].BaseParam.Param.HP;

            b_flg = true;
        }

        //部屋出現モブ設定
        ROOM_OK_ENEMYNO room_table = TableData.RoomOkEnemyTable[10];

        int enemy;
        enemy = room_table.e_get(m_rank);

        //弱いのに高レベルならボーナスレベル追加
        if (TableData.EnemyBaseTable[enemy].Param.Rank < m_rank)
        {
            m_bonus_lv += 5 * (m_rank - TableData.EnemyBaseTable[enemy].Param.Rank);
        }

        if (!b_flg)
        {
            room[x, y].Enemy[0].set(TableData.EnemyBaseTable[enemy], Random.Range(m_bonus_lv, m_bonus_lv + 10));   //mob
            room[x, y].Enemy[0].BaseParam.Param.HP += room[x, y].Enemy[0].BaseParam.Param.HP * 2;
            room[x, y].Enemy[0].BattleParam.HP = room[x, y].Enemy[0].BaseParam.Param.HP;
        }


        for (int i = 1; i < 3; i++)
        {
            enemy = room_table.e_get(m_rank);
            room[x, y].Enemy[i] = new EnemyParam();
            room[x, y].Enemy[i].set(TableData.EnemyBaseTable[enemy], m_bonus_lv);   //mob
            room[x, y].Enemy[i].BaseParam.Param.HP += room[x, y].Enemy[i].BaseParam.Param.HP * 2;
            room[x, y].Enemy[i].BattleParam.HP = room[x, y].Enemy[i].BaseParam.Param.HP;
        }
    }

    public struct GET_CARD
    {
        public CHARACTOR_NO cno;
        public int num;
    }
}
