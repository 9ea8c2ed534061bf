/*
 * Holds the battle abilities as static functions that all take the acting unit, a target and
 * member_flg, which picks the acting unit's side. The five-argument functions with para decide
 * whether an ability fires. The four-argument functions apply its effect and return a bool to the
 * caller. Most of them read the ability's name and ritsu from TableData.AbilityTable[a_no], write
 * messages to RoomSystem.log_tbl and spawn effects through StaticData_Common. Abilities that reach
 * the whole field walk the shared RoomSystem.CharaFrame slots (four) and RoomSystem.EnemyFrame
 * slots (three), skipping empty ones. All state they change lives on the Unit components or in
 * static game systems, so the class keeps no state of its own.
 */
using UnityEngine;
using System;
using System.Net.Sockets;
using System.Security.Cryptography;
using UnityEngine.UI;



namespace AbilityExecs
{
	/// <summary>
	/// Although it derives from MonoBehaviour, every member is static, so callers use Ability.xxx
	/// directly and no instance needs to be attached to a GameObject.
	/// </summary>
	public class Ability : MonoBehaviour
	{
		//無限型
		public static bool no_judge(GameObject user, GameObject target ,bool member_flg,int a_no, int para)
		{
			// Ignores every argument, so an ability using this judge fires every time it is
			// checked.
			return true;
		}

		//確率型
		public static bool rand_judge(GameObject user, GameObject target ,bool member_flg,int a_no, int para)
		{
			// para is the percentage handed to randjudge_100, so para 25 fires at whatever rate
			// that helper gives for 25.
			if(StaticData_Common.randjudge_100(para)){return true;}
			return false;
		}
		//ダミー実行
		public static bool no_exe(GameObject user, GameObject target ,bool member_flg,int a_no)
		{
			// Does nothing and reports false, for abilities whose slot needs an executor but have
			// no effect here.
			return false;
		}
			
		//クリティカル
		public static bool critical (GameObject user, GameObject target ,bool member_flg,int a_no)
		{
			// Range with int arguments excludes the upper bound, so rit is 0 to 99.
			int rit = UnityEngine.Random.Range(0,100);

			// Fires when rit <= ritsu; with ritsu 30 the values 0..30 succeed, that is 31 of 100
			// rolls, and ritsu 99 or more always succeeds.
			if(rit > TableData.AbilityTable[a_no].ritsu)
				return false;
			return true;
		}

		//回避
		public static bool dodge (GameObject user, GameObject target ,bool member_flg,int a_no)
		{
			// Only on a successful roll against ritsu are the two log lines written and sound 8
			// played; a failed roll returns false with no log or sound.
			if(StaticData_Common.randjudge_100(TableData.AbilityTable[a_no].ritsu))
			{
				RoomSystem.log_tbl.LogSet( GameSystem.jtext.get_battle_msg(user.GetComponent<Unit>().unit_name,TableData.AbilityTable[a_no].name,"","",39)
										,1,TableData.AbilityTable[a_no].name,true,user);
				RoomSystem.log_tbl.LogSet(GameSystem.jtext.get_battle_msg("","","","",40),1);
				GameObject.Find("GameSystem").GetComponent<GameSystem>().play_se(8);
				return true;
			}

			return false;
		}

		//守備
		public static bool p_gurd (GameObject user, GameObject target ,bool member_flg,int a_no)
		{
			// Same roll and first log line as dodge, but the second message is 41 and no sound is
			// played.
			if(StaticData_Common.randjudge_100(TableData.AbilityTable[a_no].ritsu))
			{
				RoomSystem.log_tbl.LogSet( GameSystem.jtext.get_battle_msg(user.GetComponent<Unit>().unit_name,TableData.AbilityTable[a_no].name,"","",39)
										,1,TableData.AbilityTable[a_no].name,true,user);
				RoomSystem.log_tbl.LogSet( GameSystem.jtext.get_battle_msg("","","","",41),1);
				return true;
			}

			return false;
		}
		//クリティカル回避
		public static bool cri_dodge (GameObject user, GameObject target ,bool member_flg,int a_no)
		{
			// Has no roll of its own: the log lines and sound that dodge plays on success happen
			// on every call, and it always returns true.
			RoomSystem.log_tbl.LogSet( GameSystem.jtext.get_battle_msg(user.GetComponent<Unit>().unit_name,TableData.AbilityTable[a_no].name,"","",39)
									,1,TableData.AbilityTable[a_no].name,true,user);
			RoomSystem.log_tbl.LogSet(GameSystem.jtext.get_battle_msg("","","","",40),1);
			GameObject.Find("GameSystem").GetComponent<GameSystem>().play_se(8);
			return true;
		}

		//よけ波状弱点
		public static bool el_attack (GameObject user, GameObject target ,bool member_flg,int a_no)
		{
			// If a_no is not 14 to 17, ele stays 0 and ele_ef stays 23, so the attack still runs
			// with element 0.
			int damage = 0;
			int ele = 0;
			int ele_ef = 23;
			//ランダム属性決定
			switch(a_no)
			{
				case 14:
					ele_ef = 23;
					ele = 4;
					break;
				case 15:
					ele_ef = 24;
					ele = 5;
					break;
				case 16:
					ele_ef = 25;
					ele = 6;
					break;
				case 17:
					ele_ef = 27;
					ele = 7;
					break;
			}
			//ダメージ計算
			damage = StaticData_Common.damage_calc2(
				70.0f,
				user.GetComponent<Unit>().get_BattleParam().at(),
				target.GetComponent<Unit>().get_BattleParam().Int(),
				user.GetComponent<Unit>().get_regist(ele),
				1.0f,
				target.GetComponent<Unit>().get_regist(ele),
				1.0f,
				ele,
				0,
				user.GetComponent<Unit>().get_BattleParam().Element
			);
			//与ダメージ
			target.GetComponent<Unit>().Damage(damage,ele);

			//追加エフェクト
			StaticData_Common.create_effect(ele_ef,target.transform.position);
			// Plays a second effect taken from the effect_no of the skill in the user's at_skill
			// slot, on top of the element effect.
			StaticData_Common.create_effect(TableData.SkillTable[user.GetComponent<Unit>().get_BattleParam().at_skill].effect_no,target.transform.position);
			return true;
		}

