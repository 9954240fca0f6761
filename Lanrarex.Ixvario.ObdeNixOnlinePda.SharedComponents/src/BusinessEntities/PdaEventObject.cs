/*
 * Bundles what one call of receivePdbEvents returns: an operation message, an optional alarm, a
 * set point, a clock, a program clock and the operation mode. Deriving from EventArgs lets the
 * same object serve as event handler arguments.
 */
using System;

namespace Lanrarex.Ixvario.ObdeNixOnlinePda.SharedComponents.BusinessEntities
{
	/// <summary>
	/// Summary description for PdaEvent.
	/// </summary>
	[Serializable]
	public class PdaEventObject : EventArgs
	{
		private String operationMessage = null;
		private Alarm alarm = null;
		/// <summary>
		/// Starts at -1, not 0, so an object whose set point was never assigned can be told apart
		/// from a real set point of 0; both clocks start at DateTime.MinValue and the mode at Auto.
		/// </summary>
		private int setPoint =-1;
		private DateTime clock = new DateTime();
		private DateTime programClock = new DateTime();
		private Misc.OperationMode operationMode = Misc.OperationMode.Auto;

		public PdaEventObject()
		{
		}

		public String OperationMessage
		{
			get
			{
				return operationMessage;
			}
			set
			{
				operationMessage = value;
			}
		}
		public Alarm Alarm
		{
			get
			{
				return alarm;
			}
			set
			{
				alarm = value;
			}
		}
		public int SetPoint
		{
			get
			{
				return setPoint;
			}
			set
			{
				setPoint = value;
			}
		}
		public DateTime Clock
		{
			get
			{
				return clock;
			}
			set
			{
                clock = value;
			}
		}
		public DateTime ProgramClock
		{
			get
			{
				return programClock;
			}
			set
			{
				programClock = value;
			}
		}
		public Misc.OperationMode OperationMode
		{
			get
			{
				return operationMode;
			}
			set
			{
				operationMode = value;
			}
		}
	}
}
