/*
 * Tests Invention and a few other table rows through the Game fixture. Every test first calls
 * Game.NewAppData, whose lists back BaseData.apdat_. It then builds rows with Game.Invention,
 * whose optional arguments replace the get and clientType cells, or with Game.Load from raw cells.
 * Drawing is checked against the text lines that the Graphics stub records, and saving is checked
 * by a round trip through a MemoryStream.
 */
using System.IO;
using data;
using main;
using java.io;
using kairo.unity.ui;
using Xunit;

public class InventionTests
{
	[Fact]
	public void DataLoadReadsEachTableRow()
	{
		Game.NewAppData();
		// Each brace group becomes one int array, so {0,5,1},{1,2,3} gives two get entries of
		// three numbers.
		Invention invention = Game.Invention("{0,5,1},{1,2,3}");
		Assert.Equal(new[] { new[] { 0, 5, 1 }, new[] { 1, 2, 3 } }, invention.get_);
		Assert.Equal(new[] { new[] { 0, 5 } }, invention.material_);
		Assert.Equal(new[] { 1, 2 }, invention.findTalk_);
		// An empty cell loads as an empty array, as the Spot and WallDoor checks below also show.
		Assert.Empty(invention.startTalk_);
		Assert.Equal("説明", invention.explain_);
		Assert.Equal(7, invention.openEvent_);

		LiftModel lift = BaseData.apdat_.liftModelList_[0];
		Assert.Equal(("ペアリフト", 100, 5), (lift.name_, lift.buildCost_, lift.buildRunningCost_));
		Assert.Equal("二人乗り", lift.explain_);
		Assert.Equal(40, lift.height_);

		Spot spot = Game.Load<Spot>("4", "展望台", "1", "{5,2}", "");
		Assert.Equal(("展望台", (sbyte)1), (spot.name_, spot.firstFind_));
		Assert.Empty(spot.effect_);

		WairoTicket ticket = Game.Load<WairoTicket>("2", "1", "3,10", "<0>回");
		Assert.Equal(((sbyte)1, "<0>回"), (ticket.hard_, ticket.explain_));
		Assert.Equal(new[] { 3, 10 }, ticket.script_);

		WallDoor wallDoor = Game.Load<WallDoor>("3", "外壁", "1", "2", "", "3,4");
		Assert.Equal(("外壁", WallDoor.TYPE_OUT_WALL), (wallDoor.name_, wallDoor.type_));
		Assert.Empty(wallDoor.door_);
		Assert.Equal(new[] { 3, 4 }, wallDoor.wall_);

		// Passes as long as a Wall loads from no cells at all without throwing.
		Game.Load<Wall>();
	}

	[Fact]
	public void NewGameResetsEachTable()
	{
		Game.NewAppData();
		Invention invention = Game.Invention();
		invention.exeNum_ = 2;
		invention.exeTime_ = 50;
		invention.new_ = 1;
		invention.NewGame();
		// NewGame clears the run count and both flags, and puts exeTime_ back to -1.
		Assert.Equal((0, -1, (sbyte)0, (sbyte)0), (invention.exeNum_, invention.exeTime_, invention.new_, invention.find_));

		LiftModel lift = BaseData.apdat_.liftModelList_[0];
		// NewGame sets find_ from firstFind_ and new_ to its opposite: firstFind_ 0 gives find 0
		// and new 1, and firstFind_ 1 gives find 1 and new 0.
		lift.NewGame();
		Assert.Equal(((sbyte)0, (sbyte)1), (lift.find_, lift.new_));
		lift.firstFind_ = 1;
		lift.NewGame();
		Assert.Equal(((sbyte)1, (sbyte)0), (lift.find_, lift.new_));

		Spot spot = Game.Load<Spot>("0", "展望台", "0", "", "");
		spot.find_ = 1;
		spot.NewGame();
		Assert.Equal(((sbyte)0, (sbyte)1), (spot.find_, spot.new_));
		spot.firstFind_ = 1;
		spot.NewGame();
		Assert.Equal((sbyte)0, spot.new_);

		WallDoor door = Game.Load<WallDoor>("0", "入口", "1", "0", "", "");
		door.new_ = 1;
		door.NewGame();
		Assert.Equal(((sbyte)1, (sbyte)0), (door.find_, door.new_));
		door.firstFind_ = 0;
		door.NewGame();
		Assert.Equal(((sbyte)0, (sbyte)1), (door.find_, door.new_));
	}

