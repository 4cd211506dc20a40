// Stand-in for the zlib stream library: the client also imports it as zlib, ZLib and zLib (no type
// of it is named through these). A namespace exists only through a type in it, hence these.
namespace zlib
{
    internal static class Namespace { }
}

namespace ZLib
{
    internal static class Namespace { }
}

namespace zLib
{
    internal static class Namespace { }
}
