/*
 * Drives the game from launch through the title screen, the opening and the first Town visit,
 * checking what a first start creates and what a later start loads back. Each test acts through
 * the Game base's Type, Shown and Log helpers. Player.Boot serves as a fresh launch, so every
 * assertion after it sees only what was saved. Describe flattens the first six member boxes into
 * one string so that two launches can be compared whole.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The start of the game (Title, new game, saved game, opening, quit).</summary>
public class StartTests : Game
{
	[Fact]
	public void FirstStartMakesANewGameAndSavesIt()
	{
		Assert.Contains("init", Log);
		var members = GameSystem.guild.Member_Box.Where(b => b.Member_Num > 0).Select(b => b.Member.BaseParam.Name).ToArray();
		Assert.Equal(new[] { "剣士", "メイジ", "アコライト", "ローグ" }, members);
		Assert.Equal(new[] { 20, 20, 20, 20 }, GameSystem.guild.KyokaStone);
		Assert.Equal(new[] { 3, 3, 3, 3 }, GameSystem.guild.Key);
		Assert.Equal(2, Userdata.load_int("GameVersion"));
	}

	[Fact]
	public void TitleGoesThroughTheOpeningToTownOnceThenStraightToTown()
	{
		// After only 50 frames the title still shows its loading text and the touch area has no
		// buttons yet.
		Type("frames 50", "tap touchtostart");
		Assert.Equal("now loading", Shown("touchtostart/text"));
		Assert.Null(Shown("touchtostart/btn"));

		StartFromTitle();
		Assert.Equal("opening", Scene);
		// Three taps on op_system keep the opening running; the fourth ends it and lands in Town.
		Type("tap op_system", "tap op_system", "tap op_system");
		Assert.Equal("opening", Scene);
		Type("tap op_system");
		Assert.Equal("Town", Scene);
		Assert.True(Camera.main.GetComponent<GUILayer>().enabled);	// the fade cover has slid away

		// With a save present, the relaunch logs a load instead of an init, and a start from the
		// title then skips the opening.
		Player.Boot();
		Assert.Contains("load", Log);
		StartFromTitle();
		Assert.Equal("Town", Scene);
	}

	[Fact]
	public void ASecondStartLoadsEveryMemberAsSaved()
	{
		GameSystem.guild.MemberPut((CHARACTOR_NO)21);
		GameSystem.guild.MemberPut(CHARACTOR_NO.TIA);
		GameSystem.guild.Member_Box[0].Member.BaseParam.Name = "Alice";
		GameSystem.guild.Member_Box[2].Member.BaseParam.Kyoka_Num = 5;
		GameSystem.guild.Member_Box[3].training.onoff = 1;
		Userdata.Save();
		string saved = Describe();

		Player.Boot();
		Assert.Contains("load", Log);
		Assert.Equal(saved, Describe());
	}

	static string Describe()
	{
		// IncludeFields is set because System.Text.Json skips public fields by default, so the
		// params' fields would otherwise not be compared.
		return string.Join("\n", GameSystem.guild.Member_Box.Take(6).Select(b =>
			b.Member_Num + " " + b.training.onoff + " " + b.training.in_maxfloor + " " + b.training.kyoka_num + " " +
			System.Text.Json.JsonSerializer.Serialize(b.Member.BaseParam, new System.Text.Json.JsonSerializerOptions { IncludeFields = true })));
	}

	[Fact]
	public void BackToTitleSavesAndANewGameSystemLoadsIt()
	{
		ToTown();
		var first = GameObject.Find("GameSystem");
		GameSystem.guild.KyokaStone[1] = 7;
		Type("tap menu/title ChangeScene scene_name=Title", "frames 110");
		Assert.Equal("Title", Scene);
		// Unity's overloaded == makes a destroyed object compare equal to null, so this checks
		// that the first GameSystem was torn down on the way to Title.
		Assert.True(first == null);
		Assert.Contains("load", Log);
		Assert.Equal("touch to start", Shown("touchtostart/text"));
		Type("tap touchtostart", "tap touchtostart/btn/start GameStart_btn");
		Assert.Equal("Town", Scene);

		Player.Boot();
		Assert.Equal(7, GameSystem.guild.KyokaStone[1]);
	}

	[Fact]
	public void GameEndButtonEndsThePlayer()
	{
		Type("frames 110", "tap touchtostart");
		// The test takes a false result from Run to mean that the game has ended.
		Assert.False(Player.Run("tap touchtostart/btn/end GameEnd_Btn"));
	}
}
