using System.Collections.Generic;

namespace data
{
	//プレイヤー
	public class Player
	{
		public int rankNum_;
		public HashSet<int> eventFlag_ = new HashSet<int>();
		public SeasonInfo seasonInfo = new SeasonInfo();

		private int money_;

		public int GetMoney()
		{
			return money_;
		}

		/// <summary>
		/// Adds a signed amount; type says what the money is for.
		/// </summary>
		public void AddMoney(int type, int amount)
		{
			money_ += amount;
		}

		public bool CheckEventFlag(int no)
		{
			return eventFlag_.Contains(no);
		}
	}
}
