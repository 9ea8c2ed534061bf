/*
 * Runs a three-choice event panel for special rooms. init(t) stores the event type and fills the
 * title and three option labels, and switch_on(no) sends the chosen option (0, 1 or 2) to the
 * handler for that type. Every handler first calls Tower.Update_NowRoomType(6), then applies an
 * outcome to party stats, guild stock, trade boxes or room visibility, and destroys this panel
 * object. Outcomes that start a fight set the room type back to 0, place enemies, raise
 * RoomChangeFlg and fade to the "room" scene. The type field is the only state the panel keeps, so
 * init must run before switch_on.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class trap_msgs : MonoBehaviour
{
	/// <summary>
	/// Event kind chosen by init, from 1 to 9. It stays 0 until init runs, and with 0 or any other
	/// value outside 1–9 neither init nor switch_on does anything.
	/// </summary>
	public int type;

	public trap_msgs()
	{
	}

	/// <summary>
	/// Writes the title and the three option texts into the string_data components under
	/// "name/text", "msg0/text", "msg1/text" and "msg2/text". Those child paths must exist in the
	/// prefab, or FindChild returns null and GetComponent throws. The option order here must match
	/// the case numbers in the handler that switch_on picks for the same type.
	/// </summary>
	public void init(int t)
	{
		this.type = t;
		// The title is a fixed literal while the options come from get_trap_msg by number. Several
		// types share option texts: types 2 and 8 use the same three messages, and types 5, 6 and
		// 9 share their third option.
		if (this.type == 1)
		{
			base.transform.FindChild("name/text").GetComponent<string_data>().data = "箱選択";
			base.transform.FindChild("msg0/text").GetComponent<string_data>().data = GameSystem.jtext.get_trap_msg(60, string.Empty, string.Empty);
			base.transform.FindChild("msg1/text").GetComponent<string_data>().data = GameSystem.jtext.get_trap_msg(61, string.Empty, string.Empty);
			base.transform.FindChild("msg2/text").GetComponent<string_data>().data = GameSystem.jtext.get_trap_msg(51, string.Empty, string.Empty);
		}
		else if (this.type == 6)
		{
			base.transform.FindChild("name/text").GetComponent<string_data>().data = "いたずらな精霊";
			base.transform.FindChild("msg0/text").GetComponent<string_data>().data = GameSystem.jtext.get_trap_msg(62, string.Empty, string.Empty);
			base.transform.FindChild("msg1/text").GetComponent<string_data>().data = GameSystem.jtext.get_trap_msg(63, string.Empty, string.Empty);
			base.transform.FindChild("msg2/text").GetComponent<string_data>().data = GameSystem.jtext.get_trap_msg(39, string.Empty, string.Empty);
		}
		else if (this.type == 2)
		{
			base.transform.FindChild("name/text").GetComponent<string_data>().data = "罠だ！";
			base.transform.FindChild("msg0/text").GetComponent<string_data>().data = GameSystem.jtext.get_trap_msg(5, string.Empty, string.Empty);
			base.transform.FindChild("msg1/text").GetComponent<string_data>().data = GameSystem.jtext.get_trap_msg(6, string.Empty, string.Empty);
			base.transform.FindChild("msg2/text").GetComponent<string_data>().data = GameSystem.jtext.get_trap_msg(7, string.Empty, string.Empty);
		}
		else if (this.type == 3)
		{
			base.transform.FindChild("name/text").GetComponent<string_data>().data = "博士の提案";
			base.transform.FindChild("msg0/text").GetComponent<string_data>().data = GameSystem.jtext.get_trap_msg(17, string.Empty, string.Empty);
			base.transform.FindChild("msg1/text").GetComponent<string_data>().data = GameSystem.jtext.get_trap_msg(18, string.Empty, string.Empty);
			base.transform.FindChild("msg2/text").GetComponent<string_data>().data = GameSystem.jtext.get_trap_msg(19, string.Empty, string.Empty);
		}
		else if (this.type == 4)
		{
			base.transform.FindChild("name/text").GetComponent<string_data>().data = "物知り精霊";
			base.transform.FindChild("msg0/text").GetComponent<string_data>().data = GameSystem.jtext.get_trap_msg(28, string.Empty, string.Empty);
			base.transform.FindChild("msg1/text").GetComponent<string_data>().data = GameSystem.jtext.get_trap_msg(29, string.Empty, string.Empty);
			base.transform.FindChild("msg2/text").GetComponent<string_data>().data = GameSystem.jtext.get_trap_msg(30, string.Empty, string.Empty);
		}
		else if (this.type == 5)
		{
			base.transform.FindChild("name/text").GetComponent<string_data>().data = "取引";
			base.transform.FindChild("msg0/text").GetComponent<string_data>().data = GameSystem.jtext.get_trap_msg(37, string.Empty, string.Empty);
			base.transform.FindChild("msg1/text").GetComponent<string_data>().data = GameSystem.jtext.get_trap_msg(38, string.Empty, string.Empty);
			base.transform.FindChild("msg2/text").GetComponent<string_data>().data = GameSystem.jtext.get_trap_msg(39, string.Empty, string.Empty);
		}
		else if (this.type == 7)
		{
			base.transform.FindChild("name/text").GetComponent<string_data>().data = "大きな箱選択";
			base.transform.FindChild("msg0/text").GetComponent<string_data>().data = GameSystem.jtext.get_trap_msg(49, string.Empty, string.Empty);
			base.transform.FindChild("msg1/text").GetComponent<string_data>().data = GameSystem.jtext.get_trap_msg(50, string.Empty, string.Empty);
			base.transform.FindChild("msg2/text").GetComponent<string_data>().data = GameSystem.jtext.get_trap_msg(51, string.Empty, string.Empty);
		}
		else if (this.type == 8)
		{
			base.transform.FindChild("name/text").GetComponent<string_data>().data = "強力な罠";
			base.transform.FindChild("msg0/text").GetComponent<string_data>().data = GameSystem.jtext.get_trap_msg(5, string.Empty, string.Empty);
			base.transform.FindChild("msg1/text").GetComponent<string_data>().data = GameSystem.jtext.get_trap_msg(6, string.Empty, string.Empty);
			base.transform.FindChild("msg2/text").GetComponent<string_data>().data = GameSystem.jtext.get_trap_msg(7, string.Empty, string.Empty);
		}
		else if (this.type == 9)
		{
			base.transform.FindChild("name/text").GetComponent<string_data>().data = "鍵取引";
			base.transform.FindChild("msg0/text").GetComponent<string_data>().data = GameSystem.jtext.get_trap_msg(55, string.Empty, string.Empty);
			base.transform.FindChild("msg1/text").GetComponent<string_data>().data = GameSystem.jtext.get_trap_msg(56, string.Empty, string.Empty);
			base.transform.FindChild("msg2/text").GetComponent<string_data>().data = GameSystem.jtext.get_trap_msg(39, string.Empty, string.Empty);
		}
	}

	/// <summary>
	/// Called with the index of the option the player picked. It uses the same type-to-handler
	/// mapping as init, so a new event type needs a branch in both methods. An unknown type leaves
	/// the panel alive and changes nothing.
	/// </summary>
	public void switch_on(int no)
	{
		if (this.type == 1)
		{
			this.box_select_switch_on(no);
		}
		else if (this.type == 6)
		{
			this.el_heel_switch_on(no);
		}
		else if (this.type == 2)
		{
			this.damage_trap_switch_on(no);
		}
		else if (this.type == 3)
		{
			this.hakase_switch_on(no);
		}
		else if (this.type == 4)
		{
			this.seirei_switch_on(no);
		}
		else if (this.type == 5)
		{
			this.torihiki_switch_on(no);
		}
		else if (this.type == 7)
		{
			this.big_box_switch_on(no);
		}
		else if (this.type == 8)
		{
			this.big_trap_switch_on(no);
		}
		else if (this.type == 9)
		{
			this.key_change_switch_on(no);
		}
	}

	/// <summary>
	/// Options 0 and 1 surround the heal-or-hurt roll with AutoOn and MoveOn. Option 2 skips the
	/// roll and only moves on.
	/// </summary>
	private void el_heel_switch_on(int no)
	{
		switch (no)
		{
		case 0:
		{
			GameSystem.Tower.Update_NowRoomType(6);
			RoomSystem.AutoOn();
			this.big_el_heel();
			RoomSystem.MoveOn();
			UnityEngine.Object.Destroy(base.gameObject);
			break;
		}
		case 1:
		{
			GameSystem.Tower.Update_NowRoomType(6);
			RoomSystem.AutoOn();
			this.small_el_heel();
			RoomSystem.MoveOn();
			UnityEngine.Object.Destroy(base.gameObject);
			break;
		}
		case 2:
		{
			GameSystem.Tower.Update_NowRoomType(6);
			RoomSystem.MoveOn();
			UnityEngine.Object.Destroy(base.gameObject);
			break;
		}
		}
	}

	/// <summary>
	/// Rolls separately for each of the four party frames and skips empty (null) slots. If
	/// randjudge_100(70) is true, the member is healed by its full base HP. Otherwise it loses half
	/// of its current battle hp. Example: current hp 57 gives 28.5, which the int cast truncates to
	/// 28 damage.
	/// </summary>
	private void big_el_heel()
	{
		int num = 0;
		while (num < 4)
		{
			GameObject rand_Charactor;
			if (RoomSystem.CharaFrame[num] != null)
			{
				rand_Charactor = RoomSystem.CharaFrame[num];
			}
			else
			{
				num++;
				continue;
			}
			if (StaticData_Common.randjudge_100(70))
			{
				StaticData_Common.create_effect(7, rand_Charactor.transform.position, false, false);
				// The amount is the base HP, not the missing HP, so how much of it is actually
				// restored depends on Heal's own handling of the excess.
				rand_Charactor.GetComponent<Charactor>().Heal(rand_Charactor.GetComponent<Charactor>().get_BaseParam().HP, true);
			}
			else
			{
				StaticData_Common.create_effect(0x1a, rand_Charactor.transform.position, false, false);
				rand_Charactor.GetComponent<Charactor>().Damage((int)((float)rand_Charactor.GetComponent<Charactor>().get_BattleParam().hp() * 0.5f), 0, true);
			}
			num++;
		}
	}

	/// <summary>
	/// Works like big_el_heel with gentler numbers: roll 80, heal 30% of base HP, or lose 10% of
	/// current hp. Example: base HP 120 heals 36, and current hp 45 loses 4 (4.5 truncated).
	/// </summary>
	private void small_el_heel()
	{
		int num = 0;
		while (num < 4)
		{
			GameObject gameObject;
			if (RoomSystem.CharaFrame[num] != null)
			{
				gameObject = RoomSystem.CharaFrame[num];
			}
			else
			{
				num++;
				continue;
			}
			if (StaticData_Common.randjudge_100(80))
			{
				StaticData_Common.create_effect(7, gameObject.transform.position, false, false);
				gameObject.GetComponent<Charactor>().Heal((int)((float)gameObject.GetComponent<Charactor>().get_BaseParam().HP * 0.3f), true);
			}
			else
			{
				StaticData_Common.create_effect(0x1a, gameObject.transform.position, false, false);
				gameObject.GetComponent<Charactor>().Damage((int)((float)gameObject.GetComponent<Charactor>().get_BattleParam().hp() * 0.1f), 0, true);
			}
			num++;
		}
	}

	/// <summary>
	/// Options 0 and 1 do not call MoveOn here, because the box methods decide between moving on
	/// and starting a fight scene themselves. Option 2 leaves the box and moves on.
	/// </summary>
	private void box_select_switch_on(int no)
	{
		switch (no)
		{
		case 0:
		{
			GameSystem.Tower.Update_NowRoomType(6);
			this.big_box_select();
			UnityEngine.Object.Destroy(base.gameObject);
			break;
		}
		case 1:
		{
			GameSystem.Tower.Update_NowRoomType(6);
			this.small_box_select();
			UnityEngine.Object.Destroy(base.gameObject);
			break;
		}
		case 2:
		{
			GameSystem.Tower.Update_NowRoomType(6);
			RoomSystem.MoveOn();
			UnityEngine.Object.Destroy(base.gameObject);
			break;
		}
		}
	}

	/// <summary>
	/// If randjudge_100(30) is true, it shows a popup, plays a sound and adds one key to each of
	/// the four Key slots before moving on. Otherwise the room becomes a fight: the type is reset
	/// from 6 to 0, enemies are placed at the current coordinates and the room scene is reloaded.
	/// </summary>
	private void big_box_select()
	{
		if (StaticData_Common.randjudge_100(30))
		{
			string popup_string = GameSystem.jtext.get_trap_msg(1, string.Empty, string.Empty);
			string empty = string.Empty;
			StaticData_Common.create_popup_info(popup_string, empty, string.Empty, string.Empty, string.Empty);
			GameObject.Find("GameSystem").GetComponent<GameSystem>().play_se(13);
			for (int i = 0; i < 4; i++)
			{
				GameSystem.guild.Key[i]++;
			}
			RoomSystem.AutoOn();
			RoomSystem.MoveOn();
		}
		else
		{
			// This overrides the Update_NowRoomType(6) that the caller ran just before, so the
			// room is treated as an enemy room once the scene reloads.
			GameSystem.Tower.Update_NowRoomType(0);
			GameSystem.Tower.EnemySet(GameSystem.Tower.Now_X, GameSystem.Tower.Now_Y);
			RoomSystem.RoomChangeFlg = true;
			StaticData_Common.fade_sys.scene_change_on("room", false);
		}
	}

	/// <summary>
	/// Same shape as big_box_select, but with 70 as the success value and five of each of the four
	/// KyokaStone kinds as the reward. The value 5 is also passed into the message so the popup
	/// shows the amount.
	/// </summary>
	private void small_box_select()
	{
		if (StaticData_Common.randjudge_100(70))
		{
			string popup_string = GameSystem.jtext.get_trap_msg(0, 5.ToString(), string.Empty);
			string empty = string.Empty;
			StaticData_Common.create_popup_info(popup_string, empty, string.Empty, string.Empty, string.Empty);
			GameObject.Find("GameSystem").GetComponent<GameSystem>().play_se(13);
			for (int i = 0; i < 4; i++)
			{
				GameSystem.guild.KyokaStone[i] += 5;
			}
			RoomSystem.AutoOn();
			RoomSystem.MoveOn();
		}
		else
		{
			GameSystem.Tower.Update_NowRoomType(0);
			GameSystem.Tower.EnemySet(GameSystem.Tower.Now_X, GameSystem.Tower.Now_Y);
			RoomSystem.RoomChangeFlg = true;
			StaticData_Common.fade_sys.scene_change_on("room", false);
		}
	}

	/// <summary>
	/// Options 0 and 1 convert bronze or silver keys, with AutoOn before and MoveOn after. Option 2
	/// declines and moves on.
	/// </summary>
	private void key_change_switch_on(int no)
	{
		switch (no)
		{
		case 0:
		{
			GameSystem.Tower.Update_NowRoomType(6);
			RoomSystem.AutoOn();
			this.bronze_key_change();
			RoomSystem.MoveOn();
			UnityEngine.Object.Destroy(base.gameObject);
			break;
		}
		case 1:
		{
			GameSystem.Tower.Update_NowRoomType(6);
			RoomSystem.AutoOn();
			this.silver_key_change();
			RoomSystem.MoveOn();
			UnityEngine.Object.Destroy(base.gameObject);
			break;
		}
		case 2:
		{
			GameSystem.Tower.Update_NowRoomType(6);
			RoomSystem.MoveOn();
			UnityEngine.Object.Destroy(base.gameObject);
			break;
		}
		}
	}

	/// <summary>
	/// Turns every Key[0] into Key[3] at 25 to 1, rounding up. Example: 26 keys gives 26/25 = 1
	/// with remainder 1, so 2 are added to Key[3] and Key[0] becomes 0. With 0 or fewer keys, only
	/// a message popup appears and nothing changes.
	/// </summary>
	private void bronze_key_change()
	{
		int num = GameSystem.guild.Key[0];
		int num2 = 0;
		int num3 = 0x19;
		if (num <= 0)
		{
			string popup_string = GameSystem.jtext.get_trap_msg(0x39, string.Empty, string.Empty);
			StaticData_Common.create_popup_info(popup_string, string.Empty, string.Empty, string.Empty, string.Empty);
		}
		else
		{
			// Integer division plus one for any remainder is a ceiling, so even a single key
			// yields one Key[3].
			num2 = num / num3;
			if (num % num3 > 0)
			{
				num2++;
			}
			// The source slot is cleared before the target is raised. The popup receives the
			// original count (num) and the number gained (num2).
			GameSystem.guild.Key[0] = 0;
			GameSystem.guild.Key[3] += num2;
			string popup_string = GameSystem.jtext.get_trap_msg(0x3a, num.ToString(), num2.ToString());
			StaticData_Common.create_popup_info(popup_string, string.Empty, string.Empty, string.Empty, string.Empty);
		}
	}

	/// <summary>
	/// Same conversion as bronze_key_change, but from Key[1] at 10 to 1. Example: 10 keys give 1,
	/// and 11 keys give 2.
	/// </summary>
	private void silver_key_change()
	{
		int num = GameSystem.guild.Key[1];
		int num2 = 0;
		int num3 = 10;
		if (num <= 0)
		{
			string popup_string = GameSystem.jtext.get_trap_msg(0x39, string.Empty, string.Empty);
			StaticData_Common.create_popup_info(popup_string, string.Empty, string.Empty, string.Empty, string.Empty);
		}
		else
		{
			num2 = num / num3;
			if (num % num3 > 0)
			{
				num2++;
			}
			GameSystem.guild.Key[1] = 0;
			GameSystem.guild.Key[3] += num2;
			string popup_string = GameSystem.jtext.get_trap_msg(0x3b, num.ToString(), num2.ToString());
			StaticData_Common.create_popup_info(popup_string, string.Empty, string.Empty, string.Empty, string.Empty);
		}
	}

	/// <summary>
	/// Both real options run AutoOn, the box action, then MoveOn and Destroy, even when the action
	/// has already started a scene change into a mimic fight.
	/// </summary>
	private void big_box_switch_on(int no)
	{
		switch (no)
		{
		case 0:
		{
			GameSystem.Tower.Update_NowRoomType(6);
			RoomSystem.AutoOn();
			this.crush();
			RoomSystem.MoveOn();
			UnityEngine.Object.Destroy(base.gameObject);
			break;
		}
		case 1:
		{
			GameSystem.Tower.Update_NowRoomType(6);
			RoomSystem.AutoOn();
			this.study();
			RoomSystem.MoveOn();
			UnityEngine.Object.Destroy(base.gameObject);
			break;
		}
		case 2:
		{
			GameSystem.Tower.Update_NowRoomType(6);
			RoomSystem.MoveOn();
			UnityEngine.Object.Destroy(base.gameObject);
			break;
		}
		}
	}

	/// <summary>
	/// If randjudge_100(50) is true, a mimic is placed in the current room and the first enemy's HP
	/// is halved with integer division (75 becomes 37) before the fight scene loads. Otherwise each
	/// of the four KyokaStone kinds gains 5.
	/// </summary>
	private void crush()
	{
		if (StaticData_Common.randjudge_100(50))
		{
			GameSystem.Tower.Update_NowRoomType(0);
			GameSystem.Tower.MimicSet(GameSystem.Tower.Now_X, GameSystem.Tower.Now_Y);
			// MimicSet must run first so that Enemy[0] already holds the mimic. The halving reads
			// and writes that same entry.
			GameSystem.Tower.room[GameSystem.Tower.Now_X, GameSystem.Tower.Now_Y].Enemy[0].BattleParam.HP = GameSystem.Tower.room[GameSystem.Tower.Now_X, GameSystem.Tower.Now_Y].Enemy[0].BattleParam.HP / 2;
			RoomSystem.RoomChangeFlg = true;
			StaticData_Common.fade_sys.scene_change_on("room", false);
		}
		else
		{
			string popup_string = GameSystem.jtext.get_trap_msg(0, 5.ToString(), string.Empty);
			StaticData_Common.create_popup_info(popup_string, string.Empty, string.Empty, string.Empty, string.Empty);
			GameObject.Find("GameSystem").GetComponent<GameSystem>().play_se(13);
			for (int i = 0; i < 4; i++)
			{
				GameSystem.guild.KyokaStone[i] += 5;
			}
		}
	}

	/// <summary>
	/// Compared with crush, the fight is less likely (30) and the reward is higher (10 of each
	/// stone kind), but the mimic keeps its full HP.
	/// </summary>
	private void study()
	{
		if (StaticData_Common.randjudge_100(30))
		{
			GameSystem.Tower.Update_NowRoomType(0);
			GameSystem.Tower.MimicSet(GameSystem.Tower.Now_X, GameSystem.Tower.Now_Y);
			RoomSystem.RoomChangeFlg = true;
			StaticData_Common.fade_sys.scene_change_on("room", false);
		}
		else
		{
			string popup_string = GameSystem.jtext.get_trap_msg(0, 10.ToString(), string.Empty);
			StaticData_Common.create_popup_info(popup_string, string.Empty, string.Empty, string.Empty, string.Empty);
			GameObject.Find("GameSystem").GetComponent<GameSystem>().play_se(13);
			for (int i = 0; i < 4; i++)
			{
				GameSystem.guild.KyokaStone[i] += 10;
			}
		}
	}

	/// <summary>
	/// Options 0 and 1 trade away the whole card box or skill box, and option 2 declines. Both
	/// trades end with MoveOn and Destroy whatever their result.
	/// </summary>
	private void torihiki_switch_on(int no)
	{
		switch (no)
		{
		case 0:
		{
			GameSystem.Tower.Update_NowRoomType(6);
			this.yorisiro_trade();
			RoomSystem.MoveOn();
			UnityEngine.Object.Destroy(base.gameObject);
			break;
		}
		case 1:
		{
			GameSystem.Tower.Update_NowRoomType(6);
			this.skill_trade();
			RoomSystem.MoveOn();
			UnityEngine.Object.Destroy(base.gameObject);
			break;
		}
		case 2:
		{
			GameSystem.Tower.Update_NowRoomType(6);
			RoomSystem.MoveOn();
			UnityEngine.Object.Destroy(base.gameObject);
			break;
		}
		}
	}

	/// <summary>
	/// Trades every collected card for one random character whose tier depends on the points of the
	/// traded cards. It first scans the 99 box slots for any slot that has a valid card number and
	/// a count of at least 1. If none is found, it shows only a message and the box stays as it is.
	/// </summary>
	private void yorisiro_trade()
	{
		bool flag = true;
		int num = 0;
		while (num < 99)
		{
			if (GameSystem.Tower.GetCard_Box[num].Member.BaseParam.No.no == -1 || GameSystem.Tower.GetCard_Box[num].Member_Num < 1)
			{
				num++;
			}
			else
			{
				flag = false;
				break;
			}
		}
		if (flag)
		{
			string popup_string = GameSystem.jtext.get_trap_msg(0x40, string.Empty, string.Empty);
			StaticData_Common.create_popup_info(popup_string, string.Empty, string.Empty, string.Empty, string.Empty);
		}
		else
		{
			// Points per card by rank: rank 0 gives 0, rank 1 gives 1, rank 2 gives 2, rank 3
			// gives 4 and rank 4 gives 6. The rank is used directly as an index into this array.
			int[] array = new int[]
			{
				0,
				1,
				2,
				4,
				6
			};
			// One row per point total from 0 to 12, read from the last column back. Column 3 is
			// tested first for tier 4, then column 2 for tier 3, then column 1 for tier 2, and
			// tier 1 is the fallback. Column 0 is never read.
			int[,] array2 = new int[,]
			{
				{
					0,
					0,
					0,
					0
				},
				{
					0x5f,
					5,
					1,
					1
				},
				{
					0x4b,
					0x19,
					1,
					1
				},
				{
					0x32,
					0x32,
					1,
					1
				},
				{
					1,
					0x4b,
					0x19,
					1
				},
				{
					1,
					0x32,
					0x2d,
					5
				},
				{
					1,
					20,
					0x4b,
					5
				},
				{
					1,
					1,
					0x50,
					20
				},
				{
					1,
					1,
					70,
					30
				},
				{
					1,
					1,
					50,
					50
				},
				{
					1,
					1,
					40,
					60
				},
				{
					1,
					1,
					30,
					70
				},
				{
					1,
					1,
					20,
					80
				}
			};
			// num2 sums the points weighted by count, and num3 counts the cards. Example: two
			// rank-2 cards (4 points) and one rank-3 card (4 points) give num2 = 8 and num3 = 3.
			int num2 = 0;
			int num3 = 0;
			for (int i = 0; i < 99; i++)
			{
				if (GameSystem.Tower.GetCard_Box[i].Member.BaseParam.No.no != -1 && GameSystem.Tower.GetCard_Box[i].Member_Num >= 1)
				{
					int rank = GameSystem.Tower.GetCard_Box[i].Member.BaseParam.Rank;
					num2 += array[rank] * GameSystem.Tower.GetCard_Box[i].Member_Num;
					num3 += GameSystem.Tower.GetCard_Box[i].Member_Num;
				}
			}
			// The box is emptied before the roll, so every card is consumed whatever tier comes
			// out.
			GameSystem.Tower.GetCard_Box_Reset();
			int num5;
			// Totals of 12 or more all share row 12. With num2 = 8 the rolls are 30 for tier 4,
			// then 70 for tier 3, then 1 for tier 2, and otherwise tier 1. A total of 0 reads row
			// 0, where every test receives 0.
			if (num2 >= 12)
			{
				if (StaticData_Common.randjudge_100(array2[12, 3]))
				{
					num5 = GameSystem.get_chara(4);
				}
				else if (StaticData_Common.randjudge_100(array2[12, 2]))
				{
					num5 = GameSystem.get_chara(3);
				}
				else if (StaticData_Common.randjudge_100(array2[12, 1]))
				{
					num5 = GameSystem.get_chara(2);
				}
				else
				{
					num5 = GameSystem.get_chara(1);
				}
			}
			else if (StaticData_Common.randjudge_100(array2[num2, 3]))
			{
				num5 = GameSystem.get_chara(4);
			}
			else if (StaticData_Common.randjudge_100(array2[num2, 2]))
			{
				num5 = GameSystem.get_chara(3);
			}
			else if (StaticData_Common.randjudge_100(array2[num2, 1]))
			{
				num5 = GameSystem.get_chara(2);
			}
			else
			{
				num5 = GameSystem.get_chara(1);
			}
			// Trading four or more cards adds one extra copy through get_member and raises the
			// count shown in the message from 1 to 2. In the example above num3 is 3, so the count
			// stays 1.
			int num6 = 1;
			if (num3 >= 4)
			{
				GameSystem.Tower.get_member((CHARACTOR_NO)num5);
				num6++;
			}
			string str = GameSystem.jtext.get_trap_msg(0x2a, TableData.MemberBaseTable[num5].Param.Name, num6.ToString());
			// The popup gets the character's member table entry and -1 as the skill number, which
			// is the character form of this call.
			StaticData_Common.CharaFrame_PopUp_Create(true, TableData.MemberBaseTable[num5], -1, str);
		}
	}

	/// <summary>
	/// Uses the same structure and tables as yorisiro_trade, applied to the 99-slot skill box. A
	/// slot counts when skill_no is not -1 and Num is at least 1, and the result is drawn with
	/// get_item instead of get_chara.
	/// </summary>
	private void skill_trade()
	{
		bool flag = true;
		int num = 0;
		while (num < 99)
		{
			if (GameSystem.Tower.GetSkill_Box[num].skill_no == -1 || GameSystem.Tower.GetSkill_Box[num].Num < 1)
			{
				num++;
			}
			else
			{
				flag = false;
				break;
			}
		}
		if (flag)
		{
			string popup_string = GameSystem.jtext.get_trap_msg(0x40, string.Empty, string.Empty);
			StaticData_Common.create_popup_info(popup_string, string.Empty, string.Empty, string.Empty, string.Empty);
		}
		else
		{
			int[] array = new int[]
			{
				0,
				1,
				2,
				4,
				6
			};
			int[,] array2 = new int[,]
			{
				{
					0,
					0,
					0,
					0
				},
				{
					0x5f,
					5,
					1,
					1
				},
				{
					0x4b,
					0x19,
					1,
					1
				},
				{
					0x32,
					0x32,
					1,
					1
				},
				{
					1,
					0x4b,
					0x19,
					1
				},
				{
					1,
					0x32,
					0x2d,
					5
				},
				{
					1,
					20,
					0x4b,
					5
				},
				{
					1,
					1,
					0x50,
					20
				},
				{
					1,
					1,
					70,
					30
				},
				{
					1,
					1,
					50,
					50
				},
				{
					1,
					1,
					40,
					60
				},
				{
					1,
					1,
					30,
					70
				},
				{
					1,
					1,
					20,
					80
				}
			};
			int num2 = 0;
			int num3 = 0;
			for (int i = 0; i < 99; i++)
			{
				if (GameSystem.Tower.GetSkill_Box[i].skill_no != -1 && GameSystem.Tower.GetSkill_Box[i].Num >= 1)
				{
					// A skill's rank comes from SkillTable by skill_no rather than from the box
					// entry itself, and it is used as an index into the same points array.
					int rank = TableData.SkillTable[GameSystem.Tower.GetSkill_Box[i].skill_no].Rank;
					num2 += array[rank] * GameSystem.Tower.GetSkill_Box[i].Num;
					num3 += GameSystem.Tower.GetSkill_Box[i].Num;
				}
			}
			// The skill box is cleared before the roll, just as the card box is.
			GameSystem.Tower.GetSkill_Box_Reset();
			int num5;
			if (num2 >= 12)
			{
				if (StaticData_Common.randjudge_100(array2[12, 3]))
				{
					num5 = GameSystem.get_item(4);
				}
				else if (StaticData_Common.randjudge_100(array2[12, 2]))
				{
					num5 = GameSystem.get_item(3);
				}
				else if (StaticData_Common.randjudge_100(array2[12, 1]))
				{
					num5 = GameSystem.get_item(2);
				}
				else
				{
					num5 = GameSystem.get_item(1);
				}
			}
			else if (StaticData_Common.randjudge_100(array2[num2, 3]))
			{
				num5 = GameSystem.get_item(4);
			}
			else if (StaticData_Common.randjudge_100(array2[num2, 2]))
			{
				num5 = GameSystem.get_item(3);
			}
			else if (StaticData_Common.randjudge_100(array2[num2, 1]))
			{
				num5 = GameSystem.get_item(2);
			}
			else
			{
				num5 = GameSystem.get_item(1);
			}
			int num6 = 1;
			// Four or more traded skills add one extra copy through getskill and raise the count
			// in the message to 2.
			if (num3 >= 4)
			{
				GameSystem.Tower.getskill(num5);
				num6++;
			}
			string str = GameSystem.jtext.get_trap_msg(0x2b, TableData.SkillTable[num5].name, num6.ToString());
			// Passing false with a real skill number selects the skill form of the popup. The
			// member entry at index 0 is passed only because the call needs one.
			StaticData_Common.CharaFrame_PopUp_Create(false, TableData.MemberBaseTable[0], num5, str);
		}
	}

	/// <summary>
	/// All three options pick one piece of map information, and each ends with MoveOn. This event
	/// has no option that declines.
	/// </summary>
	private void seirei_switch_on(int no)
	{
		switch (no)
		{
		case 0:
		{
			GameSystem.Tower.Update_NowRoomType(6);
			this.box_num();
			RoomSystem.MoveOn();
			UnityEngine.Object.Destroy(base.gameObject);
			break;
		}
		case 1:
		{
			GameSystem.Tower.Update_NowRoomType(6);
			this.boss_name();
			RoomSystem.MoveOn();
			UnityEngine.Object.Destroy(base.gameObject);
			break;
		}
		case 2:
		{
			GameSystem.Tower.Update_NowRoomType(6);
			this.enemy_num();
			RoomSystem.MoveOn();
			UnityEngine.Object.Destroy(base.gameObject);
			break;
		}
		}
	}

	/// <summary>
	/// Counts every room on the X_NUM by Y_NUM grid whose BoxRank is not -1 and whose
	/// RoomObjectType is 0, 2 or 7, then reports that number in a popup.
	/// </summary>
	private void box_num()
	{
		int num = 0;
		for (int i = 0; i < GameSystem.Tower.X_NUM; i++)
		{
			for (int j = 0; j < GameSystem.Tower.Y_NUM; j++)
			{
				if (GameSystem.Tower.room[i, j].BoxRank != -1)
				{
					if (GameSystem.Tower.room[i, j].RoomObjectType == 2 || GameSystem.Tower.room[i, j].RoomObjectType == 7 || GameSystem.Tower.room[i, j].RoomObjectType == 0)
					{
						num++;
					}
				}
			}
		}
		string popup_string = GameSystem.jtext.get_trap_msg(0x1f, num.ToString(), string.Empty);
		StaticData_Common.create_popup_info(popup_string, string.Empty, string.Empty, string.Empty, string.Empty);
	}

	/// <summary>
	/// Looks for rooms with RoomObjectType 7 and clears hydeflg on them. The flag decides which of
	/// the two messages is shown.
	/// </summary>
	private void boss_name()
	{
		bool flag = false;
		for (int i = 0; i < GameSystem.Tower.X_NUM; i++)
		{
			for (int j = 0; j < GameSystem.Tower.Y_NUM; j++)
			{
				if (GameSystem.Tower.room[i, j].RoomObjectType == 7)
				{
					flag = true;
					GameSystem.Tower.room[i, j].hydeflg = false;
					// This break leaves only the inner j loop. The outer loop still scans the
					// remaining columns, so the first matching room in each column is revealed.
					break;
				}
			}
		}
		if (!flag)
		{
			StaticData_Common.create_popup_info(GameSystem.jtext.get_trap_msg(0x21, string.Empty, string.Empty), string.Empty, string.Empty, string.Empty, string.Empty);
		}
		else
		{
			StaticData_Common.create_popup_info(GameSystem.jtext.get_trap_msg(0x20, string.Empty, string.Empty), string.Empty, string.Empty, string.Empty, string.Empty);
		}
	}

	/// <summary>
	/// Clears hydeflg on the first type-3 room in each column, because the break ends only the
	/// inner loop. The same message is shown whether or not any such room exists.
	/// </summary>
	private void enemy_num()
	{
		for (int i = 0; i < GameSystem.Tower.X_NUM; i++)
		{
			for (int j = 0; j < GameSystem.Tower.Y_NUM; j++)
			{
				if (GameSystem.Tower.room[i, j].RoomObjectType == 3)
				{
					GameSystem.Tower.room[i, j].hydeflg = false;
					break;
				}
			}
		}
		string popup_string = GameSystem.jtext.get_trap_msg(0x22, string.Empty, string.Empty);
		StaticData_Common.create_popup_info(popup_string, string.Empty, string.Empty, string.Empty, string.Empty);
	}

	/// <summary>
	/// Options 0 and 1 apply a strong or a light stat gamble to the selected party member, and
	/// option 2 declines. Each one ends with MoveOn.
	/// </summary>
	private void hakase_switch_on(int no)
	{
		switch (no)
		{
		case 0:
		{
			GameSystem.Tower.Update_NowRoomType(6);
			this.gatturi_hakase();
			RoomSystem.MoveOn();
			UnityEngine.Object.Destroy(base.gameObject);
			break;
		}
		case 1:
		{
			GameSystem.Tower.Update_NowRoomType(6);
			this.light_hakase();
			RoomSystem.MoveOn();
			UnityEngine.Object.Destroy(base.gameObject);
			break;
		}
		case 2:
		{
			GameSystem.Tower.Update_NowRoomType(6);
			RoomSystem.MoveOn();
			UnityEngine.Object.Destroy(base.gameObject);
			break;
		}
		}
	}

	/// <summary>
	/// Acts on the frame at Selected_PartyNo. If randjudge_100(70) is true, AT and INT each rise by
	/// 3. Otherwise each drops by 1 with a floor of 1, so a value of 1 stays 1.
	/// </summary>
	private void light_hakase()
	{
		string popup_string = string.Empty;
		string empty = string.Empty;
		GameObject gameObject = RoomSystem.CharaFrame[GameSystem.Tower.Selected_PartyNo.no];
		if (StaticData_Common.randjudge_100(70))
		{
			gameObject.GetComponent<Charactor>().m_param.BaseParam.AT += 3;
			gameObject.GetComponent<Charactor>().m_param.BaseParam.INT += 3;
			// BattleParamSet_ALL is called after the base values change so that battle values are
			// rebuilt from them. The results are then saved and GRA_Update refreshes the
			// character's display.
			gameObject.GetComponent<Charactor>().m_param.BattleParamSet_ALL();
			popup_string = GameSystem.jtext.get_trap_msg(20, string.Empty, string.Empty);
			empty = GameSystem.jtext.get_trap_msg(24, gameObject.GetComponent<Charactor>().unit_name, string.Empty);
			Userdata.Save();
			gameObject.GetComponent<Charactor>().GRA_Update();
			GameObject.Find("GameSystem").GetComponent<GameSystem>().play_se(13);
		}
		else
		{
			gameObject.GetComponent<Charactor>().m_param.BaseParam.AT--;
			if (gameObject.GetComponent<Charactor>().m_param.BaseParam.AT < 1)
			{
				gameObject.GetComponent<Charactor>().m_param.BaseParam.AT = 1;
			}
			gameObject.GetComponent<Charactor>().m_param.BaseParam.INT--;
			if (gameObject.GetComponent<Charactor>().m_param.BaseParam.INT < 1)
			{
				gameObject.GetComponent<Charactor>().m_param.BaseParam.INT = 1;
			}
			gameObject.GetComponent<Charactor>().m_param.BattleParamSet_ALL();
			popup_string = GameSystem.jtext.get_trap_msg(21, string.Empty, string.Empty);
			empty = GameSystem.jtext.get_trap_msg(25, gameObject.GetComponent<Charactor>().unit_name, string.Empty);
			Userdata.Save();
			gameObject.GetComponent<Charactor>().GRA_Update();
			GameObject.Find("GameSystem").GetComponent<GameSystem>().play_se(6);
		}
		StaticData_Common.create_popup_info(popup_string, empty, string.Empty, string.Empty, string.Empty);
	}

	/// <summary>
	/// If randjudge_100(30) is true, the selected member gets +15 Kyoka_Num and +1 skill_num, and
	/// its main stats are multiplied by 1.2 and resistances by 1.1, each truncated. Otherwise the
	/// member is rebuilt from its table entry, which undoes all earlier growth except Ability and
	/// skill.
	/// </summary>
	private void gatturi_hakase()
	{
		string popup_string = string.Empty;
		string empty = string.Empty;
		GameObject gameObject = RoomSystem.CharaFrame[GameSystem.Tower.Selected_PartyNo.no];
		if (StaticData_Common.randjudge_100(30))
		{
			gameObject.GetComponent<Charactor>().m_param.BaseParam.Kyoka_Num += 15;
			gameObject.GetComponent<Charactor>().m_param.BaseParam.skill_num++;
			// HP is scaled and then rounded down to a multiple of 5. Example: 103 × 1.2 = 123.6,
			// which truncates to 123, and subtracting 123 % 5 = 3 leaves 120.
			gameObject.GetComponent<Charactor>().m_param.BaseParam.HP = (int)((float)gameObject.GetComponent<Charactor>().m_param.BaseParam.HP * 1.2f);
			if (gameObject.GetComponent<Charactor>().m_param.BaseParam.HP % 5 != 0)
			{
				gameObject.GetComponent<Charactor>().m_param.BaseParam.HP -= gameObject.GetComponent<Charactor>().m_param.BaseParam.HP % 5;
			}
			gameObject.GetComponent<Charactor>().m_param.BaseParam.AT = (int)((float)gameObject.GetComponent<Charactor>().m_param.BaseParam.AT * 1.2f);
			gameObject.GetComponent<Charactor>().m_param.BaseParam.DF = (int)((float)gameObject.GetComponent<Charactor>().m_param.BaseParam.DF * 1.2f);
			gameObject.GetComponent<Charactor>().m_param.BaseParam.AGI = (int)((float)gameObject.GetComponent<Charactor>().m_param.BaseParam.AGI * 1.2f);
			gameObject.GetComponent<Charactor>().m_param.BaseParam.DEX = (int)((float)gameObject.GetComponent<Charactor>().m_param.BaseParam.DEX * 1.2f);
			gameObject.GetComponent<Charactor>().m_param.BaseParam.INT = (int)((float)gameObject.GetComponent<Charactor>().m_param.BaseParam.INT * 1.2f);
			gameObject.GetComponent<Charactor>().m_param.BaseParam.A_Resist.SLASH = (int)((float)gameObject.GetComponent<Charactor>().m_param.BaseParam.A_Resist.SLASH * 1.1f);
			gameObject.GetComponent<Charactor>().m_param.BaseParam.A_Resist.BLOW = (int)((float)gameObject.GetComponent<Charactor>().m_param.BaseParam.A_Resist.BLOW * 1.1f);
			gameObject.GetComponent<Charactor>().m_param.BaseParam.A_Resist.THRUST = (int)((float)gameObject.GetComponent<Charactor>().m_param.BaseParam.A_Resist.THRUST * 1.1f);
			gameObject.GetComponent<Charactor>().m_param.BaseParam.E_Resist.FIRE = (int)((float)gameObject.GetComponent<Charactor>().m_param.BaseParam.E_Resist.FIRE * 1.1f);
			gameObject.GetComponent<Charactor>().m_param.BaseParam.E_Resist.WATER = (int)((float)gameObject.GetComponent<Charactor>().m_param.BaseParam.E_Resist.WATER * 1.1f);
			gameObject.GetComponent<Charactor>().m_param.BaseParam.E_Resist.WIND = (int)((float)gameObject.GetComponent<Charactor>().m_param.BaseParam.E_Resist.WIND * 1.1f);
			gameObject.GetComponent<Charactor>().m_param.BaseParam.E_Resist.GROUND = (int)((float)gameObject.GetComponent<Charactor>().m_param.BaseParam.E_Resist.GROUND * 1.1f);
			gameObject.GetComponent<Charactor>().m_param.BattleParamSet_ALL();
			popup_string = GameSystem.jtext.get_trap_msg(20, string.Empty, string.Empty);
			empty = GameSystem.jtext.get_trap_msg(22, gameObject.GetComponent<Charactor>().unit_name, string.Empty);
			// Only the successful branch raises the Hakase_Num record.
			GameSystem.guild.Records.Hakase_Num++;
			Userdata.Save();
			gameObject.GetComponent<Charactor>().GRA_Update();
			GameObject.Find("GameSystem").GetComponent<GameSystem>().play_se(13);
		}
		else
		{
			// Ability and skill are read before m_param.set overwrites them with table values, and
			// written back after it, so the reset keeps them.
			int ability = gameObject.GetComponent<Charactor>().get_BaseParam().Ability;
			int skill = gameObject.GetComponent<Charactor>().get_BaseParam().skill;
			gameObject.GetComponent<Charactor>().m_param.set(TableData.MemberBaseTable[gameObject.GetComponent<Charactor>().m_param.BaseParam.No.no]);
			gameObject.GetComponent<Charactor>().m_param.BaseParam.Ability = ability;
			gameObject.GetComponent<Charactor>().m_param.BaseParam.skill = skill;
			gameObject.GetComponent<Charactor>().m_param.BattleParamSet_ALL();
			popup_string = GameSystem.jtext.get_trap_msg(21, string.Empty, string.Empty);
			empty = GameSystem.jtext.get_trap_msg(0x17, gameObject.GetComponent<Charactor>().unit_name, string.Empty);
			Userdata.Save();
			gameObject.GetComponent<Charactor>().GRA_Update();
			// Only the reset branch calls CharaChange_Reset.
			RoomSystem.CharaChange_Reset();
			GameObject.Find("GameSystem").GetComponent<GameSystem>().play_se(6);
		}
		StaticData_Common.create_popup_info(popup_string, empty, string.Empty, string.Empty, string.Empty);
	}

	/// <summary>
	/// All three options run AutoOn, one way of dealing with the trap, MoveOn and Destroy. This
	/// event has no option that declines.
	/// </summary>
	private void damage_trap_switch_on(int no)
	{
		switch (no)
		{
		case 0:
		{
			GameSystem.Tower.Update_NowRoomType(6);
			RoomSystem.AutoOn();
			this.kaihi();
			RoomSystem.MoveOn();
			UnityEngine.Object.Destroy(base.gameObject);
			break;
		}
		case 1:
		{
			GameSystem.Tower.Update_NowRoomType(6);
			RoomSystem.AutoOn();
			this.kaijo();
			RoomSystem.MoveOn();
			UnityEngine.Object.Destroy(base.gameObject);
			break;
		}
		case 2:
		{
			GameSystem.Tower.Update_NowRoomType(6);
			RoomSystem.AutoOn();
			this.guard();
			RoomSystem.MoveOn();
			UnityEngine.Object.Destroy(base.gameObject);
			break;
		}
		}
	}

	/// <summary>
	/// The effect is placed at x = 0 and z = 0, at the height of the selected member. Each of the
	/// four party slots that is not null then loses 20% of its current hp. Example: hp 47 loses 9
	/// (9.4 truncated).
	/// </summary>
	private void guard()
	{
		GameObject gameObject = RoomSystem.CharaFrame[GameSystem.Tower.Selected_PartyNo.no];
		StaticData_Common.create_effect(0x21, new Vector3(0f, gameObject.transform.position.y, 0f), false, false);
		for (int i = 0; i < 4; i++)
		{
			if (RoomSystem.CharaFrame[i] != null)
			{
				// gameObject is reused as the loop variable after the effect has been placed.
				gameObject = RoomSystem.CharaFrame[i];
			}
			else
			{
				continue;
			}
			gameObject.GetComponent<Charactor>().Damage((int)((float)gameObject.GetComponent<Charactor>().get_BattleParam().hp() * 0.2f), 0, true);
		}
	}

	/// <summary>
	/// The selected member tries to disarm the trap. If ability 40 succeeds, the method saves and
	/// returns before any roll. Otherwise randjudge_100 gets 60 minus dex/10. Example: dex 150
	/// gives 15, so the value is 45.
	/// </summary>
	private void kaijo()
	{
		GameObject gameObject = RoomSystem.CharaFrame[GameSystem.Tower.Selected_PartyNo.no];
		int num = gameObject.GetComponent<Charactor>().get_BattleParam().dex() / 10;
		if (TableData.AbilityTable[40].exec(gameObject, gameObject, true, 40))
		{
			Userdata.SaveKeyStone();
			return;
		}
		// The true branch is the failure branch. It logs a message, plays an effect and deals 40%
		// of base HP, scaled by a random factor between 0.7 and 1.3. Example: base HP 200 gives
		// 80, so the damage falls between 56 and 104.
		if (StaticData_Common.randjudge_100(60 - num))
		{
			RoomSystem.log_tbl.LogSet(GameSystem.jtext.get_trap_msg(11, gameObject.GetComponent<Charactor>().unit_name, string.Empty), 0);
			StaticData_Common.create_effect(0x1b, gameObject.transform.position, false, false);
			float num2 = (float)gameObject.GetComponent<Charactor>().get_BaseParam().HP * 0.4f;
			gameObject.GetComponent<Charactor>().Damage((int)UnityEngine.Random.Range(num2 * 0.7f, num2 * 1.3f), 0, true);
			// A member whose hp reaches 0 or below is logged and its frame object is destroyed at
			// once.
			if (gameObject.GetComponent<Charactor>().get_BattleParam().hp() <= 0)
			{
				RoomSystem.log_tbl.LogSet(GameSystem.jtext.get_battle_msg(gameObject.GetComponent<Charactor>().unit_name, string.Empty, string.Empty, string.Empty, 2), 0);
				UnityEngine.Object.Destroy(gameObject);
			}
		}
		else
		{
			// On success every stone kind gains 5 + floor/10, using integer division. Example:
			// floor 25 gives 5 + 2 = 7.
			int num3 = 5 + GameSystem.Tower.nowfloor_get() / 10;
			string popup_string = GameSystem.jtext.get_trap_msg(10, gameObject.GetComponent<Charactor>().unit_name, string.Empty);
			string str = GameSystem.jtext.get_trap_msg(0, num3.ToString(), string.Empty);
			StaticData_Common.create_popup_info(popup_string, str, string.Empty, string.Empty, string.Empty);
			GameObject.Find("GameSystem").GetComponent<GameSystem>().play_se(13);
			for (int i = 0; i < 4; i++)
			{
				GameSystem.guild.KyokaStone[i] += num3;
			}
			Userdata.SaveKeyStone();
		}
	}

	/// <summary>
	/// Every member present rolls on its own against 60 minus agi/10. Example: agi 200 gives 20, so
	/// the value is 40. On true it logs a message and loses 35% of its current hp. Otherwise only a
	/// different log line is written.
	/// </summary>
	private void kaihi()
	{
		GameObject gameObject = RoomSystem.CharaFrame[GameSystem.Tower.Selected_PartyNo.no];
		StaticData_Common.create_effect(0x21, new Vector3(0f, gameObject.transform.position.y, 0f), false, false);
		for (int i = 0; i < 4; i++)
		{
			if (RoomSystem.CharaFrame[i] != null)
			{
				gameObject = RoomSystem.CharaFrame[i];
			}
			else
			{
				continue;
			}
			int num = gameObject.GetComponent<Charactor>().get_BattleParam().agi() / 10;
			if (StaticData_Common.randjudge_100(60 - num))
			{
				RoomSystem.log_tbl.LogSet(GameSystem.jtext.get_trap_msg(9, gameObject.GetComponent<Charactor>().unit_name, string.Empty), 0);
				gameObject.GetComponent<Charactor>().Damage((int)((float)gameObject.GetComponent<Charactor>().get_BattleParam().hp() * 0.35f), 0, true);
			}
			else
			{
				RoomSystem.log_tbl.LogSet(GameSystem.jtext.get_trap_msg(8, gameObject.GetComponent<Charactor>().unit_name, string.Empty), 0);
			}
		}
	}

	/// <summary>
	/// Same three approaches as damage_trap_switch_on, routed to the stronger versions of the trap.
	/// </summary>
	private void big_trap_switch_on(int no)
	{
		switch (no)
		{
		case 0:
		{
			GameSystem.Tower.Update_NowRoomType(6);
			RoomSystem.AutoOn();
			this.big_kaihi();
			RoomSystem.MoveOn();
			UnityEngine.Object.Destroy(base.gameObject);
			break;
		}
		case 1:
		{
			GameSystem.Tower.Update_NowRoomType(6);
			RoomSystem.AutoOn();
			this.big_kaijo();
			RoomSystem.MoveOn();
			UnityEngine.Object.Destroy(base.gameObject);
			break;
		}
		case 2:
		{
			GameSystem.Tower.Update_NowRoomType(6);
			RoomSystem.AutoOn();
			this.big_guard();
			RoomSystem.MoveOn();
			UnityEngine.Object.Destroy(base.gameObject);
			break;
		}
		}
	}

	/// <summary>
	/// Same as guard, but each member present loses 30% of its current hp. Example: hp 47 loses 14
	/// (14.1 truncated).
	/// </summary>
	private void big_guard()
	{
		GameObject gameObject = RoomSystem.CharaFrame[GameSystem.Tower.Selected_PartyNo.no];
		StaticData_Common.create_effect(0x21, new Vector3(0f, gameObject.transform.position.y, 0f), false, false);
		for (int i = 0; i < 4; i++)
		{
			if (RoomSystem.CharaFrame[i] != null)
			{
				gameObject = RoomSystem.CharaFrame[i];
			}
			else
			{
				continue;
			}
			gameObject.GetComponent<Charactor>().Damage((int)((float)gameObject.GetComponent<Charactor>().get_BattleParam().hp() * 0.3f), 0, true);
		}
	}

	/// <summary>
	/// Same as kaijo with harsher numbers: dex/8 lowers the roll value, and damage is 60% of base
	/// HP scaled by a factor between 0.5 and 1.5. Example: base HP 200 gives 120, so the damage
	/// falls between 60 and 180.
	/// </summary>
	private void big_kaijo()
	{
		GameObject gameObject = RoomSystem.CharaFrame[GameSystem.Tower.Selected_PartyNo.no];
		int num = gameObject.GetComponent<Charactor>().get_BattleParam().dex() / 8;
		if (TableData.AbilityTable[40].exec(gameObject, gameObject, true, 40))
		{
			Userdata.SaveKeyStone();
			return;
		}
		if (StaticData_Common.randjudge_100(60 - num))
		{
			RoomSystem.log_tbl.LogSet(GameSystem.jtext.get_trap_msg(11, gameObject.GetComponent<Charactor>().unit_name, string.Empty), 0);
			StaticData_Common.create_effect(0x1b, gameObject.transform.position, false, false);
			float num2 = (float)gameObject.GetComponent<Charactor>().get_BaseParam().HP * 0.6f;
			gameObject.GetComponent<Charactor>().Damage((int)UnityEngine.Random.Range(num2 * 0.5f, num2 * 1.5f), 0, true);
			if (gameObject.GetComponent<Charactor>().get_BattleParam().hp() <= 0)
			{
				RoomSystem.log_tbl.LogSet(GameSystem.jtext.get_battle_msg(gameObject.GetComponent<Charactor>().unit_name, string.Empty, string.Empty, string.Empty, 2), 0);
				UnityEngine.Object.Destroy(gameObject);
			}
		}
		else
		{
			// The success reward is 15 + floor/5 of each stone kind. Example: floor 25 gives 15 +
			// 5 = 20.
			int num3 = 0xf + GameSystem.Tower.nowfloor_get() / 5;
			string popup_string = GameSystem.jtext.get_trap_msg(10, gameObject.GetComponent<Charactor>().unit_name, string.Empty);
			string str = GameSystem.jtext.get_trap_msg(0, num3.ToString(), string.Empty);
			StaticData_Common.create_popup_info(popup_string, str, string.Empty, string.Empty, string.Empty);
			GameObject.Find("GameSystem").GetComponent<GameSystem>().play_se(13);
			for (int i = 0; i < 4; i++)
			{
				GameSystem.guild.KyokaStone[i] += num3;
			}
			Userdata.SaveKeyStone();
		}
	}

	/// <summary>
	/// Same as kaihi, but agi is divided by 8 and a failed member loses 45% of its current hp.
	/// Example: agi 200 gives 25, so the value is 35.
	/// </summary>
	private void big_kaihi()
	{
		GameObject gameObject = RoomSystem.CharaFrame[GameSystem.Tower.Selected_PartyNo.no];
		StaticData_Common.create_effect(0x21, new Vector3(0f, gameObject.transform.position.y, 0f), false, false);
		for (int i = 0; i < 4; i++)
		{
			if (RoomSystem.CharaFrame[i] != null)
			{
				gameObject = RoomSystem.CharaFrame[i];
			}
			else
			{
				continue;
			}
			int num = gameObject.GetComponent<Charactor>().get_BattleParam().agi() / 8;
			if (StaticData_Common.randjudge_100(60 - num))
			{
				RoomSystem.log_tbl.LogSet(GameSystem.jtext.get_trap_msg(9, gameObject.GetComponent<Charactor>().unit_name, string.Empty), 0);
				gameObject.GetComponent<Charactor>().Damage((int)((float)gameObject.GetComponent<Charactor>().get_BattleParam().hp() * 0.45f), 0, true);
			}
			else
			{
				RoomSystem.log_tbl.LogSet(GameSystem.jtext.get_trap_msg(8, gameObject.GetComponent<Charactor>().unit_name, string.Empty), 0);
			}
		}
	}

	private void Start()
	{
	}

	private void Update()
	{
	}
}
