using kairo.unity.ui;
using ext.main;
using data;

namespace main
{
	//秘書
	public class Hisyo
	{
		private const int SEB_HISYO = 71;

		/// <summary>
		/// Draws the secretary talking: id is the column of the sheet, row 1 faces left, row 0 right.
		/// </summary>
		public static void DrawTalk(Graphics g, float x, float y, int id, bool left, bool stop)
		{
			Lib.DrawSebUV(g, BaseData.apdat_.resCom_, SEB_HISYO, x, y, id, left ? 1 : 0, 0);
		}
	}
}
