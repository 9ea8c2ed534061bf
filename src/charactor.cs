/*
 * Drives one player party member in battle: it draws the member's card, switches the selected
 * member on click, and carries out the member's queued action. A turn is two calls that share the
 * action field. log_put announces the action and may redirect it to an ability reaction or a
 * status effect. action_exe then performs it and resets action to -1. The chance to escape is
 * rolled from enemy health, status and agility against party agility, within bounds that tighten
 * as escape_count grows.
 */
using UnityEngine;

public class Charactor : Unit {

	/// <summary>
	/// Clicks are ignored in auto mode, on an empty party slot (member number -1), and on the
	/// member already selected.
	/// </summary>
	void OnMouseDown() {
		if(RoomSystem.AutoMode) return;
		if(GameSystem.guild.PartyMember[PartyNo.no].no == -1) return;
		if(GameSystem.Tower.Selected_PartyNo == PartyNo) return;
		RoomSystem.CharaChange(PartyNo);
	}
	/// <summary>
	/// Redraws the portrait, back, frame, HP text and skill-count badge. During a room change it
	/// also clears all seven status slots and resets stat changes before state_err_check runs.
	/// </summary>
	public void GRA_Update() {
		transform.FindChild ("chara").GetComponent<SpriteRenderer> ().sprite = StaticData_Resource.Yorishiro_Image [m_param.BaseParam.No];
		transform.FindChild ("back").GetComponent<SpriteRenderer> ().sprite = StaticData_Resource.get_CardBack(m_param.BattleParam.Element,m_param.BaseParam.No);
		transform.FindChild ("frame").GetComponent<SpriteRenderer> ().sprite = StaticData_Resource.get_CardBackFrame(m_param.BattleParam.Element,m_param.BaseParam.No);

		hp_print_update ();

		// A skill of -1 means none, so the count badge is hidden.
		if (m_param.BattleParam.skill != -1) {
			transform.FindChild ("skillnum").gameObject.SetActive (true);
			transform.FindChild("skillnum/text").gameObject.GetComponent<string_data>().data = GameSystem.jtext.numeric_changer(m_param.BattleParam.skill_num.ToString());
		} else {
			transform.FindChild("skillnum").gameObject.SetActive(false);
		}
		if (RoomSystem.RoomChangeFlg) {
			for (int i=0;i<7;i++) {
				m_param.BattleParam.state_err [i] = -1;
			}
			m_param.BattleParam.ud_param_reset ();
		}
		state_err_check ();
	}

	/// <summary>
	/// Battle parameters are rebuilt by BattleParamSet only while a room change is in progress;
	/// otherwise the member's current battle values are kept.
	/// </summary>
	public void set(MemberParam mem, bool flg) {
		MorE = flg;

		m_param = mem;
		e_param = null;
		unit_name = mem.BaseParam.Name;
		action = -1;
		if (RoomSystem.RoomChangeFlg) {
			m_param.BattleParamSet();
		}

		GRA_Update ();
		select_check ();
	}

	/// <summary>
	/// Keeps an existing target; otherwise takes the first non-null of the three enemy frames, and
	/// leaves target null if all are empty.
	/// </summary>
	void target_set() {
		if (target == null) {
			for(int i=0;i<3;i++) {
				if (RoomSystem.EnemyFrame[i] != null) {
					target = RoomSystem.EnemyFrame[i];
					break;
				}
			}
		}
	}

