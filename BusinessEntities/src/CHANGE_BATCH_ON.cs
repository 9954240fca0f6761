/*
 * What a batch change happens on: flow and pipe, time, valve close, tank or mix.
 */
namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
	{
		public enum CHANGE_BATCH_ON
		{
			FLOW_AND_PIPE = 0,
            FLOW_AND_PIPE_AND_RECIRCULATION = 1,
			TIME = 2,
			VALVE_CLOSE = 3,
			TANK = 4,
			MIX = 5
		}
	}
