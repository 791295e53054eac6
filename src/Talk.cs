namespace main
{
	//会話
	public class Talk
	{
		/// <summary>
		/// The names shown for the secretary and for Kumax.
		/// </summary>
		public static string operatorName = "秘書";
		public static string kumaxName = "クマックス";
	}
}
