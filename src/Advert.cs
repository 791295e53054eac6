/*
 * Draws an advert by passing its own id_ as the frame to cell 65 of the shared com resource.
 */
using kairo.unity.ui;

namespace data
{
	//広告
	public class Advert : BaseData
	{
		private const int SEB_AD = 65;

		public string name_;

		public void Draw(Graphics g, float x, float y)
		{
			apdat_.resCom_.DrawSeb(g, x, y, SEB_AD, id_);
		}
	}
}
