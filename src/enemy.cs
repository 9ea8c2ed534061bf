/*
 * Drives one enemy in battle. set loads its sprite and places its status marker by size, and a
 * click makes it the party's target. It uses the same two-step turn as the player side, log_put
 * then action_exe. Targets come from per-slot hate values, which hate_up sets when a member
 * taunts, with a random occupied party slot as the fallback.
 */
using UnityEngine;

public class Enemy : Unit {
	
	/// <summary>
	/// Ignored in auto or move mode, and when this enemy is already the selected target.
	/// </summary>
	void OnMouseDown() {
		if(RoomSystem.AutoMode) return;
		if(RoomSystem.MoveMode) return;
		if (GameSystem.Tower.Selected_MobNo == PartyNo) return;
		RoomSystem.TargetChange(PartyNo);
		
	}
		
	/// <summary>
	/// Clears m_param and sets MorE false so this frame reads only enemy data. The sprite is loaded
	/// on first use.
	/// </summary>
	public void set (EnemyParam en, PARTY_NO pn) {
		PartyNo = pn;
		e_param = en;
		m_param = null;

		if(StaticData_Resource.Enemy_Image[e_param.BaseParam.Param.No.no ] == null ) 
			StaticData_Resource.LoadEnemyImage(e_param.BaseParam.Param.No.no );
		
		GetComponent<SpriteRenderer>().sprite = StaticData_Resource.Enemy_Image[e_param.BaseParam.Param.No.no ];
		MorE = false;
		unit_name = en.BaseParam.Param.Name;
		transform.FindChild ("name_text").GetComponent<string_data> ().data = unit_name;
		
		// Sizes 0, 1 and 2 put the status marker at heights 0.3, 0.6 and 1.2, and any other size
		// also uses 1.2.
		if(e_param.BaseParam.Size == 0) 
			transform.FindChild("state_err").localPosition = new Vector3(0f,0.3f,0);
		else if(e_param.BaseParam.Size == 1) 
			transform.FindChild("state_err").localPosition = new Vector3(0f,0.6f,0);
		else if(e_param.BaseParam.Size == 2) 
			transform.FindChild("state_err").localPosition = new Vector3(0f,1.2f,0);
		else 
			transform.FindChild("state_err").localPosition = new Vector3(0f,1.2f,0);
		
		transform.FindChild("hp_front").gameObject.GetComponent<Enemy_hp>().hp_update ();
		
				
		state_err_check();
		
	}
	void hate_reset () {
		for(int i=0;i<4;i++) {
			e_param.hate[i] = 0;
		}
	}
	/// <summary>
	/// Zeroes all four hate values, then gives 150 to the slot holding the given member and logs
	/// it. If no slot holds that member, hate stays all zero.
	/// </summary>
	public void hate_up(CHARACTOR_NO c_no) {
		hate_reset ();
		for ( int i=0;i<4;i++) {
			if (RoomSystem.CharaFrame[i] != null) {
				if(RoomSystem.CharaFrame[i].GetComponent<Charactor>().get_BaseParam().No == c_no) {
					RoomSystem.log_tbl.LogSet(GameSystem.jtext.get_battle_msg(unit_name,TableData.MemberBaseTable[c_no.no].Param.Name,"","",52),1);
					e_param.hate[i]+=150;
					break;
				}
			}
		}
	}
	/// <summary>
	/// Picks the occupied slot with the highest hate, ties going to the lower index. The -999 start
	/// lets any occupied slot win.
	/// </summary>
	void target_set() {
		// ヘイト値に従った狙いをつける
		int t_num = -1;
		int hate_num = -999;
		for (int i=0;i<4;i++) {
			if (RoomSystem.CharaFrame[i] != null) {
				if (e_param.hate[i] > hate_num) {
					t_num = i;
					hate_num = e_param.hate[i];
				}
			}
		}
		// A hit from a passed roll takes 40 off, clamped at 0, so 150 falls to 110, 70, 30, then
		// 0. Zero hate or a failed roll picks a random occupied slot.
		if (hate_num > 0 && StaticData_Common.randjudge_100(hate_num)) {
			e_param.hate[t_num] -= 40;
			if (e_param.hate[t_num] <= 0) {
				e_param.hate[t_num] = 0;
			}
			target = RoomSystem.CharaFrame[t_num];
		} else {
			int rnd_no =0;
			while (true) {
				rnd_no = Random.Range ( 0 , 4);
				if (RoomSystem.CharaFrame[rnd_no] != null) {
					target = RoomSystem.CharaFrame[rnd_no];
					break;
				}
			}
		}
		
	}

