using kairo.unity.ui;
using ext.main;

namespace data
{
	//スポンサー
	public class Sponsor : BaseData
	{
		private const int SEB_SPONSOR = 67;

		public string name_;

		/// <summary>
		/// Row 1 of the sheet faces left, row 0 right.
		/// </summary>
		public void Draw(Graphics g, float x, float y, bool left)
		{
			Lib.DrawSebUV(g, apdat_.resCom_, SEB_SPONSOR, x, y, id_, left ? 1 : 0, 0);
		}
	}
}
