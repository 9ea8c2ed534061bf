/*
 * The config popup, the log viewer and the help, share, debug and reset buttons are driven through
 * taps. The tests then check the stored values and the text on screen. Booting again afterwards
 * shows which changes were written to the save.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Audio;
using Xunit;

/// <summary>The log viewer and speed, sound settings, help, sharing, debug grants and the full reset.</summary>
public class SettingsTests : Game
{
	/// <summary>
	/// The volume controls are looked up under the config popup by their name with "_Volume" added.
	/// </summary>
	static volume Volume(string name) { return GameObject.Find("GameSystem/ConfigPopUp/Volume/" + name + "_Volume").GetComponent<volume>(); }

	[Fact]
	public void TheLogViewerScrollsThroughTheHistoryAndTheSpeedStaysInItsBounds()
	{
		IntoTower();
		// The history is captured before the viewer opens. Its last entry should show on line0,
		// and moving up one step shows the entry before it.
		string[] history = Logged();
		Type("tap logviewer");
		Assert.Equal(history.Last(), Shown("logviewer/LogViewer/line0"));
		Type("tap logviewer/LogViewer/down LogViewerUPDOWN up_flg=false");	// already at the newest
		// When the viewer already shows the newest line, down leaves the skip count at 0.
		Assert.Equal(0, GameObject.Find("logviewer/LogViewer").GetComponent<LogViewer>().skip_cnt);
		Type("tap logviewer/LogViewer/up LogViewerUPDOWN up_flg=true");
		Assert.Equal(history[history.Length - 2], Shown("logviewer/LogViewer/line0"));
		Type("tap logviewer/LogViewer/down");
		Assert.Equal(history.Last(), Shown("logviewer/LogViewer/line0"));
		Type("tap logviewer");
		Assert.False(GameObject.Find("logviewer/LogViewer").activeSelf);

		Assert.Equal(3, Userdata.LogWait);
		Type("tap config config_create");
		Assert.Equal("LogWait:003", Shown("GameSystem/ConfigPopUp/LogWait/text"));
		// Three ups from 3 stop at 5, and six downs from there stop at 1.
		for (int i = 0; i < 3; i++) Type("tap GameSystem/ConfigPopUp/LogWait/LogWait_up");
		Assert.Equal(5, Userdata.LogWait);
		Assert.Equal("LogWait:005", Shown("GameSystem/ConfigPopUp/LogWait/text"));
		for (int i = 0; i < 6; i++) Type("tap GameSystem/ConfigPopUp/LogWait/LogWait_down");
		Assert.Equal(1, Userdata.LogWait);
		Type("tap GameSystem/ConfigPopUp/close MyDisable");
		Player.Boot();
		Assert.Equal(1, Userdata.LogWait);	// saved as the popup closed
	}

	[Fact]
	public void VolumesChangeTheMixerAndClosingSavesThemForTheNextStart()
	{
		ToTown();
		Type("tap config config_create");
		Assert.True(GameObject.Find("GameSystem/ConfigPopUp").activeSelf);
		// One step down of 10 takes BGM to -10, and the mixer takes the same value.
		Type("tap GameSystem/ConfigPopUp/Volume/BGM_Volume/down volume_ud up=false tani=10 parent=GameSystem/ConfigPopUp/Volume/BGM_Volume");
		Type("tap GameSystem/ConfigPopUp/Volume/SE_Volume/up volume_ud up=true tani=10 parent=GameSystem/ConfigPopUp/Volume/SE_Volume", "tap GameSystem/ConfigPopUp/Volume/SE_Volume/up", "tap GameSystem/ConfigPopUp/Volume/SE_Volume/up");
		Assert.Equal(-10, Volume("BGM").volume_num);
		Assert.Equal(20, Volume("SE").volume_num);	// at most 20
		Assert.Equal(-10f, Volume("BGM").mixer.values["BGM_Volume"]);
		Type("tap GameSystem/ConfigPopUp/close MyDisable");
		Assert.False(GameObject.Find("GameSystem/ConfigPopUp").activeSelf);

		Type("tap config", "tap GameSystem/ConfigPopUp/Volume/BGM_Volume/down", "tap GameSystem/ConfigPopUp/kakutei config_kakutei");	// confirm puts back the saved volumes
		Assert.Equal(-10, Volume("BGM").volume_num);
		// After booting, BGM is -20. The step taken before cancel is still the value that closing
		// saved.
		Type("tap GameSystem/ConfigPopUp/Volume/BGM_Volume/down", "tap GameSystem/ConfigPopUp/cancel config_cancel", "tap GameSystem/ConfigPopUp/close");

		Player.Boot();
		Assert.Equal(-20, Userdata.BGM_Volume);
		Assert.Equal(20, Volume("SE").volume_num);
		Assert.Equal(20f, Volume("SE").mixer.values["SE_Volume"]);
	}

	[Fact]
	public void HelpPagesTurnRoundAndLeadBackWhereTheyWereOpened()
	{
		ToTown();
		Type("tap menu/help ChangeScene scene_name=help");
		Assert.Equal("help", Scene);
		Assert.Equal(0, help_system.now_page);
		// Going back from page 0 wraps around to the last page, 12. Two steps forward then go 12 →
		// 0 → 1.
		Type("tap prev help_next_btn next=false");
		Assert.Equal(12, help_system.now_page);
		Type("tap next help_next_btn next=true", "tap next");
		Assert.Equal(1, help_system.now_page);
		// A menu button jumps straight to its page number.
		Type("tap menu5 help_menu_btn no=5");
		Assert.Equal(5, help_system.now_page);
		Type("tap MainCamera/modoru");
		Assert.Equal("Town", Scene);
	}

	[Fact]
	public void ShareOpensTheAddressWithTheReachedFloor()
	{
		ToTown();
		GameSystem.guild.NowFloor = 12;
		// The share text is built with the reached floor and URL-escaped, then logged as the
		// address that is opened.
		Type("tap share twitter");
		Assert.Contains(Log, l => l.StartsWith("open URL: http://twitter.com/intent/tweet?text=") && l.Contains(System.Uri.EscapeDataString("無限の塔の12階層まで到達しました！")));
	}

	[Fact]
	public void DebugModeGrantsOnTurningOnAndTheTrialLimitStillHolds()
	{
		ToTown();
		// Turning debug mode on grants 100 keys of each kind and 100 tickets, and shows the debug
		// text.
		Type("tap debug debug_btn");
		Assert.True(GameSystem.debug_mode);
		Assert.Equal(new[] { 100, 100, 100, 100 }, GameSystem.guild.Key);
		Assert.Equal(100, GameSystem.ticket);
		Assert.True(GameObject.Find("debug/text").activeSelf);
		Type("tap menu/floor ChangeScene scene_name=FloorChange");
		for (int i = 0; i < 20; i++) Type("tap up FloorChangeUpDown up_flg=true");
		Type("tap exe FloorChangeExe");
		Assert.Equal(21, GameSystem.guild.NowFloor);	// past the record in debug mode
		Assert.False(GameObject.Find("menu/tansaku").activeSelf);	// but not into the tower past floor 20
		Assert.True(GameSystem.TaikenBanFLG);

		Type("tap debug debug_btn");	// the new scene's button starts from off
		Assert.True(GameSystem.debug_mode);
		// A second tap on the same button turns debug mode off and hides the text again.
		Type("tap debug");
		Assert.False(GameSystem.debug_mode);
		Assert.False(GameObject.Find("debug/text").activeSelf);
	}

	[Fact]
	public void TheFullResetStartsANewGameWithTheOpening()
	{
		ToTown();
		// MaxFloor is set to a non-zero value first, so the reset can be seen bringing it back to
		// 0.
		GameSystem.guild.MaxFloor = 9;
		Type("tap readme ReadMeBtn");
		Assert.True(GameObject.Find("readme/readme").activeSelf);
		Type("tap reset ALL_RESET");
		// The reset restores the starting state: 20 stones of each element, four members with
		// copies, and no floors reached.
		Assert.Equal(new[] { 20, 20, 20, 20 }, GameSystem.guild.KyokaStone);
		Assert.Equal(4, GameSystem.guild.Member_Box.Count(b => b.Member_Num > 0));
		Assert.Equal(0, GameSystem.guild.MaxFloor);

		Player.Boot();
		// The boot after a reset logs "init", and starting from the title then goes to the opening
		// scene, not to Town.
		Assert.Contains("init", Log);
		StartFromTitle();
		Assert.Equal("opening", Scene);
	}
}
