/*
 * Bridge voltage choice, stored as 0 for V5 and 1 for V10.
 */
namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
	{
		public enum BRIDGE_VOLTAGE
		{
			V5 = 0,
			V10    = 1
		}
	}