	[Fact]
	public void AvailabilityFollowsListRankMoneyAndMaterials()
	{
		AppData apdat = Game.NewAppData();
		// 300 money and 5 of harvest 0 exactly meet the fixture row, which costs 300 and uses 5 of
		// that harvest, as StartExe shows below.
		apdat.player_.AddMoney(0, 300);
		apdat.harvestList_[0].Add(5);
		Invention invention = Game.Invention();
		Assert.True(invention.IsListup() && invention.CheckRank() && invention.CheckMoney() && invention.CheckExe());
		Assert.Equal("ランク3以上", invention.GetRankText());
		// CheckCreateChip holds only for the chip model that the get entry makes; the fixture
		// makes chip 1, and a type-1 entry matches no chip.
		Assert.True(invention.CheckCreateChip(apdat.chipModelList_[1]));
		Assert.False(invention.CheckCreateChip(apdat.chipModelList_[0]));
		Assert.False(Game.Invention("{1,1,1}").CheckCreateChip(apdat.chipModelList_[1]));
	}

	[Fact]
	public void CheckExeStopsAtEachGate()
	{
		AppData apdat = Game.NewAppData();
		apdat.player_.AddMoney(0, 300);
		apdat.harvestList_[0].Add(5);
		Invention invention = Game.Invention();

		// Each gate is tripped and then reopened, so every assertion tests one gate. A nonzero
		// find_ or a used-up exeNum_ blocks CheckExe, and infinite_ keeps the row listed.
		invention.find_ = 1;
		Assert.False(invention.CheckExe());
		invention.find_ = 0;
		invention.exeNum_ = 1;
		Assert.False(invention.CheckExe());
		invention.infinite_ = 1;
		Assert.True(invention.IsListup());
		invention.exeNum_ = 0;

		// Player rank 2 falls short of the row; rank_ -1 drops the requirement and its text.
		apdat.player_.rankNum_ = 2;
		Assert.False(invention.CheckExe());
		invention.rank_ = -1;
		Assert.True(invention.CheckExe());
		Assert.Equal(string.Empty, invention.GetRankText());

		// 299 money is one short of 300, and a zero cost needs no money.
		apdat.player_.AddMoney(0, -1);
		Assert.False(invention.CheckExe());
		invention.cost_ = 0;
		Assert.True(invention.CheckExe());

		apdat.harvestList_[0].Add(-1);
		Assert.False(invention.CheckExe());
	}

	[Fact]
	public void StartExeTakesCostAndMaterialsAndTimeCompletesIt()
	{
		AppData apdat = Game.NewAppData();
		apdat.player_.AddMoney(0, 1000);
		apdat.harvestList_[0].Add(8);
		Invention invention = Game.Invention();
		Assert.False(invention.IsExe());

		invention.StartExe();
		// StartExe takes the cost and the materials at once: 1000 - 300 = 700 and 8 - 5 = 3.
		Assert.Equal((700, 3), (apdat.player_.GetMoney(), apdat.harvestList_[0].GetNum()));
		Assert.True(invention.IsExe());
		invention.exeTime_ = 3600;
		// The ratio is a percentage of the work time: 3600 gives 50, so 7200 is the full time and
		// IsComplete turns true there.
		Assert.Equal(50, invention.GetExeRatio());
		Assert.False(invention.IsComplete());
		invention.exeTime_ = 7200;
		Assert.Equal(100, invention.GetExeRatio());
		Assert.True(invention.IsComplete());
	}

	/// <summary>
	/// The first number of a get entry picks the list and the second picks the id; type 5 gives an
	/// empty name with this fixture.
	/// </summary>
	[Theory]
	[InlineData("{0,1,1}", "車庫")]
	[InlineData("{1,0,2}", "木材")]
	[InlineData("{2,0,1}", "ペアリフト")]
	[InlineData("{3,0,1}", "カービング")]
	[InlineData("{4,0,1}", "看板")]
	[InlineData("{5,0,1}", "")]
	public void GetItemNameReadsTheListOfTheGetType(string get, string name)
	{
		Game.NewAppData();
		Assert.Equal(name, Game.Invention(get).GetItemName());
	}

