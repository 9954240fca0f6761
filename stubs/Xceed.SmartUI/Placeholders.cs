// Stand-in for namespaces of Xceed.SmartUI.dll that the program imports but takes no type from.
namespace Xceed.SmartUI.Drawing { internal static class NamespaceHolder { } }
namespace Xceed.SmartUI.Printing { internal static class NamespaceHolder { } }
namespace Xceed.SmartUI.Thumbnail { internal static class NamespaceHolder { } }
namespace Xceed.SmartUI.Win32 { internal static class NamespaceHolder { } }
namespace Xceed.SmartUI.Util { internal static class NamespaceHolder { } }
namespace Xceed.SmartUI.Util.Glyphs { internal static class NamespaceHolder { } }
