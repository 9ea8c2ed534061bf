/*
 * Holds one combatant's battle stats: base values plus thirteen temporary modifiers in ud_param,
 * indexed as in ConstData.UD_PARAM. Each accessor adds its modifier slot to the matching base
 * field. All accessors except hp raise a total of zero or less to 1. The owner must call
 * ud_param_reset before any accessor, because a default struct has a null ud_param and every
 * accessor indexes it. state_err is not allocated here; EnemyParam and MemberParam create it with
 * seven entries and fill it with -1.
 */
using System.Runtime.CompilerServices;

public struct BattleParam
{
    public int GRA_NO;

    public int Ability;

    public int Element;

    public int at_skill;

    public int skill;

    public int skill_num;

    public int HP;

    public int AT;

    public int DF;

    public int AGI;

    public int DEX;

    public int INT;

    public int Kyoka_Num;

    public ConstData.AT_SKILL A_Resist;

    public ConstData.ELEMENT E_Resist;

    /// <summary>
    /// Seven status slots (ConstData.STATE_ERR_NUM, indexed by the STATE_ERR_* constants);
    /// EnemyParam and MemberParam write -1 (STATE_ERR_NONE) into every slot on each BattleParamSet.
    /// </summary>
    public int[] state_err;

    /// <summary>
    /// Null in a default struct until ud_param_reset runs; slot i holds the modifier for
    /// ConstData.UD_PARAM value i.
    /// </summary>
    public BattleParam.UPDOWN_Param[] ud_param;

    public void ud_param_reset() {
        // A new array replaces the old reference, so a copy of this struct taken earlier keeps the
        // old array and its modifiers.
        this.ud_param = new BattleParam.UPDOWN_Param[13];
        for (int i = 0; i < 13; i++) {
            this.ud_param[i].param = 0;
            this.ud_param[i].turn = 0;
        }
    }

    /// <summary>
    /// hp has no floor of 1, unlike the other accessors: HP 30 with a modifier of -40 returns -10.
    /// </summary>
    public int hp() {
        return this.HP + this.ud_param[0].param;
    }

    public int at() {
        int result;
        // With AT 50, a modifier of -60 gives -10, so the result is 1; a modifier of +20 gives 70.
        if (this.AT + this.ud_param[1].param <= 0) {
            result = 1;
        }
        else {
            result = this.AT + this.ud_param[1].param;
        }
        return result;
    }

    public int df() {
        int result;
        if (this.DF + this.ud_param[2].param <= 0) {
            result = 1;
        }
        else {
            result = this.DF + this.ud_param[2].param;
        }
        return result;
    }

    public int agi() {
        int result;
        if (this.AGI + this.ud_param[3].param <= 0) {
            result = 1;
        }
        else {
            result = this.AGI + this.ud_param[3].param;
        }
        return result;
    }

    public int dex() {
        int result;
        if (this.DEX + this.ud_param[4].param <= 0) {
            result = 1;
        }
        else {
            result = this.DEX + this.ud_param[4].param;
        }
        return result;
    }

    public int Int() {
        int result;
        if (this.INT + this.ud_param[5].param <= 0) {
            result = 1;
        }
        else {
            result = this.INT + this.ud_param[5].param;
        }
        return result;
    }

    /// <summary>
    /// Resistances follow the same rule, using slots 6 to 12 (slash, blow, thrust, fire, water,
    /// wind, ground) over A_Resist and E_Resist.
    /// </summary>
    public int slash() {
        int result;
        if (this.A_Resist.SLASH + this.ud_param[6].param <= 0) {
            result = 1;
        }
        else {
            result = this.A_Resist.SLASH + this.ud_param[6].param;
        }
        return result;
    }

    public int blow() {
        int result;
        if (this.A_Resist.BLOW + this.ud_param[7].param <= 0) {
            result = 1;
        }
        else {
            result = this.A_Resist.BLOW + this.ud_param[7].param;
        }
        return result;
    }

    public int thrust() {
        int result;
        if (this.A_Resist.THRUST + this.ud_param[8].param <= 0) {
            result = 1;
        }
        else {
            result = this.A_Resist.THRUST + this.ud_param[8].param;
        }
        return result;
    }

    public int fire() {
        int result;
        if (this.E_Resist.FIRE + this.ud_param[9].param <= 0) {
            result = 1;
        }
        else {
            result = this.E_Resist.FIRE + this.ud_param[9].param;
        }
        return result;
    }

    public int water() {
        int result;
        if (this.E_Resist.WATER + this.ud_param[10].param <= 0) {
            result = 1;
        }
        else {
            result = this.E_Resist.WATER + this.ud_param[10].param;
        }
        return result;
    }

    public int wind() {
        int result;
        if (this.E_Resist.WIND + this.ud_param[11].param <= 0) {
            result = 1;
        }
        else {
            result = this.E_Resist.WIND + this.ud_param[11].param;
        }
        return result;
    }

    public int ground() {
        int result;
        if (this.E_Resist.GROUND + this.ud_param[12].param <= 0) {
            result = 1;
        }
        else {
            result = this.E_Resist.GROUND + this.ud_param[12].param;
        }
        return result;
    }

    /// <summary>
    /// One modifier slot: param is the amount the accessors add; turn is carried with it but
    /// nothing here reads it.
    /// </summary>
    public struct UPDOWN_Param
    {
        public int param;
        public int turn;
    }
}
