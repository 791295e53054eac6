using bririlin.unity.util;

namespace data
{
	//言語
	public class Language
	{
		/// <summary>
		/// The given texts are the game's own language: the text comes back with &lt;0&gt; replaced by arg.
		/// </summary>
		public static string LT(string text, object arg)
		{
			return StringUtil.Replace(text, arg.ToString());
		}
	}
}
