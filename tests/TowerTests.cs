using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Jobs 12, 13, 15, 16, 17 and 2: the tower, its rooms, loot, the way out, suspend and resume.</summary>
public class TowerTests : Game
{
	static Tower_Param Tower { get { return GameSystem.Tower; } }

	[Fact]
	public void AnEmptyPartyIsRefusedAndAPartyEntersOnTheStartRoom()
	{
		ToTown();
		Type("tap menu/tansaku TansakuBtn");
		Assert.DoesNotContain(Engine.Roots(), g => g.name == "YesNo_Popup");

		Type("tap menu/party ChangeScene scene_name=CharaSelectParty", "tap f0 CharaFrame_Party", "tap back ChangeScene scene_name=Town",
			"tap menu/tansaku TansakuBtn", "tap YesNo_Popup/yes YesClick");
		Assert.Equal("room", Scene);
		Assert.True(GameSystem.tansaku_flg);
		Assert.Equal(7, Tower.X_NUM);
		Assert.Equal("（３、３）", Shown("position"));
		Assert.Equal("無限の塔１階層", Shown("floor/text"));
		Idle();
		Assert.Equal("剣士", Shown("RoomSystem/commandArea/name/name_text"));
		Assert.Equal(new[] { "街に戻ると探索状況はリセットされるので", "注意が必要だ" }, Logged());
		Assert.True(GameObject.Find("RoomSystem/commandArea/btn_modoru").activeSelf);	// the start room leads back to Town
		Assert.True(GameObject.Find("minimap/map/room33/backselect").activeSelf);
	}

	[Fact]
	public void AFloorGrowsWithItsNumberAndHoldsOneStairsOneFountainAndABossAboveTheRecord()
	{
		ToTown();
		foreach (var (floor, size) in new[] { (1, 7), (24, 7), (25, 9), (75, 11), (300, 17) })
		{
			GameSystem.guild.NowFloor = floor;
			GameSystem.guild.MaxFloor = 10;
			GameSystem.tansaku_start();
			Assert.Equal(size, Tower.X_NUM);
			Assert.Equal(size / 2, Tower.Now_X);
			Assert.Equal(5, Tower.room[Tower.Now_X, Tower.Now_Y].RoomObjectType);
			var kinds = Enumerable.Range(0, size).SelectMany(x => Enumerable.Range(0, size).Select(y => (x, y, k: Tower.room[x, y].RoomObjectType))).ToList();
			Assert.Single(kinds, r => r.k == 3);
			Assert.Single(kinds, r => r.k == 4);
			Assert.Equal(floor > 10 ? 1 : 0, kinds.Count(r => r.k == 7));
			Assert.Equal(floor <= 10, Tower.Up_Stairs_flg);
			foreach (var r in kinds.Where(r => r.k == 3 || r.k == 4 || r.k == 7))
				Assert.True(System.Math.Abs(r.x - Tower.Now_X) > 2 || System.Math.Abs(r.y - Tower.Now_Y) > 2);
			Assert.False(kinds.Single(r => r.k == 4) is var f && Tower.room[f.x, f.y].hydeflg);	// the fountain is known from the start
		}
	}

	[Fact]
	public void ArrowsMoveIntoRoomsButNotIntoPitsOrOffTheFloor()
	{
		IntoTower();
		Tower.room[4, 3].RoomObjectType = 6;
		Tower.room[3, 2].RoomObjectType = -1;	// a pit to the north
		Type("tap modoru ChangeScene scene_name=room");	// the arrows are laid out as a room opens
		Idle();
		Assert.False(GameObject.Find("RoomSystem/commandArea/move_cursor/north").activeSelf);
		Type("tap RoomSystem/commandArea/move_cursor/north");
		Assert.Equal((3, 3), (Tower.Now_X, Tower.Now_Y));

		Assert.True(Tower.room[4, 3].hydeflg);
		Type("tap RoomSystem/commandArea/move_cursor/east");
		Assert.Equal((4, 3), (Tower.Now_X, Tower.Now_Y));
		Assert.False(Tower.room[4, 3].hydeflg);
		Assert.Equal("（４、３）", Shown("position"));
		Assert.False(GameObject.Find("minimap/map/room43/hyde_back").activeSelf);

		Tower.Now_X = 0;
		Assert.False(Tower.move(-1, 3, true));
		Assert.False(Tower.move(7, 3, true));
		Tower.room[1, 3].RoomObjectType = 6;
		Assert.True(Tower.move(1, 3, true));
	}
}
