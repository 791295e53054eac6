// Stand-in for java.io.OutputStream of the outside framework: writes bytes to a .NET stream.
namespace java.io
{
	public class OutputStream
	{
		private readonly System.IO.Stream stream_;

		public OutputStream(System.IO.Stream stream)
		{
			stream_ = stream;
		}

		public void Write(byte b)
		{
			stream_.WriteByte(b);
		}
	}
}
