/*
 * Checks the Town hub and the screens it opens: the info area, presents turned into tickets, the
 * floor choice, forming a party, sorting members, the status sheet and the yes/no popup. Tests
 * open each screen by tapping paths with Type and read labels with Shown. They relaunch with
 * Player.Boot to prove that a change was saved. Party reads the four party slots as member
 * numbers, with -1 for an empty slot.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The Town hub, the floor choice, the party and the status popups.</summary>
public class TownTests : Game
{
	int[] Party { get { return GameSystem.guild.PartyMember.Select(p => p.no).ToArray(); } }

	[Fact]
	public void TownShowsTheGuildAndTurnsPresentsIntoTicketsThatAreSaved()
	{
		ToTown();
		Assert.Equal("１階層", Shown("infoArea/floor/text"));
		Assert.Equal("３", Shown("infoArea/ticket_gold/num"));
		Assert.False(GameObject.Find("menu/training").activeSelf);	// below floor 15
		Assert.True(GameObject.Find("menu/tansaku").activeSelf);

		var yesterday = System.DateTime.Today.AddDays(-1);
		Userdata.save_int_array("ETC9", new[] { yesterday.Year, yesterday.Month, yesterday.Day });	// the last count a day ago
		// 15 * 60 * 30 + 1 counts at 30 a second, one tick past 15 minutes.
		GameSystem.playTimer = 15 * 60 * 30 + 1;	// and 15 minutes played
		Type("tap menu/party ChangeScene scene_name=CharaSelectParty", "tap party_to_town ChangeScene scene_name=Town");
		Assert.Equal("1", Shown("infoArea/present_icon/text"));	// on this visit
		// Taking the present turns it into a gold ticket (3 to 4); the record popup, the save and
		// the menu popup are opened in the same pass.
		Type("tap infoArea/present_icon", "tap record Record_btn", "tap save btn_Save", "tap menubtn MenuPopUp");
		Assert.Single(Engine.Roots().Where(g => g.name == "Menu_PopUp"));
		Assert.Equal("４", Shown("infoArea/ticket_gold/num"));
		Assert.Equal("踏破階層：０", Shown("record_pop_up/text0"));
		Assert.Contains("MainCamera/pop_up/text1  \"セーブしました\"", Player.Show());

		Player.Boot();
		Assert.Equal(4, GameSystem.ticket);
		// Both the new ticket count and the spent present survive the relaunch.
		Assert.Equal(0, GameSystem.present_num);
	}

	[Fact]
	public void TheFloorGoesUpToOneAboveTheRecordAndDownToOne()
	{
		ToTown();
		GameSystem.guild.MaxFloor = 2;
		// At floor 1, down has no effect, so the following up shows floor 2.
		Type("tap menu/floor ChangeScene scene_name=FloorChange", "tap down", "tap up FloorChangeUpDown up_flg=true");
		Assert.Equal("２階層", Shown("floor/text"));
		// Up is capped at MaxFloor + 1 = 3, so the second of these taps still shows floor 3.
		Type("tap up", "tap up");
		Assert.Equal("３階層", Shown("floor/text"));

		Type("tap exe FloorChangeExe");
		Assert.Equal("Town", Scene);
		Assert.Equal("３階層", Shown("infoArea/floor/text"));
		Player.Boot();
		Assert.Equal(3, GameSystem.guild.NowFloor);
	}

	[Fact]
	public void APartyIsFormedFromTheListAndTownShowsIt()
	{
		ToTown();
		Type("tap menu/party ChangeScene scene_name=CharaSelectParty", "tap f0 CharaFrame_Party", "tap f2 CharaFrame_Party", "tap f1 CharaFrame_Party");
		// Tapping f0, f2 and f1 fills the slots in tap order, so they hold 0, 2 and 1, and the
		// last stays empty. f0's count shows 0 while that member is in the party.
		Assert.Equal(new[] { 0, 2, 1, -1 }, Party);
		Assert.Equal("０", Shown("f0/num"));

		// The cross on mini plate 1 empties slot 0, and tapping f2 again takes member 2 back out,
		// so only member 1 remains, in slot 2. f0's count returns to 1.
		Type("tap partyArea/CharaFrame_Mini1/batsumark CharaFrame_mini_batsu", "tap f2 CharaFrame_Party");
		Assert.Equal(new[] { -1, -1, 1, -1 }, Party);
		Assert.Equal("１", Shown("f0/num"));

		Type("tap party_to_town ChangeScene scene_name=Town");
		Assert.Equal("Town", Scene);
		// Plate 1, now empty, gets the dark back; plate 3, holding member 1, does not.
		Assert.False(GameObject.Find("partyArea/CharaFrame_Mini3/blackback").activeSelf);
		Assert.True(GameObject.Find("partyArea/CharaFrame_Mini1/blackback").activeSelf);
		Player.Boot();
		Assert.Equal(new[] { -1, -1, 1, -1 }, Party);
	}

	[Fact]
	public void TheSortButtonCyclesTheMemberOrders()
	{
		ToTown();
		// Character 21 lands in box 4, and rank 99 puts it at one end of either rank order.
		GameSystem.guild.MemberPut((CHARACTOR_NO)21);
		GameSystem.guild.Member_Box[4].Member.BaseParam.Rank = 99;
		string archer = GameSystem.guild.Member_Box[4].Member.BaseParam.Name;
		Type("tap menu/party ChangeScene scene_name=CharaSelectParty");
		string First() { return Shown("f0/name/name_text"); }
		string byNo = string.Join(",", Enumerable.Range(0, 5).Select(i => Shown("f" + i + "/name/name_text")));
		Assert.Equal("剣士,メイジ,アコライト,ローグ," + archer, byNo);

		// Five taps run through five orders and end back at number order.
		Type("tap sort member_sort");
		Assert.Equal(archer, Shown("f4/name/name_text"));	// rank up
		Type("tap sort member_sort");
		Assert.Equal(archer, First());	// rank down
		Type("tap sort member_sort", "tap sort member_sort");
		Assert.Equal(archer, First());	// the last one got
		Type("tap sort member_sort");
		Assert.Equal("剣士", First());
	}

	[Fact]
	public void APlateOpensTheStatusSheetWithItsInfoPopups()
	{
		ToTown();
		// Mini plate 2 shows PartyMember[1], so setting that slot to member 2 makes the plate open
		// member 2's sheet.
		GameSystem.guild.PartyMember[1].no = 2;
		Type("tap menu/town ChangeScene scene_name=Town", "tap partyArea/CharaFrame_Mini2");
		Assert.Equal("アコライト", Shown("StatusPrint/label_name/text"));
		Assert.Equal("HP：２００", Shown("StatusPrint/StatusCustom/updown_HP/text"));

		// The skill label pops up the skill's name. The picture opens a popup with an info panel,
		// and a further tap hides the panel and leaves the bare picture.
		Type("tap StatusPrint/label_skill");
		Assert.Equal("ヒーリング", Shown("MainCamera/pop_up/text1"));
		Type("tap StatusPrint/StatusCustom/Chara");
		Assert.NotNull(GameObject.Find("yorisiro_info_pop_up").GetComponent<SpriteRenderer>());
		Assert.True(GameObject.Find("yorisiro_info_pop_up/info").activeSelf);
		Type("tap yorisiro_info_pop_up");	// the bare picture
		Assert.False(GameObject.Find("yorisiro_info_pop_up/info").activeSelf);
		Type("tap StatusPrint/close MyDestroy");
		Assert.DoesNotContain(Engine.Roots(), g => g.name == "StatusPrint");

		// The status button on a party-screen frame opens the same sheet for member 3.
		Type("tap menu/party ChangeScene scene_name=CharaSelectParty", "tap f3/status btn_status_click2");
		Assert.Equal("ローグ", Shown("StatusPrint/label_name/text"));
	}

	[Fact]
	public void YesRunsTheCallersActionAndNoDoesNot()
	{
		ToTown();
		int runs = 0;
		// Only Yes runs the action: one No and one Yes leave runs at 1, and each popup removes
		// itself.
		StaticData_Common.Create_Popup_YesNo("?", "", () => runs++);
		Type("tap YesNo_Popup/no NoClick");
		StaticData_Common.Create_Popup_YesNo("?", "", () => runs++);
		Type("tap YesNo_Popup/yes YesClick");
		Assert.Equal(1, runs);
		Assert.DoesNotContain(Engine.Roots(), g => g.name == "YesNo_Popup");
	}
}
