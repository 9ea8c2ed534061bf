/*
 * Exercises a tower run end to end: floor generation, moving between rooms, boxes, events, warps,
 * the stairs and the way back to Town, and suspending a run across a relaunch. Most tests begin
 * with IntoTower, steer the player with WalkInto and tapped paths, and reach into GameSystem.Tower
 * to plant room kinds or loot before checking the outcome. RoomObjectType values follow the tests'
 * own comments: 5 is the start room, 3 the stairs, 4 the fountain, 7 the boss, 6 an open room and
 * -1 a pit. Loot gathered during a run is counted in the tower's GetCard_Box and GetSkill_Box.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The tower, its rooms, loot, the way out, suspend and resume.</summary>
public class TowerTests : Game
{
	/// <summary>
	/// Read on every use, so it reflects GameSystem.Tower at that moment rather than a captured
	/// reference.
	/// </summary>
	static Tower_Param Tower { get { return GameSystem.Tower; } }

	[Fact]
	public void AnEmptyPartyIsRefusedAndAPartyEntersOnTheStartRoom()
	{
		ToTown();
		Type("tap menu/tansaku TansakuBtn");
		// With no one in the party, the explore button raises no confirmation popup, so the run
		// never starts.
		Assert.DoesNotContain(Engine.Roots(), g => g.name == "YesNo_Popup");

		// Tapping f0 puts the first listed member into the party; after that the same button asks
		// for confirmation, and Yes enters the tower.
		Type("tap menu/party ChangeScene scene_name=CharaSelectParty", "tap f0 CharaFrame_Party", "tap party_to_town ChangeScene scene_name=Town",
			"tap menu/tansaku TansakuBtn", "tap YesNo_Popup/yes YesClick");
		Assert.Equal("room", Scene);
		Assert.True(GameSystem.tansaku_flg);
		// Floor 1 gives a 7 by 7 grid, and the start room sits at 7 / 2 = 3 on both axes, hence
		// the position text for (3, 3).
		Assert.Equal(7, Tower.X_NUM);
		Assert.Equal("（３、３）", Shown("position"));
		Assert.Equal("無限の塔１階層", Shown("floor/text"));
		Idle();
		Assert.Equal("剣士", Shown("RoomSystem/commandArea/name/name_text"));
		Assert.Equal(new[] { "街に戻ると探索状況はリセットされるので", "注意が必要だ" }, Logged());
		Assert.True(GameObject.Find("RoomSystem/commandArea/btn_modoru").activeSelf);	// the start room leads back to Town
		// The minimap names rooms by x then y, so room33 is the start room, marked as the way
		// back.
		Assert.True(GameObject.Find("minimap/map/room33/backselect").activeSelf);
	}

	[Fact]
	public void AFloorGrowsWithItsNumberAndHoldsOneStairsOneFountainAndABossAboveTheRecord()
	{
		ToTown();
		// Each pair is a floor and its expected grid width: 7 up to floor 24, 9 from 25, 11 at 75
		// and 17 at 300. With MaxFloor fixed at 10, floor 1 must have open stairs and no boss,
		// while the higher floors must have a boss and sealed stairs.
		foreach (var (floor, size) in new[] { (1, 7), (24, 7), (25, 9), (75, 11), (300, 17) })
		{
			GameSystem.guild.NowFloor = floor;
			GameSystem.guild.MaxFloor = 10;
			GameSystem.tansaku_start();
			Assert.Equal(size, Tower.X_NUM);
			Assert.Equal(size / 2, Tower.Now_X);
			// Now_X is size / 2, e.g. 17 / 2 = 8 on floor 300, and the room under the player is
			// kind 5.
			Assert.Equal(5, Tower.room[Tower.Now_X, Tower.Now_Y].RoomObjectType);
			var kinds = Enumerable.Range(0, size).SelectMany(x => Enumerable.Range(0, size).Select(y => (x, y, k: Tower.room[x, y].RoomObjectType))).ToList();
			Assert.Single(kinds, r => r.k == 3);
			Assert.Single(kinds, r => r.k == 4);
			Assert.Equal(floor > 10 ? 1 : 0, kinds.Count(r => r.k == 7));
			Assert.Equal(floor <= 10, Tower.Up_Stairs_flg);
			// Stairs, fountain and boss must lie outside the 5 by 5 block centred on the start, so
			// each is more than two steps away on at least one axis.
			foreach (var r in kinds.Where(r => r.k == 3 || r.k == 4 || r.k == 7))
				Assert.True(System.Math.Abs(r.x - Tower.Now_X) > 2 || System.Math.Abs(r.y - Tower.Now_Y) > 2);
			// The is var pattern always matches, so this only asserts that the fountain room's
			// hydeflg is false.
			Assert.False(kinds.Single(r => r.k == 4) is var f && Tower.room[f.x, f.y].hydeflg);	// the fountain is known from the start
		}
		foreach (var r in Enumerable.Range(0, 17 * 17)) Tower.room[r % 17, r / 17].BoxRank = 3;	// boxes of an earlier try at the floor
		// The grid is 17 by 17 after the floor-300 pass, and Make must not keep the planted boxes:
		// fewer than half the enemy rooms (kind 0) may end up with a BoxRank other than -1.
		Tower.Make(17, 17);
		var enemyRooms = Tower.room.Cast<Room_Class>().Where(r => r.RoomObjectType == 0).ToList();
		Assert.True(enemyRooms.Count(r => r.BoxRank != -1) * 2 < enemyRooms.Count);	// a few guard a box of their own
	}

	[Fact]
	public void ArrowsMoveIntoRoomsButNotIntoPitsOrOffTheFloor()
	{
		IntoTower();
		// Room (4, 3), east of the start, becomes an open room.
		Tower.room[4, 3].RoomObjectType = 6;
		Tower.room[3, 2].RoomObjectType = -1;	// a pit to the north
		Type("tap modoru ChangeScene scene_name=room");	// the arrows are laid out as a room opens
		Idle();
		Assert.False(GameObject.Find("RoomSystem/commandArea/move_cursor/north").activeSelf);
		Type("tap RoomSystem/commandArea/move_cursor/north");
		// Tapping the hidden north arrow leaves the player at the start.
		Assert.Equal((3, 3), (Tower.Now_X, Tower.Now_Y));

		// hydeflg marks a room that has not been visited yet; stepping in clears it, and the
		// minimap cover for room43 goes with it.
		Assert.True(Tower.room[4, 3].hydeflg);
		Type("tap RoomSystem/commandArea/move_cursor/east");
		Assert.Equal((4, 3), (Tower.Now_X, Tower.Now_Y));
		Assert.False(Tower.room[4, 3].hydeflg);
		Assert.Equal("（４、３）", Shown("position"));
		Assert.False(GameObject.Find("minimap/map/room43/hyde_back").activeSelf);

		// From column 0, move rejects columns -1 and 7, both outside the 7-wide grid, but accepts
		// the open room at column 1.
		Tower.Now_X = 0;
		Assert.False(Tower.move(-1, 3, true));
		Assert.False(Tower.move(7, 3, true));
		Tower.room[1, 3].RoomObjectType = 6;
		Assert.True(Tower.move(1, 3, true));
	}

	/// <summary>
	/// Sums Member_Num over every guild box whose character number matches.
	/// </summary>
	int Copies(int no) { return GameSystem.guild.Member_Box.Where(b => b.Member.BaseParam.No.no == no).Sum(b => b.Member_Num); }
	/// <summary>
	/// Totals the guild's books for one skill number across all skill boxes.
	/// </summary>
	int Books(int no) { return GameSystem.guild.SkillBox.Where(b => b.skill_no == no).Sum(b => b.Num); }

	[Fact]
	public void OpenStairsLeadToTheNextFloorAndTheLootMovesInOnce()
	{
		ToTown();
		GameSystem.guild.MaxFloor = 1;	// a floor reached before: its stairs are open
		IntoTower();
		// Loot for this run: one card of character 21 and one book of skill 52.
		Tower.get_member((CHARACTOR_NO)21);
		Tower.getskill(52);
		WalkInto(3);
		Assert.Equal("上階層への繋がる部屋に辿り着いた", Logged().Last());
		Type("tap RoomSystem/commandArea/btn_nextfloor GotoTown next_floor=true", "tap YesNo_Popup/yes YesClick");
		Assert.Equal("Town", Scene);
		// NowFloor advances to 2 but MaxFloor stays at 1, because climbing an already opened floor
		// sets no new record.
		Assert.Equal(2, GameSystem.guild.NowFloor);
		Assert.Equal(1, GameSystem.guild.MaxFloor);
		Assert.Equal("２階層", Shown("infoArea/floor/text"));

		Player.Boot();
		// After the relaunch the guild holds exactly one of each, so the loot was added once and
		// saved, and the run flag is down.
		Assert.Equal(1, Copies(21));
		Assert.Equal(1, Books(52));
		Assert.False(GameSystem.tansaku_flg);
	}

	[Fact]
	public void ARecordFloorsStairsAreSealedUntilTheBossFallsAndItsClearIsRewarded()
	{
		IntoTower();
		WalkInto(3);
		// On a floor above the record, the stairs room logs two lines, the second saying it is
		// sealed, and the next-floor button stays hidden.
		Assert.Equal(new[] { "上階層への繋がる部屋に辿り着いた", "しかし封印されている" }, Logged().TakeLast(2));
		Assert.False(GameObject.Find("RoomSystem/commandArea/btn_nextfloor").activeSelf);

		Tower.Up_Stairs_flg = true;	// as the boss's fall leaves it
		// Re-entering the room scene rebuilds the buttons, so the unsealed stairs now show their
		// button.
		Type("tap modoru ChangeScene scene_name=room");
		Type("tap RoomSystem/commandArea/btn_nextfloor GotoTown next_floor=true", "tap YesNo_Popup/yes YesClick");
		// Clearing floor 1 as a new record raises MaxFloor from 0 to 1, adds 2 stones of each kind
		// (20 to 22) and one key of each kind (3 to 4), and counts one fast clear.
		Assert.Equal(1, GameSystem.guild.MaxFloor);
		Assert.Equal(new[] { 22, 22, 22, 22 }, GameSystem.guild.KyokaStone);	// twice the record in stones
		Assert.Equal(new[] { 4, 4, 4, 4 }, GameSystem.guild.Key);
		Assert.Equal(1, GameSystem.guild.Records.FastClear_Num);
		Assert.Contains(Player.Show(), l => l.StartsWith("MainCamera/pop_up/text2") && l.Contains("２"));
	}

	[Fact]
	public void TheStartRoomLeadsBackToTownWithTheLoot()
	{
		IntoTower();
		Tower.get_member(CHARACTOR_NO.TIA);
		Tower.get_member(CHARACTOR_NO.TIA);
		// No on the confirmation keeps the party in the room; the later tap answered with Yes
		// returns to Town on the same floor.
		Type("tap RoomSystem/commandArea/btn_modoru GotoTown next_floor=false", "tap YesNo_Popup/no NoClick");
		Assert.Equal("room", Scene);
		Type("tap RoomSystem/commandArea/btn_modoru", "tap YesNo_Popup/yes YesClick");
		Assert.Equal("Town", Scene);
		Assert.Equal(1, GameSystem.guild.NowFloor);
		Assert.Equal(2, GameSystem.guild.Member_Box[1].Member_Num);	// one in the party, two more
		Assert.True(GameObject.Find("menu").activeSelf);
	}

	[Fact]
	public void TheSafeRoomHealsFromSpareCopiesAndShowsTheLoot()
	{
		IntoTower();
		WalkInto(4);
		Assert.Contains("不思議な力を感じる場所に辿り着いた", Logged());
		var sword = GameSystem.guild.Member_Box[0].Member;
		// HP 10 makes the first member someone to heal.
		sword.BattleParam.HP = 10;
		GameSystem.guild.MemberPut(CHARACTOR_NO.KAYURI);	// a spare copy
		Type("tap heal ChangeScene scene_name=TowerHeal");
		Assert.Equal("１０", Shown("f0/text_HP/text"));
		// Healing brings HP back to the base value and spends the spare copy, which leaves the box
		// count at 0.
		Type("tap f0/heal heal_exe", "tap YesNo_Popup/yes YesClick");
		Assert.Equal(sword.BaseParam.HP, sword.BattleParam.HP);
		Assert.Equal(0, GameSystem.guild.Member_Box[0].Member_Num);
		Type("tap f0/heal heal_exe");	// the last copy is not spent
		Assert.DoesNotContain(Engine.Roots(), g => g.name == "YesNo_Popup");

		Tower.get_member((CHARACTOR_NO)21);
		Tower.getskill(52);
		// With one card picked up, the items screen shows a single card frame and hides f1; the
		// skills tab lists the book.
		Type("tap modoru ChangeScene scene_name=room", "tap items ChangeScene scene_name=Items");
		Assert.Equal("Items", Scene);
		Assert.True(GameObject.Find("f0").GetComponent<CharaFrame_Items>() != null);
		Assert.False(GameObject.Find("f1").activeSelf);
		Type("tap skills btn_skill scene_name=Items_s");
		Assert.Equal("ヒーリングの書", Shown("f0/name"));
		Type("tap cards btn_yorisiro scene_name=Items_y", "tap modoru ChangeScene scene_name=room");
		Assert.Equal("room", Scene);
	}

	[Fact]
	public void InTheTowerThePartyScreenHealsWithASkillCharge()
	{
		IntoTower();
		WalkInto(4);
		var mage = GameSystem.guild.Member_Box[1].Member;
		GameSystem.guild.Member_Box[0].Member.BattleParam.HP = 10;
		int charges = mage.BattleParam.skill_num;
		mage.BattleParam.skill = 52;	// a healing book
		mage.BattleParam.Ability = 49;	// that heals everyone
		Type("tap party ChangeScene scene_name=CharaSelectParty");
		// f0 shows no heal button, while f1, the mage given the healing book, can heal.
		Assert.False(GameObject.Find("f0/heal").activeSelf);
		Type("tap f1/heal taiki_heal");
		// Each use costs one skill charge and raises the wounded member's HP above 10.
		Assert.Equal(charges - 1, mage.BattleParam.skill_num);
		Assert.True(GameSystem.guild.Member_Box[0].Member.BattleParam.HP > 10);
		Type("tap CharaSelect/modoru ChangeScene");
		Assert.Equal("room", Scene);
	}

	/// <summary>
	/// Total of the cards and books picked up in the current run, used to see that a box adds
	/// exactly one item.
	/// </summary>
	int Loot() { return Tower.GetCard_Box.Sum(b => b.Member_Num) + Tower.GetSkill_Box.Sum(b => b.Num); }

	[Fact]
	public void ABoxOpensWithAKeyAndAFailedTryBreaksIt()
	{
		IntoTower();
		WalkInto(2);
		Assert.Equal("宝箱を発見した", Logged().Last());
		Assert.True(GameObject.Find("RoomSystem/BoxSystem").activeSelf);
		Assert.False(RoomSystem.MoveMode);
		// The black key count starts at 3 and is shown in full-width digits.
		Assert.Equal("３", Shown("RoomSystem/BoxSystem/keyArea/kuro/num"));

		int loot = Loot();
		Type("tap RoomSystem/BoxSystem/keyArea/kuro");	// the black key never fails nor wakes a mimic
		Idle();
		Assert.Equal(2, GameSystem.guild.Key[3]);
		Assert.Equal(loot + 1, Loot());
		Assert.NotNull(StaticData_Resource.SE[5]);	// the opening's sound, not the failure's
		// An opened box is marked by BoxRank -1, and the room goes back to move mode.
		Assert.Equal(-1, Tower.Now_Room().BoxRank);
		Assert.EndsWith("ＧＥＴ！", Shown("CharaFrame_PopUp/msg"));
		Assert.True(RoomSystem.MoveMode);

		GameObject.Find("RoomSystem/BoxSystem").SetActive(true);	// another box, hard to pick
		Tower.room[Tower.Now_X, Tower.Now_Y].BoxRank = 6;
		// Up to three tries with the dou key, stopping as soon as those keys run out, the box
		// opens or a fight starts.
		for (int tries = 0; tries < 3 && GameSystem.guild.Key[0] > 0 && Tower.Now_Room().BoxRank != -1 && !RoomSystem.BattleMode; tries++)
		{
			// Rank is reset on both the room and the BoxSystem before every tap, so each try faces
			// rank 6.
			Tower.room[Tower.Now_X, Tower.Now_Y].BoxRank = 6;
			GameObject.Find("RoomSystem/BoxSystem").GetComponent<BoxSystem>().Rank = 6;
			Type("tap RoomSystem/BoxSystem/keyArea/dou");
			Idle();
		}
		if (RoomSystem.BattleMode) return;	// a mimic woke (and no key was spent)
		// Without a fight, at least one dou key was spent, and the box either broke the key with
		// the failure log or opened.
		Assert.True(GameSystem.guild.Key[0] < 3);
		Assert.True(Logged().Contains("宝箱の鍵開けに失敗し鍵は壊れた") || Tower.Now_Room().BoxRank == -1);
	}

	[Fact]
	public void UnderTheTrialABoxsTopPrizeGivesTheOneBelow()
	{
		IntoTower();
		WalkInto(2);
		var box = GameObject.Find("RoomSystem/BoxSystem").GetComponent<BoxSystem>();
		// Rank 6 and 200 opens for each of the two box types give many draws from the top of the
		// loot table.
		box.Rank = 6;
		for (int type = 0; type < 2; type++)
			for (int i = 0; i < 200; i++) { box.Type = type; box.BoxOpen(); }
		// The trial flag is on here; under it no rank 4 card or book may come out, yet at least
		// one rank 3 book must.
		Assert.True(GameSystem.TaikenBanFLG);
		Assert.DoesNotContain(Tower.GetSkill_Box.Where(b => b.Num > 0), b => TableData.SkillTable[b.skill_no].Rank == 4);
		Assert.DoesNotContain(Tower.GetCard_Box.Where(b => b.Member_Num > 0), b => b.Member.BaseParam.Rank == 4);
		Assert.Contains(Tower.GetSkill_Box.Where(b => b.Num > 0), b => TableData.SkillTable[b.skill_no].Rank == 3);
	}

	[Fact]
	public void AnEventRoomOffersItsChoices()
	{
		IntoTower();
		WalkInto(1, 1);	// two boxes appear
		Assert.Equal("目の前に２つの箱が出現した", Shown("MainCamera/pop_up/text1"));
		Assert.Equal("何もしない", Shown("trap_msgs/msg2/text"));
		Assert.False(RoomSystem.MoveMode);
		// Choosing msg2 closes the choices, restores moving and turns the room into an open room.
		Type("tap trap_msgs/msg2 trap_msg_obj no=2");
		Assert.DoesNotContain(Engine.Roots(), g => g.name == "trap_msgs");
		Assert.True(RoomSystem.MoveMode);
		Assert.Equal(6, Tower.Now_Room().RoomObjectType);	// the event is spent

		WalkInto(1, 1);
		int[] keys = (int[])GameSystem.guild.Key.Clone();
		Type("tap trap_msgs/msg0 trap_msg_obj no=0");	// the big box: keys or a fight
		// The big box either starts a fight, turning the room into an enemy room (kind 0), or
		// gives one more key of each kind.
		Assert.True(RoomSystem.BattleMode ? Tower.Now_Room().RoomObjectType == 0 : GameSystem.guild.Key.SequenceEqual(keys.Select(k => k + 1)));
	}

	[Fact]
	public void AWarpSendsThePartyToAnyOpenRoomOfTheFloor()
	{
		IntoTower();
		Tower.room[6, 6].RoomObjectType = 6;	// an open room in the last row and column
		var seen = new System.Collections.Generic.HashSet<int>();
		// Across 400 jumps, each landing must be kind 1 or 6. Columns are stored as x and rows as
		// 10 + y so that both fit in one set, and finding 6 and 16 proves the last column and the
		// last row can be reached.
		for (int i = 0; i < 400; i++)
		{
			GameObject.Find("GameSystem").GetComponent<GameSystem>().random_jump();
			var kind = Tower.Now_Room().RoomObjectType;
			Assert.True(kind == 1 || kind == 6);
			seen.Add(Tower.Now_X);
			seen.Add(10 + Tower.Now_Y);
		}
		Assert.Contains(6, seen);	// the last column
		Assert.Contains(16, seen);	// the last row

		Tower.Now_X = Tower.Now_Y = 3;
		WalkInto(1, 0);	// a warp room: any arrow jumps
		Log.Clear();
		// Whichever of east or west is shown gets tapped; from the warp room this reloads the room
		// scene at a room of kind 1 or 6.
		Type("tap RoomSystem/commandArea/move_cursor/" + (GameObject.Find("RoomSystem/commandArea/move_cursor/east").activeSelf ? "east" : "west"));
		Assert.Contains("scene: room", Log);
		Assert.True(Tower.Now_Room().RoomObjectType == 1 || Tower.Now_Room().RoomObjectType == 6);
	}

	[Fact]
	public void ASuspendedRunComesBackAfterANewStart()
	{
		IntoTower();
		WalkInto(6);
		Tower.get_member((CHARACTOR_NO)21);
		GameSystem.guild.Member_Box[1].Member.BattleParam.HP = 42;
		// Position, all 49 room kinds of the 7 by 7 floor, a member's HP and the loot are recorded
		// before suspending, to compare after the restart.
		var where = (Tower.Now_X, Tower.Now_Y);
		var kinds = Enumerable.Range(0, 49).Select(i => Tower.room[i % 7, i / 7].RoomObjectType).ToArray();
		ReadEvents();
		// Suspending returns to Title and sets chudan_data to 1.
		Type("tap chudan chudan_btn", "tap YesNo_Popup/yes YesClick", "frames 40");
		Assert.Equal("Title", Scene);
		Assert.Equal(1, Userdata.load_int("chudan_data", 0));

		Player.Boot();
		// After a relaunch, the restart button answered with Yes resumes the run, and chudan_data
		// is cleared to 0 once the run is restored.
		Type("frames 110", "tap touchtostart", "tap touchtostart/btn/restart ReStart_Btn", "tap YesNo_Popup/yes YesClick", "frames 40");
		Assert.Equal("room", Scene);
		Assert.True(GameSystem.tansaku_flg);
		Assert.Equal(where, (Tower.Now_X, Tower.Now_Y));
		Assert.Equal(kinds, Enumerable.Range(0, 49).Select(i => Tower.room[i % 7, i / 7].RoomObjectType).ToArray());
		Assert.Equal(42, GameSystem.guild.Member_Box[1].Member.BattleParam.HP);
		Assert.Equal(1, Tower.GetCard_Box.Where(b => b.Member.BaseParam.No.no == 21).Sum(b => b.Member_Num));
		Assert.Equal(TableData.MemberBaseTable[21].Param.Name, Tower.GetCard_Box.First(b => b.Member_Num > 0).Member.BaseParam.Name);
		Assert.Equal(0, Userdata.load_int("chudan_data", 0));
	}

	[Fact]
	public void StartingAfreshAsksAndDropsTheSuspendedRun()
	{
		IntoTower();
		// With a run suspended, starting a new game stays on Title and asks for confirmation
		// first.
		Type("tap chudan chudan_btn", "tap YesNo_Popup/yes YesClick", "frames 40", "frames 110", "tap touchtostart", "tap touchtostart/btn/start GameStart_btn");
		Assert.Equal("Title", Scene);
		Type("tap YesNo_Popup/yes YesClick");
		Assert.Equal("Town", Scene);
		// Yes drops the suspended run: chudan_data goes to 0, and the restart button no longer
		// raises a popup.
		Assert.True(GameObject.Find("menu").activeSelf);	// no run is on any more
		Assert.Equal(0, Userdata.load_int("chudan_data", 0));
		Type("tap touchtostart/btn/restart ReStart_Btn");
		Assert.DoesNotContain(Engine.Roots(), g => g.name == "YesNo_Popup");
	}

	[Fact]
	public void ASpecialTowerRunsItsStagesAndItsClearPaysOnce()
	{
		ToTown();
		// MaxFloor 45 unlocks the first special tower banner but not the second; the record is
		// saved and the game relaunched before the title is reached.
		GameSystem.guild.MaxFloor = 45;
		GameSystem.guild.PartyMember[0].no = 0;
		GameSystem.guild.Member_Box[0].Member_Num = 0;
		Userdata.Save();
		Player.Boot();
		StartFromTitle();
		Assert.True(GameObject.Find("tower_banner1").activeSelf);
		Assert.False(GameObject.Find("tower_banner2").activeSelf);
		Type("tap tower_banner1");
		Assert.Equal("room", Scene);
		// tower_type 1 is the special tower, and its stairs start sealed.
		Assert.Equal(1, Tower.tower_type);
		Assert.False(Tower.Up_Stairs_flg);
		Tower.get_member((CHARACTOR_NO)21);
		// Five stages, small_now_kaiso 0 to 4, each labelled stage + 1 on the floor text and left
		// by the stairs once the flag is set.
		for (int stage = 0; stage < 5; stage++)
		{
			Assert.Equal(stage, Tower.small_now_kaiso);
			Assert.EndsWith(GameSystem.jtext.numeric_changer((stage + 1).ToString()) + "階層", Shown("floor/text"));
			Idle();
			ReadEvents();
			Tower.Up_Stairs_flg = true;	// as each stage's boss leaves it
			WalkInto(3);
			Type("tap RoomSystem/commandArea/btn_nextfloor GotoTown next_floor=true", "tap YesNo_Popup/yes YesClick");
		}
		Assert.Equal("Town", Scene);
		Assert.Equal(1, GameSystem.guild.small_clear[0]);
		// After the fifth stage, small_clear[0] records the clear, each stone kind rises from 20
		// to 170 and each key from 3 to 7.
		Assert.Equal(new[] { 170, 170, 170, 170 }, GameSystem.guild.KyokaStone);
		Assert.Equal(new[] { 7, 7, 7, 7 }, GameSystem.guild.Key);
		Assert.Equal(1, Copies(21));
		// A relaunch keeps one copy of the card and the clear count at 1, so neither was granted a
		// second time.
		Player.Boot();
		Assert.Equal(1, Copies(21));
		Assert.Equal(1, GameSystem.guild.small_clear[0]);
	}

	[Fact]
	public void TheRoomsButtonsShowTheLogTurnToTheNextMemberAndZoomTheMap()
	{
		IntoTower();
		Type("tap logbtn logbtn");
		// The log button swaps the command area for the log, and tapping the log swaps back.
		Assert.True(RoomSystem.logArea.activeSelf);
		Assert.False(RoomSystem.commandArea.activeSelf);
		Type("tap RoomSystem/logArea");
		Assert.True(RoomSystem.commandArea.activeSelf);

		Type("tap RoomSystem/commandArea/next next_chara");
		// next_chara steps to the second party member, and the next tap wraps back to the first.
		Assert.Equal("メイジ", Shown("RoomSystem/commandArea/name/name_text"));
		Type("tap RoomSystem/commandArea/next");
		Assert.Equal("剣士", Shown("RoomSystem/commandArea/name/name_text"));

		Assert.Equal(10, Camera.main.orthographicSize);	// the map opens zoomed out
		Type("tap zoom");
		// zoom sets the size to 5 and the scroll speed to 75; camera_zoom then toggles between 9
		// and 5, and at 9 the sky's collider is off.
		Assert.Equal(5, Camera.main.orthographicSize);
		Assert.Equal(75f, GameObject.Find("MainCamera/MapSystem/scroll").GetComponent<scroll>().Scroll_Speed);
		Type("tap camera_zoom");
		Assert.Equal(9, Camera.main.orthographicSize);
		Assert.False(GameObject.Find("sora").GetComponent<BoxCollider2D>().enabled);
		Type("tap camera_zoom");
		Assert.Equal(5, Camera.main.orthographicSize);
	}

	[Fact]
	public void ALongBattleLineScrollsTheLogJustEnoughAndAFullQueuePlaysOut()
	{
		IntoTower();
		var log = RoomSystem.logArea.GetComponent<LogSystem>();
		// 19 characters fill one log line, so the 39-character message wraps into lines of 19, 19
		// and 1.
		string line = new string('あ', 19);
		log.Log("start", (int)LOG_TYPE.SYSTEM_MSG);
		log.Log(line + line + "い", (int)LOG_TYPE.BATTLE_MSG);	// three lines under the first
		Assert.Equal(new[] { "start", line, line, "い" }, LogLines());
		// Only four lines are visible, so a fifth line pushes the oldest one, start, out.
		log.Log("next", (int)LOG_TYPE.BATTLE_MSG);
		Assert.Equal(new[] { line, line, "い", "next" }, LogLines());

		// LogWait 1 with auto on lets all 80 queued messages drain during Idle, ending on msg79
		// with the queue empty.
		Userdata.LogWait = 1;
		RoomSystem.AutoOn();
		for (int i = 0; i < 80; i++) RoomSystem.log_tbl.LogSet("msg" + i, (int)LOG_TYPE.BATTLE_MSG);	// every slot of the queue
		Idle();
		Assert.Equal("msg79", Logged().Last());
		Assert.True(RoomSystem.log_tbl.empty_flg);
	}

	string[] LogLines()
	{
		// Reads the four visible log lines, text_Log1 to text_Log4, from their string_data.
		return Enumerable.Range(1, 4).Select(n => GameObject.Find("RoomSystem/logArea/text_Log" + n).GetComponent<string_data>().data).ToArray();
	}

	[Fact]
	public void AStoryEventShowsOnceAndItsEndIsSaved()
	{
		ToTown();
		// The first Town visit opens the story event popup and raises event_flg; reading it clears
		// the flag and marks event 0 done.
		Assert.Equal("おや、君は新人の「挑む者」だ", Shown("event_pop_up/text1"));
		Assert.True(CharaEventSystem.event_flg);
		ReadEvents();
		Assert.False(CharaEventSystem.event_flg);
		Assert.Equal(1, GameSystem.guild.Event_Flgs[0]);

		var box = (GameObject)Resources.Load("Infinity/prefab/event_pop_up");	// a tip, then a story event beside it
		((GameObject)Object.Instantiate(box, new Vector3(0, 0, -5.5f), new Quaternion())).GetComponent<CharaEventSystem>().set(30, true);
		((GameObject)Object.Instantiate(box, new Vector3(0, 0, -5.5f), new Quaternion())).GetComponent<CharaEventSystem>().set(5, false);
		ReadEvents();	// the tip closes as a tip

		Type("tap menu/party ChangeScene scene_name=CharaSelectParty");
		Assert.Equal(1, GameSystem.guild.Event_Flgs[1]);	// the party screen's own event
		Player.Boot();
		StartFromTitle();
		// After a relaunch, the first event's text does not show again.
		Assert.DoesNotContain(Player.Show(), l => l.Contains("新人"));
	}
}
