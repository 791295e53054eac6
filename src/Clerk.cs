using kairo.unity.ui;
using ext.main;

namespace data
{
	//店員
	public class Clerk : BaseData
	{
		private const int SEB_CLERK = 70;

		public string name_;

		/// <summary>
		/// dir is the row of the sheet: 1 faces left, 0 right.
		/// </summary>
		public void Draw(Graphics g, float x, float y, int dir, int frame)
		{
			Lib.DrawSebUV(g, apdat_.resCom_, SEB_CLERK, x, y, id_, dir, 0);
		}
	}
}
