using kairo.unity.ui;
using ext.main;

namespace data
{
	//スキー板
	public class Ski : BaseData
	{
		public string name_;
		public int type_;

		/// <summary>
		/// Draws the sprite of type_ in sheet 0 of resSki_.
		/// </summary>
		public void DrawIcon(Graphics g, float x, float y)
		{
			Lib.DrawSebUV(g, apdat_.resSki_, 0, x, y, type_, 1, 0);
		}
	}
}
