// Stand-in for the outside framework's image (kairo.unity.ui): blank, it holds a name and a size, no pixels.
namespace kairo.unity.ui
{
	public class Image
	{
		public readonly string name;
		public readonly float width;
		public readonly float height;

		public Image(string name, float width, float height)
		{
			this.name = name;
			this.width = width;
			this.height = height;
		}
	}
}
