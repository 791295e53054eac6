/*
 * Tests Spot rows: chip models and parameter values are read from the row's pairs, and only find_
 * is kept in the take data.
 */
using System.IO;
using data;
using main;
using java.io;
using Xunit;

public class SpotTests
{
	[Fact]
	public void ModelsAndParamsComeFromTheRow()
	{
		AppData apdat = Game.NewAppData();
		Spot spot = Game.Load<Spot>("0", "展望台", "0", "{1,2},{0,3}", "{1,20},{0,100},{1,5}");
		Assert.Same(apdat.chipModelList_[1], spot.GetModel(0));
		Assert.Null(spot.GetModel(1));
		Assert.Same(apdat.chipModelList_[0], spot.GetModel(2));
		Assert.Null(spot.GetModel(5));

		// With several charm pairs, GetAddCharm gives the first (20, not 5), while GetExplain
		// lists every pair in row order; a row with no price pair gives 0.
		Assert.Equal((100, 20), (spot.GetAddPrice(), spot.GetAddCharm()));
		Assert.Equal(0, Game.Load<Spot>("0", "展望台", "0", "", "{1,20}").GetParam(Spot.PARAM_PRICE));
		Assert.Equal("<co=20,20,255>人気</co> +20 <co=20,20,255>料金</co> +100 <co=20,20,255>人気</co> +5", spot.GetExplain());
	}

	[Fact]
	public void TakeDataKeepsFind()
	{
		Game.NewAppData();
		Spot spot = Game.Load<Spot>("0", "展望台", "0", "", "");
		spot.find_ = 1;
		MemoryStream stream = new MemoryStream();
		spot.SaveTakeData(new OutputStream(stream));
		// One byte, which holds find_.
		Assert.Equal(1, stream.Length);

		Spot loaded = Game.Load<Spot>("0", "展望台", "0", "", "");
		stream.Position = 0;
		loaded.LoadTakeData(new InputStream(stream));
		Assert.Equal((sbyte)1, loaded.find_);
	}
}
