// Stand-in for Unity's UnityEngine.Assertions namespaces, which a game script imports and does not use.
namespace UnityEngine.Assertions
{
    public static class Assert { }
}

namespace UnityEngine.Assertions.Comparers
{
    public class FloatComparer { }
}