	public override void action_exe () {
		if (action == -1) {
			return;
		}
		// EFFECT is set by log_put when a status effect took the turn, so only the turn-end tick
		// runs here.
		if (action == Action.ACTION.EFFECT) {
			action = -1;
			StateUpDown_TurnNext();
			return;
		}
		target_set ();
		// A reaction returns before StateUpDown_TurnNext, so it does not use the turn-end tick.
		if (action == Action.ACTION.ABILITY) {
			TableData.AbilityTable[get_BattleParam().Ability].exec(this.gameObject,target,MorE,get_BattleParam().Ability);
			action = -1;
			return;
		} else if (action == Action.ACTION.ATTACK) {
			// When abilityjudge(1) is true the basic attack is skipped and action is left as it
			// was; otherwise the at_skill attack runs.
			if (abilityjudge(1)) {
			} else {
				TableData.SkillTable[m_param.BattleParam.at_skill].exec(this.gameObject,target,MorE,m_param.BattleParam.at_skill);
				action = -1;
			}
			// 技能発動後の特性判定
			if (abilityjudge(2)) {
			}
			// スキル発動後の特性判定
			if (abilityjudge(3)) {
			}
			// 物理反射判定
			if (get_BattleParam().Ability == 10) {
				// Ability 10 gets its own roll against its table rate after the attack and runs
				// only if judge passes.
				int ritsu = TableData.AbilityTable[get_BattleParam().Ability].ritsu;
				if (TableData.AbilityTable[get_BattleParam().Ability].judge(this.gameObject,target,MorE,get_BattleParam().Ability,ritsu)) {
					TableData.AbilityTable[get_BattleParam().Ability].exec(this.gameObject,target,MorE,get_BattleParam().Ability);
				}
			}
		} else if (action == Action.ACTION.SKILL) {
			// Bind spends the turn with a log message, and the skill count is not reduced.
			if (OnStateErr_Checker(StateError.CODE.BIND)) {
				RoomSystem.log_tbl.LogSet(GameSystem.jtext.get_battle_msg("","","","",48),1);
				action = -1;
				StateUpDown_TurnNext();
				return;
			}
			TableData.SkillTable[get_BattleParam().skill].exec(this.gameObject,target,MorE,m_param.BattleParam.skill);
			// 与ダメージ後の特性判定
			if (get_BattleParam().Ability == 38) {
				// When ability 38's exec returns true the count is raised first, so the decrement
				// below cancels out: 3 stays 3 instead of dropping to 2.
				if (TableData.AbilityTable[get_BattleParam().Ability].exec(this.gameObject,target,MorE,get_BattleParam().Ability)) {
					m_param.BattleParam.skill_num++;
				}
			}
			m_param.BattleParam.skill_num--;
			transform.FindChild("skillnum/text").gameObject.GetComponent<string_data>().data = GameSystem.jtext.numeric_changer(m_param.BattleParam.skill_num.ToString());
			action = -1;
			// スキル発動後の特性判定
			if (abilityjudge(3)) {
			}
		} else if (action == Action.ACTION.ESCAPE) {
			// 逃走成功判定
			if (escape_judge ()) {
				// EscapeDir is the direction stored from MoveMarkClick. Values 0 and 1 step X by
				// +1 and -1, and values 2 and 3 step Y by -1 and +1. The false flag is the one
				// MoveMarkClick passes when it actually moves.
				switch(BattleSystem.EscapeDir ) {
				case 0: GameSystem.Tower.move(GameSystem.Tower.Now_X + 1,GameSystem.Tower.Now_Y,false); break;
				case 1: GameSystem.Tower.move(GameSystem.Tower.Now_X -1,GameSystem.Tower.Now_Y,false); break;
				case 2: GameSystem.Tower.move(GameSystem.Tower.Now_X ,GameSystem.Tower.Now_Y -1,false); break;
				case 3: GameSystem.Tower.move(GameSystem.Tower.Now_X ,GameSystem.Tower.Now_Y + 1,false); break;
				}
				// A successful escape is recorded and saved, and escape_count rises, which lowers
				// the clamp bounds for later attempts. The battle then ends and the room scene
				// reloads with RoomChangeFlg set.
				GameSystem.guild.Records.Escape_Num ++;
				Userdata.Save_Record();
				GameSystem.Tower.escape_count ++;
				RoomSystem.BattleEnd_exe();
				action = -1;
				RoomSystem.RoomChangeFlg = true;
				StaticData_Common.fade_sys.scene_change_on("room",false);
				return;
			} else {
				action = -1;
				RoomSystem.log_tbl.LogSet(GameSystem.jtext.get_battle_msg(get_BaseParam().Name,"","","",8),1);
				// 逃走失敗時の発動技能
				if (m_param.BattleParam.Ability == 26) {
					// Ability 26 may, on a passed roll, queue this unit again with ABILITY as its
					// action.
					int ritsu = TableData.AbilityTable[get_BattleParam().Ability].ritsu;
					if (TableData.AbilityTable[get_BattleParam().Ability].judge(this.gameObject,target,MorE,get_BattleParam().Ability,ritsu)) {
						BattleSystem.act_tbl.ActionInsert(this.gameObject,MorE);
						action = Action.ACTION.ABILITY;
					}
				}
			}
		}
		// Attacks, skills and failed escapes reach the turn-end tick here; a successful escape
		// returns before it.
		StateUpDown_TurnNext ();
	}
	/// <summary>
	/// Runs before action_exe to announce the action. For attacks and skills, ability 41 can
	/// re-queue the unit as ABILITY, and a status effect from state_err_exe can turn the action
	/// into EFFECT; either outcome skips the announcement.
	/// </summary>
	public override void log_put() {
		string sp_msg;
		if (action == Action.ACTION.ATTACK) {
			// わざの使用宣言時に発動する能力か
			if (get_BattleParam().Ability == 41) {
				int ritsu = TableData.AbilityTable[get_BattleParam().Ability].ritsu;
				if (TableData.AbilityTable[get_BattleParam().Ability].judge(this.gameObject,target,MorE,get_BattleParam().Ability,ritsu)) {
					BattleSystem.act_tbl.ActionInsert(this.gameObject,MorE);
					action = Action.ACTION.ABILITY;
					return;
				}
			}
			// 状態異常チェック
			if (state_err_exe()) {
				action = Action.ACTION.EFFECT;
				return;
			}
			// 挑発判定
			if (abilityjudge(0)) {
			}
			sp_msg = TableData.SkillTable[get_BattleParam().at_skill].name;
			RoomSystem.log_tbl.LogSet(GameSystem.jtext.get_battle_msg(unit_name,sp_msg,"","",0),0);
		} else if (action == Action.ACTION.SKILL) {
			// わざの使用宣言時に発動する能力か
			if (get_BattleParam().Ability == 41) {
				int ritsu = TableData.AbilityTable[get_BattleParam().Ability].ritsu;
				if (TableData.AbilityTable[get_BattleParam().Ability].judge(this.gameObject,target,MorE,get_BattleParam().Ability,ritsu)) {
					BattleSystem.act_tbl.ActionInsert(this.gameObject,MorE);
					action = Action.ACTION.ABILITY;
					return;
				}
			}
			// 状態異常チェック
			if (state_err_exe()) {
				action = Action.ACTION.EFFECT;
				return;
			}
			// 挑発判定
			if (abilityjudge(0)) {
			}
			sp_msg = TableData.SkillTable[get_BattleParam().skill].name;
			// The large portrait is loaded the first time this member announces a skill.
			if (StaticData_Resource.Yorishiro_BIG_Image[m_param.BaseParam.No] == null) {
				StaticData_Resource.LoadYorishiroBig(m_param.BaseParam.No);
			}
			RoomSystem.log_tbl.LogSet(GameSystem.jtext.get_battle_msg(unit_name,sp_msg,"","",0),0,StaticData_Resource.Yorishiro_BIG_Image[m_param.BaseParam.No],-1,sp_msg);
		} else if (action == Action.ACTION.ESCAPE) {
			// 状態異常チェック
			if (state_err_exe()) {
				action = Action.ACTION.EFFECT;
				return;
			}
			// Shows the attempt number, escape_count plus one, so a first try shows 1.
			RoomSystem.log_tbl.LogSet(GameSystem.jtext.get_battle_msg(unit_name,(GameSystem.Tower.escape_count +1).ToString(),"","",53),0);
		} else if (action == Action.ACTION.ABILITY) {
			sp_msg = TableData.AbilityTable[get_BattleParam().Ability].name;
			RoomSystem.log_tbl.LogSet(GameSystem.jtext.get_battle_msg(unit_name,sp_msg,"","",39),0,sp_msg,true,this.gameObject);
		}
	}
		
