// Stand-in for namespaces of NineRays.Reporting.dll that the program imports but takes no type from.
namespace NineRays.Reporting.Binding { internal static class NamespaceHolder { } }
namespace NineRays.Reporting.Dataset { internal static class NamespaceHolder { } }
namespace NineRays.Reporting.Symbols { internal static class NamespaceHolder { } }
namespace Com.Ray.NineRays.Reporting.Viewer { internal static class NamespaceHolder { } }
