/*
 * Shared battle logic for a player or enemy unit: the MorE flag decides whether every stat read
 * and write goes to m_param or e_param. Damage runs ability-based nullify and absorb checks,
 * subtracts HP and calls Dead at zero. It then lets reaction abilities queue extra actions through
 * BattleSystem.act_tbl and rolls to lift STATE_ERR_1_POIZON and STATE_ERR_2_CHARM. Heal adds HP up
 * to the base maximum. Ailments sit in seven state_err slots: on_StateErr and state_err_clear edit
 * them and end in state_err_check to redraw icons, while state_err_exe rolls recovery each turn
 * and reports whether the turn is lost. Thirteen timed ud_param entries are set by StateUpDown_ON
 * and counted down by StateUpDown_TurnNext, and both finish with updown_param_err_check, which
 * keeps the ST_UP and ST_DOWN slots in step.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Subclasses must supply the four abstract members. The base calls hp_print_update at the end of
/// Damage and Heal, and charm_exe from state_err_exe, so those two must work whenever a unit can be
/// hit, healed or charmed.
/// </summary>
public abstract class Unit : MonoBehaviour
{
	// BattleParam.state_err ids of the five ailments (StaticData_Common.STATE_ERR_*), by the names the skills use:
	// スリープ paralyze, チャーム sleep, パライズ confuse, 呪い ice
	public enum state_err { poison = StaticData_Common.STATE_ERR_0_SHIBIRE, paralyze = StaticData_Common.STATE_ERR_1_POIZON,
		sleep = StaticData_Common.STATE_ERR_2_CHARM, ice = StaticData_Common.STATE_ERR_3_CONFUSION, confuse = StaticData_Common.STATE_ERR_4_SLEEP }
	/// <summary>
	/// Dead uses PartyNo.no as the index into the guild's PartyMember array for players and into
	/// the current room's Enemy array for enemies. select_check compares PartyNo with the tower's
	/// selected party or mob number.
	/// </summary>
	public PARTY_NO PartyNo;	//いるばしょ
	public MemberParam m_param;	//プレイヤーのパラメータ
	public EnemyParam e_param;	//敵のパラメータ
	public string unit_name;	//ユニットの名前
	/// <summary>
	/// Every accessor and mutator below branches on this flag: true reads and writes m_param, false
	/// reads and writes e_param, so only one of the two param objects is used by a given unit.
	/// </summary>
	public bool MorE;	//戦ってるのがプレイヤーか敵か
	/// <summary>
	/// Stored by action_set and passed as the target argument to the ability judge and exec calls
	/// in Damage, on_StateErr and abilityjudge.
	/// </summary>
	public GameObject target;
	/// <summary>
	/// select_check compares this with the BATTLE_ACTION_* constants. Each ability reaction in this
	/// class overwrites it with 6 right after queueing the unit with ActionInsert.
	/// </summary>
	public int action;

	//行動解釈と実行処理
    public abstract void action_exe();

	//敵と自分の共通処理で分けた
	public BASE_PARAM get_BaseParam()
	{
		// For enemies the base stats sit one level deeper, under BaseParam.Param, while players
		// keep them directly in BaseParam.
		return (MorE == false) ? e_param.BaseParam.Param : m_param.BaseParam;
	}
	public BattleParam get_BattleParam()
	{
		// Callers index the state_err and ud_param arrays through this return value; HP, Element,
		// Ability and skill_num writes instead go through m_param or e_param by name.
		return (MorE == true) ? m_param.BattleParam : e_param.BattleParam;
	}
    public abstract void hp_print_update();	//HPBarの更新
    public abstract void log_put();	//コンソールに戦闘ログ
    public abstract void charm_exe();	//魅了時の行動

    /// <summary>
    /// Turns a resistance rating into a damage multiplier by dividing by 100: a slash() of 150
    /// gives 1.5 and one of 50 gives 0.5. ELEMENT_000_NOELEMENT and any id without a case,
    /// ELEMENT_008_TRICKEL among them, keep the starting 1.0.
    /// </summary>
    public float get_regist(int r)
    {
        float ans = 1.0f;
        switch (r)
        {
            case StaticData_Common.ELEMENT_000_NOELEMENT:
                ans = 1.0f;
                break;
            case StaticData_Common.ELEMENT_001_SLASH:
                ans = get_BattleParam().slash() / 100.0f;
                break;
            case StaticData_Common.ELEMENT_002_BLOW:
                ans = get_BattleParam().blow() / 100.0f;
                break;
            case StaticData_Common.ELEMENT_003_THRUST:
                ans = get_BattleParam().thrust() / 100.0f;
                break;
            case StaticData_Common.ELEMENT_004_FIRE:
                ans = get_BattleParam().fire() / 100.0f;
                break;
            case StaticData_Common.ELEMENT_005_WATER:
                ans = get_BattleParam().water() / 100.0f;
                break;
            case StaticData_Common.ELEMENT_006_WIND:
                ans = get_BattleParam().wind() / 100.0f;
                break;
            case StaticData_Common.ELEMENT_007_GROUND:
                ans = get_BattleParam().ground() / 100.0f;
                break;
        }
        return ans;
    }

	//処理の前段階で行動選択を更新していたが
	//ユニット側で更新していたほうが効率的かと
	public void select_check()
	{
		//選択されているかどうかで描画を切り替え
		if (MorE == true)
		{
            // A player unit shows exactly one of the three action marks, the one matching action.
            // Any other action value, including the 6 set by reactions, hides all three.
            if (action == StaticData_Common.BATTLE_ACTION_000_ATTACK)
            {
                // FindChild looks up direct children by name, so the prefab must carry children
                // named act_atk, act_skill and act_esp, each with a SpriteRenderer, or these lines
                // throw.
                transform.FindChild("act_atk").gameObject.GetComponent<SpriteRenderer>().enabled = true;
                transform.FindChild("act_skill").gameObject.GetComponent<SpriteRenderer>().enabled = false;
                transform.FindChild("act_esp").gameObject.GetComponent<SpriteRenderer>().enabled = false;
            }
            else if (action == StaticData_Common.BATTLE_ACTION_001_SKILL)
            {
                transform.FindChild("act_atk").gameObject.GetComponent<SpriteRenderer>().enabled = false;
                transform.FindChild("act_skill").gameObject.GetComponent<SpriteRenderer>().enabled = true;
                transform.FindChild("act_esp").gameObject.GetComponent<SpriteRenderer>().enabled = false;
            }
            else if (action == StaticData_Common.BATTLE_ACTION_002_ESCAPE)
            {
                transform.FindChild("act_atk").gameObject.GetComponent<SpriteRenderer>().enabled = false;
                transform.FindChild("act_skill").gameObject.GetComponent<SpriteRenderer>().enabled = false;
                transform.FindChild("act_esp").gameObject.GetComponent<SpriteRenderer>().enabled = true;
            }
            else
            {
                transform.FindChild("act_atk").gameObject.GetComponent<SpriteRenderer>().enabled = false;
                transform.FindChild("act_skill").gameObject.GetComponent<SpriteRenderer>().enabled = false;
                transform.FindChild("act_esp").gameObject.GetComponent<SpriteRenderer>().enabled = false;
            }

            // Auto mode hides the selection frame whatever is selected. Otherwise the frame shows
            // only on the player unit whose PartyNo equals the tower's Selected_PartyNo.
            if (RoomSystem.AutoMode == true)
            {
                transform.FindChild("charaicon_select").gameObject.GetComponent<SpriteRenderer>().enabled = false;
            }
            else if (GameSystem.Tower.Selected_PartyNo == PartyNo)
			{
				transform.FindChild ("charaicon_select").gameObject.GetComponent<SpriteRenderer> ().enabled = true;
			} 
			else 
			{
				transform.FindChild ("charaicon_select").gameObject.GetComponent<SpriteRenderer> ().enabled = false;
			}
		}
		else
		{
            // Enemies have no action marks; only their select sprite is toggled, and it is
            // compared against Selected_MobNo instead of Selected_PartyNo.
            if (RoomSystem.AutoMode == true)
            {
                transform.FindChild("select").gameObject.GetComponent<SpriteRenderer>().enabled = false;
            }
            else if (GameSystem.Tower.Selected_MobNo == PartyNo)
			{
				transform.FindChild ("select").gameObject.GetComponent<SpriteRenderer> ().enabled = true;
			} 
			else 
			{
				transform.FindChild ("select").gameObject.GetComponent<SpriteRenderer> ().enabled = false;
			}
		}
	}

    //タイプと属性を指定して、残りHPが減る処理
    public void Damage(int d, int el, bool d_log_on = true)
    {
        // d is taken as the final amount; no get_regist scaling is applied inside this method, so
        // any resistance multiplier must already be included by the caller.
        int damage = d;

        //吸収無効処理
        switch (el)
        {
            //魔法無効
            case StaticData_Common.ELEMENT_004_FIRE:
            case StaticData_Common.ELEMENT_005_WATER:
            case StaticData_Common.ELEMENT_006_WIND:
            case StaticData_Common.ELEMENT_007_GROUND:
                // For the four magic elements, ability 2 asks the ability table's exec. A true
                // result plays the absorb effect and returns before HP, log, popup, death check or
                // the ailment-clearing rolls below.
                if (get_BattleParam().Ability == 2)
                {
                    if (TableData.AbilityTable[2].exec(gameObject, null, MorE, 2) == true)
                    {
                        StaticData_Common.create_effect(StaticData_Common.EFFECT_043_KYUSYU, transform.position, false);
                        return;
                    }
                }

                //魔法降魔
                if (get_BattleParam().Ability == 9)
                {
                    // Ability 9 rolls judge at rate 30. On success the unit logs the absorb
                    // message, regains the damage through Heal (capped at max HP) and returns, so
                    // the hit deals nothing.
                    if (TableData.AbilityTable[9].judge(gameObject, null, MorE, 9, 30) == true)
                    {
                        RoomSystem.log_tbl.LogSet(GameSystem.jtext.get_battle_msg(unit_name, TableData.AbilityTable[9].name,
                            string.Empty, string.Empty, GameSystem.BATTLE_DEMON_ABSORB), GameSystem.LOGTYPE_000_SELF, TableData.AbilityTable[9].name,
                            true, this.gameObject);
                        Heal(damage, true);
                        return;
                    }
                }
                break;

            //物理無効
            case StaticData_Common.ELEMENT_001_SLASH:
            case StaticData_Common.ELEMENT_002_BLOW:
            case StaticData_Common.ELEMENT_003_THRUST:
                // Physical elements check ability 3 in the same shape as the magic block: a true
                // exec result plays the effect and ends the hit.
                if (get_BattleParam().Ability == 3)
                {
                    if (TableData.AbilityTable[2].exec(gameObject, null, MorE, 3) == true)
                    {
                        StaticData_Common.create_effect(StaticData_Common.EFFECT_043_KYUSYU, transform.position, false);
                        return;
                    }
                }
                break;
        }

        //共通吸収無効処理
        switch (el)
        {
            // This second pass covers elements 0 to 7 together, so ability 4 can nullify both
            // physical and magic hits. ELEMENT_008_TRICKEL, used by poizon_exe, matches no case in
            // either switch, so those hits are never nullified or absorbed.
            case StaticData_Common.ELEMENT_000_NOELEMENT:
            case StaticData_Common.ELEMENT_001_SLASH:
            case StaticData_Common.ELEMENT_002_BLOW:
            case StaticData_Common.ELEMENT_003_THRUST:
            case StaticData_Common.ELEMENT_004_FIRE:
            case StaticData_Common.ELEMENT_005_WATER:
            case StaticData_Common.ELEMENT_006_WIND:
            case StaticData_Common.ELEMENT_007_GROUND:
                if (get_BattleParam().Ability == 4)
                {
                    if (TableData.AbilityTable[4].exec(gameObject, null, MorE, 4) == true)
                    {
                        StaticData_Common.create_effect(StaticData_Common.EFFECT_043_KYUSYU, transform.position, false);
                        return;
                    }
                }
                break;
        }

        // Zero damage, whether passed in as zero or reaching here after the checks above, ends
        // here with no log, popup, death check, reaction or ailment roll.
        if (damage == 0)
        {
            return;
        }
        //HP計算処理
        if (MorE == true)
        {
            m_param.BattleParam.HP -= damage;
            // d_log_on controls only this battle log line; the damage popup further down is shown
            // either way.
            if (d_log_on == true)
            {
                RoomSystem.log_tbl.LogSet(GameSystem.jtext.get_battle_msg(string.Empty, unit_name,
                GameSystem.jtext.get_element_name(el), damage.ToString(), GameSystem.BATTLE_TAKED_DAMAGE),
                GameSystem.LOGTYPE_001_DAMAGE);
            }
        }
        else
        {
            e_param.BattleParam.HP -= damage;

            if (d_log_on == true)
            {
                RoomSystem.log_tbl.LogSet(GameSystem.jtext.get_battle_msg(string.Empty, unit_name,
                GameSystem.jtext.get_element_name(el), damage.ToString(), 1),
                GameSystem.LOGTYPE_001_DAMAGE);
            }

        }

        StaticData_Common.create_popup(damage.ToString(), gameObject);
        // HP is clamped to 0 before Dead. For example, HP 10 hit for 25 becomes 0, not -15, and no
        // reaction ability is checked on a lethal hit.
        if (get_BattleParam().HP <= 0)
        {
            if (MorE == true) { m_param.BattleParam.HP = 0; } else { e_param.BattleParam.HP = 0; }
            Dead();
        }
        else
        {
            switch (el)
            {
                case StaticData_Common.ELEMENT_000_NOELEMENT:
                case StaticData_Common.ELEMENT_001_SLASH:
                case StaticData_Common.ELEMENT_002_BLOW:
                case StaticData_Common.ELEMENT_003_THRUST:
                case StaticData_Common.ELEMENT_004_FIRE:
                case StaticData_Common.ELEMENT_005_WATER:
                case StaticData_Common.ELEMENT_006_WIND:
                case StaticData_Common.ELEMENT_007_GROUND:
                    // ABILITY_024_YASEIHANNOU reacts only to elements 0 to 7, only while
                    // STATE_ERR_1_POIZON is absent and only for positive damage. A passed judge at
                    // the table entry's own ritsu queues an extra action through ActionInsert and
                    // sets action to 6.
                    if (get_BattleParam().Ability == StaticData_Ability.ABILITY_024_YASEIHANNOU)
                    {
                        if (OnStateErr_Checker(StaticData_Common.STATE_ERR_1_POIZON) == false)
                        {
                            int ritsu = TableData.AbilityTable[get_BattleParam().Ability].ritsu;
                            if (damage > 0)
                            {
                                if (TableData.AbilityTable[get_BattleParam().Ability].judge(gameObject, target, MorE, get_BattleParam().Ability, ritsu) == true)
                                {
                                    BattleSystem.act_tbl.ActionInsert(this.gameObject, MorE);
                                    action = 6;
                                }
                            }
                        }
                    }
                    break;
            }
            // ABILITY_043_DEIRU_SEISHIN uses the same conditions and queueing, but it is checked
            // outside the element switch, so it also reacts to ELEMENT_008_TRICKEL hits.
            if (get_BattleParam().Ability == StaticData_Ability.ABILITY_043_DEIRU_SEISHIN)
            {
                if (OnStateErr_Checker(StaticData_Common.STATE_ERR_1_POIZON) == false)
                {
                    int ritsu = TableData.AbilityTable[get_BattleParam().Ability].ritsu;
                    if (damage > 0)
                    {
                        if (TableData.AbilityTable[get_BattleParam().Ability].judge(gameObject, target, MorE, get_BattleParam().Ability, ritsu) == true)
                        {
                            BattleSystem.act_tbl.ActionInsert(this.gameObject, MorE);
                            action = 6;
                        }
                    }
                }
            }
            // KENSIN_D and YASEIHUKKATU are matched through the table entry's no field rather than
            // the raw ability number. They skip the poison and positive-damage checks and react to
            // any non-TRICKEL hit the unit survives.
            if (el != StaticData_Common.ELEMENT_008_TRICKEL)
            {
                if (TableData.AbilityTable[get_BattleParam().Ability].no == StaticData_Ability.ABILITY_044_KENSIN_D ||
                    TableData.AbilityTable[get_BattleParam().Ability].no == StaticData_Ability.ABILITY_045_YASEIHUKKATU)
                {
                    int ritsu = TableData.AbilityTable[get_BattleParam().Ability].ritsu;

                    if (TableData.AbilityTable[get_BattleParam().Ability].judge(gameObject, target, MorE, get_BattleParam().Ability, ritsu) == true)
                    {
                        BattleSystem.act_tbl.ActionInsert(this.gameObject, MorE);
                        action = 6;
                    }
                }
            }
        }
        // These two rolls run after every hit that reached the HP step, lethal or not.
        // STATE_ERR_1_POIZON and STATE_ERR_2_CHARM are each cleared on their own passed roll at
        // rate 20, so one hit can lift both.
        if (OnStateErr_Checker(StaticData_Common.STATE_ERR_1_POIZON) == true)
        {
            if (StaticData_Common.randjudge_100(20) == true)
            {
                state_err_clear(StaticData_Common.STATE_ERR_1_POIZON);
            }
        }
        if (OnStateErr_Checker(StaticData_Common.STATE_ERR_2_CHARM) == true)
        {
            //魅了解除処理
            if (StaticData_Common.randjudge_100(20) == true)
            {
                state_err_clear(StaticData_Common.STATE_ERR_2_CHARM);
            }
        }
        // The HP bar is refreshed last, after HP, death and ailment changes have all been applied.
        hp_print_update();
    }

    /// <summary>
    /// Adds d to HP and clamps it at the base max HP: 90 of 100 healed by 30 ends at 100. The log
    /// line and green popup show d itself, so that heal still reads 30.
    /// </summary>
    public void Heal(int d, bool log_on = true)
    {
        int damage = d;

        // A zero heal exits before any log, popup or HP bar refresh.
        if (damage == 0)
        {
            return;
        }
        if (MorE == true)
        {
            m_param.BattleParam.HP += damage;
            if (m_param.BattleParam.HP > m_param.BaseParam.HP)
            {
                m_param.BattleParam.HP = m_param.BaseParam.HP;
            }
        }
        else
        {
            e_param.BattleParam.HP += damage;
            if (e_param.BattleParam.HP > e_param.BaseParam.Param.HP)
            {
                e_param.BattleParam.HP = e_param.BaseParam.Param.HP;
            }
        }
        if (log_on == true)
        {
            RoomSystem.log_tbl.LogSet(GameSystem.jtext.get_battle_msg(unit_name, string.Empty,
            string.Empty, damage.ToString(), GameSystem.BATTLE_HEALED),
            GameSystem.LOGTYPE_001_DAMAGE);
        }
        
        StaticData_Common.create_popup_green(damage.ToString(), gameObject);
        hp_print_update();
    }
        
    public void Dead()
    {
        if (MorE == true)
        {
            // A fallen player unit has its guild party slot marked with -1, and both party and
            // record data are saved inside this call.
            GameSystem.guild.PartyMember[PartyNo.no].no = -1;
            Userdata.Save_Party();
            GameSystem.guild.Records.BreakYorisiro_Num++;
            Userdata.Save_Record();
        }
        else
        {
            // A fallen enemy leaves a null in the current room's Enemy array at PartyNo.no. This
            // method neither destroys nor hides the GameObject.
            GameSystem.Tower.Now_Room().Enemy[PartyNo.no] = null;
            GameSystem.guild.Records.Enemy++;
            Userdata.Save_Record();
        }
    }

    public string get_name()
    {
        return (unit_name);
    }
    public int get_MaxHP()
    {
        // Same player/enemy split as get_BaseParam; this is the value Heal clamps HP to.
        return ((MorE == false) ? e_param.BaseParam.Param.HP : m_param.BaseParam.HP);
    }

    //行動選択情報をセットして、ソートテーブルにセットする
    public void action_set(int act, GameObject t)
    {
        // target and action are stored before the unit is handed to ActionSet, so both are already
        // in place when the action table receives it.
        target = t;
        action = act;
        BattleSystem.act_tbl.ActionSet(this.gameObject, MorE);
    }

    //状態異常システム
    //具体的に、アイコン更新
    public void state_err_check()
    {
        int i;
        // Mirrors each of the seven ailment slots into the child state_err/state_errN, where N
        // runs from 1 to 7. An empty slot hides its icon; a filled slot shows it with the
        // StateErr_Image sprite indexed by the ailment id, so every stored id must be a valid
        // index there.
        for (i = 0; i < 7; i++)
        {
            if (get_BattleParam().state_err[i] == StaticData_Common.STATE_ERR_NONE)
            {
                transform.FindChild("state_err/state_err" + (i + 1)).gameObject.SetActive(false); 
            }
            else
            {
                transform.FindChild("state_err/state_err" + (i + 1)).gameObject.SetActive(true);
                transform.FindChild("state_err/state_err" + (i + 1)).gameObject.GetComponent<SpriteRenderer>().sprite
                    = StaticData_Resource.StateErr_Image[get_BattleParam().state_err[i]];
            }
        }
    }

    /// <summary>
    /// Applies a timed change to one ud_param entry. The value replaces the current one rather than
    /// adding to it, and the popups and log lines are shown on this unit.
    /// </summary>
    public void StateUpDown_ON(int param_no, int param, int turn)
    {
        // A buff is accepted only if it is at least the current value: current 20 with new 30 is
        // taken, while current 30 with new 20 shows the resist popup and returns without touching
        // turns. Current -20 with new 10 is taken, since -20 <= 10.
        if (param > 0)
        {
            if (get_BattleParam().ud_param[param_no].param <= param)
            {
                if (get_BattleParam().ud_param[param_no].param != 0)
                {
                    StaticData_Common.create_popup_size_color(GameSystem.jtext.get_common_msg(StaticData_Common.COMMONMSG_072_STATE_UP, string.Empty, string.Empty),
                        gameObject, 0.6f, Color.green);
                }
                get_BattleParam().ud_param[param_no].param = param;
            }
            else
            {
                StaticData_Common.create_popup_size_color(GameSystem.jtext.get_common_msg(StaticData_Common.COMMONMSG_071_STATE_REGIST, string.Empty, string.Empty),
                    gameObject, 0.6f, Color.red);
                return;
            }
        }
        if (param < 0)
        {
            // Debuff check: a current -20 lets a new -30 or -20 through, as a buff takes an equal value.
            if (get_BattleParam().ud_param[param_no].param >= param)
            {
                if (get_BattleParam().ud_param[param_no].param != 0)
                {
                    StaticData_Common.create_popup_size_color(GameSystem.jtext.get_common_msg(StaticData_Common.COMMONMSG_072_STATE_UP, string.Empty, string.Empty),
                        gameObject, 0.6f, Color.green);
                }
                get_BattleParam().ud_param[param_no].param = param;
            }
            else
            {
                StaticData_Common.create_popup_size_color(GameSystem.jtext.get_common_msg(StaticData_Common.COMMONMSG_071_STATE_REGIST, string.Empty, string.Empty),
                    gameObject, 0.6f, Color.red);
                return;
            }
        }
        // Turns only ever grow here: current 3 with new 2 stays at 3. A param of 0 skips both
        // checks above and only reaches this extension.
        if (get_BattleParam().ud_param[param_no].turn < turn)
        {
            get_BattleParam().ud_param[param_no].turn = turn;
        }
        

        // Only these seven entries write a log line; any other param_no changes without a message.
        switch (param_no)
        {
            case StaticData_Common.UD_PARAM_1_SLASH:
                if (param > 0)
                {
                    RoomSystem.log_tbl.LogSet(GameSystem.jtext.get_udparam_msg(unit_name, string.Empty,
                    GameSystem.UDPARAM_008_SLASH2UP), GameSystem.LOGTYPE_001_DAMAGE);
                }
                else
                {
                    RoomSystem.log_tbl.LogSet(GameSystem.jtext.get_udparam_msg(unit_name, string.Empty,
                    GameSystem.UDPARAM_000_SLASH2DOWN), GameSystem.LOGTYPE_001_DAMAGE);
                }
                break;
            case StaticData_Common.UD_PARAM_2_BLOW:
                if (param > 0)
                {
                    RoomSystem.log_tbl.LogSet(GameSystem.jtext.get_udparam_msg(unit_name, string.Empty,
                    GameSystem.UDPARAM_026_BLOW2UP), GameSystem.LOGTYPE_001_DAMAGE);
                }
                else
                {
                    RoomSystem.log_tbl.LogSet(GameSystem.jtext.get_udparam_msg(unit_name, string.Empty,
                    GameSystem.UDPARAM_024_BLOW2DOWN), GameSystem.LOGTYPE_001_DAMAGE);
                }
                break;
            case StaticData_Common.UD_PARAM_5_FIRE:
                if (param > 0)
                {
                    RoomSystem.log_tbl.LogSet(GameSystem.jtext.get_udparam_msg(unit_name, string.Empty,
                    GameSystem.UDPARAM_014_FIRE2UP), GameSystem.LOGTYPE_001_DAMAGE);
                }
                else
                {
                    RoomSystem.log_tbl.LogSet(GameSystem.jtext.get_udparam_msg(unit_name, string.Empty,
                    GameSystem.UDPARAM_006_FIRE2DOWN), GameSystem.LOGTYPE_001_DAMAGE);
                }
                break;
            case StaticData_Common.UD_PARAM_3_THRUST:
                if (param > 0)
                {
                    RoomSystem.log_tbl.LogSet(GameSystem.jtext.get_udparam_msg(unit_name, string.Empty,
                    GameSystem.UDPARAM_022_THRUST2UP), GameSystem.LOGTYPE_001_DAMAGE);
                }
                else
                {
                    RoomSystem.log_tbl.LogSet(GameSystem.jtext.get_udparam_msg(unit_name, string.Empty,
                    GameSystem.UDPARAM_020_THRUST2DOWN), GameSystem.LOGTYPE_001_DAMAGE);
                }
                break;
            case StaticData_Common.UD_PARAM_4_WIND:
                if (param > 0)
                {
                    RoomSystem.log_tbl.LogSet(GameSystem.jtext.get_udparam_msg(unit_name, string.Empty,
                    GameSystem.UDPARAM_018_WIND2UP), GameSystem.LOGTYPE_001_DAMAGE);
                }
                else
                {
                    RoomSystem.log_tbl.LogSet(GameSystem.jtext.get_udparam_msg(unit_name, string.Empty,
                    GameSystem.UDPARAM_016_WIND2DOWN), GameSystem.LOGTYPE_001_DAMAGE);
                }
                break;
            case StaticData_Common.UD_PARAM_6_WATER:
                if (param > 0)
                {
                    RoomSystem.log_tbl.LogSet(GameSystem.jtext.get_udparam_msg(unit_name, string.Empty,
                    GameSystem.UDPARAM_010_WATER2UP), GameSystem.LOGTYPE_001_DAMAGE);
                }
                else
                {
                    RoomSystem.log_tbl.LogSet(GameSystem.jtext.get_udparam_msg(unit_name, string.Empty,
                    GameSystem.UDPARAM_002_WATER2DOWN), GameSystem.LOGTYPE_001_DAMAGE);
                }
                break;
            case StaticData_Common.UD_PARAM_9_GROUND:
                if (param > 0)
                {
                    RoomSystem.log_tbl.LogSet(GameSystem.jtext.get_udparam_msg(unit_name, string.Empty,
                    GameSystem.UDPARAM_012_GROUND2UP), GameSystem.LOGTYPE_001_DAMAGE);
                }
                else
                {
                    RoomSystem.log_tbl.LogSet(GameSystem.jtext.get_udparam_msg(unit_name, string.Empty,
                    GameSystem.UDPARAM_004_GROUND2DOWN), GameSystem.LOGTYPE_001_DAMAGE);
                }
                break;
        }

        // Recomputes the ST_UP and ST_DOWN slots so the icons match the new values.
        updown_param_err_check();
    }

    public void updown_param_err_check()
    {
        // A unit can carry ST_UP and ST_DOWN at once when one entry is raised and another lowered.
        // An entry with no turns left counts for neither, whatever its param.
        bool dw_errsw = false;
        bool up_errsw = false;
        int i;
        for (i = 0; i < 13; i++)
        {
            if (get_BattleParam().ud_param[i].turn > 0)
            {
                if (get_BattleParam().ud_param[i].param > 0)
                {
                    up_errsw = true;
                }
                else if (get_BattleParam().ud_param[i].param < 0)
                {
                    dw_errsw = true;
                }
            }
        }
        // on_StateErr returns quietly for these two ids when they are already present, and
        // state_err_clear has no log case for them, so running this after every change only
        // refreshes icons.
        if (up_errsw == true)
        {
            on_StateErr(StaticData_Common.STATE_ERR_5_ST_UP);
        }
        else
        {
            state_err_clear(StaticData_Common.STATE_ERR_5_ST_UP);
        }
        if (dw_errsw == true)
        {
            on_StateErr(StaticData_Common.STATE_ERR_6_ST_DOWN);
        }
        else
        {
            state_err_clear(StaticData_Common.STATE_ERR_6_ST_DOWN);
        }
    }

    /// <summary>
    /// Each active entry loses one turn. An entry that reaches 0 logs the recover message matching
    /// its sign, then both its param and turn reset to 0, so it stops counting in the up/down
    /// check.
    /// </summary>
    public void StateUpDown_TurnNext()
    {
        int i;
        for (i = 0; i < 13; i++)
        {
            if (get_BattleParam().ud_param[i].turn > 0)
            {
                get_BattleParam().ud_param[i].turn--;

                if (get_BattleParam().ud_param[i].turn <= 0)
                {
                    switch (i)
                    {
                        case StaticData_Common.UD_PARAM_1_SLASH:
                            if (get_BattleParam().ud_param[i].param > 0)
                            {
                                RoomSystem.log_tbl.LogSet(GameSystem.jtext.get_udparam_msg(unit_name, string.Empty,
                                GameSystem.UDPARAM_009_SLASH2RECOVER_UP), GameSystem.LOGTYPE_001_DAMAGE);
                            }
                            else
                            {
                                RoomSystem.log_tbl.LogSet(GameSystem.jtext.get_udparam_msg(unit_name, string.Empty,
                                GameSystem.UDPARAM_001_SLASH2RECOVER_DOWN), GameSystem.LOGTYPE_001_DAMAGE);
                            }
                            break;
                        case StaticData_Common.UD_PARAM_2_BLOW:
                            if (get_BattleParam().ud_param[i].param > 0)
                            {
                                RoomSystem.log_tbl.LogSet(GameSystem.jtext.get_udparam_msg(unit_name, string.Empty,
                                GameSystem.UDPARAM_027_BLOW2RECOVER_UP), GameSystem.LOGTYPE_001_DAMAGE);
                            }
                            else
                            {
                                RoomSystem.log_tbl.LogSet(GameSystem.jtext.get_udparam_msg(unit_name, string.Empty,
                                GameSystem.UDPARAM_025_BLOW2RECOVER_DOWN), GameSystem.LOGTYPE_001_DAMAGE);
                            }
                            break;
                        case StaticData_Common.UD_PARAM_5_FIRE:
                            if (get_BattleParam().ud_param[i].param > 0)
                            {
                                RoomSystem.log_tbl.LogSet(GameSystem.jtext.get_udparam_msg(unit_name, string.Empty,
                                GameSystem.UDPARAM_015_FIRE2RECOVER_UP), GameSystem.LOGTYPE_001_DAMAGE);
                            }
                            else
                            {
                                RoomSystem.log_tbl.LogSet(GameSystem.jtext.get_udparam_msg(unit_name, string.Empty,
                                GameSystem.UDPARAM_007_FIRE2RECOVER_DOWN), GameSystem.LOGTYPE_001_DAMAGE);
                            }
                            break;
                        case StaticData_Common.UD_PARAM_3_THRUST:
                            if (get_BattleParam().ud_param[i].param > 0)
                            {
                                RoomSystem.log_tbl.LogSet(GameSystem.jtext.get_udparam_msg(unit_name, string.Empty,
                                GameSystem.UDPARAM_023_THRUST2RECOVER_UP), GameSystem.LOGTYPE_001_DAMAGE);
                            }
                            else
                            {
                                RoomSystem.log_tbl.LogSet(GameSystem.jtext.get_udparam_msg(unit_name, string.Empty,
                                GameSystem.UDPARAM_021_THRUST2RECOVER_DOWN), GameSystem.LOGTYPE_001_DAMAGE);
                            }
                            break;
                        case StaticData_Common.UD_PARAM_4_WIND:
                            if (get_BattleParam().ud_param[i].param > 0)
                            {
                                RoomSystem.log_tbl.LogSet(GameSystem.jtext.get_udparam_msg(unit_name, string.Empty,
                                GameSystem.UDPARAM_019_WIND2RECOVER_UP), GameSystem.LOGTYPE_001_DAMAGE);
                            }
                            else
                            {
                                RoomSystem.log_tbl.LogSet(GameSystem.jtext.get_udparam_msg(unit_name, string.Empty,
                                GameSystem.UDPARAM_017_WIND2RECOVER_DOWN), GameSystem.LOGTYPE_001_DAMAGE);
                            }
                            break;
                        case StaticData_Common.UD_PARAM_6_WATER:
                            if (get_BattleParam().ud_param[i].param > 0)
                            {
                                RoomSystem.log_tbl.LogSet(GameSystem.jtext.get_udparam_msg(unit_name, string.Empty,
                                GameSystem.UDPARAM_011_WATER2RECOVER_UP), GameSystem.LOGTYPE_001_DAMAGE);
                            }
                            else
                            {
                                RoomSystem.log_tbl.LogSet(GameSystem.jtext.get_udparam_msg(unit_name, string.Empty,
                                GameSystem.UDPARAM_003_WATER2RECOVER_DOWN), GameSystem.LOGTYPE_001_DAMAGE);
                            }
                            break;
                        case StaticData_Common.UD_PARAM_9_GROUND:
                            if (get_BattleParam().ud_param[i].param > 0)
                            {
                                RoomSystem.log_tbl.LogSet(GameSystem.jtext.get_udparam_msg(unit_name, string.Empty,
                                GameSystem.UDPARAM_013_GROUND2RECOVER_UP), GameSystem.LOGTYPE_001_DAMAGE);
                            }
                            else
                            {
                                RoomSystem.log_tbl.LogSet(GameSystem.jtext.get_udparam_msg(unit_name, string.Empty,
                                GameSystem.UDPARAM_005_GROUND2RECOVER_DOWN), GameSystem.LOGTYPE_001_DAMAGE);
                            }
                            break;
                    }
                    get_BattleParam().ud_param[i].param = 0;
                    get_BattleParam().ud_param[i].turn = 0;
                }
            }
        }
        updown_param_err_check();
    }

    /// <summary>
    /// Adds an ailment id to the first empty slot unless it is already present. A repeated ailment
    /// from 0 to 4 logs the already-have message and shows a regist popup; a repeated ST_UP or
    /// ST_DOWN returns silently.
    /// </summary>
    public void on_StateErr(int err)
    {
        int i;
        for (i = 0; i < 7; i++)
        {
            if (get_BattleParam().state_err[i] == err)
            {
                if (err != StaticData_Common.STATE_ERR_5_ST_UP && err != StaticData_Common.STATE_ERR_6_ST_DOWN)
                {
                    // These messages go straight to the LogSystem on RoomSystem/logArea, found by
                    // name on each call, rather than through RoomSystem.log_tbl as elsewhere in
                    // the class.
                    GameObject.Find("RoomSystem/logArea").GetComponent<LogSystem>().Log(GameSystem.jtext.get_battle_msg(unit_name, string.Empty,
                    string.Empty, string.Empty, GameSystem.BATTLE_HAVE_ALREADY), GameSystem.LOGTYPE_001_DAMAGE);
                    StaticData_Common.create_popup_size_color(GameSystem.jtext.get_common_msg(StaticData_Common.COMMONMSG_071_STATE_REGIST,
                    string.Empty, string.Empty), gameObject, 0.6f, Color.green);
                }
                return;
            }
        }
        for (i = 0; i < 7; i++)
        {
            if (get_BattleParam().state_err[i] == StaticData_Common.STATE_ERR_NONE)
            {
                get_BattleParam().state_err[i] = err;
                break;
            }
        }
        // Only the five ailments set the reaction flag. ST_UP and ST_DOWN are stored and their
        // icons refreshed without a log line or reaction.
        bool reaction_judge_flg = false;
        switch (err)
        {
            case StaticData_Common.STATE_ERR_0_SHIBIRE:
                GameObject.Find("RoomSystem/logArea").GetComponent<LogSystem>().Log(GameSystem.jtext.get_battle_msg(unit_name, string.Empty, string.Empty, string.Empty, GameSystem.BATTLE_GAIN_SHIBIRE), GameSystem.LOGTYPE_001_DAMAGE);
                reaction_judge_flg = true;
                break;

            case StaticData_Common.STATE_ERR_1_POIZON:
                GameObject.Find("RoomSystem/logArea").GetComponent<LogSystem>().Log(GameSystem.jtext.get_battle_msg(unit_name, string.Empty, string.Empty, string.Empty, GameSystem.BATTLE_GAIN_POISON), GameSystem.LOGTYPE_001_DAMAGE);
                reaction_judge_flg = true;
                break;

            case StaticData_Common.STATE_ERR_2_CHARM:
                GameObject.Find("RoomSystem/logArea").GetComponent<LogSystem>().Log(GameSystem.jtext.get_battle_msg(unit_name, string.Empty, string.Empty, string.Empty, GameSystem.BATTLE_GAIN_CHARM), GameSystem.LOGTYPE_001_DAMAGE);
                reaction_judge_flg = true;
                break;

            case StaticData_Common.STATE_ERR_3_CONFUSION:
                GameObject.Find("RoomSystem/logArea").GetComponent<LogSystem>().Log(GameSystem.jtext.get_battle_msg(unit_name, string.Empty, string.Empty, string.Empty, GameSystem.BATTLE_GAIN_CONFUSION), GameSystem.LOGTYPE_001_DAMAGE);
                reaction_judge_flg = true;
                break;

            case StaticData_Common.STATE_ERR_4_SLEEP:
                GameObject.Find("RoomSystem/logArea").GetComponent<LogSystem>().Log(GameSystem.jtext.get_battle_msg(unit_name, string.Empty, string.Empty, string.Empty, GameSystem.BATTLE_GAIN_SLEEP), GameSystem.LOGTYPE_001_DAMAGE);
                reaction_judge_flg = true;
                break;
            case StaticData_Common.STATE_ERR_5_ST_UP:
            case StaticData_Common.STATE_ERR_6_ST_DOWN:
                break;
            default:
                return;
        }
        if (reaction_judge_flg == true)
        {

            //ええなりルーチン効果発動
            if (get_BattleParam().Ability == StaticData_Ability.ABILITY_046_EENARI)
            {
                // With ABILITY_046_EENARI, any of the five ailments landing rolls judge at the
                // table entry's ritsu and may queue an extra action.
                int ritsu = TableData.AbilityTable[get_BattleParam().Ability].ritsu;
                if (TableData.AbilityTable[get_BattleParam().Ability].judge(gameObject, target, MorE, get_BattleParam().Ability, ritsu) == true)
                {
                    BattleSystem.act_tbl.ActionInsert(this.gameObject, MorE);
                    action = 6;
                }
            }
        }
        state_err_check();
    }

    /// <summary>
    /// Clears only the first slot holding err and logs the matching lost message with a green popup
    /// for the five ailments. Icons are refreshed even when err was not found.
    /// </summary>
    public void state_err_clear(int err)
    {
        int i;
        for (i = 0; i < 7; i++)
        {
            if (get_BattleParam().state_err[i] == err)
            {
                get_BattleParam().state_err[i] = StaticData_Common.STATE_ERR_NONE;
                switch (err)
                {
                    case StaticData_Common.STATE_ERR_0_SHIBIRE:
                        RoomSystem.log_tbl.LogSet(GameSystem.jtext.get_battle_msg(unit_name, string.Empty,
                        string.Empty, string.Empty, GameSystem.BATTLE_LOST_SHIBIRE), GameSystem.LOGTYPE_000_SELF);
                        StaticData_Common.create_popup_size_color(GameSystem.jtext.get_common_msg(StaticData_Common.COMMONMSG_073_STATE_RESIST,
                        string.Empty, string.Empty), gameObject, 0.6f, Color.green);
                        break;
                    case StaticData_Common.STATE_ERR_1_POIZON:
                        //体内浄化スキル処理
                        if (get_BattleParam().Ability == StaticData_Ability.ABILITY_006_TAINAIJOUKA)
                        {
                            // With ABILITY_006_TAINAIJOUKA, losing STATE_ERR_1_POIZON queues an
                            // extra action with no roll.
                            BattleSystem.act_tbl.ActionInsert(gameObject, MorE);
                            action = 6;
                        }
                        RoomSystem.log_tbl.LogSet(GameSystem.jtext.get_battle_msg(unit_name, string.Empty,
                        string.Empty, string.Empty, GameSystem.BATTLE_LOST_POISON), GameSystem.LOGTYPE_000_SELF);
                        StaticData_Common.create_popup_size_color(GameSystem.jtext.get_common_msg(StaticData_Common.COMMONMSG_073_STATE_RESIST,
                        string.Empty, string.Empty), gameObject, 0.6f, Color.green);
                        break;
                    case StaticData_Common.STATE_ERR_2_CHARM:
                        RoomSystem.log_tbl.LogSet(GameSystem.jtext.get_battle_msg(unit_name, string.Empty,
                        string.Empty, string.Empty, GameSystem.BATTLE_LOST_CHARM), GameSystem.LOGTYPE_000_SELF);
                        StaticData_Common.create_popup_size_color(GameSystem.jtext.get_common_msg(StaticData_Common.COMMONMSG_073_STATE_RESIST,
                        string.Empty, string.Empty), gameObject, 0.6f, Color.green);
                        break;
                    case StaticData_Common.STATE_ERR_3_CONFUSION:
                        RoomSystem.log_tbl.LogSet(GameSystem.jtext.get_battle_msg(unit_name, string.Empty,
                        string.Empty, string.Empty, GameSystem.BATTLE_LOST_CONFUSION), GameSystem.LOGTYPE_000_SELF);
                        StaticData_Common.create_popup_size_color(GameSystem.jtext.get_common_msg(StaticData_Common.COMMONMSG_073_STATE_RESIST,
                        string.Empty, string.Empty), gameObject, 0.6f, Color.green);
                        break;
                    case StaticData_Common.STATE_ERR_4_SLEEP:
                        RoomSystem.log_tbl.LogSet(GameSystem.jtext.get_battle_msg(unit_name, string.Empty,
                        string.Empty, string.Empty, GameSystem.BATTLE_LOST_SLEEP), GameSystem.LOGTYPE_000_SELF);
                        StaticData_Common.create_popup_size_color(GameSystem.jtext.get_common_msg(StaticData_Common.COMMONMSG_073_STATE_RESIST,
                        string.Empty, string.Empty), gameObject, 0.6f, Color.green);
                        break;
                }
                break;
            }
        }
        state_err_check();
    }

    /// <summary>
    /// Runs each filled slot in order at the unit's turn and returns true at the first one that
    /// costs the turn; later slots then get no recovery roll that turn. The recovery rate is 10
    /// plus INT/10 in integer division, capped at 70: INT 95 gives 19, INT 250 gives 35, and any
    /// INT of 600 or more gives 70.
    /// </summary>
    public bool state_err_exe()
    {
        int resist_ritsu = 10 + (get_BattleParam().Int() / 10);
        if (resist_ritsu > 70)
        {
            resist_ritsu = 70;
        }
        int i;
        for (i = 0; i < 7; i++)
        {
            if (get_BattleParam().state_err[i] == StaticData_Common.STATE_ERR_NONE)
            {
                continue;
            }
            switch (get_BattleParam().state_err[i])
            {
                case StaticData_Common.STATE_ERR_0_SHIBIRE:	//痺れ
                    // For STATE_ERR_0_SHIBIRE, a passed roll clears it. Otherwise poizon_exe deals
                    // damage, and the turn is lost only if HP is 0 or below afterwards.
                    if (StaticData_Common.randjudge_100(resist_ritsu) == true)
                    {
                        state_err_clear(StaticData_Common.STATE_ERR_0_SHIBIRE);
                    }
                    else
                    {
                        poizon_exe();
                        if(get_BattleParam().hp() <= 0)
                        {
                            return true;
                        }
                    }
                    break;
                case StaticData_Common.STATE_ERR_1_POIZON:	//中毒
                    // For STATE_ERR_1_POIZON, a failed recovery roll always costs the turn and
                    // writes the inaction log.
                    if (StaticData_Common.randjudge_100(resist_ritsu) == true)
                    {
                        state_err_clear(StaticData_Common.STATE_ERR_1_POIZON);
                    }
                    else
                    {
                        RoomSystem.log_tbl.LogSet(GameSystem.jtext.get_battle_msg(unit_name, string.Empty,
                        string.Empty, string.Empty, GameSystem.BATTLE_INACT_POISON), GameSystem.LOGTYPE_000_SELF);
                        return true;
                    }
                    break;
                case StaticData_Common.STATE_ERR_2_CHARM:	//魅了
                    // For STATE_ERR_2_CHARM, after a failed recovery roll a second roll at rate 50
                    // hands the turn to charm_exe. If that roll also fails, the unit keeps its
                    // turn.
                    if (StaticData_Common.randjudge_100(resist_ritsu) == true)
                    {
                        state_err_clear(StaticData_Common.STATE_ERR_2_CHARM);
                    }
                    else
                    {
                        if (StaticData_Common.randjudge_100(50) == true)
                        {
                            charm_exe();
                            return true;
                        }
                    }
                    break;
                case StaticData_Common.STATE_ERR_3_CONFUSION:	//混乱
                    // STATE_ERR_3_CONFUSION only gets a recovery roll here and never costs the
                    // turn in this method.
                    if (StaticData_Common.randjudge_100(resist_ritsu) == true)
                    {
                        state_err_clear(StaticData_Common.STATE_ERR_3_CONFUSION);
                    }
                    break;
                case StaticData_Common.STATE_ERR_4_SLEEP:	//睡眠
                    // For STATE_ERR_4_SLEEP, after a failed recovery a roll at rate 60 costs the
                    // turn with the sleep log; otherwise the unit acts.
                    if (StaticData_Common.randjudge_100(resist_ritsu) == true)
                    {
                        state_err_clear(StaticData_Common.STATE_ERR_4_SLEEP);
                    }
                    else
                    {
                        if (StaticData_Common.randjudge_100(60) == true)
                        {
                            RoomSystem.log_tbl.LogSet(GameSystem.jtext.get_battle_msg(unit_name, string.Empty,
                            string.Empty, string.Empty, GameSystem.BATTLE_SLEEP), GameSystem.LOGTYPE_000_SELF);
                            return true;
                        }
                    }
                    break;
            }
        }
        return false;
    }

    public void poizon_exe()
    {
        // Deals 15 percent of base max HP, truncated by the int cast: 100 HP gives 15 and 45 HP
        // gives 6. A max HP of 6 or less gives 0, which Damage ignores.
        int dmg = (int)(get_BaseParam().HP * 0.15f );
        int el = StaticData_Common.ELEMENT_008_TRICKEL;
        RoomSystem.log_tbl.LogSet(GameSystem.jtext.get_battle_msg(unit_name, string.Empty,
        string.Empty, dmg.ToString(), GameSystem.BATTLE_POISON_DAMAGE), GameSystem.LOGTYPE_000_SELF);
        // The TRICKEL element skips every nullify and absorb check in Damage. Damage also writes
        // its own log line after the one above.
        Damage(dmg, el, true);
    }

    /// <summary>
    /// Linear search over the seven slots; returns true as soon as any slot holds err_type.
    /// </summary>
    public bool OnStateErr_Checker(int err_type)
    {
        int i;
        for (i = 0; i < 7; i++)
        {
            if (get_BattleParam().state_err[i] == err_type)
            {
                return (true);
            }
        }
        return (false);
    }

    /// <summary>
    /// Only player units refresh the card back and frame sprites, chosen from the new element and
    /// the card's No; enemies just store the value.
    /// </summary>
    public void ChangeElement(int el)
    {
        if(MorE == true)
        {
            m_param.BattleParam.Element = el;
            transform.FindChild("back").GetComponent<SpriteRenderer>().sprite = StaticData_Resource.get_CardBack(m_param.BattleParam.Element, m_param.BaseParam.No);
            transform.FindChild("frame").GetComponent<SpriteRenderer>().sprite = StaticData_Resource.get_CardBackFrame(m_param.BattleParam.Element, m_param.BaseParam.No);
        }
        else
        {
            e_param.BattleParam.Element = el;
        }
        // Element is read as an offset from ELEMENT_004_FIRE for the name lookup: Element 0 is
        // named by ELEMENT_004_FIRE's id, and Element 1 by the id after it.
        string elname = GameSystem.jtext.get_element_name((StaticData_Common.ELEMENT_004_FIRE + get_BattleParam().Element));
        RoomSystem.log_tbl.LogSet(GameSystem.jtext.get_battle_msg(unit_name, elname, string.Empty, string.Empty, GameSystem.BATTLE_CHANGE_MAGIC)
            , GameSystem.LOGTYPE_001_DAMAGE);
    }

    /// <summary>
    /// ab_no is used as an index into TableData.AbilityTable for the log name, so it must be a
    /// valid index there.
    /// </summary>
    public void ChangeAbility(int ab_no)
    {
        if (MorE == true)
        {
            m_param.BattleParam.Ability = ab_no;
        }
        else
        {
            e_param.BattleParam.Ability = ab_no;
        }
        RoomSystem.log_tbl.LogSet(GameSystem.jtext.get_battle_msg(unit_name, TableData.AbilityTable[ab_no].name, string.Empty, string.Empty,
        GameSystem.BATTLE_CHANGE_ABILITY), GameSystem.LOGTYPE_001_DAMAGE);
    }

    /// <summary>
    /// Overwrites skills, ability, combat stats and the seven resistances from b, read through its
    /// accessor methods. This unit's HP, Element, skill_num, state_err and ud_param are left
    /// unchanged.
    /// </summary>
    public void ALL_COPY(BattleParam b)
    {
        if (MorE == true)
        {
            m_param.BattleParam.at_skill = b.at_skill;
            m_param.BattleParam.skill = b.skill;
            m_param.BattleParam.Ability = b.Ability;
            m_param.BattleParam.AT = b.at();
            m_param.BattleParam.DF = b.df();
            m_param.BattleParam.DEX = b.dex();
            m_param.BattleParam.INT = b.Int();
            m_param.BattleParam.AGI = b.agi();
            m_param.BattleParam.A_Resist.SLASH = b.slash();
            m_param.BattleParam.A_Resist.BLOW = b.blow();
            m_param.BattleParam.A_Resist.THRUST = b.thrust();
            m_param.BattleParam.E_Resist.FIRE = b.fire();
            m_param.BattleParam.E_Resist.WATER = b.water();
            m_param.BattleParam.E_Resist.WIND = b.wind();
            m_param.BattleParam.E_Resist.GROUND = b.ground();
        }
        else
        {
            e_param.BattleParam.at_skill = b.at_skill;
            e_param.BattleParam.skill = b.skill;
            e_param.BattleParam.Ability = b.Ability;
            e_param.BattleParam.AT = b.at();
            e_param.BattleParam.DF = b.df();
            e_param.BattleParam.DEX = b.dex();
            e_param.BattleParam.INT = b.Int();
            e_param.BattleParam.AGI = b.agi();
            e_param.BattleParam.A_Resist.SLASH = b.slash();
            e_param.BattleParam.A_Resist.BLOW = b.blow();
            e_param.BattleParam.A_Resist.THRUST = b.thrust();
            e_param.BattleParam.E_Resist.FIRE = b.fire();
            e_param.BattleParam.E_Resist.WATER = b.water();
            e_param.BattleParam.E_Resist.WIND = b.wind();
            e_param.BattleParam.E_Resist.GROUND = b.ground();
        }
    }

    /// <summary>
    /// Subtracts n and floors the result at 0: 2 minus 3 leaves 0. The consume log and effect run
    /// on every call, including when n is 0.
    /// </summary>
    public void SkillNum_minus(int n)
    {
        if (MorE == true)
        {
            m_param.BattleParam.skill_num -= n;
            if (m_param.BattleParam.skill_num < 0)
            {
                m_param.BattleParam.skill_num = 0;
            }
        }
        else
        {
            e_param.BattleParam.skill_num -= n;
            if (e_param.BattleParam.skill_num < 0)
            {
                e_param.BattleParam.skill_num = 0;
            }
        }

        RoomSystem.log_tbl.LogSet(GameSystem.jtext.get_battle_msg(unit_name, string.Empty,
        string.Empty, string.Empty, GameSystem.BATTLE_CONSUME), GameSystem.LOGTYPE_001_DAMAGE);
        StaticData_Common.create_effect(StaticData_Common.EFFECT_019_CONSUME, transform.position, false);
    }

    /// <summary>
    /// The ability fires only when its TYPE equals tp and judge passes at the table entry's ritsu.
    /// TYPE 0 returns exec's result directly; any other type queues an extra action, sets action to
    /// 6 and returns true without calling exec. Every other path returns false.
    /// </summary>
    public bool abilityjudge(int tp)
    {
        int type = TableData.AbilityTable[get_BattleParam().Ability].TYPE;
        int ritsu = TableData.AbilityTable[get_BattleParam().Ability].ritsu;
        if(type == tp)
        {
            if (TableData.AbilityTable[get_BattleParam().Ability].judge(gameObject, target, MorE, get_BattleParam().Ability, ritsu) == true)
            {
                if (type == 0)
                {
                    return (TableData.AbilityTable[get_BattleParam().Ability].exec(gameObject, target, MorE, get_BattleParam().Ability));
                }
                else
                {
                    BattleSystem.act_tbl.ActionInsert(this.gameObject, MorE);
                    action = 6;
                    return (true);
                }
            }
        }
        return (false);
    }
        
}
