/*
 * Drives battles through the same button taps a player would make, then calls the battle formulas
 * and unit methods directly to check their bounds and state rules. IntoFight reuses the Game
 * helpers to enter the tower and then rebuilds the room east of the start, at [4, 3], so that
 * Enter can walk into it. Tests then set HP, stats and abilities on the live enemy and member
 * objects before acting. Loops run turns until a state changes, with a cap on the count so that a
 * stalled fight ends at the assertion instead of running forever. ReadEvents clears any pop-ups
 * between turns.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Battles, through the room's buttons; then the damage, hit, critical and state rules.</summary>
public class BattleTests : Game
{
	static Tower_Param Tower { get { return GameSystem.Tower; } }
	/// <summary>
	/// This is built fresh from the room's Enemy array on every read, with empty slots left out, so
	/// enemies added later by EnemySet are counted.
	/// </summary>
	IEnumerable<EnemyParam> Enemies { get { return Tower.room[4, 3].Enemy.Where(e => e != null); } }

	/// <summary>Into the tower, then east into a room of enemies (the arrows are laid out with that room open).</summary>
	void IntoFight(bool boss = false)
	{
		IntoTower();
		// The type is set before the room scene loads, so that the east arrow is laid out. The
		// room only gets its real contents after Idle, once the scene has settled.
		Tower.room[4, 3].RoomObjectType = 6;
		Type("tap modoru ChangeScene scene_name=room");
		Idle();
		if (boss)
		{
			// This scans the 7x7 grid as 49 flat indices and takes the first room of that type.
			// For example, b = 17 gives x = 3 and y = 2. First throws if no room matches.
			int b = Enumerable.Range(0, 49).First(i => Tower.room[i % 7, i / 7].RoomObjectType == 7);
			Tower.room[4, 3] = Tower.room[b % 7, b / 7];
		}
		else
		{
			Tower.room[4, 3].RoomObjectType = 0;
			// EnemySet fills the room's enemy slots. BoxRank has to be set after this call, which
			// is why the order matters.
			Tower.EnemySet(4, 3);
			Tower.room[4, 3].BoxRank = -1;	// no box behind the enemies
		}
	}

	void Enter()
	{
		Type("tap RoomSystem/commandArea/move_cursor/east");
		Turn();
	}

	void Turn()
	{
		Idle();
		ReadEvents();
	}

	/// <summary>
	/// Each read takes a new snapshot of the log, so a value read before a turn does not change
	/// when later turns log more lines.
	/// </summary>
	List<string> logged { get { return Logged().ToList(); } }

	[Fact]
	public void EachMembersWeaponWinsTheFightAndTheEnemiesDropStones()
	{
		IntoFight();
		// Enemies at 1 HP fall to any hit that lands, so the fight ends within the 30-turn cap
		// unless every attack misses.
		foreach (var e in Enemies) e.BattleParam.HP = 1;
		Enter();
		Assert.True(RoomSystem.BattleMode);
		Assert.EndsWith("が現れた", logged.Last());
		// This is the stone total before the fight; the drop is proved by the total rising
		// afterwards.
		int stones = GameSystem.guild.KyokaStone.Sum();
		for (int turn = 0; turn < 30 && RoomSystem.BattleMode; turn++)
		{
			Type("tap RoomSystem/commandArea/btn_wepon", "tap RoomSystem/commandArea/btn_wepon");
			Turn();
		}
		Assert.False(RoomSystem.BattleMode);
		Assert.Contains(logged, l => l == "剣士のソード" || l == "メイジのメイス");
		Assert.Contains(logged, l => l.EndsWith("を倒した"));
		Assert.True(GameSystem.guild.KyokaStone.Sum() > stones);
		Assert.True(GameSystem.guild.Records.Enemy >= 1);
		// Once won, the room records that the battle has ended, and the party goes back to moving.
		Assert.Equal((int)RoomImage.ROOM_OBJ.BATTLE_END, Tower.room[4, 3].RoomObjectType);
		Assert.True(RoomSystem.MoveMode);
	}

	[Fact]
	public void TheSecondEnemyTappedTakesTheSecondMembersHit()
	{
		IntoFight();
		while (Enemies.Count() < 2) Tower.EnemySet(4, 3);
		Tower.room[4, 3].BoxRank = -1;
		foreach (var e in Enemies) e.BattleParam.HP = 9999;
		// Both members get enough HP to survive the up-to-five enemy turns below.
		for (int i = 0; i < 2; i++) GameSystem.guild.Member_Box[i].Member.BattleParam.HP = 9000;
		Enter();
		// This is the second root named "enemy" in scene order, which is the one that "tap
		// enemy#2" selects.
		var second = Engine.Roots().Where(g => g.name == "enemy").ElementAt(1).GetComponent<Enemy>();
		Type("tap enemy#2", "tap CharaFrame#2");
		// Tapping an enemy and a frame sets the tower's selected target and attacker. Frame #2 is
		// party slot 1.
		Assert.Equal(second.PartyNo.no, Tower.Selected_MobNo.no);
		Assert.Equal(1, Tower.Selected_PartyNo.no);
		for (int turn = 0; turn < 5 && second.e_param.BattleParam.HP == 9999; turn++)	// a hit may miss
		{
			Type("tap RoomSystem/commandArea/btn_wepon");
			Turn();
		}
		Assert.True(second.e_param.BattleParam.HP < 9999);
		// Only the tapped target loses HP; every other enemy still has exactly 9999.
		Assert.All(Enemies.Where(e => e != second.e_param), e => Assert.Equal(9999, e.BattleParam.HP));
	}

	[Fact]
	public void ABossesFallOpensTheStairs()
	{
		IntoFight(true);
		foreach (var e in Enemies) e.BattleParam.HP = 1;
		Enter();
		// The boss's entry message must be logged as soon as the party walks in, and before the
		// fight the stairs are still shut.
		Assert.Contains(GameSystem.jtext.get_common_msg(15), logged);
		Assert.False(Tower.Up_Stairs_flg);
		for (int turn = 0; turn < 30 && RoomSystem.BattleMode; turn++)
		{
			Type("tap RoomSystem/commandArea/allattack btn_AllAttack");
			Turn();
		}
		Assert.True(Tower.Up_Stairs_flg);
		// Defeating the boss sets the stairs flag and logs a second message.
		Assert.Contains(GameSystem.jtext.get_common_msg(16), logged);
	}

	[Fact]
	public void ASkillSpendsACharge()
	{
		IntoFight();
		foreach (var e in Enemies) e.BattleParam.HP = 9999;
		Enter();
		var mage = GameSystem.guild.Member_Box[1].Member;
		// This is the mage's charge count before any cast; the loop stops as soon as it changes.
		int charges = mage.BattleParam.skill_num;
		for (int i = 0; i < 2; i++) GameSystem.guild.Member_Box[i].Member.BattleParam.HP = 9000;
		for (int turn = 0; turn < 5 && mage.BattleParam.skill_num == charges; turn++)	// an ailment may cost a turn
		{
			// next_chara moves the command to the mage in slot 1, and then the skill and weapon
			// buttons are tapped for that member.
			Type("tap RoomSystem/commandArea/next next_chara", "tap RoomSystem/commandArea/btn_skill", "tap RoomSystem/commandArea/btn_wepon");
			Turn();
		}
		Assert.Contains("メイジのファイア", logged);
		Assert.Equal(charges - 1, mage.BattleParam.skill_num);
		// The frame shows the count after numeric_changer. With 3 charges, for example, it shows
		// the converted form of "2".
		Assert.Equal(GameSystem.jtext.numeric_changer((charges - 1).ToString()), RoomSystem.CharaFrame[1].transform.Find("skillnum/text").GetComponent<string_data>().data);
	}

	[Fact]
	public void AnalyzeShowsTheEnemysSheetAndTheOrderListItsTurn()
	{
		IntoFight();
		Enter();
		GameSystem.guild.Member_Box[0].Member.BattleParam.skill = 70;	// the analyze book
		// The active character is switched to slot 0 directly, so the skill button uses the book
		// set just above.
		RoomSystem.CharaChange((PARTY_NO)0);
		Type("tap RoomSystem/commandArea/btn_skill", "tap YesNo_Popup/yes YesClick");
		// The analysis sheet's name must equal the name of the first enemy that is on screen.
		Assert.Equal(RoomSystem.EnemyFrame.First(f => f != null).GetComponent<Unit>().unit_name, Shown("MobParam/label_name/text"));

		Type("tap RoomSystem/commandArea/actlist actlist_btn");
		var order = Engine.Roots().Single(g => g.name == "act_list").transform.GetComponentsInChildren<string_data>().Select(d => d.data).ToList();
		// Each entry is one unit's turn: the two party members plus every enemy present, with none
		// repeated.
		Assert.Equal(2 + Enemies.Count(), order.Count);
		Assert.Equal(order.Count, order.Distinct().Count());	// each unit its own place
		// Tapping the list closes it and removes its root from the scene.
		Type("tap act_list");
		Assert.DoesNotContain(Engine.Roots(), g => g.name == "act_list");
	}

	[Fact]
	public void AnEscapeLeavesTheRoomOrCostsTheTurn()
	{
		IntoFight();
		foreach (var e in Enemies) e.BattleParam.HP = 9999;
		Enter();
		for (int i = 0; i < 2; i++) GameSystem.guild.Member_Box[i].Member.BattleParam.HP = 9000;
		// An escape can fail and cost the turn, so it is retried for up to 20 turns.
		for (int turn = 0; turn < 20 && RoomSystem.BattleMode; turn++)
		{
			Type("tap RoomSystem/BattleSystem/escape/west");
			Turn();
		}
		Assert.False(RoomSystem.BattleMode);
		// A successful escape puts the party back in the start room at (3, 3), which is west of
		// the battle room.
		Assert.Equal((3, 3), (Tower.Now_X, Tower.Now_Y));
		// Only the escape that worked is counted; failed tries leave the count unchanged.
		Assert.Equal(1, GameSystem.guild.Records.Escape_Num);
		Assert.Equal(0, Tower.room[4, 3].RoomObjectType);	// the enemies stay
	}

	[Fact]
	public void AWipeWithNoOneLeftInTheGuildBringsBackTheStartersWithNothing()
	{
		ToTown();
		// Slots 0–3 are put in the party, and the copies left in the guild are set to zero, so no
		// one can stand in after the wipe.
		for (int m = 0; m < 4; m++) { GameSystem.guild.PartyMember[m].no = m; GameSystem.guild.Member_Box[m].Member_Num = 0; }
		Type("tap menu/tansaku TansakuBtn", "tap YesNo_Popup/yes YesClick");
		Idle();
		Tower.room[4, 3].RoomObjectType = 6;
		Type("tap modoru ChangeScene scene_name=room");
		Idle();
		Tower.room[4, 3].RoomObjectType = 0;
		Tower.EnemySet(4, 3);
		// Enemies with this much HP survive every attack, while members at 1 HP fall quickly.
		foreach (var e in Enemies) e.BattleParam.HP = 99999;
		Enter();
		for (int m = 0; m < 4; m++) GameSystem.guild.Member_Box[m].Member.BattleParam.HP = 1;
		// The loop runs until the wipe sends the game out of the room scene, or until 40 turns
		// pass.
		for (int turn = 0; turn < 40 && Scene == "room"; turn++)
		{
			Type("tap RoomSystem/commandArea/allattack btn_AllAttack");
			Turn();
		}
		Assert.Equal("Town", Scene);
		Assert.False(GameSystem.tansaku_flg);
		// The game is booted again, so the checks below read what the wipe saved and not what is
		// in memory.
		Player.Boot();
		// The first three starters come back with one copy each, the fourth with none, and stones
		// and keys are all at zero.
		Assert.Equal(new[] { 1, 1, 1, 0 }, Enumerable.Range(0, 4).Select(i => GameSystem.guild.Member_Box[i].Member_Num));
		Assert.Equal(new[] { 0, 0, 0, 0 }, GameSystem.guild.KyokaStone);
		Assert.Equal(new[] { 0, 0, 0, 0 }, GameSystem.guild.Key);
	}

	[Fact]
	public void DamageHitAndCriticalStayWithinTheirBoundsAndRolls()
	{
		IntoTower();
		// Every formula here includes a random roll, so it is called 50 times to make a bound that
		// only holds on some rolls likely to fail.
		for (int i = 0; i < 50; i++)
		{
			Assert.InRange(StaticData_Common.damage_calc1(100, 100, 1, 1), 72, 88);	// 20 + 60, within 10%
			Assert.InRange(StaticData_Common.damage_calc1(100, 10, 1, 1), 135, 165);	// capped at 1.5 x AT
			Assert.InRange(StaticData_Common.damage_calc1(100, 100, 2, 1), 144, 176);	// the attacker's side doubles
			Assert.Equal(1, StaticData_Common.damage_calc1(1, 100, 1, 100));	// never below 1
			Assert.Equal(30, StaticData_Common.damage_calc2(100, 0, 999, 1, 1, 10, 10, 0, 0, 9));	// never below 30% of the base
			Assert.InRange(StaticData_Common.doge_calc(50, 100), 12, 15);
			Assert.InRange(StaticData_Common.doge_calc(1, 999), 45, 55);	// 50 before the roll
			Assert.Equal(1, StaticData_Common.doge_calc(999, 0));	// never 0
			Assert.InRange(StaticData_Common.cri_calc(100), 2, 3);
			Assert.InRange(StaticData_Common.cri_calc(5000), 13, 16);	// 15 before the roll
			Assert.Equal(1, StaticData_Common.cri_calc(0));
		}
	}

	[Fact]
	public void AnAreaSkillsCriticalLandsAfterTheTargetBeforeItEvaded()
	{
		IntoFight();
		while (Enemies.Count() < 2) Tower.EnemySet(4, 3);
		Tower.room[4, 3].BoxRank = -1;
		Enter();
		var sword = RoomSystem.CharaFrame[0];
		sword.GetComponent<Charactor>().m_param.BattleParam.DEX = 5000;	// criticals at their highest rate
		// The targets are taken in frame order; the skill below is cast at frame 0, and because it
		// is an area skill it still reaches both.
		var targets = RoomSystem.EnemyFrame.Where(f => f != null).Select(f => f.GetComponent<Enemy>().e_param).ToList();
		foreach (var t in targets) t.BattleParam.Ability = ConstData.ABILITY.vampire;	// none that turns a hit aside
		targets[0].BattleParam.AGI = 999;	// evades about half the time
		targets[1].BattleParam.state_err[0] = (int)Unit.state_err.confuse;	// can't evade
		for (int i = 0; i < 200; i++)	// sonic rush, over every enemy
		{
			// HP is reset before each cast, so any drop below 9999 shows that this cast hit.
			foreach (var t in targets) t.BattleParam.HP = 9999;
			TableData.SkillTable[58].exec(sword, RoomSystem.EnemyFrame[0], true, 58);
			// The confused target cannot evade, so it must be hit on all 200 casts, including the
			// casts where the first target evaded.
			Assert.True(targets[1].BattleParam.HP < 9999);
		}
	}

	[Fact]
	public void AilmentsAreHeldOnceHurtAndHealAsTheirMessagesSay()
	{
		IntoFight();
		Enter();
		var sword = RoomSystem.CharaFrame[0].GetComponent<Charactor>();
		sword.on_StateErr(StaticData_Common.STATE_ERR_0_SHIBIRE);
		// The first time the ailment is applied it logs the message checked here. Applying it a
		// second time is refused with "no effect" and leaves only one slot holding it.
		Assert.Equal("剣士は毒に犯された", Logged().Last());
		sword.on_StateErr(StaticData_Common.STATE_ERR_0_SHIBIRE);
		Assert.Equal("しかし剣士には効果がなかった", Logged().Last());
		Assert.Single(sword.get_BattleParam().state_err, e => e == StaticData_Common.STATE_ERR_0_SHIBIRE);
		Assert.True(sword.OnStateErr_Checker(StaticData_Common.STATE_ERR_0_SHIBIRE));

		sword.poizon_exe();
		// Poison takes 45 of the 300 base HP.
		Assert.Equal(300 - 45, sword.get_BattleParam().HP);	// 15% of the base HP
		sword.state_err_clear(StaticData_Common.STATE_ERR_0_SHIBIRE);
		Assert.False(sword.OnStateErr_Checker(StaticData_Common.STATE_ERR_0_SHIBIRE));
		// Select is deferred, so each ailment is applied while Assert.Equal walks the sequence, in
		// the order of the constants.
		var said = new[] { StaticData_Common.STATE_ERR_1_POIZON, StaticData_Common.STATE_ERR_2_CHARM, StaticData_Common.STATE_ERR_3_CONFUSION, StaticData_Common.STATE_ERR_4_SLEEP }
			.Select(e => { sword.on_StateErr(e); return Logged().Last(); });
		Assert.Equal(new[] { "剣士は眠ってしまった", "剣士は魅了された", "剣士は呪いにかかった", "剣士は麻痺した" }, said);
		var foe = RoomSystem.EnemyFrame.First(f => f != null).GetComponent<Enemy>();
		foe.e_param.BattleParam.Ability = ConstData.ABILITY.vampire;	// no reaction to an ailment
		sword.m_param.BattleParam.INT = 5000;	// every ailment skill lands
		// Skills 26 to 29 run in order as the assertion enumerates the sequence, and each one's
		// last log line is the message for the foe.
		var cast = new[] { 26, 27, 28, 29 }.Select(n => { TableData.SkillTable[n].exec(sword.gameObject, foe.gameObject, true, n); return Logged().Last(); });
		Assert.Equal(new[] { "は眠ってしまった", "は魅了された", "は麻痺した", "は呪いにかかった" }.Select(m => foe.unit_name + m), cast);	// スリープ, チャーム, パライズ, 呪い

		sword.Heal(9999);
		// Healing stops at the base HP of 300, so a later 300 damage brings HP to exactly 0.
		Assert.Equal(300, sword.get_BattleParam().HP);	// up to the base HP
		sword.Damage(300, StaticData_Common.ELEMENT_001_SLASH);
		Assert.Equal(0, sword.get_BattleParam().HP);
		Assert.Equal(-1, GameSystem.guild.PartyMember[0].no);	// the fallen leave the party
	}

	[Fact]
	public void AStrongerChangeReplacesAWeakerOneAndTurnsOnlyGrow()
	{
		IntoFight();
		Enter();
		var sword = RoomSystem.CharaFrame[0].GetComponent<Charactor>();
		// The array is held by reference, so every read below sees the changes that StateUpDown_ON
		// makes.
		var at = sword.get_BattleParam().ud_param;
		int slot = StaticData_Common.UD_PARAM_1_SLASH;
		sword.StateUpDown_ON(slot, 10, 3);
		sword.StateUpDown_ON(slot, 5, 5);	// weaker: refused
		Assert.Equal((10, 3), (at[slot].param, at[slot].turn));
		sword.StateUpDown_ON(slot, 20, 2);
		// A stronger value replaces the weaker one, but its 2 turns do not cut the 3 already left.
		Assert.Equal((20, 3), (at[slot].param, at[slot].turn));
		sword.StateUpDown_ON(slot, -10, 1);	// a debuff goes under any buff
		sword.StateUpDown_ON(slot, -5, 1);	// a milder one is refused
		Assert.Equal(-10, at[slot].param);
		sword.StateUpDown_ON(slot, -10, 5);	// an equal one is taken
		Assert.Equal((-10, 5), (at[slot].param, at[slot].turn));
		// Each TurnNext call counts down by one turn. After five calls the slot's turns and value
		// are both back to 0.
		for (int t = 0; t < 5; t++) sword.StateUpDown_TurnNext();
		Assert.Equal((0, 0), (at[slot].param, at[slot].turn));
	}

	[Fact]
	public void AnEnemysReactionLeavesItsStatChangesTheirTurns()
	{
		IntoFight();
		Enter();
		var foe = RoomSystem.EnemyFrame.First(f => f != null).GetComponent<Enemy>();
		foe.e_param.BattleParam.Ability = 46;	// rages when an ailment lands: AT up for 5 turns
		foe.on_StateErr(StaticData_Common.STATE_ERR_3_CONFUSION);
		// The ailment queues the ability as the foe's next action, and action_exe carries it out.
		Assert.Equal(Action.ACTION.ABILITY, foe.action);
		foe.action_exe();
		Assert.Equal(5, foe.get_BattleParam().ud_param[1].turn);
	}
}