		//追撃
		public static bool chase_attack (GameObject user, GameObject target ,bool member_flg,int a_no)
		{
			// Element and effect both come from the user's current at_skill entry in SkillTable,
			// so changing that skill changes this follow-up hit.
			int damage = 0;
			int skill_no = user.GetComponent<Unit>().get_BattleParam().at_skill;

			//ダメージ計算
			damage = StaticData_Common.damage_calc1(
				user.GetComponent<Unit>().get_BattleParam().at()/2.0f,
				target.GetComponent<Unit>().get_BattleParam().df(),
				user.GetComponent<Unit>().get_regist(TableData.SkillTable[skill_no].at_elment1),
				target.GetComponent<Unit>().get_regist(TableData.SkillTable[skill_no].at_elment1)
				);
			
			//与ダメージ
			target.GetComponent<Unit>().Damage(damage,TableData.SkillTable[skill_no].at_elment1);

			//追加エフェクト
			StaticData_Common.create_effect(TableData.SkillTable[skill_no].effect_no,target.transform.position);
			return true;
		}

		//再行動
		public static bool double_attack (GameObject user, GameObject target ,bool member_flg,int a_no)
		{
			// Log type here is 0, unlike the 1 used by dodge and guard.
			RoomSystem.log_tbl.LogSet( GameSystem.jtext.get_battle_msg(user.GetComponent<Unit>().unit_name,TableData.AbilityTable[a_no].name,"","",39)
										,0,TableData.AbilityTable[a_no].name,true,user);
			// Puts the user back into the action table so it acts again. The line below then sets
			// action to 0 on the user's Unit.
			BattleSystem.act_tbl.ActionInsert(user,member_flg);

			user.GetComponent<Unit>().action = 0;
			return true;
		}

		//根性
		public static bool diehard (GameObject user, GameObject target ,bool member_flg,int a_no)
		{
			// Exits unless current hp is at most 30% of base HP. Example: base HP 100 and hp 30
			// gives 0.3, which is not greater than 0.3, so the ability fires.
			if((float)user.GetComponent<Unit>().get_BattleParam().hp() / user.GetComponent<Unit>().get_BaseParam().HP > 0.3f)
			{
				return false;
			}

			RoomSystem.log_tbl.LogSet( GameSystem.jtext.get_battle_msg(user.GetComponent<Unit>().unit_name,TableData.AbilityTable[a_no].name,"","",39)
										,0,TableData.AbilityTable[a_no].name,true,user);

			// Heals 20% of base HP truncated to int; base HP 57 gives 11.4, healed as 11.
			user.GetComponent<Unit>().Heal((int)(user.GetComponent<Unit>().get_BaseParam().HP * 0.2f));
			StaticData_Common.create_effect(7,user.transform.position);
			return true;
		}

		//状態異常付与攻撃
		public static bool state_err_attack (GameObject user, GameObject target ,bool member_flg,int a_no)
		{

			// a_no picks the state error and effect. Any a_no not listed applies nothing yet still
			// returns true.
			switch(a_no)
			{
				//麻痺
				case 18:
					// Range(0,5) yields 0 to 4, so this case applies one of the five state errors
					// at random rather than a fixed one.
					target.GetComponent<Unit>().on_StateErr(UnityEngine.Random.Range(0,5));
					StaticData_Common.create_effect(14,target.transform.position);
					break;
				//毒
				case 19:
					target.GetComponent<Unit>().on_StateErr(0);
					StaticData_Common.create_effect(13,target.transform.position);
					break;
				//混乱
				case 23:
					target.GetComponent<Unit>().on_StateErr(1);
					StaticData_Common.create_effect(16,target.transform.position);
					break;
				//睡眠
				case 22:
					target.GetComponent<Unit>().on_StateErr(4);
					StaticData_Common.create_effect(14,target.transform.position);
					break;
				//魅了
				case 21:
					target.GetComponent<Unit>().on_StateErr(2);
					StaticData_Common.create_effect(15,target.transform.position);
					break;
				//足止
				case 20:
					target.GetComponent<Unit>().on_StateErr(3);
					StaticData_Common.create_effect(17,target.transform.position);
					break;
			}
			// Returns true without checking whether on_StateErr took hold.
			return true;
		}

		//威圧
		public static bool dominate (GameObject user, GameObject target ,bool member_flg,int a_no)
		{
			RoomSystem.log_tbl.LogSet( GameSystem.jtext.get_battle_msg(user.GetComponent<Unit>().unit_name,TableData.AbilityTable[a_no].name,"","",39)
										,1,TableData.AbilityTable[a_no].name,true,user);
			// Lowers stat 3 by half the target's base AGI, lasting 2. The minus is applied before
			// the integer division, so AGI 15 gives -15/2 = -7 (C# truncates toward zero).
			target.GetComponent<Unit>().StateUpDown_ON(3,-target.GetComponent<Unit>().get_BaseParam().AGI / 2,2);
			StaticData_Common.create_effect(19,target.transform.position);
			return true;
		}

