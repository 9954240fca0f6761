/*
 * ONLINE is 0, so an unassigned enum field reads as online.
 */
namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    public enum CAN_STATUS
	{
		ONLINE = 0,
        OFFLINE = 1
	}
}
