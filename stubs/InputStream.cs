// Stand-in for java.io.InputStream of the outside framework: reads bytes from a .NET stream.
namespace java.io
{
	public class InputStream
	{
		private readonly System.IO.Stream stream_;

		public InputStream(System.IO.Stream stream)
		{
			stream_ = stream;
		}

		public byte Read()
		{
			int b = stream_.ReadByte();
			if(b < 0) throw new System.IO.EndOfStreamException();
			return (byte)b;
		}
	}
}
