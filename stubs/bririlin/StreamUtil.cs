// Stand-in for the outside framework's stream helpers (bririlin.unity.util.StreamUtil): the same class as
// kairo.unity.util.StreamUtil, under this namespace.
namespace bririlin.unity.util
{
	public class StreamUtil : kairo.unity.util.StreamUtil
	{
	}
}