		//狂戦士
		public static bool wakeup (GameObject user, GameObject target ,bool member_flg,int a_no)
		{
			//エフェクト
			StaticData_Common.create_effect(10,new Vector3(0,0,0));

			//自分以外の状態異常回復
			GameObject chara;
			// cou is shared across both loops, so the staggered delays continue from the enemies
			// into the party: with three enemies present, the first party member's effect starts
			// at 0.3s.
			int cou = 0;

			//敵分
			for(int i = 0;i < 3; i++)
			{
				// Empty slots are skipped and do not advance cou, so the delays stay evenly spaced
				// over the units that are present.
				if(RoomSystem.EnemyFrame[i] != null)
				{
					chara = RoomSystem.EnemyFrame[i];
				}else{continue;}
				// Clears state error 1 on every unit present on both sides, the user included.
				chara.GetComponent<Unit>().state_err_clear(1);

				StaticData_Common.create_effect_delay(8,chara.transform.position,false,false,0.1f*cou);
				cou++;
			}

			//味方分
			for(int i = 0;i < 4; i++)
			{
				if(RoomSystem.CharaFrame[i] != null)
				{
					chara = RoomSystem.CharaFrame[i];
				}else{continue;}
				chara.GetComponent<Unit>().state_err_clear(1);

				StaticData_Common.create_effect_delay(8,chara.transform.position,false,false,0.1f*cou);
				cou++;
			}
			return true;
		}

		//癒しの歌
		public static bool heelsong (GameObject user, GameObject target ,bool member_flg,int a_no)
		{
			//エフェクト
			StaticData_Common.create_effect(10,new Vector3(0,user.transform.position.y,0));
			// member_flg selects the user's own side: true walks CharaFrame, false walks
			// EnemyFrame.
			GameObject chara;
			int cou = 0;
			//HP回復効果

			//味方分
			if(member_flg)
			{
				for(int i = 0;i < 4; i++)
				{
					if(RoomSystem.CharaFrame[i] != null)
					{
						chara = RoomSystem.CharaFrame[i];
					}else{continue;}
					// Each unit heals 10% of its own base HP, truncated; base HP 45 heals 4.
					chara.GetComponent<Unit>().Heal((int)(chara.GetComponent<Unit>().get_BaseParam().HP * 0.1f));

					//アニメ
					StaticData_Common.create_effect_delay(7,chara.transform.position,false,false,0.1f*cou);
					cou++;
				}
			}
			
			//敵分
			else
			{
				for(int i = 0;i < 3; i++)
				{
					if(RoomSystem.EnemyFrame[i] != null)
					{
						chara = RoomSystem.EnemyFrame[i];
					}else{continue;}
					chara.GetComponent<Unit>().Heal((int)(chara.GetComponent<Unit>().get_BaseParam().HP * 0.1f));

					//アニメ
					StaticData_Common.create_effect_delay(7,chara.transform.position,false,false,0.1f*cou);
					cou++;
				}
			}
			return true;
		}

		//治療薬作成
		public static bool carepiece_exe (GameObject user, GameObject target ,bool member_flg,int a_no)
		{
			// Only the first unit in slot order whose hp is at most half its base HP is healed,
			// and the function returns right after that heal.
			GameObject chara;
			//HPが半分以下の味方に実行

			if(member_flg)
			{
				for(int i = 0;i < 4; i++)
				{
					if(RoomSystem.CharaFrame[i] != null)
					{
						chara = RoomSystem.CharaFrame[i];
					}else{continue;}

					// Float cast keeps the ratio fractional. Example: hp 50 of HP 100 is 0.5,
					// which qualifies because the test is <=.
					if((float)chara.GetComponent<Unit>().get_BattleParam().hp() / chara.GetComponent<Unit>().get_BaseParam().HP <= 0.5f)
					{
						// Heal scales with the user's Int, not the patient's. Example: Int 50
						// gives 30 * 1.5 = 45.
						float heel = 30.0f * (1.0f + user.GetComponent<Unit>().get_BattleParam().Int() / 100.0f);
						chara.GetComponent<Unit>().Heal((int)heel);
						StaticData_Common.create_effect(7,chara.transform.position);
						return true;
					}
				}
			}
			else
			{
				//敵
				for(int i = 0;i < 3; i++)
				{
					if(RoomSystem.EnemyFrame[i] != null)
					{
						chara = RoomSystem.EnemyFrame[i];
					}else{continue;}
					if((float)chara.GetComponent<Unit>().get_BattleParam().hp() / chara.GetComponent<Unit>().get_BaseParam().HP <= 0.5f)
					{
						float heel = 30.0f * (1.0f + user.GetComponent<Unit>().get_BattleParam().Int() / 100.0f);
						chara.GetComponent<Unit>().Heal((int)heel);
						StaticData_Common.create_effect(7,chara.transform.position);
						return true;
					}
				}
			}
			// Reached only when no unit on the chosen side qualified. Message 25 is logged and
			// false returned, so nothing was healed.
			RoomSystem.log_tbl.LogSet(GameSystem.jtext.get_battle_msg("","","","",25),1);
			return false;
		}

