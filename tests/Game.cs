/*
 * Builds a fresh AppData for the tests and installs it as the static BaseData.apdat_, so every
 * table class draws from that one instance. Load passes cells to a row's DataLoad, and Invention
 * builds one that way before calling NewGame. Test parallelization is off because apdat_ is shared
 * static state that each NewAppData call replaces.
 */
using System.Linq;
using data;
using main;
using ext.util;
using kairo.unity.ui;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The game's data as the tests set it up: a few models, and blank resources whose sheet sizes the
/// expected drawing lines are worked out from.
/// </summary>
static class Game
{
	public static AppData NewAppData()
	{
		// Repeat puts the same Seb object in every slot; only sheets 17, 22 and 50 are given their
		// own. Sheet 50's anchor puts a sprite drawn at 100,100 with its top left at 84,68.
		Seb[] window = Enumerable.Repeat(new Seb(16, 16), 51).ToArray();
		window[17] = new Seb(40, 40);
		window[22] = new Seb(64, 48);
		window[50] = new Seb(32, 32, -16, -32);
		AppData apdat = new AppData
		{
			player_ = new Player { rankNum_ = 3 },
			harvestList_ = new[] { new Harvest { id_ = 0, name_ = "木材" } },
			chipModelList_ = new[] { new ChipModel { id_ = 0, name_ = "ロッジ" }, new ChipModel { id_ = 1, name_ = "車庫" } },
			liftModelList_ = new[] { Load<LiftModel>("0", "ペアリフト", "1", "0", "0", "0", "1", "0", "2", "0", "3", "0", "2", "100", "5", "二人乗り<po=m>") },
			skiList_ = new[] { new Ski { id_ = 0, name_ = "カービング", type_ = 2 } },
			advertList_ = new[] { new Advert { id_ = 0, name_ = "看板" } },
			rallyItemList_ = new[] { new RallyItem { id_ = 0, name_ = "ゼッケン" } },
			sponsorList_ = new[] { new Sponsor { id_ = 0, name_ = "雪山商事" } },
			customerList_ = new[] { new Customer { id_ = 0, name_ = "常連客" } },
			eventCharList_ = new[] { new EventChar { id_ = 0, name_ = "雪娘" } },
			clerkList_ = new[] { new Clerk { id_ = 0, name_ = "店員" } },
			rallyDataList_ = new[] { new RallyData { id_ = 0, name_ = "ウインターカップ" } },
			resWindow_ = new Resource("window", window, new Image[0]),
			resCom_ = new Resource("com", Enumerable.Repeat(new Seb(16, 16), 72).ToArray(), new Image[0]),
			resThumbnail_ = new Resource("thumbnail", new Seb[0], new[] { new Image("lift", 60, 44) }),
			resSki_ = new Resource("ski", new[] { new Seb(20, 10, -10, -5) }, new Image[0]),
		};
		// Table classes reach their resources only through apdat_, so it must be set before
		// anything draws.
		BaseData.apdat_ = apdat;
		return apdat;
	}

	public static T Load<T>(params string[] cells) where T : BaseData, new()
	{
		T data = new T();
		// The reader starts at cell 0 and each Get call takes the next cell, so the cells must
		// follow DataLoad's read order; too few cells throws on the array index.
		data.DataLoad(new StringArrayStream(cells));
		return data;
	}

	/// <summary>
	/// Rank 2, cost 300, five of harvest 0, two hours; gets what get says, for a sponsor.
	/// </summary>
	public static Invention Invention(string get = "{0,1,1}", string clientType = "0")
	{
		Invention invention = Load<Invention>("0", "車庫", "2", "0", "3", "1", "0", get, "300", "{0,5}", "2", clientType, "0", "1,2", "", "", "説明", "7");
		invention.NewGame();
		return invention;
	}
}
