/*
 * Strengthening, renaming, skill books, tickets, copies and rewards are driven through their
 * screens' buttons. Each test then checks the guild's fields and the text on screen. Most tests
 * end by booting again, so the asserts read what was saved and not what is in memory. The Mage
 * property and the ToStatusCustom helper point at the member in box slot 1.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Strengthening and renaming, skills, tickets, copies for stones, rewards.</summary>
public class GuildTests : Game
{
	static MemberParam Mage { get { return GameSystem.guild.Member_Box[1].Member; } }

	/// <summary>From Town through the party list to the mage's strengthening screen.</summary>
	void ToStatusCustom()
	{
		ToTown();
		Type("tap menu/party ChangeScene scene_name=CharaSelectParty", "tap f1/kyoka KyokaBtn");
	}

	[Fact]
	public void RaisesCostStonesCancelGivesThemBackAndConfirmSavesThem()
	{
		ToStatusCustom();
		Assert.Equal("HP：１７５", Shown("updown_HP/text"));
		// HP and AT are each raised once, then the cost popup is opened to show the stones spent
		// so far.
		Type("tap updown_HP/upmark", "tap updown_AT/upmark", "tap cost Cost_Btn");
		Assert.Equal("HP：１８０", Shown("updown_HP/text"));
		Assert.Equal("強化回数：２", Shown("updown_KyokaNum/text"));
		Assert.Equal("10", Shown("StatusCustom/stone/mark_fire/num"));	// HP 4 and AT 6
		Assert.Equal("HP：４", Shown("cost_pop_up/text1"));

		// Cancel undoes both raises and puts the 10 stones back.
		Type("tap torikesi st_cancel");
		Assert.Equal(20, GameSystem.guild.KyokaStone[0]);
		Assert.Equal("HP：１７５", Shown("updown_HP/text"));

		Type("tap updown_HP/upmark", "tap kakutei st_exe", "tap YesNo_Popup/yes YesClick");
		Player.Boot();
		Assert.Equal(180, Mage.BaseParam.HP);
		// The confirmed HP raise cost 4 fire stones, so 20 goes down to 16. The earlier cancelled
		// raises are not counted.
		Assert.Equal(16, GameSystem.guild.KyokaStone[0]);
		Assert.Equal(1, GameSystem.guild.Records.Kyoka_Num);
	}

	[Fact]
	public void ARaiseTheStonesCannotPayForIsRefusedAndTheCostGrowsEvery25Raises()
	{
		ToStatusCustom();
		GameSystem.guild.KyokaStone[0] = 3;
		// A raise costs 4 and only 3 stones are left, so both the HP and the stones stay as they
		// were.
		Type("tap updown_HP/upmark");
		Assert.Equal(175, Mage.BattleParam.HP);
		Assert.Equal(3, GameSystem.guild.KyokaStone[0]);

		GameSystem.guild.KyokaStone[0] = 100;
		Mage.BattleParam.Kyoka_Num = 25;
		Type("tap updown_HP/upmark");
		// At 25 raises the cost is 8, twice the 4 paid at the start, so 100 goes down to 92.
		Assert.Equal(92, GameSystem.guild.KyokaStone[0]);
		Type("tap next st_next_chara next_flg=true");	// leaving refunds what was not confirmed
		Assert.Equal(100, GameSystem.guild.KyokaStone[0]);
		Assert.Equal("アコライト", Shown("label_name/text"));
	}

	[Fact]
	public void ANameOf1To8CharactersIsSavedAndOthersAreRefused()
	{
		ToStatusCustom();
		// Each rename opens the name dialog, types the text, and runs the change with the input
		// field's text.
		void Rename(string name)
		{
			Type("tap label_name/change NameChangeButton", "type NameChangeSystem/input/Text " + name,
				"tap NameChangeSystem/exe NameChangeExe input_text=NameChangeSystem/input/Text");
		}
		Rename("");
		Assert.Equal("1文字以上必要です", Shown("MainCamera/pop_up/text1"));
		Rename("ABCDEFGHI");
		Assert.Contains("MainCamera/pop_up/text1  \"8文字以内です\"", Player.Show());
		// Both refused names leave the stored name as it was.
		Assert.Equal("メイジ", Mage.BaseParam.Name);
		Rename("ABCDEFGH");
		Assert.Equal("ABCDEFGH", Shown("label_name/text"));
		// An accepted name closes the dialog and shows on the label, and after booting again it is
		// still the saved name.
		Assert.DoesNotContain(Engine.Roots(), g => g.name == "NameChangeSystem");

		Player.Boot();
		Assert.Equal("ABCDEFGH", Mage.BaseParam.Name);
	}

	[Fact]
	public void ASkillIsEquippedFromTheBoxTakenOffSortedAndTurnedIntoStones()
	{
		ToTown();
		// Counts are summed over every box entry with that book number, not taken from a single
		// entry.
		int Count(int skill) { return GameSystem.guild.SkillBox.Where(b => b.skill_no == skill).Sum(b => b.Num); }
		int fire = Mage.BaseParam.skill;
		Type("tap menu/party ChangeScene scene_name=CharaSelectParty", "tap f1/skill ChangeScene scene_name=SkillGet");
		Assert.Equal("ファイアの書", Shown("f0/name"));
		Type("tap f1 SkillSelectFrame", "tap kakutei skillget_exe");
		// The book picked from the box becomes the mage's skill, and the fire book that was taken
		// off goes back into the box.
		int water = Mage.BaseParam.skill;
		Assert.Equal("ウォーター", Shown("label_skill/text"));
		Assert.Equal(2, Count(fire));
		Assert.Equal(0, Count(water));

		Type("tap remove RemoveSkill");
		// Removing the skill leaves -1 and returns the water book to the box.
		Assert.Equal(-1, Mage.BaseParam.skill);
		Assert.Equal(1, Count(water));

		GameSystem.guild.SkillPut(52);	// rank 2, the others rank 1
		Type("tap sort skill_sort");	// rank down
		Assert.Equal("ヒーリングの書", Shown("f0/name"));
		Type("tap sort skill_sort");	// book number
		Assert.Equal("ファイアの書", Shown("f0/name"));
		Assert.Equal("ヒーリングの書", Shown("f4/name"));

		Type("tap modoru ChangeScene scene_name=Town", "tap menu/skillchange ChangeScene scene_name=SkillChange", "tap f4 SkillSelectFrame", "tap exe SkillChange_exe");
		Assert.Equal(0, Count(52));
		// The healing book in frame 4 is rank 2, so it gives 10 stones of each element: 20 + 10 =
		// 30.
		Assert.Equal("30", Shown("SkillGetSystem/stone/mark_wind/num"));	// 5 of each a rank
		Player.Boot();
		Assert.Equal(new[] { 30, 30, 30, 30 }, GameSystem.guild.KyokaStone);
		Assert.Equal(-1, Mage.BaseParam.skill);
	}

	[Fact]
	public void TicketsBuyCopiesAndThreeCopiesTradeForStones()
	{
		ToTown();
		Type("tap menu/ticket ChangeScene scene_name=ticket_change");
		// Two purchases for frame 0 add two copies to the one already there, which makes 3.
		for (int i = 0; i < 2; i++) Type("tap f0 CharaFrame_Ticket", "tap kakutei ticket_kakutei", "tap YesNo_Popup/yes YesClick");
		Assert.Equal(3, GameSystem.guild.Member_Box[0].Member_Num);
		Assert.Equal("１", Shown("TicketSystem/ticket_gold/num"));

		Type("tap modoru ChangeScene scene_name=yorishiro_change", "tap f1 CharaFrame_YorishiroChange", "tap exe YorishiroChangeExe");
		// Slot 1 has too few copies to trade, so the popup refuses it. Slot 0, with three copies,
		// is then traded down to two.
		Assert.Equal("変換できるのは３体目からです", Shown("MainCamera/pop_up/text1"));
		Type("tap f0 CharaFrame_YorishiroChange", "tap exe YorishiroChangeExe", "tap YesNo_Popup/yes YesClick");
		Assert.Equal(2, GameSystem.guild.Member_Box[0].Member_Num);
		var sword = GameSystem.guild.Member_Box[0].Member.BaseParam;
		// The gain shown is 10 plus 10 per rank on top of the 20 starting stones. A rank 1 member,
		// for example, gives 40.
		int stones = 20 + 10 + 10 * sword.Rank;
		Assert.Equal(stones, GameSystem.guild.KyokaStone[sword.Element]);

		Player.Boot();
		Assert.Equal(1, GameSystem.ticket);
		Assert.Equal(2, GameSystem.guild.Member_Box[0].Member_Num);
		Assert.Equal(stones, GameSystem.guild.KyokaStone[sword.Element]);
	}

	[Fact]
	public void WithNoTicketTheExchangeIsRefused()
	{
		ToTown();
		GameSystem.ticket = 0;
		Type("tap menu/ticket ChangeScene scene_name=ticket_change", "tap f0 CharaFrame_Ticket", "tap kakutei ticket_kakutei");
		// With no tickets, confirming opens no yes/no popup and no copy is added.
		Assert.DoesNotContain(Engine.Roots(), g => g.name == "YesNo_Popup");
		Assert.Equal(1, GameSystem.guild.Member_Box[0].Member_Num);
	}

	[Fact]
	public void AMetRewardIsGivenOnceAndAnUnmetOneCannotBeClaimed()
	{
		ToTown();
		// These records meet the first reward on this page and fall short of the second.
		GameSystem.guild.Records.PerfectFloor_Num = 1;
		GameSystem.guild.Records.Box = 150;
		Type("tap menu/reward ChangeScene scene_name=Reward");
		Assert.False(GameObject.Find("f1/getbtn").activeSelf);
		// Tapping the unmet reward does nothing. The met reward is tapped twice but gives its book
		// only once.
		Type("tap f1/getbtn RewardGet_Btn", "tap f0/getbtn RewardGet_Btn", "tap f0/getbtn RewardGet_Btn");
		Assert.Equal(1, GameSystem.guild.SkillBox.Where(b => b.skill_no == 52).Sum(b => b.Num));
		Assert.Equal(0, GameSystem.guild.SkillBox.Where(b => b.skill_no == 24).Sum(b => b.Num));
		Assert.True(GameObject.Find("f0/reward_clear").activeSelf);
		Type("tap GameSystem/List/next CharaSelect_next", "tap GameSystem/List/next", "tap GameSystem/List/next");
		// Three pages on, the box-count reward reached by the 150 boxes opened can be claimed, but
		// the higher one cannot.
		Assert.True(GameObject.Find("f0/getbtn").activeSelf);	// 30 boxes opened
		Assert.False(GameObject.Find("f1/getbtn").activeSelf);	// not yet 250

		Player.Boot();
		// After booting again, the claim is still recorded in the first reward's flag.
		Assert.Equal(1, GameSystem.guild.Rewords_Clear_Flgs[0]);
	}
}
