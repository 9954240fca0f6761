/*
 * Conveyor kinds use 0 to 3 and NORMAL to INTERNALRETURN use 11 to 14.
 */
namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
		public enum AUGER_TYPE
		{
			AUGER = 0,
			REDLER = 1,
			TRANSPORT_LINE = 2,
			ELEVATOR = 3,
            /// <summary>
            /// DEFAULT4 to DEFAULT10 fill the values between the two groups.
            /// </summary>
            DEFAULT4 = 4, 
		    DEFAULT5 = 5,
		    DEFAULT6 = 6,
		    DEFAULT7 = 7,
		    DEFAULT8 = 8,
		    DEFAULT9 = 9,
		    DEFAULT10 = 10,
			NORMAL = 11,
			MIX = 12,
			RETURN = 13,
			INTERNALRETURN = 14
        }
}
