// Stand-in for namespaces of the Janus libraries that the program imports (Janus.Windows.UI, Janus.Data) but takes no
// type from; they live here beside Janus.Windows.Common.
namespace Janus.Windows.Common { internal static class NamespaceHolder { } }
namespace Janus.Windows.UI { internal static class NamespaceHolder { } }
namespace Janus.Data { internal static class NamespaceHolder { } }
