/*
 * Names a rally item and draws its icon from cell 64 of the shared com resource, using id_ as the
 * frame.
 */
using kairo.unity.ui;

namespace data
{
	//大会用アイテム
	public class RallyItem : BaseData
	{
		private const int SEB_ICON = 64;

		public string name_;

		public void DrawIcon(Graphics g, float x, float y)
		{
			apdat_.resCom_.DrawSeb(g, x, y, SEB_ICON, id_);
		}
	}
}
