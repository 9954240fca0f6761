/*
 * Steps of changing a batch on a pipe, numbered 0 to 10 from INIT to CHANGE_BATCH_ON_PIPE_DONE.
 */
namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
	{
		public enum CHANGE_BATCH_ON_PIPE_STATE
		{
			INIT = 0,
			WAITING_FOR_EQUIPMENT       = 1,
			CHANGING_BATCH_ON_PIPE		= 2,
            RECIRCULATION               = 3,
			/// <summary>
			/// Each running intake state is followed by its done state.
			/// </summary>
			RUNNING_COMPONENT_INTAKE	= 4,
			COMPONENT_INTAKE_DONE       = 5,
			RUNNING_ADDITIVE_COMPONENT_INTAKE = 6,
			COMPONENT_ADDITIVE_INTAKE_DONE = 7,
			GETTING_TRANSFER_ID			= 8,
			REGISERING_CHANGE_BATCH_ON_PIPE = 9,
			CHANGE_BATCH_ON_PIPE_DONE   = 10
		}
	}
