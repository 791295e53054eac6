// Stand-in for the outside framework's string helpers (bririlin.unity.util.StringUtil).
namespace bririlin.unity.util
{
	public static class StringUtil
	{
		public static string Replace(string s, string from, string to)
		{
			return s.Replace(from, to);
		}

		/// <summary>
		/// Puts value in place of &lt;0&gt;.
		/// </summary>
		public static string Replace(string s, string value)
		{
			return Replace(s, "<0>", value);
		}
	}
}
