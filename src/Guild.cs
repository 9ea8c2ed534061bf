/*
 * Holds the player's lasting state: 99 member slots, 99 skill slots, keys, stones, party, flags,
 * records and floor progress. A slot is empty when its number is -1 (member No.no or skill_no).
 * Slots are scanned in order, and the put methods first add to a matching slot before claiming the
 * first empty one. Training runs in a fixed order: training_in marks a member, training_up adds
 * points for every training member, and training_end spends those points on random stat gains and
 * clears the state, while training_cancel clears it without spending. training_in reads MaxFloor
 * from the shared GameSystem.guild instance, not from this object.
 */
using UnityEngine;

/// <summary>
/// One member slot: the member's data, how many copies are held, and that member's training state.
/// </summary>
public struct MEMBER_BOX
{
    public MemberParam Member;
    public int Member_Num;
    public MEMBER_BOX.TRAINING training;
    /// <summary>
    /// onoff is 1 while the member trains; kyoka_num holds points earned but not yet spent.
    /// </summary>
    public struct TRAINING 
    {
        public int onoff;
        public int in_maxfloor;     
        public int kyoka_num;
        public void init()
        {
            onoff = 0;
            in_maxfloor = 0;
            kyoka_num = 0;
        }
    }
};

public struct RECORDS
{
	public int Box;
	public int Enemy;
	public int Kyoka_Num;
    public int PerfectFloor_Num;
    public int Hakase_Num;
	public int Escape_Num;
	public int BreakYorisiro_Num;
	public int FastClear_Num;
	/// <summary>
	/// Sets all eight counters back to zero.
	/// </summary>
	public void reset()
	{
        this.Box = 0;
		this.Enemy = 0;
		this.Kyoka_Num = 0;
        this.PerfectFloor_Num = 0;
        this.Hakase_Num = 0;
		this.Escape_Num = 0;
		this.BreakYorisiro_Num = 0;
		this.FastClear_Num = 0;
	}
};


public class Guild
{
	public int[] Rewords_Clear_Flgs;
	public RECORDS Records;
    public MEMBER_BOX[] Member_Box;
	public int[] Key;
    public SKILL_BOX[] SkillBox;
    public int[] KyokaStone;
    public int MaxFloor;
    public int NowFloor;
    public MEMBERBOX_NO[] PartyMember;
	public int[] Event_Flgs;
    public int member_sort_type;
    public int skill_sort_type;
    public int maxfloor_challenge_num; //最大階層に挑戦している回数（盛り上がるイベント用）
    public int[] small_clear;

	/// <summary>
	/// Every member slot is first filled from MemberBaseTable[0] and then marked empty with No.no =
	/// -1, so TableData.MemberBaseTable must already hold an entry when a Guild is built. Empty
	/// slots keep that template data.
	/// </summary>
	public Guild()
	{

		Member_Box = new MEMBER_BOX[99];
        for (int j = 0; j < 99; j++)
        {
            Member_Box[j].Member = new MemberParam();
            Member_Box[j].Member.set(TableData.MemberBaseTable[0]);
            Member_Box[j].Member.BaseParam.No.no = -1;
            Member_Box[j].Member_Num = 0;
            Member_Box[j].training.init();
        }
        MaxFloor = 0;
		NowFloor = 1;
        Key = new int[4];
        for (int j = 0; j < 4; j++)
        {
            // Each of the four keys starts at 3.
            Key[j] = 3;
        }
        SkillBox = new SKILL_BOX[99];
        for (int j = 0; j < 99; j++)
        {
            SkillBox[j].skill_no = -1;
            SkillBox[j].Num = 0;
        }
        KyokaStone = new int[4];
        for (int j = 0; j < 4; j++)
        {
            KyokaStone[j] = 0;
        }
        PartyMember = new MEMBERBOX_NO[4];
		for(int j = 0;j < 4;j++)
		{
            // -1 marks an empty party position.
            PartyMember[j].no = -1;
		}

        Rewords_Clear_Flgs = new int[33];
        for (int j = 0; j < 33; j++)
        {
            Rewords_Clear_Flgs[j] = 0;
        }
		Records.reset();
		
		Event_Flgs = new int[28];
        for (int j = 0; j < 28; j++)
        {
            Event_Flgs[j] = 0;
        }

        maxfloor_challenge_num = 0;
        member_sort_type = 1; //レベルでソートしない
        skill_sort_type = 1; //レベルでソートしない
        small_clear = new int[3];
        small_clear[0] = 0; //小ダンジョン１クリア123階等、での最大フロア（まみむん強化版で使用）
        small_clear[1] = 0;
        small_clear[2] = 0;
    }

