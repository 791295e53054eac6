namespace data
{
	//イベント
	public class EventData
	{
		/// <summary>
		/// How many spot moves have been made.
		/// </summary>
		public static int alreadySpotMoveNum_;
	}
}