		//武器閃き
		public static bool weponcustom (GameObject user, GameObject target ,bool member_flg,int a_no)
		{
			// The log is written before the loop, so it appears even if every slot on the side is
			// empty.
			RoomSystem.log_tbl.LogSet( GameSystem.jtext.get_battle_msg(user.GetComponent<Unit>().unit_name,TableData.AbilityTable[a_no].name,"","",39)
									,0,TableData.AbilityTable[a_no].name,true,user);

			GameObject chara;

			if(member_flg)
			{
				for(int i = 0;i < 4; i++)
				{
					if(RoomSystem.CharaFrame[i] != null)
					{
						chara = RoomSystem.CharaFrame[i];
					}else{continue;}
					// Each unit on the user's side gets stat 1 raised by a quarter of its own base
					// AT, lasting 3; AT 30 gives 7 after integer division.
					chara.GetComponent<Unit>().StateUpDown_ON(1,chara.GetComponent<Unit>().get_BaseParam().AT / 4,3);
					StaticData_Common.create_effect(18,chara.transform.position);
				}
			}
			else
			{
				//敵
				for(int i = 0;i < 3; i++)
				{
					if(RoomSystem.EnemyFrame[i] != null)
					{
						chara = RoomSystem.EnemyFrame[i];
					}else{continue;}
					chara.GetComponent<Unit>().StateUpDown_ON(1,chara.GetComponent<Unit>().get_BaseParam().AT / 4,3);
					StaticData_Common.create_effect(18,chara.transform.position);
				}
			}
			return true;
		}

		//闘神
		public static bool godfeel (GameObject user, GameObject target ,bool member_flg,int a_no)
		{
			RoomSystem.log_tbl.LogSet( GameSystem.jtext.get_battle_msg(user.GetComponent<Unit>().unit_name,TableData.AbilityTable[a_no].name,"","",39)
									,0,TableData.AbilityTable[a_no].name,true,user);

			//エフェクト
			StaticData_Common.create_effect(18,user.transform.position);

			// Raises stats 1, 3 and 5 by the user's full base AT, AGI and INT respectively, each
			// lasting 5. Only the user is affected.
			user.GetComponent<Unit>().StateUpDown_ON(1,user.GetComponent<Unit>().get_BaseParam().AT,5);
			user.GetComponent<Unit>().StateUpDown_ON(3,user.GetComponent<Unit>().get_BaseParam().AGI,5);
			user.GetComponent<Unit>().StateUpDown_ON(5,user.GetComponent<Unit>().get_BaseParam().INT,5);
			return true;
		}

		//暗殺者
		public static bool assassin (GameObject user, GameObject target ,bool member_flg,int a_no)
		{
			// Unlike the heals, the loops here are reversed: member_flg false walks CharaFrame and
			// true walks EnemyFrame, so the opposing side is scanned.
			GameObject chara;
			if(!member_flg)
			{
				for(int i = 0;i < 4; i++)
				{
					if(RoomSystem.CharaFrame[i] != null)
					{
						chara = RoomSystem.CharaFrame[i];
					}else{continue;}
					// The first opposing unit in slot order at or below 30% of base HP is dealt
					// damage equal to its current hp with element 0, and only that one unit is
					// hit.
					if((float)chara.GetComponent<Unit>().get_BattleParam().hp() / chara.GetComponent<Unit>().get_BaseParam().HP <= 0.3f)
					{
						//敵専用能力なので、ダメージ計算しない
						chara.GetComponent<Unit>().Damage(chara.GetComponent<Unit>().get_BattleParam().hp(),0);
						StaticData_Common.create_effect(17,chara.transform.position);
						return true;
					}
				}
			}
			else
			{
				//敵
				for(int i = 0;i < 3; i++)
				{
					if(RoomSystem.EnemyFrame[i] != null)
					{
						chara = RoomSystem.EnemyFrame[i];
					}else{continue;}
					if((float)chara.GetComponent<Unit>().get_BattleParam().hp() / chara.GetComponent<Unit>().get_BaseParam().HP <= 0.3f)
					{
						//敵専用能力なので、ダメージ計算しない
						chara.GetComponent<Unit>().Damage(chara.GetComponent<Unit>().get_BattleParam().hp(),0);
						StaticData_Common.create_effect(17,chara.transform.position);
						return true;
					}
				}
			}
			// No opposing unit was at or below 30%, so message 25 is logged and false returned.
			RoomSystem.log_tbl.LogSet(GameSystem.jtext.get_battle_msg("","","","",25),1);
			return false;
		}

		//魔氣
		public static bool spiritfeel (GameObject user, GameObject target ,bool member_flg,int a_no)
		{
			// Same damage formula as el_attack, but the element is rolled instead of taken from
			// a_no.
			int damage = 0;
			//ランダム属性決定
			int ele = UnityEngine.Random.Range(4,8);
			int ele_ef = 23;
			switch(ele)
			{
				case 4:
					ele_ef = 23;
					break;
				case 5:
					ele_ef = 24;
					break;
				case 6:
					ele_ef = 25;
					break;
				case 7:
					ele_ef = 27;
					break;
			}
			//ダメージ計算

			damage = StaticData_Common.damage_calc2(
				70.0f,
				user.GetComponent<Unit>().get_BattleParam().at(),
				target.GetComponent<Unit>().get_BattleParam().Int(),
				user.GetComponent<Unit>().get_regist(ele),
				1.0f,
				target.GetComponent<Unit>().get_regist(ele),
				1.0f,
				ele,
				0,
				user.GetComponent<Unit>().get_BattleParam().Element
			);

			//魔気汚染
			RoomSystem.log_tbl.LogSet( GameSystem.jtext.get_battle_msg(user.GetComponent<Unit>().unit_name,TableData.AbilityTable[a_no].name,"","",39)
										,1,TableData.AbilityTable[a_no].name,true,user);
			//与ダメージ
			target.GetComponent<Unit>().Damage(damage,ele);

			//追加エフェクト
			StaticData_Common.create_effect(ele_ef,target.transform.position);
			// Plays the at_skill effect in addition to the element effect, as in el_attack.
			StaticData_Common.create_effect(TableData.SkillTable[user.GetComponent<Unit>().get_BattleParam().at_skill].effect_no,target.transform.position);
			return true;
		}