	/// <summary>
	/// Resets battle values only for the first slot that matches cno; if none matches, nothing
	/// changes.
	/// </summary>
	public void CharactorBattleReset(CHARACTOR_NO cno)
	{
		for(int j=0;j<99;j++)
		{
			if(Member_Box[j].Member.BaseParam.No == cno)
			{
				Member_Box[j].Member.BattleParamSet_ALL();
				break;
			}
		}
	}

	public void ALL_Member_BattleReset()
	{
		for (int j = 0; j < 99; j++)
		{
			// Empty slots still hold template data, so they are skipped here.
			if(Member_Box[j].Member.BaseParam.No.no != -1)
			{
				Member_Box[j].Member.BattleParamSet_ALL();
			}
		}
	}

	/// <summary>
	/// Returns the copy count of the first matching slot, or 0 when the character is not held.
	/// </summary>
	public int GetCharaNo_Num(CHARACTOR_NO no)
	{
        int cnum = 0;
		for(int j=0;j<99;j++)
		{
			if(Member_Box[j].Member.BaseParam.No == no)
			{
				cnum = Member_Box[j].Member_Num;
				break;
			}
		}
		return cnum;
	}

    /// <summary>
    /// Adds one copy of skill no, stacking on an existing slot first. If all 99 slots hold other
    /// skills, the call does nothing.
    /// </summary>
    public void SkillPut(int no)
    {
        //すでに所持してるかをチェックする
        for (int j = 0; j < 99; j++)
        {
            if (SkillBox[j].skill_no == no)
            {
                SkillBox[j].Num += 1;
                return;
            }
        }
        //なかったら新しくアイテム所持に追加する
        for (int j = 0; j < 99; j++)
        {
            if (SkillBox[j].skill_no == -1)
            {
                SkillBox[j].skill_no = no;
                SkillBox[j].Num = 1;
                return;
            }
        }
    }

    /// <summary>
    /// Once the count reaches 0, the slot is marked empty so SkillPut can reuse it. A skill that is
    /// not held is ignored.
    /// </summary>
    public void SkillTake(int no)
    {
		for (int j = 0; j < 99; j++)
		{
			if(SkillBox[j].skill_no == no)
			{
				SkillBox[j].Num -= 1;
				if(SkillBox[j].Num <= 0)
				{
					SkillBox[j].skill_no = -1;
					SkillBox[j].Num = 0;
				}
				break;
			}
		}
    }

    /// <summary>
    /// A new member's slot is filled from MemberBaseTable[no.no]. Only the constructor marks member
    /// slots empty, and it sets their count to 0, so += 1 there gives 1.
    /// </summary>
    public void MemberPut(CHARACTOR_NO no)
    {
        //すでに所持してるかをチェックする
        for (int j = 0; j < 99; j++)
        {
            if (Member_Box[j].Member.BaseParam.No == no)
            {
                Member_Box[j].Member_Num += 1;
                return;
            }
        }
        //なかったら新しくアイテム所持に追加する
        for (int j = 0; j < 99; j++)
        {
            if (Member_Box[j].Member.BaseParam.No.no == -1)
            {
                Member_Box[j].Member.set(TableData.MemberBaseTable[no.no]);
                Member_Box[j].Member_Num += 1;
                return;
            }
        }
    }


    /// <summary>
    /// The slot is not freed even at a count of 0, so the member's trained stats and training state
    /// stay in the box, and a later MemberPut adds to the same slot.
    /// </summary>
    public void MemberTake(CHARACTOR_NO no)
    {
		for (int j = 0; j < 99; j++)
		{
			if(Member_Box[j].Member.BaseParam.No == no)
			{
				Member_Box[j].Member_Num -= 1;
				break;
			}
		}
	}



    /// <summary>
    /// Adds points to each member in training. Random.Range with ints excludes the upper bound,
    /// giving 1 to 6. Example: roll 4 at floor 25 gives 4 + 2 = 6; with 60 total enhancements the
    /// penalty is 60 / 25 * 2 = 4, leaving 2. Integer division means totals of 0 to 24 give no
    /// penalty, and the result is never below 1.
    /// </summary>
    public void training_up(int floor)
    {
        for (int j = 0; j < 99; j++)
        {
            if (Member_Box[j].training.onoff == 1)
            {
                int upnum = UnityEngine.Random.Range(1, 7); //1-6
                upnum += floor / 10;
                upnum -= (Member_Box[j].training.kyoka_num + Member_Box[j].Member.BaseParam.Kyoka_Num) / 25 * 2; 
                if (upnum < 1)
                {
                    upnum = 1;
                }

                Member_Box[j].training.kyoka_num += upnum;
            }
        }
    }


