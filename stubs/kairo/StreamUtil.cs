// Stand-in for the outside framework's stream helpers (kairo.unity.util.StreamUtil): big-endian, four bytes
// an int, one a byte.
using java.io;

namespace kairo.unity.util
{
	public class StreamUtil
	{
		protected StreamUtil()
		{
		}

		public static void WriteInt(OutputStream os, int value)
		{
			for(int shift = 24; 0 <= shift; shift -= 8) os.Write((byte)(value >> shift));
		}

		public static void WriteByte(OutputStream os, sbyte value)
		{
			os.Write((byte)value);
		}

		public static int ReadInt(InputStream ism)
		{
			int value = 0;
			for(int a = 0; a < 4; a++) value = (value << 8) | ism.Read();
			return value;
		}

		public static sbyte ReadByte(InputStream ism)
		{
			return (sbyte)ism.Read();
		}
	}
}
