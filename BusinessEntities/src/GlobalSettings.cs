/*
 * Shares one static array of characters barred from sow IDs.
 */
namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	public class GlobalSettings
	{
        public static char[] illegalSowIdCharacters = new char[] { '=', '(', ')', ',', '"', ';', '<', '>', '#', '\''};
	}
}
