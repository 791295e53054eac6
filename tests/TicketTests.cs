/*
 * Tests WairoTicket against the shared ticket list and player state. The Ticket helper fills the
 * hard and script cells and uses a template in which <mode> and <0> are filled in.
 */
using data;
using main;
using Xunit;

public class TicketTests
{
	static WairoTicket Ticket(string hard, string script)
	{
		return Game.Load<WairoTicket>("0", hard, script, "<mode>:<0>");
	}

	[Fact]
	public void TicketsAreGotUsedAndCounted()
	{
		AppData apdat = Game.NewAppData();
		apdat.wairoTicket_ = new[] { Ticket("1", "0"), Ticket("1", "0"), Ticket("1", "0") };
		Assert.Equal(0, WairoTicket.GetTicketNum());
		// With no ticket gotten, UseTicket leaves them all unused.
		WairoTicket.UseTicket();
		Assert.True(WairoTicket.IsAllNoUse());

		apdat.wairoTicket_[1].Get();
		apdat.wairoTicket_[2].Get();
		Assert.Equal(2, WairoTicket.GetTicketNum());
		// UseTicket uses only the first gotten ticket, index 1, so the count drops from 2 to 1.
		WairoTicket.UseTicket();
		Assert.True(apdat.wairoTicket_[1].IsUse());
		Assert.False(apdat.wairoTicket_[2].IsUse());
		Assert.Equal(1, WairoTicket.GetTicketNum());
		Assert.False(WairoTicket.IsAllNoUse());

		apdat.player_.eventFlag_.Add(3);
		// Script 0 opens with flag 3, but not for tickets already gotten.
		Assert.True(apdat.wairoTicket_[0].Check());
		Assert.False(apdat.wairoTicket_[1].Check());
		Assert.False(apdat.wairoTicket_[2].Check());
	}

	[Fact]
	public void CheckFollowsHardModeAndClearedFlags()
	{
		AppData apdat = Game.NewAppData();
		apdat.player_.seasonInfo.ranking_ = new[] { 0 };
		WairoTicket normal = Ticket("1", "1");
		WairoTicket hard = Ticket("0", "1");
		// With first place in ranking_, hard 1 passes until flag 12 is set and hard 0 only after
		// it; flag 3 then closes the hard ticket.
		Assert.True(normal.Check());
		Assert.False(hard.Check());
		apdat.player_.eventFlag_.Add(12);
		Assert.False(normal.Check());
		Assert.True(hard.Check());

		WairoTicket ending = Ticket("0", "0");
		Assert.False(ending.Check());
		apdat.player_.eventFlag_.Add(3);
		Assert.True(ending.Check());
		Assert.False(hard.Check());
	}

	[Fact]
	public void CheckAsksWhatEachScriptNeeds()
	{
		AppData apdat = Game.NewAppData();
		apdat.player_.seasonInfo.ranking_ = new[] { 1 };
		WairoTicket ranking = Ticket("1", "1");
		WairoTicket rally = Ticket("1", "2,0");
		WairoTicket spot = Ticket("1", "3,4");
		EventData.alreadySpotMoveNum_ = 3;
		// Script 1 needs ranking_[0] at 0, script 2,n needs rally n won, and script 3,n fails at 3
		// and passes at 4 for n 4; script 4 never passed here.
		Assert.False(ranking.Check() || rally.Check() || spot.Check());

		apdat.player_.seasonInfo.ranking_[0] = 0;
		apdat.rallyDataList_[0].win_ = 1;
		EventData.alreadySpotMoveNum_ = 4;
		Assert.True(ranking.Check() && rally.Check() && spot.Check());
		Assert.False(Ticket("1", "4").Check());
	}

	[Fact]
	public void GetExplainShowsTheModeAndWhatIsAsked()
	{
		Game.NewAppData();
		// Hard 1 shows the normal-mode tag and 0 the hard-mode tag; <0> becomes the rally name,
		// the number, or nothing for script 1.
		Assert.Equal("<co=20,20,255>ﾉｰﾏﾙﾓｰﾄﾞ</co>:ウインターカップ", Ticket("1", "2,0").GetExplain());
		Assert.Equal("<co=255,0,0>ﾊｰﾄﾞﾓｰﾄﾞ</co>:4", Ticket("0", "3,4").GetExplain());
		Assert.Equal("<co=255,0,0>ﾊｰﾄﾞﾓｰﾄﾞ</co>:", Ticket("0", "1").GetExplain());
	}
}
