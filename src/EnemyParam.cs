/*
 * Builds an enemy's battle stats. set takes a base record and a level, scales HP, AT, DF, AGI, DEX
 * and INT by level, then applies a second factor chosen by the tower's current floor (floors 1 to
 * 6 only). At level 100 or more it may give a skill-less enemy a random skill and prefix its name.
 * Finally it calls BattleParamSet to copy the scaled base into BattleParam, then sets HP and
 * skill_num, which BattleParamSet leaves alone. BaseParam must hold the scaled values before
 * BattleParamSet runs, because that method reads only BaseParam.Param.
 */
using System;
using UnityEngine;

public class EnemyParam
{
    public EnemyBaseParam BaseParam;

    public int lv;

    public BattleParam BattleParam;

    /// <summary>
    /// One entry per party slot (PARTY_NUM 4), zeroed by both set and BattleParamSet.
    /// </summary>
    public int[] hate;

    /// <summary>
    /// Allocating state_err and ud_param here means BattleParam's accessors and BattleParamSet
    /// don't index null arrays even before set runs.
    /// </summary>
    public EnemyParam() {
        this.hate = new int[4];
        this.BattleParam.state_err = new int[7];
        this.BattleParam.ud_param_reset();
    }

    /// <summary>
    /// Re-copies the stats from BaseParam.Param and clears status slots, modifiers and hate; it
    /// does not touch BattleParam.HP or skill_num, so a repeat call keeps the current values.
    /// </summary>
    public void BattleParamSet() {
        this.BattleParam.GRA_NO = this.BaseParam.Param.GRA_NO;
        this.BattleParam.Ability = this.BaseParam.Param.Ability;
        this.BattleParam.Element = this.BaseParam.Param.Element;
        this.BattleParam.at_skill = this.BaseParam.Param.at_skill;
        this.BattleParam.skill = this.BaseParam.Param.skill;
        this.BattleParam.AT = this.BaseParam.Param.AT;
        this.BattleParam.DF = this.BaseParam.Param.DF;
        this.BattleParam.AGI = this.BaseParam.Param.AGI;
        this.BattleParam.DEX = this.BaseParam.Param.DEX;
        this.BattleParam.INT = this.BaseParam.Param.INT;
        this.BattleParam.A_Resist = this.BaseParam.Param.A_Resist;
        this.BattleParam.E_Resist = this.BaseParam.Param.E_Resist;
        for (int i = 0; i < 7; i++) {
            this.BattleParam.state_err[i] = -1;
        }
        this.BattleParam.ud_param_reset();
        for (int j = 0; j < 4; j++) {
            this.hate[j] = 0;
        }
    }

