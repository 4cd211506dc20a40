// Namespaces the client imports but names no type from (FormMain.cs, MSessionHandler.cs,
// FormSelTargetGroupName.cs, UCClientHandler.GroupICRAndIMIndications.cs, FormforwardDestination.cs). A namespace exists
// only through a type in it, hence these.
namespace uctalk
{
    internal static class Namespace { }
}

namespace uctalklib
{
    internal static class Namespace { }
}

namespace UcsmMDICommon
{
    internal static class Namespace { }
}

namespace WelroRio._8_5
{
    internal static class Namespace { }
}

namespace WelroRio.Packet
{
    internal static class Namespace { }
}

namespace WelroRio.WebRef
{
    internal static class Namespace { }
}
