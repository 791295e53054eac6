/*
 * Tests how WallDoor picks its rows out of the shared wall and door list.
 */
using System.Collections.Generic;
using data;
using main;
using Xunit;

public class WallDoorTests
{
	[Fact]
	public void GetListAndDoorIdTakeUndiscoveredEntries()
	{
		AppData apdat = Game.NewAppData();
		// Reset before the rows load, so the 3 asserted below comes from these rows: the id of 裏口.
		WallDoor.DOOR_ID = -1;
		apdat.wallDoorList_ = new[]
		{
			Game.Load<WallDoor>("1", "正面", "1", "0", "{0,0}", ""),
			Game.Load<WallDoor>("2", "内壁", "0", "1", "", "3"),
			Game.Load<WallDoor>("3", "裏口", "0", "0", "{0,0},{1,0}", ""),
			Game.Load<WallDoor>("4", "横口", "0", "0", "{0,0}", ""),
		};
		Assert.Equal(3, WallDoor.DOOR_ID);
		foreach(WallDoor wallDoor in apdat.wallDoorList_) wallDoor.NewGame();

		// After NewGame, only the rows that are not found are listed: 正面 starts found, so it is
		// left out, and no out-wall row exists.
		Assert.Equal(new List<WallDoor> { apdat.wallDoorList_[2], apdat.wallDoorList_[3] }, WallDoor.GetList(WallDoor.TYPE_DOOR));
		Assert.Equal(new List<WallDoor> { apdat.wallDoorList_[1] }, WallDoor.GetList(WallDoor.TYPE_IN_WALL));
		Assert.Empty(WallDoor.GetList(WallDoor.TYPE_OUT_WALL));
	}
}
