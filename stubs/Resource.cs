// Stand-in for the outside framework's resource of sprite sheets and images (kairo.unity.ui): blank, it
// holds names and sizes; what it draws is recorded through Graphics.DrawImage.
namespace kairo.unity.ui
{
	public class Resource
	{
		public readonly string name;
		public Seb[] seb;
		public Image[] img;

		public Resource(string name, Seb[] seb, Image[] img)
		{
			this.name = name;
			this.seb = seb;
			this.img = img;
		}

		public void DrawSeb(Graphics g, float x, float y, int n, int u = 0)
		{
			Draw(g, x, y, n, u, 0, 1);
		}

		/// <summary>
		/// Draws sprite u, v of sheet n, scaled, with its anchor at x, y.
		/// </summary>
		internal void Draw(Graphics g, float x, float y, int n, int u, int v, float scale)
		{
			int[] sprite = seb[n].GetSprite(u, v);
			Image image = new Image(name + "/" + n + "/" + u + "," + v, sprite[4] * scale, sprite[5] * scale);
			g.DrawImage(image, x + sprite[6] * scale, y + sprite[7] * scale);
		}
	}
}
