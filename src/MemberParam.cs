/// <summary>
/// Pairs a member's stored base stats with the battle copy of them. set loads a base record and
/// refreshes everything, including HP and skill uses. BattleParamSet alone restores stats and
/// clears status and modifiers, but keeps current HP and skill_num.
/// </summary>
public class MemberParam
{
    public BASE_PARAM BaseParam;

    public BattleParam BattleParam;

    public MemberParam() {
        this.BattleParam.state_err = new int[7];
        this.BattleParam.ud_param_reset();
    }

    /// <summary>
    /// BattleParamSet plus a refill of HP and skill_num from the base, giving a full restore.
    /// </summary>
    public void BattleParamSet_ALL() {
        this.BattleParamSet();
        this.BattleParam.HP = this.BaseParam.HP;
        this.BattleParam.skill_num = this.BaseParam.skill_num;
    }

    public void BattleParamSet() {
        this.BattleParam.GRA_NO = this.BaseParam.GRA_NO;
        this.BattleParam.Ability = this.BaseParam.Ability;
        this.BattleParam.Element = this.BaseParam.Element;
        this.BattleParam.at_skill = this.BaseParam.at_skill;
        this.BattleParam.skill = this.BaseParam.skill;
        this.BattleParam.AT = this.BaseParam.AT;
        this.BattleParam.DF = this.BaseParam.DF;
        this.BattleParam.AGI = this.BaseParam.AGI;
        this.BattleParam.DEX = this.BaseParam.DEX;
        this.BattleParam.INT = this.BaseParam.INT;
        this.BattleParam.Kyoka_Num = this.BaseParam.Kyoka_Num;
        this.BattleParam.A_Resist = this.BaseParam.A_Resist;
        this.BattleParam.E_Resist = this.BaseParam.E_Resist;
        for (int i = 0; i < 7; i++) {
            this.BattleParam.state_err[i] = -1;
        }
        this.BattleParam.ud_param_reset();
    }

    public void @set(MemberBaseParam c) {
        this.BaseParam = c.Param;
        // A new seven-slot array, which BattleParamSet then fills with -1.
        this.BattleParam.state_err = new int[7];
        this.BattleParamSet_ALL();
    }
}
