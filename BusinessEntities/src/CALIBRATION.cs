/*
 * Normal operation, 0, or internal calibration, 1.
 */
namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
	{
		public enum CALIBRATION
		{
			NORMAL = 0,
			INTERNAL_CALIBRATION    = 1
		}
	}