		//魔素分析
		public static bool eleanalyze (GameObject user, GameObject target ,bool member_flg,int a_no)
		{
			//一致する属性なら発動しない
			if(user.GetComponent<Unit>().get_BattleParam().Element == GameSystem.Tower.Now_Room().RoomElement1
				|| user.GetComponent<Unit>().get_BattleParam().Element == GameSystem.Tower.Now_Room().RoomElement2
			)
			{
				// Exits when the user's battle element already matches either room element, so the
				// change happens only on a mismatch.
				return false;
			}

			RoomSystem.log_tbl.LogSet( GameSystem.jtext.get_battle_msg(user.GetComponent<Unit>().unit_name,TableData.AbilityTable[a_no].name,"","",39)
									,0,TableData.AbilityTable[a_no].name,true,user);
			// The new element is always RoomElement1, even when RoomElement2 is the one of
			// interest.
			user.GetComponent<Unit>().ChangeElement(GameSystem.Tower.Now_Room().RoomElement1);

			//転写エフェクト
			StaticData_Common.create_effect(18,user.transform.position);
			return true;
		}

		//模倣
		public static bool mimicry (GameObject user, GameObject target ,bool member_flg,int a_no)
		{
			//一致する能力なら発動しない
			if(user.GetComponent<Unit>().get_BattleParam().Ability == target.GetComponent<Unit>().get_BattleParam().Ability)
			{
				// Copying an ability identical to the user's own is refused with message 25 and
				// false.
				RoomSystem.log_tbl.LogSet(GameSystem.jtext.get_battle_msg("","","","",25),1);
				return false;
			}
			// The user's ability is replaced by the target's battle-time Ability, so the next
			// checks run the copied ability instead of this one.
			user.GetComponent<Unit>().ChangeAbility(target.GetComponent<Unit>().get_BattleParam().Ability);
			//転写エフェクト
			StaticData_Common.create_effect(9,user.transform.position);
			return true;
		}

		//鷹眼
		public static bool eagleeye (GameObject user, GameObject target ,bool member_flg,int a_no)
		{
			RoomSystem.log_tbl.LogSet( GameSystem.jtext.get_battle_msg(user.GetComponent<Unit>().unit_name,TableData.AbilityTable[a_no].name,"","",39)
						,0,TableData.AbilityTable[a_no].name,true,user);
			// Raises stat 3 by half of base AGI and stat 4 by half of base DEX, both lasting 3.
			user.GetComponent<Unit>().StateUpDown_ON(3,user.GetComponent<Unit>().get_BaseParam().AGI / 2,3);
			user.GetComponent<Unit>().StateUpDown_ON(4,user.GetComponent<Unit>().get_BaseParam().DEX / 2,3);

			//エフェクト
			StaticData_Common.create_effect(18,user.transform.position);

			return true;
		}

		//応架の踊り
		public static bool oukadance (GameObject user, GameObject target ,bool member_flg,int a_no)
		{
			//エフェクト
			StaticData_Common.create_effect(11,new Vector3(0,target.transform.position.y,0));
			GameObject chara;
			int cou = 0;


			//敵分
			if(!member_flg)
			{
				// member_flg false walks CharaFrame and true walks EnemyFrame, so state error 2
				// lands on the side opposing the user.
				for(int i = 0;i < 4; i++)
				{
					if(RoomSystem.CharaFrame[i] != null)
					{
						chara = RoomSystem.CharaFrame[i];
					}else{continue;}
					chara.GetComponent<Unit>().on_StateErr(2);

					//アニメ
					StaticData_Common.create_effect_delay(15,chara.transform.position,false,false,0.1f*cou);
					cou++;
				}
			}
			
			//味方分
			else
			{
				for(int i = 0;i < 3; i++)
				{
					if(RoomSystem.EnemyFrame[i] != null)
					{
						chara = RoomSystem.EnemyFrame[i];
					}else{continue;}
					chara.GetComponent<Unit>().on_StateErr(2);

					//アニメ
					StaticData_Common.create_effect_delay(15,chara.transform.position,false,false,0.1f*cou);
					cou++;
				}
			}
			return true;
		}

		//覚醒の力
		public static bool wakepower (GameObject user, GameObject target ,bool member_flg,int a_no)
		{
			RoomSystem.log_tbl.LogSet( GameSystem.jtext.get_battle_msg(user.GetComponent<Unit>().unit_name,TableData.AbilityTable[a_no].name,"","",39)
									,0,TableData.AbilityTable[a_no].name,true,user);

			StaticData_Common.create_effect(18,user.transform.position);
			// Stat 5 rises by the user's full base INT for 5; the log and effect come first so
			// they show before the change.
			user.GetComponent<Unit>().StateUpDown_ON(5,user.GetComponent<Unit>().get_BaseParam().INT,5);
			return true;
		}

