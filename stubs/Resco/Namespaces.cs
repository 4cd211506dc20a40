// Stand-in for the Resco control libraries: namespaces the client imports but names no type from
// (Resco.ProgressBar, Resco.SmartGrid, Resco.Controls.Smartgrid, Resco.Controls.AdvancedList.DataSources).
// A namespace exists only through a type in it, hence these.
namespace Resco.ProgressBar
{
    internal static class Namespace { }
}

namespace Resco.SmartGrid
{
    internal static class Namespace { }
}

namespace Resco.Controls.Smartgrid
{
    internal static class Namespace { }
}

namespace Resco.Controls.AdvancedList.DataSources
{
    internal static class Namespace { }
}
