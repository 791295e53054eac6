using ext.util;
using main;
using java.io;

namespace data
{
	/// <summary>
	/// The base of every table class: one row of a game table.
	/// </summary>
	public abstract class BaseData
	{
		public static AppData apdat_;

		public int id_;
		public sbyte find_;
		public sbyte new_;

		public virtual void DataLoad(StringArrayStream sa)
		{
		}

		public virtual void NewGame()
		{
			find_ = 0;
			new_ = 0;
		}

		public virtual void Save(OutputStream os)
		{
		}

		public virtual void Load(InputStream ism)
		{
		}

		//引き継ぎデータ
		public virtual void SaveTakeData(OutputStream os)
		{
		}

		public virtual void LoadTakeData(InputStream ism)
		{
		}
	}
}