		//封術干渉
		public static bool constcancel (GameObject user, GameObject target ,bool member_flg,int a_no)
		{
			// On a failed roll against ritsu, nothing is logged and false is returned. This
			// function changes no unit; the effect of the true result depends on the caller.
			if(!StaticData_Common.randjudge_100(TableData.AbilityTable[a_no].ritsu))
			{
				return false;
			}

			RoomSystem.log_tbl.LogSet( GameSystem.jtext.get_battle_msg(user.GetComponent<Unit>().unit_name,TableData.AbilityTable[a_no].name,"","",39)
									,0,TableData.AbilityTable[a_no].name,true,user);

			// Writes the second line, message 47, under log type 1, after the user and
			// ability-name line.
			RoomSystem.log_tbl.LogSet(GameSystem.jtext.get_battle_msg("","","","",47),1);
			StaticData_Common.create_effect(8,user.transform.position);
			return true;
		}

		//同調
		public static bool synchronize (GameObject user, GameObject target ,bool member_flg,int a_no)
		{
			// Fires only when the user's base element equals one of the two room elements. It
			// checks the base element, not the battle element that eleanalyze compares.
			if(user.GetComponent<Unit>().get_BaseParam().Element != GameSystem.Tower.Now_Room().RoomElement1
				&& user.GetComponent<Unit>().get_BaseParam().Element != GameSystem.Tower.Now_Room().RoomElement2
			)
			{
				return false;
			}

			RoomSystem.log_tbl.LogSet( GameSystem.jtext.get_battle_msg(user.GetComponent<Unit>().unit_name,TableData.AbilityTable[a_no].name,"","",39)
									,0,TableData.AbilityTable[a_no].name,true,user);

			//エフェクト
			StaticData_Common.create_effect(18,user.transform.position);
			// Same stat 5 raise by full base INT for 5 as wakepower.
			user.GetComponent<Unit>().StateUpDown_ON(5,user.GetComponent<Unit>().get_BaseParam().INT,5);
			return true;
		}

		//浄化判定
		public static bool purify_judge(GameObject user, GameObject target ,bool member_flg,int a_no, int para)
		{
			//対象が状態異常にかかっているか判定
			if(!user.GetComponent<Unit>().OnStateErr_Checker(1)
				&& !user.GetComponent<Unit>().OnStateErr_Checker(0)
				&& !user.GetComponent<Unit>().OnStateErr_Checker(4)
				&& !user.GetComponent<Unit>().OnStateErr_Checker(3)
				&& !user.GetComponent<Unit>().OnStateErr_Checker(2)
			)

			{return false;}

			//怒り以外のランダム
			if(StaticData_Common.randjudge_100(para))
			{
				// Two gates: the user must have at least one of state errors 0 to 4, and then the
				// para roll must succeed. With no such state, para is never rolled.
				return true;
			}

			return false;
		}

		//浄化実行
		public static bool purify_exe (GameObject user, GameObject target ,bool member_flg,int a_no)
		{
			//自分以外の状態異常回復
			GameObject chara;
			// member_flg picks the side as in heelsong, so all units on the user's side are
			// cleansed, the user included.
			int cou = 0;

			//味方分
			if(member_flg)
			{
				for(int i = 0;i < 4; i++)
				{
					if(RoomSystem.CharaFrame[i] != null)
					{
						chara = RoomSystem.CharaFrame[i];
					}else{continue;}
					// Clears the same five state errors that purify_judge checks, one call each.
					chara.GetComponent<Unit>().state_err_clear(1);
					chara.GetComponent<Unit>().state_err_clear(0);
					chara.GetComponent<Unit>().state_err_clear(4);
					chara.GetComponent<Unit>().state_err_clear(3);
					chara.GetComponent<Unit>().state_err_clear(2);

					StaticData_Common.create_effect_delay(8,chara.transform.position,false,false,0.1f*cou);
					cou++;
				}
			}
			else
			{
				//敵分
				for(int i = 0;i < 3; i++)
				{
					if(RoomSystem.EnemyFrame[i] != null)
					{
						chara = RoomSystem.EnemyFrame[i];
					}else{continue;}
					chara.GetComponent<Unit>().state_err_clear(1);
					chara.GetComponent<Unit>().state_err_clear(0);
					chara.GetComponent<Unit>().state_err_clear(4);
					chara.GetComponent<Unit>().state_err_clear(3);
					chara.GetComponent<Unit>().state_err_clear(2);

					StaticData_Common.create_effect_delay(8,chara.transform.position,false,false,0.1f*cou);
					cou++;
				}
			}
			return true;
		}

		//拒絶の構え
		public static bool reject_exe (GameObject user, GameObject target ,bool member_flg,int a_no)
		{
			// Heals 6% of base HP, truncated; base HP 50 gives 3, and base HP below 17 gives 0.
			user.GetComponent<Unit>().Heal((int)(user.GetComponent<Unit>().get_BaseParam().HP * 0.06f));
			return true;
		}

		//上から目線
		public static bool check_exe (GameObject user, GameObject target ,bool member_flg,int a_no)
		{
			//エフェクト
			StaticData_Common.create_effect(6,user.transform.position);
			// The target's effect is delayed 0.1s so it plays after the user's.
			StaticData_Common.create_effect_delay(6,target.transform.position,false,false,0.1f);

			RoomSystem.log_tbl.LogSet( GameSystem.jtext.get_battle_msg(user.GetComponent<Unit>().unit_name,target.GetComponent<Unit>().unit_name,"","",50)
									,0);
			// Overwrites the user's battle parameters with a copy of the target's current ones.
			user.GetComponent<Unit>().ALL_COPY(target.GetComponent<Unit>().get_BattleParam());

			// Only party units get a graphics refresh, since it needs the Charactor component on
			// the user.
			if(member_flg)
			{
				//グラ更新
				user.GetComponent<Charactor>().GRA_Update();
			}

			return true;
		}

