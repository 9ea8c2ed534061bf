/*
 * マスタは非常に重いので、これらインスタンス配列はいじらないこと
 * 
 */
/*
 * 雑魚敵の基礎能力。値はMaster_EnemyBase_Param_Tableから引っ張る
 */
public struct EnemyBaseParam
{
	public BASE_PARAM Param;
    public int Size;
    public int DROP;
	/// <summary>
	/// Argument order follows the table row layout, with k2 (AGI) placed between DF and DEX. The
	/// name is looked up by the enemy number a.
	/// </summary>
	public void set(int a,int b,int c,int d,int e,int f,int g,int h,int i,int j,int k,int k2,int l,int m,int n,int o,int p,int q,int r,int s,int t,int aa,int bb)
	{
		japanese_textdata jpd = new japanese_textdata();

		Param.No.no = a;
        Param.GRA_NO = b;
        Size = c;
        Param.Name = jpd.get_mob_name(a);
        Param.Ability = d;
        Param.Element = e;
        Param.at_skill = f;
        Param.skill = g;
        Param.skill_num = h;
		Param.HP = i;
		Param.AT = j;
		Param.DF = k;
        Param.AGI = k2;
		Param.DEX = l;
		Param.INT = m;
		Param.A_Resist.SLASH = n;
		Param.A_Resist.BLOW = o;
		Param.A_Resist.THRUST = p;
		Param.E_Resist.FIRE = q;
		Param.E_Resist.WATER = r;
		Param.E_Resist.WIND = s;
		Param.E_Resist.GROUND = t;
        Param.Rank = aa;
        DROP = bb;
    }
};

/*
 * パーティメンバーの基礎能力。
 */
public struct MemberBaseParam
{
	public BASE_PARAM Param;
	public UPCOST UpCost;

	/// <summary>
	/// Argument order follows the table row layout. The name is looked up by the character number
	/// a.
	/// </summary>
	public void set(int a, int b, int c, int d, int e, int f, int g, int h, int i, int j, int k, int l, int m, int n, int o,int p,int q,int r,int s,int t,int u)
    {
        japanese_textdata jpd = new japanese_textdata();

        Param.No.no = a;
        Param.GRA_NO = b;
        Param.Name = jpd.get_chara_name(a);
        Param.Ability = c;
        Param.Element = d;
        Param.at_skill = e;
        Param.skill = f;
        Param.skill_num = g;
        Param.HP = h;
        Param.AT = i;
        Param.DF = j;
        Param.AGI = k;
        Param.DEX = l;
        Param.INT = m;
        Param.A_Resist.SLASH = n;
        Param.A_Resist.BLOW = o;
        Param.A_Resist.THRUST = p;
        Param.E_Resist.FIRE = q;
        Param.E_Resist.WATER = r;
        Param.E_Resist.WIND = s;
        Param.E_Resist.GROUND = t;
        Param.Rank = u;
        // A freshly set character has no enhancements. training_up counts these against its gain.
        Param.Kyoka_Num = 0;
    }
	public struct UPCOST
	{
		public int skill_num; //スキル数
		public int HP;
		public int AT;
		public int DF;
		public int AGI;
		public int DEX;
		public int INT;
		public int SLASH;
		public int BLOW;
		public int THRUST;
		public int FIRE;
		public int WATER;
		public int WIND;
		public int GROUND;
        public void set(int s_num, int hp, int at, int df, int agi, int dex, int it, int sl, int bl, int th, int fi, int wa, int wi, int gr)
        {
            skill_num = s_num;
            HP = hp;
            AT = at;
            DF = df;
            AGI = agi;
            DEX = dex;
            INT = it;
            SLASH = sl;
            BLOW = bl;
            THRUST = th;
    	    FIRE = fi;
    	    WATER = wa;
    	    WIND = wi;
	        GROUND = gr;
        }
    };

};

/*
 * スキルの基礎データ。値はMaster_Skill_Param_Tableから引っ張る
 */
public struct SkillParam
{
	/// <summary>
	/// s_no is the skill book number, and no is the number used for name and info lookup. The two
	/// may differ.
	/// </summary>
	public int s_no; //スキルブックのナンバーなのでスキルナンバーと一緒とは限らない
	public int no;	//一種類のスキルは同じstaticクラスで行動
	public int TYPE;
	public string name;
	public int Rank;
	public int effect_no;
	public int at_elment1;
	public int at_elment2;
	public int base_damage;
	public string info;
	public SkillExec exec;
	/// <summary>
	/// Name and info are fetched by n, not by sno.
	/// </summary>
	public void set(int sno,int n,int t,int r,int ef,int e1,int e2,int bs,SkillExec e)
	{
		japanese_textdata jpd = new japanese_textdata();
		s_no = sno;
		no = n;
		TYPE = t;
		Rank = r;
		name = jpd.get_skill_name(n);
		info = jpd.get_skill_info(n);
		effect_no = ef;
		at_elment1 = e1;
		at_elment2 = e2;
		base_damage = bs;
		exec = e;
	}
};

/*
 * アビリティの基礎データ。値はMaster_Ablity_Param_Tableから引っ張る
 */
public struct AbilityParam
{
	public int no;	//一種類のスキルは同じstaticクラスで行動
	public int TYPE;
	public string name;
	public string info;
	public int ritsu;
	public AbillityJudge judge;
	public AbillityExec exec;
	public int rank;
	/// <summary>
	/// The second parameter is the rank and the third is the type, which is not the order of the
	/// fields.
	/// </summary>
	public void set(int n,int r,int t, int rt, AbillityJudge j, AbillityExec e)
	{
		japanese_textdata jpd = new japanese_textdata();
		no = n;
		TYPE = t;
		ritsu = rt;
		name = jpd.get_ability_name(n);
		info = jpd.get_abirity_info(n);
		judge = j;
		exec = e;
		rank = r;
	}
};


public struct RewardParam
{
	public int no;
	public int j_param;
	public int e_param;
	public string info;
	public string reward_info;
	public RewardJudge judge;
	public RewardExec exec;
	/// <summary>
	/// info and reward_info come from two separate text lookups, both keyed by n.
	/// </summary>
	public void set(int n, int jpm, int epm,RewardJudge j, RewardExec e)
	{
		japanese_textdata jpd = new japanese_textdata();
		no = n;
		j_param = jpm;
		e_param = epm;
		info = jpd.get_reward_info(n);
		reward_info = jpd.get_reward_naiyo(n);
		judge = j;
		exec = e;
	}
};

/*
 * チップスの基礎データ
 */
public struct ChipsParam
{
    public int no;
    public int face_type;
    public int start_line;
    public int line_num;
    public void set(int n, int ft, int st, int ln)
    {
        no = n;
        face_type = ft;
        start_line = st;
        line_num = ln;

    }
}

/*
 * イベント用構造体
 * 
 */
public struct EventParam
{
    public int no;
    public int param;
    public int face_type;
    public int start_msg_no;
    public int end_msg_no;
    public EventJudge judge;
    public EventExe exe;
    public void set(int n, int p, int ft, int st, int ed, EventJudge j, EventExe e)
    {
        no = n;
        param = p;
        face_type = ft;
        start_msg_no = st;
        end_msg_no = ed;
        judge = j;
        exe = e;
    }

}
