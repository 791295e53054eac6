// Stand-in for the outside framework's table row reader (ext.util.StringArrayStream): it reads the cells
// of one row in order.
using System;

namespace ext.util
{
	public class StringArrayStream
	{
		private readonly string[] cells_;
		private int index_;

		public StringArrayStream(string[] cells)
		{
			cells_ = cells;
		}

		public string GetString()
		{
			return cells_[index_++];
		}

		public int GetInt()
		{
			return int.Parse(GetString());
		}

		public sbyte GetByte()
		{
			return sbyte.Parse(GetString());
		}

		/// <summary>
		/// A cell such as 1,2,3; an empty cell is an empty array.
		/// </summary>
		public int[] GetIntArray()
		{
			return ParseInts(GetString());
		}

		/// <summary>
		/// A cell such as {0,5,1},{1,2,3}; an empty cell is an empty array.
		/// </summary>
		public int[][] GetDoubleArray()
		{
			string[] rows = GetString().Split('}', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
			rows = Array.FindAll(Array.ConvertAll(rows, row => row.Trim(',', '{', ' ')), row => row.Length > 0);
			return Array.ConvertAll(rows, ParseInts);
		}

		private static int[] ParseInts(string cell)
		{
			return Array.ConvertAll(cell.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries), int.Parse);
		}
	}
}