	/// <summary>
	/// Types 4 and 5 return the two Talk names, so those names are set first; type 6 gives an empty
	/// string.
	/// </summary>
	[Theory]
	[InlineData("0", "雪山商事")]
	[InlineData("1", "常連客")]
	[InlineData("2", "雪娘")]
	[InlineData("3", "店員")]
	[InlineData("4", "ひしょ")]
	[InlineData("5", "くま")]
	[InlineData("6", "")]
	public void GetClientNameReadsTheListOfTheClientType(string clientType, string name)
	{
		Game.NewAppData();
		Talk.operatorName = "ひしょ";
		Talk.kumaxName = "くま";
		Assert.Equal(name, Game.Invention(clientType: clientType).GetClientName());
	}

	[Fact]
	public void DrawBoxDrawsBackgroundIconFrameAndMarks()
	{
		AppData apdat = Game.NewAppData();
		Graphics g = new Graphics();
		Invention.DrawCreateMark(g, 5, 6);
		// The label sits 19 right and 7 down from the mark: (5, 6) gives (24, 13).
		Assert.Equal(new[] { "DrawImage window/19/0,0 16 16 5 6", "SetColor 255 255 255", "PushFont 10", "DrawString 作成中 24 13 34", "PopFont" }, g.lines);

		g = new Graphics();
		Invention invention = Game.Invention();
		invention.DrawBox(g, 10, 20);
		// The fill, the icon, the cell 17 frame, then com cell 62 at (x + 16, y + 22).
		Assert.Equal(new[] { "SetColor 254 255 247", "FillRect 10 20 40 40", "DrawImage com/66/1,0 16 16 10 20", "ClearImageClip",
			"DrawImage window/17/0,0 40 40 10 20", "DrawImage com/62/0,0 16 16 26 42" }, g.lines);

		apdat.player_.AddMoney(0, 300);
		apdat.harvestList_[0].Add(5);
		g = new Graphics();
		Game.Invention("{6,0,1}").DrawBox(g, 10, 20);
		Assert.Equal("DrawImage window/26/3,1 16 16 10 20", g.lines[2]);
		// Window cell 18 at (x - 6, y - 2) appears only when the row can be made.
		Assert.Contains("DrawImage window/18/0,0 16 16 4 18", g.lines);

		g = new Graphics();
		invention.StartExe();
		invention.DrawBox(g, 10, 20);
		// A label at (24, 33) means DrawBox places the create mark at (x - 5, y + 6).
		Assert.Contains("DrawString 作成中 24 33 34", g.lines);
		Assert.DoesNotContain("DrawImage window/18/0,0 16 16 4 18", g.lines);

		g = new Graphics();
		invention.DrawIcon(g, 1, 2);
		Assert.Equal(new[] { "SetColor 254 255 247", "FillRect 1 2 40 40", "DrawImage com/66/1,0 16 16 1 2" }, g.lines);
		g = new Graphics();
		// Only the chip entry gets the fill; the harvest entry draws just window cell 26, frame
		// 3,1.
		Game.Invention("{1,0,1}").DrawIcon(g, 1, 2);
		Assert.Equal(new[] { "DrawImage window/26/3,1 16 16 1 2" }, g.lines);
	}

	/// <summary>
	/// Each get type draws at its own offset; types 6, 8 and 9 fall back to window cell 26, and
	/// every thumbnail ends by clearing the clip.
	/// </summary>
	[Theory]
	[InlineData("{0,1,1}", "DrawImage com/66/1,0 16 16 24 16")]
	[InlineData("{1,0,1}", "DrawImage com/63/0,0 16 16 8 0")]
	[InlineData("{2,0,1}", "DrawImage lift 60 44 2 2")]
	[InlineData("{3,0,1}", "DrawImage ski/0/2,1 20 10 12 14")]
	[InlineData("{4,0,1}", "DrawImage com/65/0,0 16 16 12 4")]
	[InlineData("{5,0,1}", "DrawImage com/64/0,0 16 16 8 0")]
	[InlineData("{6,0,1}", "DrawImage window/26/3,1 16 16 4 -4")]
	[InlineData("{7,0,1}", "DrawImage window/50/0,0 64 64 0 -20")]
	[InlineData("{8,0,1}", "DrawImage window/26/3,1 16 16 4 -4")]
	[InlineData("{9,0,1}", "DrawImage window/26/3,1 16 16 4 -4")]
	public void DrawThumbnailDrawsWhatIsMade(string get, string line)
	{
		Game.NewAppData();
		Graphics g = new Graphics();
		Game.Invention(get).DrawThumbnail(g, 0, 0);
		Assert.Contains(line, g.lines);
		Assert.Equal("ClearImageClip", g.lines[^1]);
	}

