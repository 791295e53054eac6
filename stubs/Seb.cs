// Stand-in for the outside framework's sprite sheet (kairo.unity.ui): blank, every sprite in it has the
// sheet's size and anchor; no pixels.
namespace kairo.unity.ui
{
	public class Seb
	{
		private readonly int width_;
		private readonly int height_;
		private readonly int anchorX_;
		private readonly int anchorY_;

		/// <summary>
		/// The anchor is where the sprite's top left corner stands from the point it is drawn at.
		/// </summary>
		public Seb(int width, int height, int anchorX = 0, int anchorY = 0)
		{
			width_ = width;
			height_ = height;
			anchorX_ = anchorX;
			anchorY_ = anchorY;
		}

		/// <summary>
		/// [0], [1] the sprite's column and row in the sheet, [4], [5] its width and height, [6], [7] its anchor.
		/// </summary>
		public int[] GetSprite(int u, int v)
		{
			return new int[] { u, v, 0, 0, width_, height_, anchorX_, anchorY_ };
		}
	}
}
