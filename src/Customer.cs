/*
 * Names a customer and draws it from cell 68 of the shared com resource, using id_ as the frame.
 */
using kairo.unity.ui;

namespace data
{
	//客
	public class Customer : BaseData
	{
		private const int SEB_CUSTOMER = 68;

		public string name_;

		public void DrawBody(Graphics g, float x, float y, int userNum, int a, int b)
		{
			apdat_.resCom_.DrawSeb(g, x, y, SEB_CUSTOMER, id_);
		}
	}
}
