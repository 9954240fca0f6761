// Stand-in for SoftwareFX.ZLib.Compressor.dll, which ChartFX 6 ships with. The program only checks at start that the
// file is there and uses none of it.
namespace SoftwareFX.ZLib { internal static class NamespaceHolder { } }