		//報復
		public static bool revenge_exe (GameObject user, GameObject target ,bool member_flg,int a_no)
		{
			RoomSystem.log_tbl.LogSet( GameSystem.jtext.get_battle_msg(user.GetComponent<Unit>().unit_name,TableData.AbilityTable[a_no].name,"","",39)
									,0,TableData.AbilityTable[a_no].name,true,user);

			StaticData_Common.create_effect(18,user.transform.position);
			// The raise is the user's current stat 1 entry in ud_param plus 5, lasting 5. Example:
			// a current value of 12 passes 17.
			user.GetComponent<Unit>().StateUpDown_ON(1,user.GetComponent<Unit>().get_BattleParam().ud_param[1].param + 5,5);
			return true;
		}

		//呪疳の瘴気
		public static bool cursemaker_exe (GameObject user, GameObject target ,bool member_flg,int a_no)
		{
			// check records whether any unit was affected, so that message 25 is logged only when
			// nobody was hit.
			bool check = false;
			
			GameObject chara;
			int cou = 0;

			//味方分
			for(int i = 0;i < 4; i++)
			{
				if(RoomSystem.CharaFrame[i] != null)
				{
					chara = RoomSystem.CharaFrame[i];
				}else{continue;}
				//確率 倍化
				if(StaticData_Common.randjudge_100(TableData.AbilityTable[a_no].ritsu * 2))
				{
					chara.GetComponent<Unit>().on_StateErr(3);

					//アニメ
					StaticData_Common.create_effect_delay(17,chara.transform.position,false,false,0.1f*cou);
					// cou rises only on a hit, so the delays are spaced over affected units, not
					// over all slots.
					cou++;

					check = true;
				}
			}

			//敵分
			for(int i = 0;i < 3; i++)
			{
				if(RoomSystem.EnemyFrame[i] != null)
				{
					chara = RoomSystem.EnemyFrame[i];
				}else{continue;}
				//確率 倍化
				if(StaticData_Common.randjudge_100(TableData.AbilityTable[a_no].ritsu * 2))
				{

					chara.GetComponent<Unit>().on_StateErr(3);

					//アニメ
					StaticData_Common.create_effect_delay(17,chara.transform.position,false,false,0.1f*cou);
					cou++;

					check = true;
				}
			}

			if(!check)
			{
				RoomSystem.log_tbl.LogSet(GameSystem.jtext.get_battle_msg("","","","",25),1);
			}
			// Returns true even when no unit was affected.
			return true;
		}

		//毒結晶の瘴気
		public static bool poizonmaker_exe (GameObject user, GameObject target ,bool member_flg,int a_no)
		{
			// Same structure as cursemaker_exe but applies state error 0 with effect 13.
			bool check = false;
			
			GameObject chara;
			int cou = 0;

			//味方分
			for(int i = 0;i < 4; i++)
			{
				if(RoomSystem.CharaFrame[i] != null)
				{
					chara = RoomSystem.CharaFrame[i];
				}else{continue;}
				//確率 倍化
				if(StaticData_Common.randjudge_100(TableData.AbilityTable[a_no].ritsu * 2))
				{
					chara.GetComponent<Unit>().on_StateErr(0);

					//アニメ
					StaticData_Common.create_effect_delay(13,chara.transform.position,false,false,0.1f*cou);
					cou++;

					check = true;
				}
			}

			//敵分
			for(int i = 0;i < 3; i++)
			{
				if(RoomSystem.EnemyFrame[i] != null)
				{
					chara = RoomSystem.EnemyFrame[i];
				}else{continue;}
				//確率 倍化
				if(StaticData_Common.randjudge_100(TableData.AbilityTable[a_no].ritsu * 2))
				{
					chara.GetComponent<Unit>().on_StateErr(0);

					//アニメ
					StaticData_Common.create_effect_delay(13,chara.transform.position,false,false,0.1f*cou);
					cou++;

					check = true;
				}
			}

			if(!check)
			{
				RoomSystem.log_tbl.LogSet(GameSystem.jtext.get_battle_msg("","","","",25),1);
			}
			return true;
		}

		//制御不能
		public static bool uncontrol_exe (GameObject user, GameObject target ,bool member_flg,int a_no)
		{
			// Writes a fixed string to the Unity console on each call.
			Debug.Log("aaaaa");

			RoomSystem.log_tbl.LogSet( GameSystem.jtext.get_battle_msg(user.GetComponent<Unit>().unit_name,TableData.AbilityTable[a_no].name,"","",39)
									,0,TableData.AbilityTable[a_no].name,true,user);

			StaticData_Common.create_effect(18,user.transform.position);
			// Same as revenge_exe but adds 10 instead of 5 to the current stat 1 entry.
			user.GetComponent<Unit>().StateUpDown_ON(1,user.GetComponent<Unit>().get_BattleParam().ud_param[1].param + 10,5);


			return true;
		}

		//感染
		public static bool infected_exe (GameObject user, GameObject target ,bool member_flg,int a_no)
		{
			//実行者は専用ルーチンで行われる
			return true;
		}