	public override void action_exe() {
		if (action == -1) {
			return;
		}
		if (action == Action.ACTION.EFFECT) {
			action = -1;
			StateUpDown_TurnNext();
			return;
		}
		// As in Charactor, a reaction returns here: stat changes tick only on the unit's own turn.
		if (action == Action.ACTION.ABILITY) {
			TableData.AbilityTable[e_param.BattleParam.Ability].exec(this.gameObject,target,MorE,e_param.BattleParam.Ability);
			action = -1;
			return;
		}
		// Unlike Charactor, target is not set here; it comes from log_put when the action was
		// announced.
		if (action == Action.ACTION.ATTACK) {
			if (abilityjudge(1)) {
			} else {
				TableData.SkillTable[e_param.BattleParam.at_skill].exec(this.gameObject,target,MorE,get_BattleParam().at_skill);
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
				int ritsu = TableData.AbilityTable[get_BattleParam().Ability].ritsu;
				if (TableData.AbilityTable[get_BattleParam().Ability].judge(this.gameObject,target,MorE,get_BattleParam().Ability,ritsu)) {
					TableData.AbilityTable[get_BattleParam().Ability].exec(this.gameObject,target,MorE,get_BattleParam().Ability);
				}
			}
		} else if (action == Action.ACTION.SKILL) {
			// BIND状態なら使えない
			if (OnStateErr_Checker(StateError.CODE.BIND)) {
				RoomSystem.log_tbl.LogSet(GameSystem.jtext.get_battle_msg("","","","",48),1);
				action = -1;
				StateUpDown_TurnNext();
				return;
			}
			TableData.SkillTable[e_param.BattleParam.skill].exec(this.gameObject,target,MorE,e_param.BattleParam.skill);
			// 与ダメージ後の特性判定
			if (get_BattleParam().Ability == 38) {
				// Same ability 38 rule as the player side: a true exec offsets the decrement
				// below, so the count is kept.
				if(TableData.AbilityTable[get_BattleParam().Ability].exec(this.gameObject,target,MorE,get_BattleParam().Ability)) {
					e_param.BattleParam.skill_num++;
				}
			}
			e_param.BattleParam.skill_num--;
			action = -1;
			// スキル発動後の特性判定
			if (abilityjudge(3)) {
			}
		}
		StateUpDown_TurnNext ();
		
	}

	/// <summary>
	/// Targets are chosen only after the ability 41 and status checks, so a turn lost to a status
	/// effect or reaction does not roll or spend hate.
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
			target_set ();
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
			target_set ();
			// 挑発判定
			if (abilityjudge(0)) {
			}
			sp_msg = TableData.SkillTable[get_BattleParam().skill].name;
			// The enemy image and Size go where Charactor passes its large portrait and -1.
			if (StaticData_Resource.Enemy_Image[e_param.BaseParam.Param.No.no] == null)
				StaticData_Resource.LoadEnemyImage(e_param.BaseParam.Param.No.no);
			RoomSystem.log_tbl.LogSet(GameSystem.jtext.get_battle_msg(unit_name,sp_msg,"","",0),0,StaticData_Resource.Enemy_Image[e_param.BaseParam.Param.No.no],e_param.BaseParam.Size,sp_msg);
		} else if (action == Action.ACTION.ABILITY) {
			// A reaction keeps the current target and only chooses one if none is set.
			if (target == null) target_set ();
			sp_msg = TableData.AbilityTable[get_BattleParam().Ability].name;
			RoomSystem.log_tbl.LogSet(GameSystem.jtext.get_battle_msg(unit_name,sp_msg,"","",39),0,sp_msg,true,this.gameObject);
		}
	}

	/// <summary>
	/// Enemies show no HP text, only the bar.
	/// </summary>
	public override void hp_print_update() {
		transform.FindChild ("hp_front").gameObject.GetComponent<Enemy_hp> ().hp_update ();
	}
	
	/// <summary>
	/// Attacks a random occupied enemy slot, possibly itself, and passes true instead of MorE to
	/// exec.
	/// </summary>
	public override void charm_exe() {
		RoomSystem.log_tbl.LogSet(GameSystem.jtext.get_battle_msg(e_param.BaseParam.Param.Name,"","","",11),0);
		int rnd_no =0;
		while (true) {
			rnd_no = Random.Range ( 0 , 3);
			if (RoomSystem.EnemyFrame[rnd_no] != null) {
				target = RoomSystem.EnemyFrame[rnd_no];
				TableData.SkillTable[e_param.BattleParam.at_skill].exec(this.gameObject,target,true,e_param.BattleParam.at_skill);
				break;
			}
		}
	}
	void Awake () {
		MorE = false;
	}
	void Start () {
		action = -1;
	}
	void Update () {
	
	}
}
