/*
 * Covers the training screen, which opens once the record is high enough. It tests gains earned
 * from new record floors, ending training to spend them on stats, changing an ability with a key,
 * and resetting enhancements for stones. ToTraining saves a record of floor 35 and relaunches
 * before opening the screen, so each test that uses it starts from a loaded game. Rogue reads
 * member box 3's base params on every use, so it follows changes made by training or by a reload.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Training, the ability change with keys and the enhancement reset.</summary>
public class TrainingTests : Game
{
	static BASE_PARAM Rogue { get { return GameSystem.guild.Member_Box[3].Member.BaseParam; } }

	/// <summary>A saved game that has reached floor 35, started again, to the training screen.</summary>
	void ToTraining()
	{
		ToTown();
		// Floor 35 is past the 15 that shows the training button, and it adds 35 / 10 = 3 to each
		// gain.
		GameSystem.guild.MaxFloor = 35;
		Userdata.Save();
		Player.Boot();
		StartFromTitle();
		Type("tap menu/training ChangeScene scene_name=CharaSelectTraining");
	}

	[Fact]
	public void TrainingGainsOnARecordAndTheEndSpendsThemOnStats()
	{
		ToTraining();
		Assert.Equal("CharaSelectTraining", Scene);
		// Tapping f3 and starting puts the rogue into training and marks its frame.
		Type("tap f3 CharaFrame_Training", "tap PopUpTraining/training_start btn_training_start");
		Assert.True(GameObject.Find("f3/training_mark").activeSelf);

		GameSystem.maxfloor_update_flg = true;	// as a new record floor leaves it
		Type("tap training_to_town ChangeScene scene_name=Town");
		// The gain is kept in the box's training record until training ends.
		int gain = GameSystem.guild.Member_Box[3].training.kyoka_num;
		Assert.InRange(gain, 1 + 3, 6 + 3);	// a roll of 1 to 6, plus 35 / 10
		Player.Boot();
		Assert.Equal(gain, GameSystem.guild.Member_Box[3].training.kyoka_num);

		StartFromTitle();
		Type("tap menu/training ChangeScene scene_name=CharaSelectTraining", "tap f3 CharaFrame_Training");
		Assert.Equal("現在の強化回数：" + GameSystem.jtext.numeric_changer(gain.ToString()), Shown("PopUpTraining/text_kyoka_num"));
		// Sum of the stats a raise can touch, with HP counted in fives; ending training must lift
		// it by exactly the gain.
		int before = Rogue.HP / 5 + Rogue.AT + Rogue.DF + Rogue.AGI + Rogue.DEX + Rogue.INT + Rogue.skill_num;
		Type("tap PopUpTraining/training_end btn_training_end");
		string wide = GameSystem.jtext.numeric_changer(gain.ToString());
		Assert.Equal("強化回数：" + wide + "（＋" + wide + "）", Shown("PopUpTraining_result/text/kyoka_num"));
		Assert.Equal(before + gain, Rogue.HP / 5 + Rogue.AT + Rogue.DF + Rogue.AGI + Rogue.DEX + Rogue.INT + Rogue.skill_num);
		Assert.False(GameObject.Find("f3/training_mark").activeSelf);

		Player.Boot();
		// The gain becomes the rogue's Kyoka_Num and training is switched off, both kept across
		// the relaunch.
		Assert.Equal(gain, Rogue.Kyoka_Num);
		Assert.Equal(0, GameSystem.guild.Member_Box[3].training.onoff);
	}

	[Fact]
	public void TheGainShrinksBy2Every25RaisesButNeverBelow1()
	{
		ToTown();
		GameSystem.guild.training_in((MEMBERBOX_NO)3);
		GameSystem.guild.Member_Box[3].Member.BaseParam.Kyoka_Num = 100;	// minus 8
		// At 100 raises the penalty is 2 per 25 raises, 8 in all, so even the best roll gives 6 +
		// 3 - 8 = 1, and every worse roll is held at 1.
		GameSystem.guild.training_up(35);
		Assert.Equal(1, GameSystem.guild.Member_Box[3].training.kyoka_num);
		GameSystem.guild.Member_Box[3].Member.BaseParam.Kyoka_Num = 24;	// with the 1 in training: minus 2
		GameSystem.guild.training_up(35);
		// 24 raises plus the 1 already gained make 25, a penalty of 2, so the total is 1 + (1 to
		// 6) + 3 - 2, from 3 to 8.
		Assert.InRange(GameSystem.guild.Member_Box[3].training.kyoka_num, 1 + 1 + 3 - 2, 1 + 6 + 3 - 2);
	}

	[Fact]
	public void AKeyRollsANewAbilityOfItsRanksAndExeAppliesIt()
	{
		ToTraining();
		// With no silver keys, tapping the silver key does not open the ability choice.
		GameSystem.guild.Key[1] = 0;
		int old = Rogue.Ability;
		Type("tap f3 CharaFrame_Training", "tap PopUpTraining/abilitychange btn_abilitychange",
			"tap AbilityChange_Popup/key_select/gin");
		Assert.False(GameObject.Find("AbilityChange_Popup/ability_select").activeSelf);

		Assert.Equal("３", Shown("AbilityChange_Popup/key_select/kuro/num"));
		Type("tap AbilityChange_Popup/key_select/kuro");
		// The black key goes from 3 to 2 and rolls an ability different from the current one.
		Assert.Equal(2, GameSystem.guild.Key[3]);
		int rolled = AbilityChange_Popup.after_ab;
		Assert.NotEqual(old, rolled);
		Assert.InRange(TableData.AbilityTable[rolled].rank, 2, 4);	// the black key never gives rank 1
		Assert.Equal(TableData.AbilityTable[rolled].name, Shown("AbilityChange_Popup/ability_select/after_ability/text"));

		Type("tap AbilityChange_Popup/ability_select/exe AbilityChange_Exe");
		Assert.DoesNotContain(Engine.Roots(), g => g.name == "AbilityChange_Popup");
		Player.Boot();
		Assert.Equal(rolled, Rogue.Ability);
		// Only the black key was spent, and silver stays at the 0 set above, across the relaunch.
		Assert.Equal(new[] { 3, 0, 3, 2 }, GameSystem.guild.Key);
	}

	[Fact]
	public void WithNoKeyOrClosedTheAbilityStays()
	{
		ToTraining();
		int old = Rogue.Ability;
		// Rolling with the dou key and then closing without exe leaves the ability unchanged.
		Type("tap f3 CharaFrame_Training", "tap PopUpTraining/abilitychange btn_abilitychange",
			"tap AbilityChange_Popup/key_select/dou", "tap AbilityChange_Popup/ability_select/close AbilityChange_destroy");
		Assert.Equal(old, Rogue.Ability);
		Assert.DoesNotContain(Engine.Roots(), g => g.name == "AbilityChange_Popup");

		// With every key at 0, the ability change popup never opens.
		GameSystem.guild.Key = new int[4];
		Type("tap f3 CharaFrame_Training", "tap PopUpTraining/abilitychange btn_abilitychange");
		Assert.DoesNotContain(Engine.Roots(), g => g.name == "AbilityChange_Popup");
	}

	[Fact]
	public void TheResetCosts50OfEachStoneAndKeepsAShareOfTheHighestStat()
	{
		ToTraining();
		GameSystem.guild.Member_Box[3].Member.BaseParam.AT = 500;
		GameSystem.guild.Member_Box[3].Member.BaseParam.Kyoka_Num = 99;
		Type("tap f3 CharaFrame_Training", "tap PopUpTraining/kyoka_reset btn_kyoka_reset");
		Assert.DoesNotContain(Engine.Roots(), g => g.name == "PopUp_KyokaReset");	// under 100 raises

		GameSystem.guild.Member_Box[3].Member.BaseParam.Kyoka_Num = 200;
		Type("tap PopUpTraining/kyoka_reset btn_kyoka_reset");
		Assert.DoesNotContain(Engine.Roots(), g => g.name == "PopUp_KyokaReset");	// 20 stones of each

		// Each stone kind needs at least 50, and 60, 50, 70 and 80 all qualify.
		GameSystem.guild.KyokaStone = new[] { 60, 50, 70, 80 };
		Type("tap PopUpTraining/kyoka_reset btn_kyoka_reset");
		Assert.Equal("ATを１００引き継ぎます", Shown("PopUp_KyokaReset/text2"));	// AT 500 x 200 / 1000
		Type("tap PopUp_KyokaReset/exe KyokaReset_exe");
		// AT becomes the table base plus the 100 carried over, raises drop to 0, and the first
		// stone kind shows 60 - 50 = 10.
		Assert.Equal(TableData.MemberBaseTable[Rogue.No.no].Param.AT + 100, Rogue.AT);
		Assert.Equal(0, Rogue.Kyoka_Num);
		Assert.Equal("10", Shown("infoArea/stone/mark_fire/num"));

		Player.Boot();
		// 50 of each kind was spent, so 60, 50, 70 and 80 became 10, 0, 20 and 30.
		Assert.Equal(new[] { 10, 0, 20, 30 }, GameSystem.guild.KyokaStone);
		Assert.Equal(TableData.MemberBaseTable[Rogue.No.no].Param.AT + 100, Rogue.AT);
	}
}