		//きめがお
		public static bool kimegao_exe (GameObject user, GameObject target ,bool member_flg,int a_no)
		{
			// The log is written before any roll, so it appears even when every roll fails.
			RoomSystem.log_tbl.LogSet( GameSystem.jtext.get_battle_msg(user.GetComponent<Unit>().unit_name,TableData.AbilityTable[a_no].name,"","",39)
									,0,TableData.AbilityTable[a_no].name,true,user);

			bool check = false;
			
			GameObject chara;
			int cou = 0;

			//敵分
			if(member_flg)
			{
				// Only a party user makes the enemies roll. With member_flg false the loop is
				// skipped, check stays false and message 25 is logged.
				for(int i = 0;i < 3; i++)
				{
					if(RoomSystem.EnemyFrame[i] != null)
					{
						chara = RoomSystem.EnemyFrame[i];
					}else{continue;}
					//確率
					if(StaticData_Common.randjudge_100(TableData.AbilityTable[a_no].ritsu))
					{
						// On success the enemy's hate toward the user's base No is raised.
						chara.GetComponent<Enemy>().hate_up(user.GetComponent<Unit>().get_BaseParam().No);

						//アニメ
						StaticData_Common.create_effect_delay(6,chara.transform.position,false,false,0.1f*cou);
						cou++;

						check = true;
					}
				}
			}

			if(!check)
			{
				RoomSystem.log_tbl.LogSet(GameSystem.jtext.get_battle_msg("","","","",25),1);
			}
			// Returns true whether or not any enemy was affected.
			return true;
		}

		//逃げる
		public static bool escape_exe (GameObject user, GameObject target ,bool member_flg,int a_no)
		{
			//味方専用
			if(!member_flg){return false;}

			RoomSystem.log_tbl.LogSet( GameSystem.jtext.get_battle_msg(user.GetComponent<Unit>().unit_name,TableData.AbilityTable[a_no].name,"","",39)
									,0,TableData.AbilityTable[a_no].name,true,user);

			// EscapeDir 0 to 3 picks the adjacent room. Any other value moves nowhere, but the
			// escape still finishes below.
			switch(BattleSystem.EscapeDir)
			{
				//0:右（東）に逃げる
				case 0:
					GameSystem.Tower.move(GameSystem.Tower.Now_X+1 ,GameSystem.Tower.Now_Y,false);
					break;
				//1:左（西）に逃げる
				case 1:
					GameSystem.Tower.move(GameSystem.Tower.Now_X-1 ,GameSystem.Tower.Now_Y,false);
					break;
				//2:手前（南）に逃げる
				case 2:
					GameSystem.Tower.move(GameSystem.Tower.Now_X ,GameSystem.Tower.Now_Y-1 ,false);
					break;
				//3:奥（北）に逃げる
				case 3:
					GameSystem.Tower.move(GameSystem.Tower.Now_X ,GameSystem.Tower.Now_Y+1 ,false);
					break;
			}
			// The counter is raised before Save_Record, so the saved record includes this escape.
			GameSystem.guild.Records.Escape_Num++;
			Userdata.Save_Record();
			//逃げた回数
			GameSystem.Tower.escape_count ++;
			// The battle is ended first. Then the user's action is set to -1, the room-change flag
			// is set and the fade to the "room" scene starts.
			RoomSystem.BattleEnd_exe();

			user.GetComponent<Unit>().action = -1;
			RoomSystem.RoomChangeFlg = true;
			StaticData_Common.fade_sys.scene_change_on("room",false);
			return true;
		}

		//解図
		public static bool untrap_exe (GameObject user, GameObject target ,bool member_flg,int a_no)
		{
			//味方専用
			if(!member_flg){return false;}

			//ステータス確認
			GameObject charas;
			// Only party members whose battle Ability is 40 take part, and each one rolls once
			// against ritsu in slot order until one succeeds.
			for(int i = 0;i < 4; i++)
			{
				if(RoomSystem.CharaFrame[i] != null)
				{
					charas = RoomSystem.CharaFrame[i];
				}else{continue;}

				if(charas.GetComponent<Unit>().get_BattleParam().Ability != 40){continue;}

				//ギミック解除のキーになるスキルを読む
				if(StaticData_Common.randjudge_100(TableData.AbilityTable[a_no].ritsu))
				{
					//与えるレジスト石
					int regist = 5 + GameSystem.Tower.nowfloor_get() / 10;
					// Floor sets the amount. Example: on floor 23 it is 5 + 23/10 = 7, or 15 +
					// 23/5 = 19 when the room SubType is 8.
					if(GameSystem.Tower.Now_Room().SubType == 8)
					{
						regist = 15 + GameSystem.Tower.nowfloor_get() / 5;
					}
					// The trap text uses the Charactor component's unit_name, while the title line
					// uses the Unit component's.
					string things = GameSystem.jtext.get_trap_msg(10,charas.GetComponent<Charactor>().unit_name,"");
					string bonus = GameSystem.jtext.get_trap_msg(0,regist.ToString(),"");
					string name = GameSystem.jtext.get_battle_msg(charas.GetComponent<Unit>().unit_name,TableData.AbilityTable[a_no].name,"","",39);
					StaticData_Common.create_popup_info(
						name,
						things,
						bonus,"",""
						);
					GameObject.Find("GameSystem").GetComponent<GameSystem>().play_se(13);
					//全属性のレジストをあげる
					for(int cou = 0;cou < 4; cou++)
					{
						// The same amount is added to each of the four KyokaStone entries, indices
						// 0 to 3.
						GameSystem.guild.KyokaStone[cou] += regist;
					}
					return true;
				}
			}
			
			// Reached when no Ability 40 member is present or every roll failed; nothing is
			// granted.
			return false;
		}
	}
}
