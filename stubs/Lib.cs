// Stand-in for the outside framework's drawing and number helpers (ext.main.Lib).
using System;
using kairo.unity.ui;

namespace ext.main
{
	public static class Lib
	{
		/// <summary>
		/// a as a percentage of b.
		/// </summary>
		public static int GetRatio(int a, int b)
		{
			return (int)((long)a * 100 / b);
		}

		/// <summary>
		/// How many digits n is written with.
		/// </summary>
		public static int GetNumWidth(int n)
		{
			return n.ToString().Length;
		}

		/// <summary>
		/// Draws the sprite at column u, row v of sheet seb. n is passed on by the callers as 0 and not used.
		/// </summary>
		public static void DrawSebUV(Graphics g, Resource res, int seb, float x, float y, int u, int v, int n)
		{
			res.Draw(g, x, y, seb, u, v, 1);
		}

		/// <summary>
		/// Works out where content of cw by ch, drawn at scale, sits centred in the w by h box at x, y and
		/// calls draw with that top left corner.
		/// </summary>
		public static void DrawScaleCenter(Graphics g, float x, float y, float w, float h, float cw, float ch, float scale, Action<float, float> draw)
		{
			draw(x + (w - cw * scale) / 2, y + (h - ch * scale) / 2);
		}

		public static void DrawScaleSeb(Graphics g, Resource res, float x, float y, int seb, int u, float scale)
		{
			res.Draw(g, x, y, seb, u, 0, scale);
		}
	}
}