    public void @set(EnemyBaseParam b, int l) {
        this.lv = l;
        this.BaseParam = b;
        // Each stat grows linearly with level, and the int cast truncates: HP 200 at level 50
        // becomes 200 × 1.5 = 300; AT 40 at level 20 becomes 40 × 1.3 = 52.
        this.BaseParam.Param.HP = (int)((float)this.BaseParam.Param.HP * (1f + 0.01f * (float)this.lv));
        this.BaseParam.Param.AT = (int)((float)this.BaseParam.Param.AT * (1f + 0.015f * (float)this.lv));
        this.BaseParam.Param.DF = (int)((float)this.BaseParam.Param.DF * (1f + 0.012f * (float)this.lv));
        this.BaseParam.Param.AGI = (int)((float)this.BaseParam.Param.AGI * (1f + 0.007f * (float)this.lv));
        this.BaseParam.Param.DEX = (int)((float)this.BaseParam.Param.DEX * (1f + 0.01f * (float)this.lv));
        this.BaseParam.Param.INT = (int)((float)this.BaseParam.Param.INT * (1f + 0.01f * (float)this.lv));
        // The floor factor multiplies the level-scaled value again: HP 300 on floor 1 at level 10
        // becomes 300 × (0.4 + 0.12) = 156. From level 51 the floor-1 HP factor passes 1. Floors 5
        // and 6 leave AT unchanged, and other floors skip this step.
        if (GameSystem.Tower.nowfloor_get() == 1) {
            this.BaseParam.Param.HP = (int)((float)this.BaseParam.Param.HP * (0.4f + 0.012f * (float)this.lv));
            this.BaseParam.Param.AT = (int)((float)this.BaseParam.Param.AT * (0.7f + 0.02f * (float)this.lv));
            this.BaseParam.Param.INT = (int)((float)this.BaseParam.Param.INT * (0.6f + 0.012f * (float)this.lv));
        }
        else if (GameSystem.Tower.nowfloor_get() == 2) {
            this.BaseParam.Param.HP = (int)((float)this.BaseParam.Param.HP * (0.5f + 0.012f * (float)this.lv));
            this.BaseParam.Param.AT = (int)((float)this.BaseParam.Param.AT * (0.8f + 0.02f * (float)this.lv));
            this.BaseParam.Param.INT = (int)((float)this.BaseParam.Param.INT * (0.7f + 0.012f * (float)this.lv));
        }
        else if (GameSystem.Tower.nowfloor_get() == 3) {
            this.BaseParam.Param.HP = (int)((float)this.BaseParam.Param.HP * (0.6f + 0.012f * (float)this.lv));
            this.BaseParam.Param.AT = (int)((float)this.BaseParam.Param.AT * (0.9f + 0.02f * (float)this.lv));
            this.BaseParam.Param.INT = (int)((float)this.BaseParam.Param.INT * (0.8f + 0.012f * (float)this.lv));
        }
        else if (GameSystem.Tower.nowfloor_get() == 4) {
            this.BaseParam.Param.HP = (int)((float)this.BaseParam.Param.HP * (0.7f + 0.012f * (float)this.lv));
            this.BaseParam.Param.AT = (int)((float)this.BaseParam.Param.AT * (0.9f + 0.02f * (float)this.lv));
            this.BaseParam.Param.INT = (int)((float)this.BaseParam.Param.INT * (0.8f + 0.012f * (float)this.lv));
        }
        else if (GameSystem.Tower.nowfloor_get() == 5) {
            this.BaseParam.Param.HP = (int)((float)this.BaseParam.Param.HP * (0.8f + 0.012f * (float)this.lv));
            this.BaseParam.Param.INT = (int)((float)this.BaseParam.Param.INT * (0.8f + 0.012f * (float)this.lv));
        }
        else if (GameSystem.Tower.nowfloor_get() == 6) {
            this.BaseParam.Param.HP = (int)((float)this.BaseParam.Param.HP * (0.9f + 0.012f * (float)this.lv));
            this.BaseParam.Param.INT = (int)((float)this.BaseParam.Param.INT * (0.9f + 0.012f * (float)this.lv));
        }
        // Applies only when the level is at least 100, the base has no skill (-1) and
        // StaticData_Common.randjudge_100(15) returns true.
        if (this.lv >= 100 && this.BaseParam.Param.skill == -1 && StaticData_Common.randjudge_100(15)) {
            japanese_textdata x = new japanese_textdata();
            this.BaseParam.Param.Name = x.get_common_msg(68,string.Empty,string.Empty) + this.BaseParam.Param.Name;
            while (true) {
                // The int overload of Random.Range excludes its maximum, so 0 to 78 is drawn; the
                // loop exits only on a row whose Rank is non-zero.
                int num = UnityEngine.Random.Range(0, 79);
                if (TableData.SkillTable[num].Rank != 0) {
                    this.BaseParam.Param.skill = num;
                    break;
                }
            }
        }
        // Fresh arrays replace whatever hate and state_err referred to before.
        this.hate = new int[4];
        for (int i = 0; i < 4; i++) {
            this.hate[i] = 0;
        }
        this.BattleParam.state_err = new int[7];
        this.BattleParamSet();
        // Set after BattleParamSet, which skips HP and skill_num, so the enemy starts with the
        // scaled HP.
        this.BattleParam.HP = this.BaseParam.Param.HP;
        this.BattleParam.skill_num = this.BaseParam.Param.skill_num;
    }
}