    public void training_in(MEMBERBOX_NO n)
    {
        Member_Box[(int)n].training.onoff = 1;
        // The starting max floor is taken from GameSystem.guild, not from this instance.
        Member_Box[(int)n].training.in_maxfloor = GameSystem.guild.MaxFloor;
        Member_Box[(int)n].training.kyoka_num = 0;


    }

    /// <summary>
    /// Spends points one at a time on a randomly chosen value: skill slots up to 7, HP by 5 up to
    /// 9999, and the other stats by 1 up to 999. A capped value or a failed skill roll spends no
    /// point but still counts as a try. After 1000 tries the loop stops. Each spent point also
    /// raises BaseParam.Kyoka_Num, which increases the training_up penalty later.
    /// </summary>
    public void training_end(MEMBERBOX_NO n)
    {
        int count;

        count = 0;
        while (Member_Box[(int)n].training.kyoka_num > 0)
        {
            count++;
            if (count > 1000)
            {
                break;
            }


            int rk = UnityEngine.Random.Range(0, 7); //0-6
            switch (rk)
            {
                case 0:
                    if (Member_Box[(int)n].Member.BaseParam.skill_num + 1 <= 7
                        && StaticData_Common.randjudge_100(20))//スキル枠拡大は成功率低し
                    {
                        Member_Box[(int)n].Member.BaseParam.skill_num += 1;
                        Member_Box[(int)n].training.kyoka_num -= 1;
                        Member_Box[(int)n].Member.BaseParam.Kyoka_Num += 1;
                    }
                    break;
                case 1:
                    // For example, HP 9995 can still rise to 10000 − 5 = 9995 + 5, but HP 9996 is
                    // rejected.
                    if (Member_Box[(int)n].Member.BaseParam.HP + 5 <= 9999)
                    {
                        Member_Box[(int)n].Member.BaseParam.HP += 5;
                        Member_Box[(int)n].training.kyoka_num -= 1;
                        Member_Box[(int)n].Member.BaseParam.Kyoka_Num += 1;
                    }
                    break;
                case 2:
                    if (Member_Box[(int)n].Member.BaseParam.AT + 1 <=999)
                    {
                        Member_Box[(int)n].Member.BaseParam.AT += 1;
                        Member_Box[(int)n].training.kyoka_num -= 1;
                        Member_Box[(int)n].Member.BaseParam.Kyoka_Num += 1;
                    }
                    break;
                case 3:
                    if (Member_Box[(int)n].Member.BaseParam.DF + 1 <=999)
                    {
                        Member_Box[(int)n].Member.BaseParam.DF += 1;
                        Member_Box[(int)n].training.kyoka_num -= 1;
                        Member_Box[(int)n].Member.BaseParam.Kyoka_Num += 1;
                    }
                    break;
                case 4:
                    if (Member_Box[(int)n].Member.BaseParam.AGI + 1 <= 999)
                    {
                        Member_Box[(int)n].Member.BaseParam.AGI += 1;
                        Member_Box[(int)n].training.kyoka_num -= 1;
                        Member_Box[(int)n].Member.BaseParam.Kyoka_Num += 1;
                    }
                    break;
                case 5:
                    if (Member_Box[(int)n].Member.BaseParam.DEX + 1 <= 999)
                    {
                        Member_Box[(int)n].Member.BaseParam.DEX += 1;
                        Member_Box[(int)n].training.kyoka_num -= 1;
                        Member_Box[(int)n].Member.BaseParam.Kyoka_Num += 1;
                    }
                    break;
                case 6:
                    if (Member_Box[(int)n].Member.BaseParam.INT + 1 <= 999)
                    {
                        Member_Box[(int)n].Member.BaseParam.INT += 1;
                        Member_Box[(int)n].training.kyoka_num -= 1;
                        Member_Box[(int)n].Member.BaseParam.Kyoka_Num += 1;
                    }
                    break;
            }
        }
        // The state is cleared even when the try limit left points unspent, so those points are
        // lost.
        Member_Box[(int)n].training.onoff = 0;
        Member_Box[(int)n].training.in_maxfloor = 0;
        Member_Box[(int)n].training.kyoka_num = 0;
    }

    /// <summary>
    /// Drops all earned points without changing any stats.
    /// </summary>
    public void training_cancel(MEMBERBOX_NO n)
    {
        Member_Box[(int)n].training.onoff = 0;
        Member_Box[(int)n].training.in_maxfloor = 0;
        Member_Box[(int)n].training.kyoka_num = 0;
    }
};
