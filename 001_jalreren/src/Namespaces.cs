// Namespaces the pages name in using lines only; nothing of them is used.
namespace TaeyoNetFunction { internal class Placeholder { } }
namespace TaeyoNetDB { internal class Placeholder { } }
namespace TaeyoNetComm { internal class Placeholder { } }
namespace ucslib { internal class Placeholder { } }
namespace ucs.Setting { internal class Placeholder { } }
namespace CTI { internal class Placeholder { } }
namespace CTI.Standard.ChatCS { internal class Placeholder { } }
