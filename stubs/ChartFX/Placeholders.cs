// Stand-in for namespaces of ChartFX 7 (ChartFX.WinForms) that two files of the program import but take no type from.
namespace ChartFX.WinForms { internal static class NamespaceHolder { } }
namespace ChartFX.WinForms.Adornments { internal static class NamespaceHolder { } }
