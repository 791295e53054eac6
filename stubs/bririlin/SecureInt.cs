// Stand-in for the outside framework's guarded integer (bririlin.unity.util.SecureInt): it holds a plain int.
namespace bririlin.unity.util
{
	public struct SecureInt
	{
		private readonly int value_;

		private SecureInt(int value)
		{
			value_ = value;
		}

		public static implicit operator SecureInt(int value)
		{
			return new SecureInt(value);
		}

		public static implicit operator int(SecureInt x)
		{
			return x.value_;
		}
	}
}
