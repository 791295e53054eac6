// Stand-in for the outside framework's renderer (kairo.unity.ui.Graphics): it draws nothing and keeps
// one readable text line for each call, in order, with its arguments.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace kairo.unity.ui
{
	public class Graphics
	{
		public readonly List<string> lines = new List<string>();

		private void Record(string call, params object[] args)
		{
			string[] texts = Array.ConvertAll(args, arg => Convert.ToString(arg, CultureInfo.InvariantCulture));
			lines.Add(args.Length == 0 ? call : call + " " + string.Join(" ", texts));
		}

		public static int GetColorOfRGB(int r, int g, int b)
		{
			return (r << 16) | (g << 8) | b;
		}

		public void SetColor(int r, int g, int b) { Record("SetColor", r, g, b); }
		public void FillRect(int x, int y, int w, int h) { Record("FillRect", x, y, w, h); }
		public void PushFont(int size) { Record("PushFont", size); }
		public void PopFont() { Record("PopFont"); }
		public void DrawString(string s, int x, int y, int n) { Record("DrawString", s, x, y, n); }
		public void DrawStringBold(string s, int x, int y, int color) { Record("DrawStringBold", s, x, y, color); }
		public void PushBlendMode(int mode, int color) { Record("PushBlendMode", mode, color); }
		public void PopBlendMode() { Record("PopBlendMode"); }
		public void SetImageClip(int x, int y, int w, int h) { Record("SetImageClip", x, y, w, h); }
		public void ClearImageClip() { Record("ClearImageClip"); }
		public void DrawImage(Image img, float x, float y) { Record("DrawImage", img.name, img.width, img.height, x, y); }
	}
}
