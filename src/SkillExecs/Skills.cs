/*
 * Resolves the effect of each battle skill. Every public static method takes the acting unit, the
 * chosen target, member_flg and the skill number, in the same argument order skill_copy uses when
 * it runs another SkillTable entry through exec. Most physical attacks share butsuri_damage_calc
 * for the critical, evasion and base-damage roll and then scale its result, while the magic,
 * healing, buff, debuff and status handlers compute their own numbers from the stats on each
 * object's Unit component. Group skills walk the static RoomSystem.EnemyFrame (3 slots) or
 * CharaFrame (4 slots) arrays, skip empty slots, and most of them stagger their effects by a count
 * of units already handled. Results go to the battle log, the Unit objects, the guild data in
 * GameSystem and, for the room-detect skills, the tower map and the loaded scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System;

namespace SkillExecs
{
	/// <summary>
	/// Holds only static methods and no fields. Across the handlers member_flg picks the side:
	/// damaging and debuffing skills hit EnemyFrame when it is true and CharaFrame when it is
	/// false, while healing, buffing and cleansing skills do the reverse. wakeup_blow follows the
	/// healers' direction even though it deals damage.
	/// </summary>
	public class Skills : MonoBehaviour
	{
		/// <summary>
		/// Shared physical hit roll that writes three results through ref: damage, critiacl and
		/// kaihi. When it returns with kaihi true, damage is 0 and the caller must skip applying
		/// it. The critical roll comes first, and a critical skips the evasion roll entirely, so a
		/// critical can never be dodged. member_flg is only passed on to the CRI_UP ability.
		/// </summary>
		private static void butsuri_damage_calc(GameObject user, GameObject target, ref int damage, ref bool critiacl, ref bool kaihi, int skillno, bool member_flg)
		{
			// The critical chance comes from the user's dex alone; no stat of the target is read
			// for it.
			int cri_per = StaticData_Common.cri_calc (user.GetComponent<Unit> ().get_BattleParam ().dex ());
			
			critiacl = StaticData_Common.randjudge_100 (cri_per);
			// CRI_UP gets a second chance only after the normal roll failed, and its exec result
			// replaces the flag, so it can turn a non-critical into a critical but never the
			// reverse.
			if (!critiacl) {
				// Ability is used as an index into AbilityTable and that entry's no field is
				// compared, so every unit needs a valid ability index here.
				if (TableData.AbilityTable [user.GetComponent<Unit> ().get_BattleParam ().Ability].no == (int)ABILITY_NO.CRI_UP) {
					critiacl = TableData.AbilityTable [user.GetComponent<Unit> ().get_BattleParam ().Ability].exec (user, target, member_flg, (int)ABILITY_NO.CRI_UP);
				}
			}

			// The critical branch ignores the target's defence and resistance: both are passed as
			// 1.0, so only the user's at (times 1.5) and the user's own resistance to the skill's
			// first element shape the number.
			if (critiacl) {
				kaihi = false;
				// Message 3 is logged on every critical, before any damage is known.
				RoomSystem.log_tbl.LogSet (GameSystem.jtext.get_battle_msg("","","","",3), 1);
				damage = StaticData_Common.damage_calc1 (user.GetComponent<Unit> ().get_BattleParam ().at () * 1.5f, 1.0f, user.GetComponent<Unit> ().get_regist (TableData.SkillTable [skillno].at_elment1), 1.0f);
				// A target holding HAPINESS_COIN cancels a critical: its ability runs with target
				// and user swapped, damage is forced to 0 and a separate effect plays. kaihi stays
				// false on this path, so callers still call Damage, with 0.
				if (target.GetComponent<Unit> ().get_BattleParam ().Ability == (int)ABILITY_NO.HAPINESS_COIN) {
					TableData.AbilityTable [(int)ABILITY_NO.HAPINESS_COIN].exec (target, user, target.GetComponent<Unit> ().MorE, (int)ABILITY_NO.HAPINESS_COIN);
					damage = 0;
					StaticData_Common.create_effect ((int)EFFECT_NO.HAPINESS_REVERSE, target.transform.position, false,false);
				}
			} else {
				// The evasion chance weighs the user's dex against the target's agi, and it is
				// only rolled when no critical happened.
				int doge_per = StaticData_Common.doge_calc (user.GetComponent<Unit> ().get_BattleParam ().dex (), target.GetComponent<Unit> ().get_BattleParam ().agi ());
				// An asleep, charmed or paralysed target cannot evade at all.
				if (target.GetComponent<Unit> ().OnStateErr_Checker ((int)Unit.state_err.paralyze) ||
				    target.GetComponent<Unit> ().OnStateErr_Checker ((int)Unit.state_err.sleep) ||
				    target.GetComponent<Unit> ().OnStateErr_Checker ((int)Unit.state_err.confuse)) {
					doge_per = 0;
				}
				// On a dodge, the log, sound, damage reset and "miss" popup all happen here and
				// the method returns early, so the normal damage formula below is never reached.
				if (StaticData_Common.randjudge_100 (doge_per)) {
					RoomSystem.log_tbl.LogSet (GameSystem.jtext.get_battle_msg(target.GetComponent<Unit> ().unit_name,"","","",(int)BattleMessage_No.KAIHI), 1);
					// The sound is played through the component on an object found by the name
					// "GameSystem", so that object has to exist in the loaded scene.
					GameObject.Find ("GameSystem").GetComponent<GameSystem>().play_se((int)SE_NO.KAIHI);
					damage = 0;
					kaihi = true;
					StaticData_Common.create_popup_size_color("miss",target,0.6f,Color.red);
					return;
				} else {
					// kaihi is written on every path, including a critical, so looping callers
					// never keep the value from the previous target.
					kaihi = false;
				}

				// A normal hit sets the user's at against the target's df, with each side's
				// resistance to the skill's first element only; at_elment2 is not read anywhere in
				// this method.
				damage = StaticData_Common.damage_calc1 (user.GetComponent<Unit> ().get_BattleParam ().at (), target.GetComponent<Unit> ().get_BattleParam ().df (), user.GetComponent<Unit> ().get_regist (TableData.SkillTable [skillno].at_elment1), target.GetComponent<Unit> ().get_regist (TableData.SkillTable [skillno].at_elment1));
			}

		}
		

		/// <summary>
		/// Single-target physical attack. It rolls through butsuri_damage_calc, applies the damage
		/// unscaled, and plays the skill effect whether or not the hit landed.
		/// </summary>
		public static void basic_atk(GameObject user,GameObject target,bool member_flg,int skillno)
		{
			int damage = 0;
			bool cri_flg = false;
			bool kaihi_flg = false;
			
			butsuri_damage_calc(user,target,ref damage,ref cri_flg,ref kaihi_flg,skillno,member_flg);

			// After a dodge, butsuri_damage_calc has already shown the miss popup, so only the
			// damage and the life-steal are skipped here.
			if(!kaihi_flg)
			{
				target.GetComponent<Unit>().Damage(damage,TableData.SkillTable[skillno].at_elment1,true);
				// SATSUYAWASE_2 heals the user 10% of the damage dealt, truncated: 45 damage heals
				// 4, while 9 damage truncates to 0 and no Heal call is made. The same block recurs
				// in each physical handler below.
				if(user.GetComponent<Unit>().get_BattleParam().Ability == (int)ABILITY_NO.SATSUYAWASE_2){
					if((int)(damage*(0.10f)) > 0){
						user.GetComponent<Unit>().Heal((int)(damage*(0.10f)),true);
					}
				}
			}

			// The last create_effect flag is true only for DARK-element skills. cri_flg is passed
			// as the third argument on both branches.
			if(TableData.SkillTable[skillno].at_elment1 == (int)EFFECT_ELM.DARK)
			{
				StaticData_Common.create_effect(TableData.SkillTable[skillno].effect_no,target.transform.position,cri_flg,true);
			} 
			else 
			{
				StaticData_Common.create_effect(TableData.SkillTable[skillno].effect_no,target.transform.position,cri_flg,false);
			}
		}


		/// <summary>
		/// Single-target magic attack. There is no evasion step, so the damage is always applied,
		/// including a 0 left by HAPINESS_COIN.
		/// </summary>
		public static void basic_magic(GameObject user,GameObject target,bool member_flg,int skillno)
		{
			int damage = 0;
			bool cri_flg = false;
			

			// Magic has no stat-based critical roll. A critical only happens when the user's
			// ability entry is MAGIC_CRI_UP and its exec returns true.
			if(TableData.AbilityTable[user.GetComponent<Unit>().get_BattleParam().Ability].no == (int)ABILITY_NO.MAGIC_CRI_UP)
			{
				cri_flg = TableData.AbilityTable[user.GetComponent<Unit>().get_BattleParam().Ability].exec(user,target,member_flg,(int)ABILITY_NO.MAGIC_CRI_UP);
			}

			if(cri_flg)
			{
				RoomSystem.log_tbl.LogSet(GameSystem.jtext.get_battle_msg("","","","",3), 1);
				// On a critical, the skill's base_damage is multiplied by 1.5 and both target
				// resistances are replaced by 1.0. Both Int values, both skill elements and the
				// user's own element still go in.
				damage = StaticData_Common.damage_calc2(TableData.SkillTable[skillno].base_damage*1.5f,
				                                        user.GetComponent<Unit>().get_BattleParam().Int(),
				                                        target.GetComponent<Unit>().get_BattleParam().Int(),
				                                        user.GetComponent<Unit>().get_regist(TableData.SkillTable[skillno].at_elment1),
				                                        user.GetComponent<Unit>().get_regist(TableData.SkillTable[skillno].at_elment2),
				                                        1.0f,
				                                        1.0f,
				                                        TableData.SkillTable[skillno].at_elment1,
				                                        TableData.SkillTable[skillno].at_elment2,
				                                        user.GetComponent<Unit>().get_BattleParam().Element);
				if (target.GetComponent<Unit> ().get_BattleParam ().Ability == (int)ABILITY_NO.HAPINESS_COIN) {
					TableData.AbilityTable [(int)ABILITY_NO.HAPINESS_COIN].exec (target, user, target.GetComponent<Unit> ().MorE, (int)ABILITY_NO.HAPINESS_COIN);
					damage = 0;
				}
			}
			else
			{
				// The normal call keeps the same argument order as the critical one. Only the
				// unscaled base_damage and the target's real resistances to both elements differ.
				damage = StaticData_Common.damage_calc2(TableData.SkillTable[skillno].base_damage,
				                                        user.GetComponent<Unit>().get_BattleParam().Int(),
				                                        target.GetComponent<Unit>().get_BattleParam().Int(),
				                                        user.GetComponent<Unit>().get_regist(TableData.SkillTable[skillno].at_elment1),
				                                        user.GetComponent<Unit>().get_regist(TableData.SkillTable[skillno].at_elment2),
				                                        target.GetComponent<Unit>().get_regist(TableData.SkillTable[skillno].at_elment1),
				                                        target.GetComponent<Unit>().get_regist(TableData.SkillTable[skillno].at_elment2),
				                                        TableData.SkillTable[skillno].at_elment1,
				                                        TableData.SkillTable[skillno].at_elment2,
				                                        user.GetComponent<Unit>().get_BattleParam().Element);

			}

			// Damage receives only at_elment1 as the element, even though the formula above used
			// two elements.
			target.GetComponent<Unit>().Damage(damage,TableData.SkillTable[skillno].at_elment1,true);

			StaticData_Common.create_effect(TableData.SkillTable[skillno].effect_no,target.transform.position,cri_flg,false);

		}
		/// <summary>
		/// Whole-side magic attack. Apart from the MAGIC_CRI_UP call, the target argument only
		/// supplies the y coordinate of the single shared effect at the end. The critical is
		/// decided once and then applies to every unit hit.
		/// </summary>
		public static void basic_magic_all(GameObject user,GameObject target,bool member_flg,int skillno)
		{
			int damage = 0;
			GameObject t;
			bool cri_flg = false;
			

			if(TableData.AbilityTable[user.GetComponent<Unit>().get_BattleParam().Ability].no == (int)ABILITY_NO.MAGIC_CRI_UP)
			{
				cri_flg = TableData.AbilityTable[user.GetComponent<Unit>().get_BattleParam().Ability].exec(user,target,member_flg,(int)ABILITY_NO.MAGIC_CRI_UP);
			}

			//(敵に)使用した場合
			if(member_flg){
				// With member_flg true the spell goes over the three enemy slots, and empty slots
				// are skipped with continue.
				for (int j = 0 ; j < 3 ; j++) {
					if (RoomSystem.EnemyFrame [j] != null) {
						t = RoomSystem.EnemyFrame [j];
					} else {
						continue;
					}
					
					if(cri_flg)
					{
						// Message 3 is logged once per unit hit, so a critical against three
						// enemies logs it three times.
						RoomSystem.log_tbl.LogSet(GameSystem.jtext.get_battle_msg("","","","",3), 1);
						damage = StaticData_Common.damage_calc2(TableData.SkillTable[skillno].base_damage*1.5f,
						                                        user.GetComponent<Unit>().get_BattleParam().Int(),
						                                        t.GetComponent<Unit>().get_BattleParam().Int(),
						                                        user.GetComponent<Unit>().get_regist(TableData.SkillTable[skillno].at_elment1),
						                                        user.GetComponent<Unit>().get_regist(TableData.SkillTable[skillno].at_elment2),
						                                        1.0f,
						                                        1.0f,
						                                        TableData.SkillTable[skillno].at_elment1,
						                                        TableData.SkillTable[skillno].at_elment2,
						                                        user.GetComponent<Unit>().get_BattleParam().Element);
						
						// HAPINESS_COIN is checked per unit, so one holder zeroes only its own
						// damage while the others still take the critical.
						if (t.GetComponent<Unit> ().get_BattleParam ().Ability == (int)ABILITY_NO.HAPINESS_COIN) {
							TableData.AbilityTable [(int)ABILITY_NO.HAPINESS_COIN].exec (t, user, t.GetComponent<Unit> ().MorE, (int)ABILITY_NO.HAPINESS_COIN);
							damage = 0;
						}
					}
					else
					{
						damage = StaticData_Common.damage_calc2(TableData.SkillTable[skillno].base_damage,
						                                        user.GetComponent<Unit>().get_BattleParam().Int(),
						                                        t.GetComponent<Unit>().get_BattleParam().Int(),
						                                        user.GetComponent<Unit>().get_regist(TableData.SkillTable[skillno].at_elment1),
						                                        user.GetComponent<Unit>().get_regist(TableData.SkillTable[skillno].at_elment2),
						                                        t.GetComponent<Unit>().get_regist(TableData.SkillTable[skillno].at_elment1),
						                                        t.GetComponent<Unit>().get_regist(TableData.SkillTable[skillno].at_elment2),
						                                        TableData.SkillTable[skillno].at_elment1,
						                                        TableData.SkillTable[skillno].at_elment2,
						                                        user.GetComponent<Unit>().get_BattleParam().Element);
						
					}
					
					t.GetComponent<Unit>().Damage(damage,TableData.SkillTable[skillno].at_elment1,true);
					
				}
			}
			//(味方に)使用した場合
			if(!member_flg){
				// With member_flg false the same calculation runs over the four CharaFrame slots.
				for (int j = 0 ; j < 4 ; j++) {
					if (RoomSystem.CharaFrame [j] != null) {
						t = RoomSystem.CharaFrame [j];
					} else {
						continue;
					}
					
					if(cri_flg)
					{
						RoomSystem.log_tbl.LogSet(GameSystem.jtext.get_battle_msg("","","","",3), 1);
						damage = StaticData_Common.damage_calc2(TableData.SkillTable[skillno].base_damage*1.5f,
						                                        user.GetComponent<Unit>().get_BattleParam().Int(),
						                                        t.GetComponent<Unit>().get_BattleParam().Int(),
						                                        user.GetComponent<Unit>().get_regist(TableData.SkillTable[skillno].at_elment1),
						                                        user.GetComponent<Unit>().get_regist(TableData.SkillTable[skillno].at_elment2),
						                                        1.0f,
						                                        1.0f,
						                                        TableData.SkillTable[skillno].at_elment1,
						                                        TableData.SkillTable[skillno].at_elment2,
						                                        user.GetComponent<Unit>().get_BattleParam().Element);
						
						if (t.GetComponent<Unit> ().get_BattleParam ().Ability == (int)ABILITY_NO.HAPINESS_COIN) {
							TableData.AbilityTable [(int)ABILITY_NO.HAPINESS_COIN].exec (t, user, t.GetComponent<Unit> ().MorE, (int)ABILITY_NO.HAPINESS_COIN);
							damage = 0;
						}
					}
					else
					{
						damage = StaticData_Common.damage_calc2(TableData.SkillTable[skillno].base_damage,
						                                        user.GetComponent<Unit>().get_BattleParam().Int(),
						                                        t.GetComponent<Unit>().get_BattleParam().Int(),
						                                        user.GetComponent<Unit>().get_regist(TableData.SkillTable[skillno].at_elment1),
						                                        user.GetComponent<Unit>().get_regist(TableData.SkillTable[skillno].at_elment2),
						                                        t.GetComponent<Unit>().get_regist(TableData.SkillTable[skillno].at_elment1),
						                                        t.GetComponent<Unit>().get_regist(TableData.SkillTable[skillno].at_elment2),
						                                        TableData.SkillTable[skillno].at_elment1,
						                                        TableData.SkillTable[skillno].at_elment2,
						                                        user.GetComponent<Unit>().get_BattleParam().Element);
						
					}
					
					t.GetComponent<Unit>().Damage(damage,TableData.SkillTable[skillno].at_elment1,true);
					
				}					
			}

			// One effect covers the whole side. It is placed at x 0 and z 0 with the target's y,
			// and uses true as the last flag.
			StaticData_Common.create_effect(TableData.SkillTable[skillno].effect_no,new Vector3(0,target.transform.position.y,0),cri_flg,true);
			
		}
		/// <summary>
		/// Status-inflicting skill. The status is chosen from the skill number alone, so only
		/// skills 25 to 29 do anything; any other number returns before any effect or log.
		/// </summary>
		public static void basic_state_err(GameObject user, GameObject target, bool member_flg, int skillno)
		{
			int acc;


			//状態異常付与
			int stt=-1;
			// Skill numbers map to statuses as follows: 25 poison, 26 paralyze, 27 sleep, 28
			// confuse, 29 ice.
			switch(skillno)
			{
				case 25:
					stt = (int)Unit.state_err.poison;					
				break;
				case 26:
					stt = (int)Unit.state_err.paralyze;
				break;
				case 27:
					stt = (int)Unit.state_err.sleep;
					break;
				case 28:
					stt = (int)Unit.state_err.confuse;
					break;
				case 29:
					stt = (int)Unit.state_err.ice;
				break;
			}
			if(stt==-1)return;

			// The effect plays before the accuracy roll, so it appears even when the status
			// misses.
			StaticData_Common.create_effect(TableData.SkillTable[skillno].effect_no,target.transform.position,false,false);

			// Accuracy is 50 scaled by the ratio of the user's Int to the target's Int, computed
			// in float and truncated. For example, 40 against 20 gives 100, 20 against 40 gives
			// 25, and 30 against 45 gives 33.
			acc = (int)(50.0f*(float)user.GetComponent<Unit>().get_BattleParam().Int() / (float)target.GetComponent<Unit>().get_BattleParam().Int());

			// On success the status id goes to on_StateErr; the failure branch only writes the
			// miss message to the log.
			if(StaticData_Common.randjudge_100(acc))
			{
				target.GetComponent<Unit>().on_StateErr(stt);
			}
			else
			{
				RoomSystem.log_tbl.LogSet(GameSystem.jtext.get_battle_msg(target.GetComponent<Unit>().unit_name,"","","",(int)BattleMessage_No.MISS), 1);
			}
		}
		/// <summary>
		/// Single-target stat-down. The effect plays first, then one roll with 80 decides whether
		/// the stat falls.
		/// </summary>
		public static void basic_param_down(GameObject user,GameObject target,bool member_flg,int skillno)
		{
			StaticData_Common.create_effect(TableData.SkillTable[skillno].effect_no,target.transform.position,false,false);
			//ダウン付与
			if(StaticData_Common.randjudge_100(80))
			{
				// Each case lowers one stat by half of the target's own base value, with 4 as the
				// last argument: base AT 75 gives -37. A skill number outside 30, 33, 38 and 49
				// still plays the effect and uses the roll, but it changes nothing and logs
				// nothing.
				switch(skillno)
				{
					case 30:
						target.GetComponent<Unit>().StateUpDown_ON((int)StateParam.at,-(int)(target.GetComponent<Unit>().get_BaseParam().AT/2),4);									
					break;
					case 33:
						target.GetComponent<Unit>().StateUpDown_ON((int)StateParam.Int,-target.GetComponent<Unit>().get_BaseParam().INT/2,4);					
					break;
					case 38:
						target.GetComponent<Unit>().StateUpDown_ON((int)StateParam.agi,-target.GetComponent<Unit>().get_BaseParam().AGI/2,4);				
						break;
					case 49:
						target.GetComponent<Unit>().StateUpDown_ON((int)StateParam.df,-target.GetComponent<Unit>().get_BaseParam().DF/2,4);				
						break;
				
				}				
			}
			else
			{
				// A failed roll logs the miss message and shows a red popup built from common
				// message ID_071.
				RoomSystem.log_tbl.LogSet(GameSystem.jtext.get_battle_msg(target.GetComponent<Unit>().unit_name,"","","",(int)BattleMessage_No.MISS), 1);
				StaticData_Common.create_popup_size_color(GameSystem.jtext.get_common_msg((int)COMMON_MSG.ID_071,"",""),target,0.6f,Color.red);
			}
		}
		/// <summary>
		/// Applies one stat-up to one unit for basic_param_up. The bonus is half the unit's own
		/// base stat with a floor of 35: base AT 50 gives 25, which is raised to 35, while base AT
		/// 120 gives 60. d_cnt delays this unit's effect by 0.1 times its place in the sequence.
		/// </summary>
		static void basic_param_up_sub(GameObject target,int skillno,int d_cnt)
		{
			//UP
			int addparam=0;

			// The first switch picks the amount and the second applies it, so both have to list
			// the same skill numbers. A number outside 34, 37, 39 and 50 reaches the floor as 35,
			// but no stat changes, though the effect still plays.
			switch(skillno)
			{
			case 34:addparam=target.GetComponent<Unit>().get_BaseParam().AT/2;				
				break;
			case 37:addparam=target.GetComponent<Unit>().get_BaseParam().INT/2;
				break;
			case 39:addparam=target.GetComponent<Unit>().get_BaseParam().AGI/2;
				break;
			case 50:addparam=target.GetComponent<Unit>().get_BaseParam().DF/2;
				break;

			}

			//補正値が35未満だったら35にする
			if(addparam < 35){
				addparam = 35;
			}

			switch(skillno)
			{
			case 34:target.GetComponent<Unit>().StateUpDown_ON((int)StateParam.at,addparam,4);				
				break;
			case 37:target.GetComponent<Unit>().StateUpDown_ON((int)StateParam.Int,addparam,4);
				break;
			case 39:target.GetComponent<Unit>().StateUpDown_ON((int)StateParam.agi,addparam,4);
				break;
			case 50:target.GetComponent<Unit>().StateUpDown_ON((int)StateParam.df,addparam,4);
				break;
				
			}

			StaticData_Common.create_effect_delay(TableData.SkillTable[skillno].effect_no,target.transform.position,false,false,0.1f*d_cnt);
		}
		/// <summary>
		/// Side-wide stat-up. user and target are not read; every occupied slot on the chosen side
		/// goes through basic_param_up_sub with the same skill number.
		/// </summary>
		public static void basic_param_up(GameObject user,GameObject target,bool member_flg,int skillno)
		{
			int add_cnt=0;

				if(member_flg){
					for (int j = 0 ; j < 4 ; j++) {
						if (RoomSystem.CharaFrame [j] != null) {				
							basic_param_up_sub(RoomSystem.CharaFrame[j],skillno,add_cnt);
							// add_cnt counts only occupied slots, so the effects play 0.1 apart
							// with no gap left for an empty slot.
							add_cnt++;
						}
					}
				}else{
					for (int j = 0 ; j < 3 ; j++) {
						if (RoomSystem.EnemyFrame [j] != null) {
							basic_param_up_sub(RoomSystem.EnemyFrame[j],skillno,add_cnt);
							add_cnt++;
						}
					}
				}
			
			
		}

		/// <summary>
		/// Clears the same five statuses (paralyze, poison, confuse, ice and sleep) from every
		/// occupied slot on one side. The STATUS_HEAL effect plays for each unit without checking
		/// whether it had any of them.
		/// </summary>
		public static void status_heal_all(GameObject user, GameObject target, bool member_flg,int skillno)
		{
			GameObject t;
			int d_cnt = 0;

			if(!member_flg){
				for (int j = 0 ; j < 3 ; j++) {
					if (RoomSystem.EnemyFrame [j] != null) {
						t = RoomSystem.EnemyFrame [j];
					} else {
						continue;
					}
					t.GetComponent<Unit>().state_err_clear((int)Unit.state_err.paralyze);
					t.GetComponent<Unit>().state_err_clear((int)Unit.state_err.poison);
					t.GetComponent<Unit>().state_err_clear((int)Unit.state_err.confuse);
					t.GetComponent<Unit>().state_err_clear((int)Unit.state_err.ice);
					t.GetComponent<Unit>().state_err_clear((int)Unit.state_err.sleep);
					StaticData_Common.create_effect_delay((int)EFFECT_NO.STATUS_HEAL,t.transform.position,false,false,0.1f*d_cnt);
					d_cnt++;
				}
			}
			if(member_flg){
				for (int j = 0 ; j < 4 ; j++) {
					if (RoomSystem.CharaFrame [j] != null) {
						t = RoomSystem.CharaFrame [j];
					} else {
						continue;
					}
					t.GetComponent<Unit>().state_err_clear((int)Unit.state_err.paralyze);
					t.GetComponent<Unit>().state_err_clear((int)Unit.state_err.poison);
					t.GetComponent<Unit>().state_err_clear((int)Unit.state_err.confuse);
					t.GetComponent<Unit>().state_err_clear((int)Unit.state_err.ice);
					t.GetComponent<Unit>().state_err_clear((int)Unit.state_err.sleep);
					StaticData_Common.create_effect_delay((int)EFFECT_NO.STATUS_HEAL,t.transform.position,false,false,0.1f*d_cnt);
					d_cnt++;
				}
			}
			
		}


		/// <summary>
		/// Single-target taunt. With member_flg true, the target must carry an Enemy component,
		/// whose hate_up receives the user's base No. With member_flg false the skill only logs a
		/// miss.
		/// </summary>
		public static void chohatsu(GameObject user, GameObject target, bool member_flg,int skillno)
		{
			if(member_flg)
			{
				target.GetComponent<Enemy>().hate_up(user.GetComponent<Unit>().get_BaseParam().No);
				StaticData_Common.create_effect(TableData.SkillTable[skillno].effect_no,target.transform.position,false,false);
			}
			else
			{
				RoomSystem.log_tbl.LogSet(GameSystem.jtext.get_battle_msg(target.GetComponent<Unit>().unit_name,"","","",(int)BattleMessage_No.MISS), 1);
			}
		}


		/// <summary>
		/// Side-wide heal. The amount is computed once before the loops as base_damage times (1 +
		/// user Int × 2 / 100), then halved for CHUROSUPIRITTO: base_damage 50 with Int 30 gives 50
		/// × 1.6 = 80, or 40 with that ability. The float is only truncated when it is passed to
		/// Heal.
		/// </summary>
		public static void heal(GameObject user,GameObject target,bool member_flg,int skillno)
		{
			GameObject t;
			float up_value=2.0f;
			float heal=TableData.SkillTable[skillno].base_damage * (1+user.GetComponent<Unit>().get_BattleParam().Int()*up_value/100);

			if (user.GetComponent<Unit> ().get_BattleParam ().Ability == (int)ABILITY_NO.CHUROSUPIRITTO){
				heal = heal / 2.0f;
			}

			int d_cnt=0;

			// With member_flg false, the heal goes to every occupied enemy slot and the guild pass
			// further down is skipped.
			if(!member_flg){
				for (int j = 0 ; j < 3 ; j++) {
					if (RoomSystem.EnemyFrame [j] != null) {
						t = RoomSystem.EnemyFrame [j];
					} else {
						continue;
					}
					StaticData_Common.create_effect_delay(TableData.SkillTable[skillno].effect_no,t.transform.position,false,false,0.1f*d_cnt);
					d_cnt++;
					t.GetComponent<Unit>().Heal((int)heal,true);
				}
			}else{
							
				for (int j = 0 ; j < 4 ; j++) {
					if (RoomSystem.CharaFrame [j] != null) {
						t = RoomSystem.CharaFrame [j];
					} else {
						continue;
					}
					StaticData_Common.create_effect_delay(TableData.SkillTable[skillno].effect_no,t.transform.position,false,false,0.1f*d_cnt);
					d_cnt++;
						t.GetComponent<Unit>().Heal((int)heal,true);
				}

				// CHUROSUPIRITTO also spreads the halved heal to guild members outside CharaFrame.
				// It walks Member_Box entries 0 to 98 and skips any with no == -1, a Member_Num of
				// 0 or less, hp of 0 or less, or an index named by any PartyMember slot.
				if (user.GetComponent<Unit> ().get_BattleParam ().Ability == (int)ABILITY_NO.CHUROSUPIRITTO) {
					for (int j = 0; j < 99; j++) {
						if (GameSystem.guild.Member_Box [j].Member.BaseParam.No.no == -1) {
							continue;
						}
						if (GameSystem.guild.Member_Box [j].Member_Num <= 0) {
							continue;
						}
						if (GameSystem.guild.Member_Box [j].Member.BattleParam.hp() <= 0) {
							continue;
						}
						bool isGuest = false;
						for (int t_j=0; t_j < (int)PARTY_NO.MAX; t_j++) {
							if (GameSystem.guild.PartyMember [t_j].no == j) {
								isGuest = true;
								break;
							}
						}
						if (isGuest) {
							continue;
						}
						// The HP field is raised directly and then capped at BaseParam.HP, so a
						// member at 95 of 100 receiving 40 ends at 100.
						GameSystem.guild.Member_Box [j].Member.BattleParam.HP += (int)heal;
						if (GameSystem.guild.Member_Box [j].Member.BattleParam.HP > GameSystem.guild.Member_Box [j].Member.BaseParam.HP) {
							GameSystem.guild.Member_Box [j].Member.BattleParam.HP = GameSystem.guild.Member_Box [j].Member.BaseParam.HP;
						}
					}

				}

			}

		}


		/// <summary>
		/// Single-target physical attack where base_damage is a percentage bonus over the rolled
		/// damage: 100 rolled with base_damage 30 deals 130. The bonus and the life-steal are
		/// skipped on a dodge, while the effect plays either way.
		/// </summary>
		public static void basic_damageadd_atk(GameObject user,GameObject target,bool member_flg,int skillno)
		{
			int damage = 0;
			bool cri_flg = false;
			bool kaihi_flg = false;
			
			butsuri_damage_calc(user,target,ref damage,ref cri_flg,ref kaihi_flg,skillno,member_flg);

			//回避されていないなら威力を上昇させる
			if(!kaihi_flg)
			{
				// The bonus also applies on a critical, on top of its 1.5 factor; a 0 left by
				// HAPINESS_COIN stays 0.
				damage = (int)(damage*(1.0f+TableData.SkillTable[skillno].base_damage/100.0f));				
				target.GetComponent<Unit>().Damage(damage,TableData.SkillTable[skillno].at_elment1,true);
				if(user.GetComponent<Unit>().get_BattleParam().Ability == (int)ABILITY_NO.SATSUYAWASE_2){
					if((int)(damage*(0.10f)) > 0){
						user.GetComponent<Unit>().Heal((int)(damage*(0.10f)),true);
					}
				}
			}

			if(TableData.SkillTable[skillno].at_elment1 == (int)EFFECT_ELM.DARK)
			{
				StaticData_Common.create_effect(TableData.SkillTable[skillno].effect_no,target.transform.position,cri_flg,true);
			} 
			else 
			{
				StaticData_Common.create_effect(TableData.SkillTable[skillno].effect_no,target.transform.position,cri_flg,false);
			}
		}
		/// <summary>
		/// Side-wide taunt. Every occupied enemy slot raises hate toward the user's base No, with
		/// effects staggered by the count of enemies handled. With member_flg false, only message
		/// 25 is logged.
		/// </summary>
		public static void chohatsu_all(GameObject user,GameObject target,bool member_flg,int skillno)
		{

			int d_cnt = 0;
			
			if(member_flg)
			{
				for (int j = 0 ; j < 3 ; j++) {
					if (RoomSystem.EnemyFrame [j] != null) {
						GameObject t = RoomSystem.EnemyFrame [j];
						t.GetComponent<Enemy>().hate_up(user.GetComponent<Unit>().get_BaseParam().No);
						StaticData_Common.create_effect_delay(TableData.SkillTable[skillno].effect_no,t.transform.position,false,false,0.1f*d_cnt);
						d_cnt++;

					}					
				}
			}
			else
			{
				RoomSystem.log_tbl.LogSet(GameSystem.jtext.get_battle_msg("","","","",25), 1);
			}
		}
		/// <summary>
		/// Runs the skill the target has recorded in BattleParam.skill as if the user had cast it,
		/// with the same user, target and side flag and the copied skill's own number. It refuses
		/// -1 and this skill's own number, so the copy never calls itself directly; a refusal logs
		/// a miss for the target.
		/// </summary>
		public static void skill_copy(GameObject user,GameObject target,bool member_flg,int skillno)
		{
			int sk = target.GetComponent<Unit>().get_BattleParam().skill;
			if(sk != -1 && sk != skillno) 
			{
				TableData.SkillTable[sk].exec(user,target,member_flg,sk);
			} 
			else
			{
				RoomSystem.log_tbl.LogSet(GameSystem.jtext.get_battle_msg(target.GetComponent<Unit>().unit_name,"","","",(int)BattleMessage_No.MISS), 1);
			}
		}
		/// <summary>
		/// Single-target physical attack with the same percentage bonus as basic_damageadd_atk. A
		/// landed hit also calls SkillNum_minus(1) on the target, after the damage.
		/// </summary>
		public static void soulbreaker(GameObject user,GameObject target,bool member_flg,int skillno)
		{
			int damage = 0;
			bool cri_flg = false;
			bool kaihi_flg = false;
			
			butsuri_damage_calc(user,target,ref damage,ref cri_flg,ref kaihi_flg,skillno,member_flg);

			if(!kaihi_flg)
			{
				damage = (int)(damage*(1.0f+TableData.SkillTable[skillno].base_damage/100.0f));
				target.GetComponent<Unit>().Damage(damage,TableData.SkillTable[skillno].at_elment1,true);
				if(user.GetComponent<Unit>().get_BattleParam().Ability == (int)ABILITY_NO.SATSUYAWASE_2){
					if((int)(damage*(0.10f)) > 0){
						user.GetComponent<Unit>().Heal((int)(damage*(0.10f)),true);
					}
				}
				target.GetComponent<Unit>().SkillNum_minus(1);
			}

			if(TableData.SkillTable[skillno].at_elment1 == (int)EFFECT_ELM.DARK)
			{
				StaticData_Common.create_effect(TableData.SkillTable[skillno].effect_no,target.transform.position,cri_flg,true);
			} 
			else 
			{
				StaticData_Common.create_effect(TableData.SkillTable[skillno].effect_no,target.transform.position,cri_flg,false);
			}
		}


		/// <summary>
		/// Gives the user a random ability. It draws indices in [0, ABILITY_NO.MAX), with the upper
		/// bound excluded by the int overload of Random.Range, until an entry with a nonzero rank
		/// appears. AbilityTable therefore needs at least one such entry below MAX, or the loop
		/// never exits.
		/// </summary>
		public static void crazydice(GameObject user,GameObject target,bool member_flg,int skillno)
		{
			int a;
			while(true) {
				a = UnityEngine.Random.Range (0, (int)ABILITY_NO.MAX);
				if (TableData.AbilityTable [a].rank != 0) {					
					break;
				}
			}
			user.GetComponent<Unit>().ChangeAbility(a);

			StaticData_Common.create_effect(TableData.SkillTable[skillno].effect_no,user.transform.position,false,false);
		}


		public static void instant_riject(GameObject user,GameObject target,bool member_flg,int skillno)
		{
			// The ability change and the effect both land on the user; target and member_flg play
			// no part.
			user.GetComponent<Unit>().ChangeAbility((int)ABILITY_NO.SUPERARMOR);
			StaticData_Common.create_effect(TableData.SkillTable[skillno].effect_no,user.transform.position,false,false);

		}
		/// <summary>
		/// Deals 1 to 8 WIND damage to each occupied slot on the side the flag selects; the int
		/// overload of Random.Range excludes 9. Each unit gets its own roll, and no critical,
		/// evasion or resistance step is made here.
		/// </summary>
		public static void wakeup_blow(GameObject user,GameObject target,bool member_flg,int skillno)
		{
			GameObject t;
			int d_cnt=0;

			if(!member_flg){
				for (int j = 0 ; j < 3 ; j++) {
					if (RoomSystem.EnemyFrame [j] != null) {
						t = RoomSystem.EnemyFrame [j];
					} else {
						continue;
					}
					int dml = UnityEngine.Random.Range(1,9);
					StaticData_Common.create_effect_delay(TableData.SkillTable[skillno].effect_no,t.transform.position,false,false,0.1f*d_cnt);
					d_cnt++;
					t.GetComponent<Unit>().Damage(dml,(int)EFFECT_ELM.WIND,true);
				}
			}else{
				
				for (int j = 0 ; j < 4 ; j++) {
					if (RoomSystem.CharaFrame [j] != null) {
						t = RoomSystem.CharaFrame [j];
					} else {
						continue;
					}
					int dml = UnityEngine.Random.Range(1,9);
					StaticData_Common.create_effect_delay(TableData.SkillTable[skillno].effect_no,t.transform.position,false,false,0.1f*d_cnt);
					d_cnt++;
					t.GetComponent<Unit>().Damage(dml,(int)EFFECT_ELM.WIND,true);
				}
				
			}
		}

		/// <summary>
		/// Self-buff with a cost. The user is first given the sleep status, then an AT increase
		/// equal to its full base AT with 3 as the last argument, and then two effects play on the
		/// user.
		/// </summary>
		public static void berserker(GameObject user,GameObject target,bool member_flg,int skillno)
		{
			user.GetComponent<Unit>().on_StateErr((int)Unit.state_err.sleep);
			// The AT boost equals the user's full base AT, which doubles it. In exchange, the user
			// is charmed.
			user.GetComponent<Unit>().StateUpDown_ON((int)StateParam.at,user.GetComponent<Unit>().get_BaseParam().AT,3);
			StaticData_Common.create_effect((int)EFFECT_NO.GATAKUGATAKU,user.transform.position,false,false);
			StaticData_Common.create_effect((int)EFFECT_NO.BERSERKER,user.transform.position,false,false);

		}

		/// <summary>
		/// Side-wide physical attack that keeps 70% of each roll: a rolled 57 becomes 39 after
		/// truncation. Each unit is rolled on its own, so some may dodge while others take a
		/// critical.
		/// </summary>
		public static void sonic_rush(GameObject user,GameObject target,bool member_flg,int skillno)
		{
			GameObject t;
			int damage = 0;
			bool cri_flg=false;
			bool kaihi_flg = false;
			int d_cnt=0;

			if(member_flg){
				for (int j = 0 ; j < 3 ; j++) {
					if (RoomSystem.EnemyFrame [j] != null) {
						t = RoomSystem.EnemyFrame [j];
					} else {
						continue;
					}
					// The flags are shared across the loop, and butsuri_damage_calc sets both
					// cri_flg and kaihi_flg afresh for each enemy.
					butsuri_damage_calc(user,t,ref damage,ref cri_flg,ref kaihi_flg,skillno,member_flg);
					if(!kaihi_flg){
						damage = (int)(damage*0.7f);
						t.GetComponent<Unit>().Damage(damage,TableData.SkillTable[skillno].at_elment1,true);
						if(user.GetComponent<Unit>().get_BattleParam().Ability == (int)ABILITY_NO.SATSUYAWASE_2){
							if((int)(damage*(0.10f)) > 0){
								user.GetComponent<Unit>().Heal((int)(damage*(0.10f)),true);
							}
						}
					}
					// The effect plays for each unit even after a dodge, with that unit's own
					// critical flag and a delay of 0.1 times the count of units handled so far.
					StaticData_Common.create_effect_delay(TableData.SkillTable[skillno].effect_no,t.transform.position,cri_flg,false,0.1f*d_cnt);
					d_cnt++;
				}
			}else{
				for (int j = 0 ; j < 4 ; j++) {
					if (RoomSystem.CharaFrame [j] != null) {
						t = RoomSystem.CharaFrame [j];
					} else {
						continue;
					}
					butsuri_damage_calc(user,t,ref damage,ref cri_flg,ref kaihi_flg,skillno,member_flg);
					if(!kaihi_flg){
						damage = (int)(damage*0.7f);
						t.GetComponent<Unit>().Damage(damage,TableData.SkillTable[skillno].at_elment1,true);
						if(user.GetComponent<Unit>().get_BattleParam().Ability == (int)ABILITY_NO.SATSUYAWASE_2){
							if((int)(damage*(0.10f)) > 0){
								user.GetComponent<Unit>().Heal((int)(damage*(0.10f)),true);
							}
						}
					}
					StaticData_Common.create_effect_delay(TableData.SkillTable[skillno].effect_no,t.transform.position,cri_flg,false,0.1f*d_cnt);
					d_cnt++;
				}
				
			}


		}


		/// <summary>
		/// Physical attack that picks its own victim: the occupied slot with the lowest current
		/// hp() on the chosen side. Ties keep the earlier slot because the test is strict, and if
		/// every slot is empty, w_t stays the passed target. The hit then gets the base_damage
		/// percentage bonus.
		/// </summary>
		public static void kiring_shot(GameObject user,GameObject target,bool member_flg,int skillno)
		{
			GameObject t;
			GameObject w_t=target;
			// Starting at 9999999 makes the first occupied unit with less hp than that the initial
			// pick.
			int min_hp = 9999999;
			int damage = 0;
			bool cri_flg=false;
			bool kaihi_flg = false;
			
			if(member_flg){
				for (int j = 0 ; j < 3 ; j++) {
					if (RoomSystem.EnemyFrame [j] != null) {
						t = RoomSystem.EnemyFrame [j];
					} else {
						continue;
					}
					if(t.GetComponent<Unit>().get_BattleParam().hp() < min_hp ){
						w_t = t;
						min_hp = t.GetComponent<Unit>().get_BattleParam().hp();
					}
				}
				butsuri_damage_calc(user,w_t,ref damage,ref cri_flg,ref kaihi_flg,skillno,member_flg);
				if(!kaihi_flg){					
					damage = (int)(damage*(1.0f+TableData.SkillTable[skillno].base_damage/100.0f));
					w_t.GetComponent<Unit>().Damage(damage,TableData.SkillTable[skillno].at_elment1,true);
					if(user.GetComponent<Unit>().get_BattleParam().Ability == (int)ABILITY_NO.SATSUYAWASE_2){
						if((int)(damage*(0.10f)) > 0){
							user.GetComponent<Unit>().Heal((int)(damage*(0.10f)),true);
						}
					}
				}
				// This effect uses true as its last flag whatever the skill's element, on both
				// sides.
				StaticData_Common.create_effect(TableData.SkillTable[skillno].effect_no,w_t.transform.position,cri_flg,true);
			}else{
				for (int j = 0 ; j < 4 ; j++) {
					if (RoomSystem.CharaFrame [j] != null) {
						t = RoomSystem.CharaFrame [j];
					} else {
						continue;
					}
					if(t.GetComponent<Unit>().get_BattleParam().hp() < min_hp ){
						w_t = t;
						min_hp = t.GetComponent<Unit>().get_BattleParam().hp();
					}
				}

				butsuri_damage_calc(user,w_t,ref damage,ref cri_flg,ref kaihi_flg,skillno,member_flg);
				if(!kaihi_flg){
					damage = (int)(damage*(1.0f+TableData.SkillTable[skillno].base_damage/100.0f));
					w_t.GetComponent<Unit>().Damage(damage,TableData.SkillTable[skillno].at_elment1,true);
					if(user.GetComponent<Unit>().get_BattleParam().Ability == (int)ABILITY_NO.SATSUYAWASE_2){
						if((int)(damage*(0.10f)) > 0){
							user.GetComponent<Unit>().Heal((int)(damage*(0.10f)),true);
						}
					}
				}
				StaticData_Common.create_effect(TableData.SkillTable[skillno].effect_no,w_t.transform.position,cri_flg,true);

			}
		}


		/// <summary>
		/// Physical attack with its own inline copy of the hit roll. The critical chance is a fixed
		/// 50 instead of the dex-based value, and the CRI_UP second chance, critical formula,
		/// HAPINESS_COIN check and evasion rules match butsuri_damage_calc. Landed hits then get
		/// the base_damage percentage bonus.
		/// </summary>
		public static void critical_atk(GameObject user,GameObject target,bool member_flg,int skillno)
		{
			int damage = 0;
			int cri_req = 50;
			bool cri_flg = StaticData_Common.randjudge_100(cri_req);
			bool kaihi_flg = false;
			if(!cri_flg){
				if (TableData.AbilityTable [user.GetComponent<Unit> ().get_BattleParam ().Ability].no == (int)ABILITY_NO.CRI_UP) {
					cri_flg = TableData.AbilityTable [user.GetComponent<Unit> ().get_BattleParam ().Ability].exec (user, target, member_flg, (int)ABILITY_NO.CRI_UP);
				}
			}
			
			if(cri_flg)
			{
				RoomSystem.log_tbl.LogSet(GameSystem.jtext.get_battle_msg("","","","",3), 1);
				damage = StaticData_Common.damage_calc1(user.GetComponent<Unit>().get_BattleParam().at()*1.5f,
				                                        1.0f,
				                                        user.GetComponent<Unit>().get_regist(TableData.SkillTable[skillno].at_elment1),
				                                        1.0f);
				if (target.GetComponent<Unit> ().get_BattleParam ().Ability == (int)ABILITY_NO.HAPINESS_COIN) {
					TableData.AbilityTable [(int)ABILITY_NO.HAPINESS_COIN].exec (target, user, target.GetComponent<Unit> ().MorE, (int)ABILITY_NO.HAPINESS_COIN);
					damage = 0;
				}
			}
			else
			{
				int doge_per = StaticData_Common.doge_calc(user.GetComponent<Unit>().get_BattleParam().dex(),target.GetComponent<Unit>().get_BattleParam().agi());
				if (target.GetComponent<Unit> ().OnStateErr_Checker ((int)Unit.state_err.paralyze) ||
				    target.GetComponent<Unit> ().OnStateErr_Checker ((int)Unit.state_err.sleep) ||
				    target.GetComponent<Unit> ().OnStateErr_Checker ((int)Unit.state_err.confuse)) {
					doge_per = 0;
				}
				// A dodge here returns at once. No "miss" popup appears, unlike in
				// butsuri_damage_calc, and the skill effect at the end of this method does not
				// play.
				if(StaticData_Common.randjudge_100(doge_per)){
					RoomSystem.log_tbl.LogSet(GameSystem.jtext.get_battle_msg(target.GetComponent<Unit>().unit_name,"","","",(int)BattleMessage_No.KAIHI), 1);
					GameObject.Find("GameSystem").GetComponent<GameSystem>().play_se((int)SE_NO.KAIHI);
					damage = 0;
					kaihi_flg=true;
					return;
				}else{
					kaihi_flg=false;
				}
				
				damage = StaticData_Common.damage_calc1(user.GetComponent<Unit>().get_BattleParam().at(),
				                                        target.GetComponent<Unit>().get_BattleParam().df(),
				                                        user.GetComponent<Unit>().get_regist(TableData.SkillTable[skillno].at_elment1),
				                                        target.GetComponent<Unit>().get_regist(TableData.SkillTable[skillno].at_elment1));
			}
			
			// kaihi_flg is always false by this point, because the dodge path returned above.
			if(!kaihi_flg){
				damage = (int)(damage*(1.0f+TableData.SkillTable[skillno].base_damage/100.0f));
				target.GetComponent<Unit>().Damage(damage,TableData.SkillTable[skillno].at_elment1,true);
				if(user.GetComponent<Unit>().get_BattleParam().Ability == (int)ABILITY_NO.SATSUYAWASE_2){
					if((int)(damage*(0.10f)) > 0){
						user.GetComponent<Unit>().Heal((int)(damage*(0.10f)),true);
					}
				}
			}
			
			StaticData_Common.create_effect(TableData.SkillTable[skillno].effect_no,target.transform.position,cri_flg,false);

		}

		/// <summary>
		/// Physical attack with the percentage bonus. A landed hit also gets a roll with 70 for a
		/// DF drop on the target.
		/// </summary>
		public static void guard_break(GameObject user,GameObject target,bool member_flg,int skillno)
		{
			int damage = 0;
			bool cri_flg = false;
			bool kaihi_flg = false;
			
			butsuri_damage_calc(user,target,ref damage,ref cri_flg,ref kaihi_flg,skillno,member_flg);
			
			if(!kaihi_flg)
			{
				damage = (int)(damage*(1.0f+TableData.SkillTable[skillno].base_damage/100.0f));
				target.GetComponent<Unit>().Damage(damage,TableData.SkillTable[skillno].at_elment1,true);
				if(user.GetComponent<Unit>().get_BattleParam().Ability == (int)ABILITY_NO.SATSUYAWASE_2){
					if((int)(damage*(0.10f)) > 0){
						user.GetComponent<Unit>().Heal((int)(damage*(0.10f)),true);
					}
				}
				if( StaticData_Common.randjudge_100(70)){
					// The drop is 40% of the user's base DF, not the target's, truncated and given
					// 3 as the last argument: user DF 55 gives -22.
					target.GetComponent<Unit>().StateUpDown_ON((int)StateParam.df,-(int)(user.GetComponent<Unit>().get_BaseParam().DF*0.4f),3);
					StaticData_Common.create_effect((int)EFFECT_NO.SAGE,target.transform.position,false,false);
				}
			}
			
			if(TableData.SkillTable[skillno].at_elment1 == (int)EFFECT_ELM.DARK)
			{
				StaticData_Common.create_effect(TableData.SkillTable[skillno].effect_no,target.transform.position,cri_flg,true);
			} 
			else 
			{
				StaticData_Common.create_effect(TableData.SkillTable[skillno].effect_no,target.transform.position,cri_flg,false);
			}
		}

		/// <summary>
		/// Same shape as sonic_rush, but each roll is kept at 80%: a rolled 57 becomes 45.
		/// </summary>
		public static void arrow_rain(GameObject user,GameObject target,bool member_flg,int skillno)
		{
			GameObject t;
			int damage = 0;
			bool cri_flg=false;
			bool kaihi_flg = false;
			int d_cnt=0;
			
			if(member_flg){
				for (int j = 0 ; j < 3 ; j++) {
					if (RoomSystem.EnemyFrame [j] != null) {
						t = RoomSystem.EnemyFrame [j];
					} else {
						continue;
					}
					butsuri_damage_calc(user,t,ref damage,ref cri_flg,ref kaihi_flg,skillno,member_flg);
					if(!kaihi_flg){
						damage = (int)(damage*0.8f);
						t.GetComponent<Unit>().Damage(damage,TableData.SkillTable[skillno].at_elment1,true);
						if(user.GetComponent<Unit>().get_BattleParam().Ability == (int)ABILITY_NO.SATSUYAWASE_2){
							if((int)(damage*(0.10f)) > 0){
								user.GetComponent<Unit>().Heal((int)(damage*(0.10f)),true);
							}
						}
					}
					StaticData_Common.create_effect_delay(TableData.SkillTable[skillno].effect_no,t.transform.position,cri_flg,false,0.1f*d_cnt);
					d_cnt++;
				}
			}else{
				for (int j = 0 ; j < 4 ; j++) {
					if (RoomSystem.CharaFrame [j] != null) {
						t = RoomSystem.CharaFrame [j];
					} else {
						continue;
					}
					butsuri_damage_calc(user,t,ref damage,ref cri_flg,ref kaihi_flg,skillno,member_flg);
					if(!kaihi_flg){
						damage = (int)(damage*0.8f);
						t.GetComponent<Unit>().Damage(damage,TableData.SkillTable[skillno].at_elment1,true);
						if(user.GetComponent<Unit>().get_BattleParam().Ability == (int)ABILITY_NO.SATSUYAWASE_2){
							if((int)(damage*(0.10f)) > 0){
								user.GetComponent<Unit>().Heal((int)(damage*(0.10f)),true);
							}
						}
					}
					StaticData_Common.create_effect_delay(TableData.SkillTable[skillno].effect_no,t.transform.position,cri_flg,false,0.1f*d_cnt);
					d_cnt++;
				}
				
			}						
			
		}

		/// <summary>
		/// Like guard_break, but the roll with 70 lowers the target's dex by 80% of the user's base
		/// DEX, with 5 as the last argument: user DEX 40 gives -32.
		/// </summary>
		public static void thumbing_shot(GameObject user,GameObject target,bool member_flg,int skillno)
		{
			int damage = 0;
			bool cri_flg = false;
			bool kaihi_flg = false;
			
			butsuri_damage_calc(user,target,ref damage,ref cri_flg,ref kaihi_flg,skillno,member_flg);
			
			if(!kaihi_flg)
			{
				damage = (int)(damage*(1.0f+TableData.SkillTable[skillno].base_damage/100.0f));
				target.GetComponent<Unit>().Damage(damage,TableData.SkillTable[skillno].at_elment1,true);
				if(user.GetComponent<Unit>().get_BattleParam().Ability == (int)ABILITY_NO.SATSUYAWASE_2){
					if((int)(damage*(0.10f)) > 0){
						user.GetComponent<Unit>().Heal((int)(damage*(0.10f)),true);
					}
				}
				if( StaticData_Common.randjudge_100(70)){
					target.GetComponent<Unit>().StateUpDown_ON((int)StateParam.dex,-(int)(user.GetComponent<Unit>().get_BaseParam().DEX*0.8f),5);
					StaticData_Common.create_effect((int)EFFECT_NO.SAGE,target.transform.position,false,false);
				}
			}
			
			if(TableData.SkillTable[skillno].at_elment1 == (int)EFFECT_ELM.DARK)
			{
				StaticData_Common.create_effect(TableData.SkillTable[skillno].effect_no,target.transform.position,cri_flg,true);
			} 
			else 
			{
				StaticData_Common.create_effect(TableData.SkillTable[skillno].effect_no,target.transform.position,cri_flg,false);
			}
		}

		/// <summary>
		/// Physical attack with the percentage bonus that heals the user after a landed hit. The
		/// heal is 25% of the damage plus 10% more with SATSUYAWASE_2, each part truncated
		/// separately, and at least 1: 30 damage gives 7 + 3 = 10, and 2 damage gives 0 from both
		/// parts, raised to 1.
		/// </summary>
		public static void drain_shot(GameObject user,GameObject target,bool member_flg,int skillno)
		{
			int damage = 0;
			bool cri_flg = false;
			bool kaihi_flg = false;
			
			butsuri_damage_calc(user,target,ref damage,ref cri_flg,ref kaihi_flg,skillno,member_flg);
			
			if(!kaihi_flg)
			{
				damage = (int)(damage*(1.0f+TableData.SkillTable[skillno].base_damage/100.0f));
				target.GetComponent<Unit>().Damage(damage,TableData.SkillTable[skillno].at_elment1,true);
				int drain_value = 0;
				if(user.GetComponent<Unit>().get_BattleParam().Ability == (int)ABILITY_NO.SATSUYAWASE_2){
					if((int)(damage*(0.10f)) > 0){
						drain_value += (int)(damage*(0.10f));
					}
				}
				if((int)(damage*(0.25f)) > 0){
					drain_value += (int)(damage*(0.25f));
				}
				// The floor of 1 means a landed hit always heals the user, even when HAPINESS_COIN
				// zeroed the damage.
				if(drain_value <= 0){
					drain_value = 1;
				}
				user.GetComponent<Unit>().Heal(drain_value,true);
			}
			
			if(TableData.SkillTable[skillno].at_elment1 == (int)EFFECT_ELM.DARK)
			{
				StaticData_Common.create_effect(TableData.SkillTable[skillno].effect_no,target.transform.position,cri_flg,true);
			} 
			else 
			{
				StaticData_Common.create_effect(TableData.SkillTable[skillno].effect_no,target.transform.position,cri_flg,false);
			}
		}

		/// <summary>
		/// Gives away half of the user's current hp, at least 1. Every other occupied slot on the
		/// user's side is healed by that amount, then the user takes the same amount once as
		/// NOT-element damage. With 101 hp, each ally gets 50 and the user loses 50, not 50 per
		/// ally.
		/// </summary>
		public static void jikogisei(GameObject user,GameObject target,bool member_flg,int skillno)
		{
			int heal = ((int)(user.GetComponent<Unit>().get_BattleParam().hp()/2));
			if(heal<=1){			
				heal=1;			
			}

			bool hit_f=false;
			int d_cnt=0;
			GameObject t;
			
			if(!member_flg){
				for (int j = 0 ; j < 3 ; j++) {
					if (RoomSystem.EnemyFrame [j] != null) {
						t = RoomSystem.EnemyFrame [j];
					} else {
						continue;
					}
					// The user's own slot is matched by PartyNo.no against the loop index, so the
					// user is never healed by this skill.
					if ((int)user.GetComponent<Unit>().PartyNo.no == j) {
						continue;
					}
					hit_f=true;
					StaticData_Common.create_effect_delay(TableData.SkillTable[skillno].effect_no,t.transform.position,false,false,0.1f*d_cnt);
					d_cnt++;
					t.GetComponent<Unit>().Heal(heal,true);
				}
			}else{
				
				for (int j = 0 ; j < 4 ; j++) {
					if (RoomSystem.CharaFrame [j] != null) {
						t = RoomSystem.CharaFrame [j];
					} else {
						continue;
					}
					if ((int)user.GetComponent<Unit>().PartyNo.no == j) {
						continue;
					}
					hit_f=true;
					StaticData_Common.create_effect_delay(TableData.SkillTable[skillno].effect_no,t.transform.position,false,false,0.1f*d_cnt);
					d_cnt++;
					t.GetComponent<Unit>().Heal(heal,true);
				}
				
			}
			// With no other unit on the side, message 25 is logged and the user loses nothing.
			// When heal is 1, the allies still receive 1 but the user pays nothing, since the
			// self-damage needs heal of 2 or more.
			if(!hit_f){
				RoomSystem.log_tbl.LogSet(GameSystem.jtext.get_battle_msg("","","","",25), 0);
			}else if(heal>= 2){
				user.GetComponent<Unit>().Damage(heal,(int)EFFECT_ELM.NOT,true);
			}
		}

		/// <summary>
		/// Party heal paid for with guild stones. All four KyokaStone counters must be above zero;
		/// each then drops by 1, and every occupied CharaFrame slot heals 15% of its base HP,
		/// truncated, so base 300 heals 45.
		/// </summary>
		public static void stone_heel(GameObject user,GameObject target,bool member_flg,int skillno)
		{
			//全員持っているか調べる
			bool all_small=false;
			// From the enemy side (member_flg false), the skill fails with message 25 and spends
			// nothing.
			if(!member_flg){
				all_small=true;
			}else{
				// all_small turns true as soon as any of the four counters is 0, and that blocks
				// the skill.
				for (int j = 0 ; j < 4; j++) {
					if(GameSystem.guild.KyokaStone[j] == 0){
						all_small = true;
						break;
					}
				}
			}
			if(all_small){
					RoomSystem.log_tbl.LogSet(GameSystem.jtext.get_battle_msg("","","","",25), 0);
				return;
			}			

			//1減らす
			for (int j = 0 ; j < 4; j++) {
				GameSystem.guild.KyokaStone[j]--;
			}
			RoomSystem.log_tbl.LogSet(GameSystem.jtext.get_battle_msg("","","","",54), 0);

			//回復
			int d_cnt=0;
			if(member_flg){
				GameObject t;
				for (int j = 0 ; j < 4 ; j++) {
					if (RoomSystem.CharaFrame [j] != null) {
						t = RoomSystem.CharaFrame [j];
					} else {
						continue;
					}
					StaticData_Common.create_effect_delay(TableData.SkillTable[skillno].effect_no,t.transform.position,false,false,0.1f*d_cnt);
					d_cnt++;
					t.GetComponent<Unit>().Heal((int)(t.GetComponent<Unit>().get_BaseParam().HP*0.15f),true);
				}
			}
		}


		/// <summary>
		/// Side-wide physical attack paid for with HP. The user takes half of BattleParam.HP as
		/// damage of the skill's first element, and a bonus derived from that cost is added to
		/// every unit's roll.
		/// </summary>
		public static void sutemi(GameObject user,GameObject target,bool member_flg,int skillno)
		{
			GameObject t;
			int damage = 0;
			bool cri_flg=false;
			bool kaihi_flg = false;
			int d_cnt=0;

			// This reads the HP field of BattleParam, while most other handlers read current hit
			// points through hp().
			int criabuns = (int)(user.GetComponent<Unit>().get_BattleParam().HP * 0.5f);
			user.GetComponent<Unit>().Damage(criabuns,TableData.SkillTable[skillno].at_elment1,true);

			// Diminishing-returns conversion of the cost: the first 100 counts fully, the next 100
			// at one half, the next at one third and so on, each share truncated. A cost of 250
			// gives 100 + 50 + 50/3 = 166, and a cost of 0 gives 0.
			int x = 0;
			int c_cnt = 1;
			int c_v = 100;
			while(true){
				if(criabuns - c_v*c_cnt <= 0){
					x=x+((criabuns -(c_v*(c_cnt-1)))/(1*c_cnt));
					break;
				}else{				
					x=x+(c_v/(1*c_cnt));
					c_cnt++;
				}
			}
			criabuns = x;
			// Above 500 the value is replaced by 1/(criabuns+1) in integer arithmetic, which
			// evaluates to 0 for any positive criabuns, so the bonus is then dropped.
			if(criabuns - 500 > 0){				
				criabuns= (int)(1/(criabuns+1));
			}

			if(member_flg){
				for (int j = 0 ; j < 3 ; j++) {
					if (RoomSystem.EnemyFrame [j] != null) {
						t = RoomSystem.EnemyFrame [j];
					} else {
						continue;
					}
					butsuri_damage_calc(user,t,ref damage,ref cri_flg,ref kaihi_flg,skillno,member_flg);
					// The bonus is added before the dodge check, but a dodged unit still takes
					// nothing, because Damage is only called when kaihi_flg is false. The
					// life-steal counts the bonus as part of the damage.
					damage += criabuns;					
					if(!kaihi_flg){
						t.GetComponent<Unit>().Damage(damage,TableData.SkillTable[skillno].at_elment1,true);
						if(user.GetComponent<Unit>().get_BattleParam().Ability == (int)ABILITY_NO.SATSUYAWASE_2){
							if((int)(damage*(0.10f)) > 0){
								user.GetComponent<Unit>().Heal((int)(damage*(0.10f)),true);
							}
						}
					}
					StaticData_Common.create_effect_delay(TableData.SkillTable[skillno].effect_no,t.transform.position,cri_flg,false,0.1f*d_cnt);
					d_cnt++;
				}
			}else{
				for (int j = 0 ; j < 4 ; j++) {
					if (RoomSystem.CharaFrame [j] != null) {
						t = RoomSystem.CharaFrame [j];
					} else {
						continue;
					}
					butsuri_damage_calc(user,t,ref damage,ref cri_flg,ref kaihi_flg,skillno,member_flg);
					damage += criabuns;	
					if(!kaihi_flg){
						t.GetComponent<Unit>().Damage(damage,TableData.SkillTable[skillno].at_elment1,true);
						if(user.GetComponent<Unit>().get_BattleParam().Ability == (int)ABILITY_NO.SATSUYAWASE_2){
							if((int)(damage*(0.10f)) > 0){
								user.GetComponent<Unit>().Heal((int)(damage*(0.10f)),true);
							}
						}
					}
					StaticData_Common.create_effect_delay(TableData.SkillTable[skillno].effect_no,t.transform.position,cri_flg,false,0.1f*d_cnt);
					d_cnt++;
				}
				
			}



		}



		/// <summary>
		/// Physical attack that grows as the user loses HP. The rolled damage is multiplied by base
		/// HP over current hp, halved and clamped to the range 1.2 to 3.5.
		/// </summary>
		public static void revenge_punch(GameObject user,GameObject target,bool member_flg,int skillno)
		{
			int damage = 0;
			bool cri_flg = false;
			bool kaihi_flg = false;
			
			butsuri_damage_calc(user,target,ref damage,ref cri_flg,ref kaihi_flg,skillno,member_flg);
			
			if(!kaihi_flg)
			{
				// With base 200 and 50 left, the factor is 4 / 2 = 2.0. At full HP the 0.5 is
				// raised to 1.2, and with 20 left the 5.0 is cut to 3.5. The division is in float,
				// so a current hp of 0 with a positive base gives infinity, which the upper clamp
				// turns into 3.5.
				float mul = user.GetComponent<Unit>().get_BaseParam().HP / (float)user.GetComponent<Unit>().get_BattleParam().hp();
				mul /= 2.0f;
				if(mul<1.2f){
					mul=1.2f;
				}
				if(mul>3.5f){
					mul=3.5f;
				}
				damage = (int)(damage*(mul));
				target.GetComponent<Unit>().Damage(damage,TableData.SkillTable[skillno].at_elment1,true);
				if(user.GetComponent<Unit>().get_BattleParam().Ability == (int)ABILITY_NO.SATSUYAWASE_2){
					if((int)(damage*(0.10f)) > 0){
						user.GetComponent<Unit>().Heal((int)(damage*(0.10f)),true);
					}
				}
			}
			
			if(TableData.SkillTable[skillno].at_elment1 == (int)EFFECT_ELM.DARK)
			{
				StaticData_Common.create_effect(TableData.SkillTable[skillno].effect_no,target.transform.position,cri_flg,true);
			} 
			else 
			{
				StaticData_Common.create_effect(TableData.SkillTable[skillno].effect_no,target.transform.position,cri_flg,false);
			}
		}


		/// <summary>
		/// Self-buff with a cost. The user is poisoned, then gains DF equal to its full base DF
		/// with 3 as the last argument, and two effects play on the user.
		/// </summary>
		public static void df_doping(GameObject user,GameObject target,bool member_flg,int skillno)
		{
			user.GetComponent<Unit>().on_StateErr((int)Unit.state_err.poison);
			user.GetComponent<Unit>().StateUpDown_ON((int)StateParam.df,user.GetComponent<Unit>().get_BaseParam().DF,3);
			StaticData_Common.create_effect((int)EFFECT_NO.GATAKUGATAKU,user.transform.position,false,false);
			StaticData_Common.create_effect((int)EFFECT_NO.DF_DOPING,user.transform.position,false,false);
			
		}

		/// <summary>
		/// Opens the stat panel for the target, but only with member_flg true; from the enemy side
		/// it logs message 25 and returns. The MobParam prefab is instantiated at (0,0,-4), and its
		/// MobPrint component receives the target's Unit with false.
		/// </summary>
		public static void analyze(GameObject user,GameObject target,bool member_flg,int skillno)
		{
			bool hit_f=false;

			if(!member_flg){
				hit_f=true;
			}

			if(hit_f){
				RoomSystem.log_tbl.LogSet(GameSystem.jtext.get_battle_msg("","","","",25), 0);
				return;
			}	

			Quaternion rotation = new Quaternion(0,0,0,0);
			Vector3 position = new Vector3(0,0,-4);	
			GameObject gameObj;		 
			// Resources.Load needs this path under a Resources folder, and the cast and
			// GetComponent need the loaded asset to be a GameObject carrying MobPrint.
			GameObject objPrefab  = (GameObject)Resources.Load("Infinity/prefab/MobParam");
			gameObj = (GameObject)Instantiate(objPrefab , position , rotation);
			gameObj.GetComponent<MobPrint>().set(target.GetComponent<Unit>(),false);
		}
		/// <summary>
		/// Same as analyze, except that MobPrint.set receives true.
		/// </summary>
		public static void analyze_super(GameObject user,GameObject target,bool member_flg,int skillno)
		{
			bool hit_f=false;
			
			if(!member_flg){
				hit_f=true;
			}
			
			if(hit_f){
				RoomSystem.log_tbl.LogSet(GameSystem.jtext.get_battle_msg("","","","",25), 0);
				return;
			}	
			
			Quaternion rotation = new Quaternion(0,0,0,0);
			Vector3 position = new Vector3(0,0,-4);	
			GameObject gameObj;		 
			GameObject objPrefab  = (GameObject)Resources.Load("Infinity/prefab/MobParam");
			gameObj = (GameObject)Instantiate(objPrefab , position , rotation);
			gameObj.GetComponent<MobPrint>().set(target.GetComponent<Unit>(),true);
		}


		/// <summary>
		/// AT-down for a whole side. As with the damaging skills, true hits EnemyFrame and false
		/// hits CharaFrame. Each occupied slot goes through down_all_sub with its place in the
		/// sequence as the effect delay.
		/// </summary>
		public static void at_down_all(GameObject user,GameObject target,bool member_flg,int skillno)
		{
			GameObject t;
			int d_cnt=0;
			if(!member_flg){
				for (int j = 0 ; j < 4 ; j++) {
					if (RoomSystem.CharaFrame [j] != null) {
						t = RoomSystem.CharaFrame [j];
					} else {
						continue;
					}			
					down_all_sub(user,t,(int)ALL_DOWN_TP.AT,d_cnt);
					d_cnt++;
				}
			}else{				
				for (int j = 0 ; j < 3 ; j++) {
					if (RoomSystem.EnemyFrame [j] != null) {
						t = RoomSystem.EnemyFrame [j];
					} else {
						continue;
					}			
					down_all_sub(user,t,(int)ALL_DOWN_TP.AT,d_cnt);
					d_cnt++;
				}
			}			
			
		}
		/// <summary>
		/// Same as at_down_all, with the INT stat.
		/// </summary>
		public static void int_down_all(GameObject user,GameObject target,bool member_flg,int skillno)
		{
			GameObject t;
			int d_cnt=0;
			if(!member_flg){
				for (int j = 0 ; j < 4 ; j++) {
					if (RoomSystem.CharaFrame [j] != null) {
						t = RoomSystem.CharaFrame [j];
					} else {
						continue;
					}			
					down_all_sub(user,t,(int)ALL_DOWN_TP.INT,d_cnt);
					d_cnt++;
				}
			}else{				
				for (int j = 0 ; j < 3 ; j++) {
					if (RoomSystem.EnemyFrame [j] != null) {
						t = RoomSystem.EnemyFrame [j];
					} else {
						continue;
					}			
					down_all_sub(user,t,(int)ALL_DOWN_TP.INT,d_cnt);
					d_cnt++;
				}
			}			
			
		}
		/// <summary>
		/// Same as at_down_all, with the DF stat.
		/// </summary>
		public static void df_down_all(GameObject user,GameObject target,bool member_flg,int skillno)
		{
			GameObject t;
			int d_cnt=0;
			if(!member_flg){
				for (int j = 0 ; j < 4 ; j++) {
					if (RoomSystem.CharaFrame [j] != null) {
						t = RoomSystem.CharaFrame [j];
					} else {
						continue;
					}			
					down_all_sub(user,t,(int)ALL_DOWN_TP.DF,d_cnt);
					d_cnt++;
				}
			}else{				
				for (int j = 0 ; j < 3 ; j++) {
					if (RoomSystem.EnemyFrame [j] != null) {
						t = RoomSystem.EnemyFrame [j];
					} else {
						continue;
					}			
					down_all_sub(user,t,(int)ALL_DOWN_TP.DF,d_cnt);
					d_cnt++;
				}
			}			
			
		}
		/// <summary>
		/// Same as at_down_all, with the DEX stat.
		/// </summary>
		public static void dex_down_all(GameObject user,GameObject target,bool member_flg,int skillno)
		{
			GameObject t;
			int d_cnt=0;
			if(!member_flg){
				for (int j = 0 ; j < 4 ; j++) {
					if (RoomSystem.CharaFrame [j] != null) {
						t = RoomSystem.CharaFrame [j];
					} else {
						continue;
					}			
					down_all_sub(user,t,(int)ALL_DOWN_TP.DEX,d_cnt);
					d_cnt++;
				}
			}else{				
				for (int j = 0 ; j < 3 ; j++) {
					if (RoomSystem.EnemyFrame [j] != null) {
						t = RoomSystem.EnemyFrame [j];
					} else {
						continue;
					}			
					down_all_sub(user,t,(int)ALL_DOWN_TP.DEX,d_cnt);
					d_cnt++;
				}
			}			
			
		}
		/// <summary>
		/// Same as at_down_all, with the AGI stat.
		/// </summary>
		public static void agi_down_all(GameObject user,GameObject target,bool member_flg,int skillno)
		{
			GameObject t;
			int d_cnt=0;
			if(!member_flg){
				for (int j = 0 ; j < 4 ; j++) {
					if (RoomSystem.CharaFrame [j] != null) {
						t = RoomSystem.CharaFrame [j];
					} else {
						continue;
					}			
					down_all_sub(user,t,(int)ALL_DOWN_TP.AGI,d_cnt);
					d_cnt++;
				}
			}else{				
				for (int j = 0 ; j < 3 ; j++) {
					if (RoomSystem.EnemyFrame [j] != null) {
						t = RoomSystem.EnemyFrame [j];
					} else {
						continue;
					}			
					down_all_sub(user,t,(int)ALL_DOWN_TP.AGI,d_cnt);
					d_cnt++;
				}
			}			
			
		}
		/// <summary>
		/// One stat-down on one unit for the *_down_all skills. The SAGE effect plays before the
		/// roll, so it shows on a miss too, and a roll with 70 decides success. The drop is 30% of
		/// the target's own base stat, truncated, with 4 as the last argument: base AT 90 gives
		/// -27.
		/// </summary>
		static void down_all_sub(GameObject user,GameObject target,int tp,int d_cnt)
		{
			StaticData_Common.create_effect_delay((int)EFFECT_NO.SAGE,target.transform.position,false,false,0.1f*d_cnt);

			if(!StaticData_Common.randjudge_100(70))
			{
				RoomSystem.log_tbl.LogSet(GameSystem.jtext.get_battle_msg(target.GetComponent<Unit>().unit_name,"","","",(int)BattleMessage_No.MISS), 1);
				StaticData_Common.create_popup_size_color(GameSystem.jtext.get_common_msg((int)COMMON_MSG.ID_071,"",""),target,0.6f,Color.red);
				return;
			}
			switch(tp)
			{
			case (int)ALL_DOWN_TP.AT:
				target.GetComponent<Unit>().StateUpDown_ON((int)StateParam.at,-(int)(target.GetComponent<Unit>().get_BaseParam().AT*0.3f),4);
				break;
			case (int)ALL_DOWN_TP.INT:
				target.GetComponent<Unit>().StateUpDown_ON((int)StateParam.Int,-(int)(target.GetComponent<Unit>().get_BaseParam().INT*0.3f),4);
				break;
			case (int)ALL_DOWN_TP.DF:
				target.GetComponent<Unit>().StateUpDown_ON((int)StateParam.df,-(int)(target.GetComponent<Unit>().get_BaseParam().DF*0.3f),4);
				break;
			case (int)ALL_DOWN_TP.DEX:
				target.GetComponent<Unit>().StateUpDown_ON((int)StateParam.dex,-(int)(target.GetComponent<Unit>().get_BaseParam().DEX*0.3f),4);
				break;
			case (int)ALL_DOWN_TP.AGI:
				target.GetComponent<Unit>().StateUpDown_ON((int)StateParam.agi,-(int)(target.GetComponent<Unit>().get_BaseParam().AGI*0.3f),4);
				break;
			// An unknown tp has already used the roll and the effect, and returns with no change.
			default:
				return;
			}
			
		}

		/// <summary>
		/// Reveals the four rooms next to the current tower cell by clearing hydeflg, then reloads
		/// the room scene. Each bound test comes first in its &amp;&amp;, so the array is only
		/// indexed inside 0..X_NUM-1 and 0..Y_NUM-1, and cells whose RoomObjectType is -1 are left
		/// as they are.
		/// </summary>
		public static void detect_room4(GameObject user, GameObject target, bool member_flg,int skillno)
		{
			
			if(GameSystem.Tower.Now_X-1 >= 0 &&
			   GameSystem.Tower.room[GameSystem.Tower.Now_X-1,GameSystem.Tower.Now_Y].RoomObjectType != -1){
				GameSystem.Tower.room[GameSystem.Tower.Now_X-1,GameSystem.Tower.Now_Y].hydeflg = false;				
			}
			if(GameSystem.Tower.Now_Y-1 >= 0 &&
			   GameSystem.Tower.room[GameSystem.Tower.Now_X,GameSystem.Tower.Now_Y-1].RoomObjectType != -1){
				GameSystem.Tower.room[GameSystem.Tower.Now_X,GameSystem.Tower.Now_Y-1].hydeflg = false;				
			}
			if(GameSystem.Tower.Now_X+1 < GameSystem.Tower.X_NUM &&
			   GameSystem.Tower.room[GameSystem.Tower.Now_X+1,GameSystem.Tower.Now_Y].RoomObjectType != -1){
				GameSystem.Tower.room[GameSystem.Tower.Now_X+1,GameSystem.Tower.Now_Y].hydeflg = false;				
			}
			if(GameSystem.Tower.Now_Y+1 < GameSystem.Tower.Y_NUM &&
			   GameSystem.Tower.room[GameSystem.Tower.Now_X,GameSystem.Tower.Now_Y+1].RoomObjectType != -1){
				GameSystem.Tower.room[GameSystem.Tower.Now_X,GameSystem.Tower.Now_Y+1].hydeflg = false;				
			}
			
			
			// The selected party number is read before the scene change, so it can be handed to
			// CharaChange after the LoadScene call.
			int room_no = (int)GameSystem.Tower.Selected_PartyNo.no;


			// Like the dodge sound, this needs an object named "GameSystem" in the current scene.
			GameObject.Find ("GameSystem").GetComponent<GameSystem>().play_se((int)SE_NO.ROOMDETECT);

			//状態を保存
			RoomSystem.RoomChangeFlg = false;
			//部屋の状態を破棄して新しく作る
			SceneManager.LoadScene ("room");
			// SceneManager.LoadScene does not finish within the call; the switch completes on a
			// later frame, so CharaChange runs while the current scene is still loaded.
			RoomSystem.CharaChange((PARTY_NO)room_no);


		}

		/// <summary>
		/// Same as detect_room4, but it also reveals the four diagonal neighbours, each guarded by
		/// both of its bound tests before the array access.
		/// </summary>
		public static void detect_room8(GameObject user, GameObject target, bool member_flg,int skillno)
		{
			
			if(GameSystem.Tower.Now_X-1 >= 0 &&
			   GameSystem.Tower.room[GameSystem.Tower.Now_X-1,GameSystem.Tower.Now_Y].RoomObjectType != -1){
				GameSystem.Tower.room[GameSystem.Tower.Now_X-1,GameSystem.Tower.Now_Y].hydeflg = false;				
			}
			if(GameSystem.Tower.Now_Y-1 >= 0 &&
			   GameSystem.Tower.room[GameSystem.Tower.Now_X,GameSystem.Tower.Now_Y-1].RoomObjectType != -1){
				GameSystem.Tower.room[GameSystem.Tower.Now_X,GameSystem.Tower.Now_Y-1].hydeflg = false;				
			}
			if(GameSystem.Tower.Now_X+1 < GameSystem.Tower.X_NUM &&
			   GameSystem.Tower.room[GameSystem.Tower.Now_X+1,GameSystem.Tower.Now_Y].RoomObjectType != -1){
				GameSystem.Tower.room[GameSystem.Tower.Now_X+1,GameSystem.Tower.Now_Y].hydeflg = false;				
			}
			if(GameSystem.Tower.Now_Y+1 < GameSystem.Tower.Y_NUM &&
			   GameSystem.Tower.room[GameSystem.Tower.Now_X,GameSystem.Tower.Now_Y+1].RoomObjectType != -1){
				GameSystem.Tower.room[GameSystem.Tower.Now_X,GameSystem.Tower.Now_Y+1].hydeflg = false;				
			}
			
			if(GameSystem.Tower.Now_X-1 >= 0 &&
			   GameSystem.Tower.Now_Y-1 >= 0 &&
			   GameSystem.Tower.room[GameSystem.Tower.Now_X-1,GameSystem.Tower.Now_Y-1].RoomObjectType != -1){
				GameSystem.Tower.room[GameSystem.Tower.Now_X-1,GameSystem.Tower.Now_Y-1].hydeflg = false;				
			}
			if(GameSystem.Tower.Now_X+1 < GameSystem.Tower.X_NUM && GameSystem.Tower.Now_Y-1 >= 0 && 
			   GameSystem.Tower.room[GameSystem.Tower.Now_X+1,GameSystem.Tower.Now_Y-1].RoomObjectType != -1){
				GameSystem.Tower.room[GameSystem.Tower.Now_X+1,GameSystem.Tower.Now_Y-1].hydeflg = false;				
			}
			if(GameSystem.Tower.Now_X+1 < GameSystem.Tower.X_NUM && GameSystem.Tower.Now_Y+1 < GameSystem.Tower.Y_NUM &&
			   GameSystem.Tower.room[GameSystem.Tower.Now_X+1,GameSystem.Tower.Now_Y+1].RoomObjectType != -1){
				GameSystem.Tower.room[GameSystem.Tower.Now_X+1,GameSystem.Tower.Now_Y+1].hydeflg = false;				
			}
			if(GameSystem.Tower.Now_Y+1 < GameSystem.Tower.Y_NUM && GameSystem.Tower.Now_X-1 >= 0 &&
			   GameSystem.Tower.room[GameSystem.Tower.Now_X-1,GameSystem.Tower.Now_Y+1].RoomObjectType != -1){
				GameSystem.Tower.room[GameSystem.Tower.Now_X-1,GameSystem.Tower.Now_Y+1].hydeflg = false;				
			}
			
			
			int room_no = (int)GameSystem.Tower.Selected_PartyNo.no;

			GameObject.Find ("GameSystem").GetComponent<GameSystem>().play_se((int)SE_NO.ROOMDETECT);

			//状態を保存
			RoomSystem.RoomChangeFlg = false;
			//部屋の状態を破棄して新しく作る
			SceneManager.LoadScene ("room");
			RoomSystem.CharaChange((PARTY_NO)room_no);

			
		}
		
	}
}