	[Fact]
	public void DrawThumbnailTintsHarvestsAndItemsAndMarksItems()
	{
		Game.NewAppData();
		Graphics g = new Graphics();
		Game.Invention("{1,0,1}").DrawThumbnail(g, 0, 0);
		// Harvests tint the 64 by 48 background with blend mode 2 and then clip one pixel inside
		// it, to 62 by 46. Rally items use another tint and add the 大会用 label, and chips are drawn
		// untinted.
		Assert.Equal(new[] { "PushBlendMode 2 9561080", "DrawImage window/22/0,0 64 48 0 0", "PopBlendMode", "SetImageClip 1 1 62 46" }, g.lines.GetRange(0, 4));
		Assert.DoesNotContain(g.lines, line => line.StartsWith("DrawStringBold"));

		g = new Graphics();
		Game.Invention("{5,0,1}").DrawThumbnail(g, 0, 0);
		Assert.Equal("PushBlendMode 2 8252567", g.lines[0]);
		Assert.Contains("DrawStringBold 大会用 4 34 16777215", g.lines);

		g = new Graphics();
		Game.Invention().DrawThumbnail(g, 0, 0);
		Assert.DoesNotContain(g.lines, line => line.Contains("Blend"));
	}

	[Fact]
	public void DrawThumbnailShowsACountOnlyAboveOne()
	{
		Game.NewAppData();
		// A count of 12 draws frame 13 and then the digits 1 and 2, 8 apart at x 44 and 52; a
		// count of 1, or a get entry with no count, draws no badge.
		string[] badge = { "DrawImage com/14/13,0 16 16 31 34", "DrawImage com/14/1,0 16 16 44 33", "DrawImage com/14/2,0 16 16 52 33" };
		foreach(string type in new[] { "0", "1" })
		{
			Graphics g = new Graphics();
			Game.Invention("{" + type + ",0,12}").DrawThumbnail(g, 0, 0);
			Assert.Equal(badge, g.lines.FindAll(line => line.Contains("com/14/")));

			g = new Graphics();
			Game.Invention("{" + type + ",0,1}").DrawThumbnail(g, 0, 0);
			Assert.DoesNotContain(g.lines, line => line.Contains("com/14/"));
		}
		Graphics chip = new Graphics();
		Game.Invention("{0,0}").DrawThumbnail(chip, 0, 0);
		Assert.DoesNotContain(chip.lines, line => line.Contains("com/14/"));
	}

	/// <summary>
	/// Type 5 draws window cell 50 at 32 by 32, offset (-16, -32) from (5, 6).
	/// </summary>
	[Theory]
	[InlineData("0", "DrawImage com/67/0,1 16 16 5 6")]
	[InlineData("1", "DrawImage com/68/0,0 16 16 5 6")]
	[InlineData("2", "DrawImage com/69/0,1 16 16 5 6")]
	[InlineData("3", "DrawImage com/70/0,1 16 16 5 6")]
	[InlineData("4", "DrawImage com/71/0,1 16 16 5 6")]
	[InlineData("5", "DrawImage window/50/0,0 32 32 -11 -26")]
	public void DrawClientDrawsTheClientOfItsType(string clientType, string line)
	{
		Game.NewAppData();
		Graphics g = new Graphics();
		Game.Invention(clientType: clientType).DrawClient(g, 5, 6, true);
		Assert.Equal(new[] { line }, g.lines);
	}

	[Fact]
	public void SaveAndLoadKeepProgress()
	{
		Game.NewAppData();
		Invention invention = Game.Invention();
		(invention.exeNum_, invention.new_, invention.find_, invention.exeTime_) = (3, 1, -2, 70000);
		MemoryStream stream = new MemoryStream();
		invention.Save(new OutputStream(stream));
		// Ten bytes fit a four-byte exeNum_ and exeTime_ plus one byte each for new_ and find_.
		Assert.Equal(10, stream.Length);

		Invention loaded = Game.Invention();
		stream.Position = 0;
		loaded.Load(new InputStream(stream));
		Assert.Equal((3, (sbyte)1, (sbyte)-2, 70000), (loaded.exeNum_, loaded.new_, loaded.find_, loaded.exeTime_));
	}

	[Fact]
	public void LiftModelDrawsItsThumbnail()
	{
		Game.NewAppData();
		Graphics g = new Graphics();
		BaseData.apdat_.liftModelList_[0].Draw(g, 2.5f, 3);
		Assert.Equal(new[] { "DrawImage lift 60 44 2.5 3" }, g.lines);
	}
}
