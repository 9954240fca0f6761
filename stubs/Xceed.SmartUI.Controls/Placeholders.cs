// Stand-in for namespaces of Xceed.SmartUI.Controls.dll that the program imports but takes no type from.
namespace Xceed.SmartUI.Controls.ButtonControl { internal static class NamespaceHolder { } }
namespace Xceed.SmartUI.Controls.ButtonStrip { internal static class NamespaceHolder { } }
namespace Xceed.SmartUI.Controls.DatePicker { internal static class NamespaceHolder { } }
namespace Xceed.SmartUI.Controls.GeneralList { internal static class NamespaceHolder { } }
namespace Xceed.SmartUI.Controls.Grid { internal static class NamespaceHolder { } }
namespace Xceed.SmartUI.Controls.GroupBox { internal static class NamespaceHolder { } }
namespace Xceed.SmartUI.Controls.HierarchicalList { internal static class NamespaceHolder { } }
namespace Xceed.SmartUI.Controls.List { internal static class NamespaceHolder { } }
namespace Xceed.SmartUI.Controls.MaskedEdit { internal static class NamespaceHolder { } }
namespace Xceed.SmartUI.Controls.Navigator { internal static class NamespaceHolder { } }
namespace Xceed.SmartUI.Controls.PropertyGrid { internal static class NamespaceHolder { } }
namespace Xceed.SmartUI.Controls.QuickStyleProvider { internal static class NamespaceHolder { } }
namespace Xceed.SmartUI.Controls.RegularGrid { internal static class NamespaceHolder { } }
namespace Xceed.SmartUI.Controls.TabNavigator { internal static class NamespaceHolder { } }
namespace Xceed.SmartUI.Controls.TextBox { internal static class NamespaceHolder { } }
namespace Xceed.SmartUI.Controls.ToolStrip { internal static class NamespaceHolder { } }
