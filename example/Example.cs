// Loads a few table rows and shows what the game would show of them.
using System;
using System.Linq;
using data;
using main;
using ext.util;
using kairo.unity.ui;

// Window cells are 16 by 16, except cell 17, the 40 by 40 box frame, and cell 22, the 64 by 48
// thumbnail background.
Seb[] window = Enumerable.Repeat(new Seb(16, 16), 51).ToArray();
window[17] = new Seb(40, 40);
window[22] = new Seb(64, 48);
AppData apdat = new AppData
{
	player_ = new Player { rankNum_ = 1 },
	harvestList_ = new[] { new Harvest { id_ = 0, name_ = "木材" } },
	chipModelList_ = new[] { new ChipModel { id_ = 0, name_ = "ロッジ" }, new ChipModel { id_ = 1, name_ = "除雪車庫" } },
	sponsorList_ = new[] { new Sponsor { id_ = 0, name_ = "雪山商事" } },
	rallyDataList_ = new[] { new RallyData { id_ = 0, name_ = "ウインターカップ", win_ = 1 } },
	resWindow_ = new Resource("window", window, new Image[0]),
	resCom_ = new Resource("com", Enumerable.Repeat(new Seb(16, 16), 72).ToArray(), new Image[0]),
};
// Rows reach lists and resources through the static BaseData.apdat_, so it is set before any row
// is loaded or drawn.
BaseData.apdat_ = apdat;

// Hands the cells to DataLoad in column order, as the comment above each call lists them.
T Load<T>(params string[] cells) where T : BaseData, new()
{
	T data = new T();
	data.DataLoad(new StringArrayStream(cells));
	return data;
}

// id, name, rank, firstFind, iconU, iconV, infinite, get, cost, material, time, clientType, clientID,
// findTalk, startTalk, endTalk, explain, openEvent
Invention invention = Load<Invention>("0", "除雪車庫", "2", "0", "3", "1", "0", "{0,1,1}", "300", "{0,5}", "2", "0", "0", "", "", "", "除雪車をしまう", "0");
// NewGame resets the run state before any check is made.
invention.NewGame();
Console.WriteLine($"{invention.name_}: can be made {invention.CheckExe()}; rank {invention.CheckRank()} ({invention.GetRankText()}), money {invention.CheckMoney()}");
// Rank 3, 1000 money and 8 of harvest 0 cover the row's cost of 300 and its material {0,5}.
apdat.player_.rankNum_ = 3;
apdat.player_.AddMoney(0, 1000);
apdat.harvestList_[0].Add(8);
Console.WriteLine($"at rank 3 with 1000 money and 8 {apdat.harvestList_[0].name_}: can be made {invention.CheckExe()}");
invention.StartExe();
Console.WriteLine($"started: money {apdat.player_.GetMoney()}, {apdat.harvestList_[0].name_} {apdat.harvestList_[0].GetNum()}");
// Each step adds 3600 to exeTime_, printed as one hour, until IsComplete holds.
for(; !invention.IsComplete(); invention.exeTime_ += 3600)
{
	Console.WriteLine($"  {invention.exeTime_ / 3600} h: {invention.GetExeRatio()}%");
}
Console.WriteLine($"complete after {invention.exeTime_ / 3600} h: makes {invention.GetItemName()} for {invention.GetClientName()}");

Spot spot = Load<Spot>("0", "展望台", "0", "{0,2},{1,3}", "{0,100},{1,20}");
Console.WriteLine($"{spot.name_}: {spot.GetExplain()}");

// Ticket cells are id, hard, script and explain; script 2,0 asks for a win in rally 0, whose win_
// is 1 above.
WairoTicket ticket = Load<WairoTicket>("0", "1", "2,0", "<mode>で<0>に優勝する");
apdat.wairoTicket_ = new[] { ticket };
Console.WriteLine($"ticket: can be had {ticket.Check()}; {ticket.GetExplain()}");

apdat.wallDoorList_ = new[] { Load<WallDoor>("0", "正面入口", "0", "0", "{0,0},{1,0}", "3,4") };
apdat.wallDoorList_[0].NewGame();
// GetList counts only the rows of that type that have not been found yet.
Console.WriteLine($"doors not found yet: {WallDoor.GetList(WallDoor.TYPE_DOOR).Count}, door id {WallDoor.DOOR_ID}");

Graphics g = new Graphics();
invention.DrawBox(g, 10, 20);
Console.WriteLine("DrawBox:");
g.lines.ForEach(line => Console.WriteLine("  " + line));
