using kairo.unity.ui;
using ext.main;

namespace data
{
	//イベントキャラ
	public class EventChar : BaseData
	{
		private const int SEB_EVENT_CHAR = 69;

		public string name_;

		/// <summary>
		/// Row 1 of the sheet faces left, row 0 right.
		/// </summary>
		public void Draw(Graphics g, float x, float y, bool left)
		{
			Lib.DrawSebUV(g, apdat_.resCom_, SEB_EVENT_CHAR, x, y, id_, left ? 1 : 0, 0);
		}
	}
}
