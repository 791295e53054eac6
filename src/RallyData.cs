/*
 * A rally row; win_ is nonzero once the rally has been won, which is what IsWin reports.
 */
namespace data
{
	//大会
	public class RallyData : BaseData
	{
		public string name_;
		public sbyte win_;

		public bool IsWin()
		{
			return win_ != 0;
		}
	}
}