	/// <summary>
	/// Writes HP as text and asks the hp_front bar to rescale.
	/// </summary>
	public override void hp_print_update() {
		transform.FindChild("text_HP/text").GetComponent<string_data>().data = GameSystem.jtext.numeric_changer(m_param.BattleParam.HP.ToString());
		transform.FindChild ("hp_front").gameObject.GetComponent<Enemy_hp> ().hp_update ();
		
		return;
	}
	
	/// <summary>
	/// An enemy blocks escape when it exists, is above half its base HP, and has no status in any
	/// of its seven slots.
	/// </summary>
	bool escape_judge() {
		bool[] sogai = new bool[3];
		Enemy[] en = new Enemy[3];
		for (int i=0;i<3;i++) {
			if (RoomSystem.EnemyFrame[i] != null) {
				en[i] = RoomSystem.EnemyFrame[i].GetComponent<Enemy>();
				if ( (float) en[i].e_param.BattleParam.HP/ (float) en[i].get_BaseParam().HP <= 0.5f) {
					sogai[i] = false;
				} else {
					sogai[i] = true;
				}
			} else {
				sogai[i] = false;
			}
		}
		for (int j=0;j<3;j++) {
			if (sogai[j] == true) {
				for (int k=0;k<7;k++) {
					if (en[j].e_param.BattleParam.state_err[k] != -1) {
						sogai[j] = false;
						break;
					}
				}
			}
		}
		// Each blocker takes 40 from the base of 100 and adds its agility to the enemy sum.
		int ritsu = 100;
		int en_agi_sum = 0;
		for (int qq = 0; qq < 3; qq++) {
			if (sogai[qq]) {
				ritsu = ritsu -40;
				en_agi_sum += en[qq].get_BattleParam().agi();
			}
		}
		int ch_agi_sum = 0;
		for (int qq = 0; qq <4;qq++) {
			if (RoomSystem.CharaFrame[qq] != null) {
				ch_agi_sum += RoomSystem.CharaFrame[qq].GetComponent<Unit>().get_BattleParam().agi();
			}
		}
		// The agility gap is divided by ten with integer truncation. Two blockers, party agility
		// 200 and enemy agility 120 give 100 - 80 + 8 = 28.
		ritsu += ((ch_agi_sum - en_agi_sum ) /10);
		
		// With escape_count 0 the rate is clamped to 100..150, and after two escapes to 60..110.
		// The maximum never goes below 30 and the minimum never below 10. The 28 above becomes 100
		// on a first attempt.
		int ritsu_max = 150 - (GameSystem.Tower.escape_count *20);
		int ritsu_min = 100 - (GameSystem.Tower.escape_count *20);
		if (ritsu_max <30) ritsu_max = 30;
		if (ritsu_min <10) ritsu_min = 10;
		if (ritsu > ritsu_max) ritsu = ritsu_max ;
		if (ritsu < ritsu_min) ritsu = ritsu_min ;
		// Room object type 7 adds 10 after clamping, so the rate can pass the maximum.
		if (GameSystem.Tower.Now_Room().RoomObjectType == 7) ritsu +=10 ;
		// On success the action table is reset, so no other queued actions run.
		if (StaticData_Common.randjudge_100(ritsu) ) {
			BattleSystem.act_tbl.Reset();
			return true;
		} else {
			return false;
		}
	}
	/// <summary>
	/// Attacks a random occupied party slot, which can be this member itself, redrawing until a
	/// non-null frame among the four comes up.
	/// </summary>
	public override void charm_exe() {
		RoomSystem.log_tbl.LogSet(GameSystem.jtext.get_battle_msg(m_param.BaseParam.Name,"","","",11),0);
		int rnd_no =0;
		while (true) {
			rnd_no = Random.Range ( 0 , 4);
			if (RoomSystem.CharaFrame[rnd_no] != null) {
				target = RoomSystem.CharaFrame[rnd_no];
				TableData.SkillTable[m_param.BattleParam.at_skill].exec(this.gameObject,target,MorE,m_param.BattleParam.at_skill);
				break;
			}
		}
		
	}
	
	/// <summary>
	/// Unlike set, rebuilds battle parameters unconditionally, then clears the pending action and
	/// redraws.
	/// </summary>
	public void BattleReset () {
		m_param.BattleParamSet ();
		action = -1;
		GRA_Update ();
		state_err_check ();
	}
	
	void Awake () {
		// True marks a player unit; Enemy_hp reads this to pick the bar's size.
		MorE = true;
	}
	void Start () {
		action = -1;
	}
	void Update () {
		
	}
}
