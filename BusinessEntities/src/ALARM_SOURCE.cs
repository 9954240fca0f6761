/*
 * Members have no explicit values, so they take 0 to 4 in declaration order.
 */
namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
	{
		public enum ALARM_SOURCE
		{
			SCALE,
			PIPE,
			IOMODULE,
			ALLOCATIONCONTROLLER,
			PROGRAMLINE
		}
	}
