namespace data
{
	//シーズン情報
	public class SeasonInfo
	{
		/// <summary>
		/// The player's place in each kind of ranking, 0 the first.
		/// </summary>
		public int[] ranking_;

		public int GetRanking(int kind)
		{
			return ranking_[kind];
		}
	}
}
