using kairo.unity.ui;
using data;

namespace main
{
	/// <summary>
	/// The game's data that the table classes read through BaseData.apdat_.
	/// </summary>
	public class AppData
	{
		public Harvest[] harvestList_;
		public ChipModel[] chipModelList_;
		public LiftModel[] liftModelList_;
		public Ski[] skiList_;
		public Advert[] advertList_;
		public RallyItem[] rallyItemList_;
		public Sponsor[] sponsorList_;
		public Customer[] customerList_;
		public EventChar[] eventCharList_;
		public Clerk[] clerkList_;
		public WallDoor[] wallDoorList_;
		public WairoTicket[] wairoTicket_;
		public RallyData[] rallyDataList_;

		public Player player_;

		public Resource resWindow_;
		public Resource resCom_;
		public Resource resThumbnail_;
		public Resource resSki_;

		/// <summary>
		/// Draws the digits of num left to right, 8px apart, each the sprite of that digit in sheet seb of
		/// resCom_.
		/// </summary>
		public void DrawNumImage(Graphics g, int seb, int num, int x, int y, int a, int b)
		{
			string digits = num.ToString();
			for(int i = 0; i < digits.Length; i++)
			{
				resCom_.DrawSeb(g, x + i * 8, y, seb, digits[i] - '0');
			}
		}
	}
}
