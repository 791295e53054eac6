using kairo.unity.ui;
using ext.main;

namespace data
{
	//施設
	public class ChipModel : BaseData
	{
		private const int SEB_CHIP = 66;

		public string name_;

		public void DrawBoxIcon(Graphics g, int x, int y)
		{
			apdat_.resCom_.DrawSeb(g, x, y, SEB_CHIP, id_);
		}

		/// <summary>
		/// Draws the chip centred in the w by h box at x, y.
		/// </summary>
		public void DrawCenter(Graphics g, int x, int y, int w, int h)
		{
			int[] sp = apdat_.resCom_.seb[SEB_CHIP].GetSprite(id_, 0);
			Lib.DrawScaleCenter(g, x, y, w, h, sp[4], sp[5], 1, delegate(float drawX, float drawY)
				{
					apdat_.resCom_.DrawSeb(g, drawX - sp[6], drawY - sp[7], SEB_CHIP, id_);
				});
		}
	}
}
