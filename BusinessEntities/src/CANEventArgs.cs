/*
 * Event arguments carrying a single integer CAN event id, which stays 0 when the parameterless
 * constructor is used.
 */
using System;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	/// <summary>
	/// Summary description for CANEventArgs.
	/// </summary>
	public class CANEventArgs : System.EventArgs
	{
		private int canEventId = 0;

		public CANEventArgs()
		{
		}

		public CANEventArgs (int canEventId)
		{
			CanEventId = canEventId;
		}

		public int CanEventId
		{
			get { return canEventId;  }
			set	{ canEventId = value; }
		}
	}
}
