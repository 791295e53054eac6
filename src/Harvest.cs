/*
 * Keeps the player's stock of one material and draws its icon from cell 63 of the shared com
 * resource.
 */
using kairo.unity.ui;

namespace data
{
	//素材
	public class Harvest : BaseData
	{
		private const int SEB_ICON = 63;

		public string name_;
		private int num_;

		public int GetNum()
		{
			return num_;
		}

		/// <summary>
		/// Spending passes a negative n, as the tests' Add(-1) does.
		/// </summary>
		public void Add(int n)
		{
			num_ += n;
		}

		public void DrawIcon(Graphics g, float x, float y)
		{
			apdat_.resCom_.DrawSeb(g, x, y, SEB_ICON, id_);
		}
	}
}
