using System;
using System.Runtime.Serialization;
using System.Collections;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{

	/// <summary>
	/// The class to transfer speed critical Runtime tasks between PDB and clients
	/// </summary>
	[Serializable]
	public class PDBSummary : ISerializable
	{
		private DateTime localTime;
		private DateTime programTime;
		/// <summary>
		/// Stays null until a message is assigned, so receivers must handle a summary with no
		/// operation message or hard alarm.
		/// </summary>
		private OperationMessage operationMessage = null;
		private HardAlarm hardAlarm = null;
		private Hashtable softAlarm = new Hashtable();
		/// <summary>
		/// Fixed at five entries, which allows scale indices 0 to 4; the setter can replace the
		/// array with one of any length or null.
		/// </summary>
		private double[] scaleWeights = new double[5];
		private string[] scaleNames = new string[5];
		public PDBSummary()
		{

		}
		public DateTime LocalTime { get => localTime; set => localTime = value; }
		public DateTime ProgramTime { get => programTime; set => programTime = value; }
		public OperationMessage OperationMessage { get => operationMessage; set => operationMessage = value; }
		public HardAlarm HardAlarm { get => hardAlarm; set => hardAlarm = value; }
		/// <summary>
		/// A Hashtable() with softAlarms either keyed by calling scale ID "Scale_ID" or by RCNode process number
		/// "RCNode_ID" for features that are executed from PDB C# System.Timers.Timers directly like Time Out * 4 low, ready etc. 
		/// </summary>
		public Hashtable SoftAlarms { get => softAlarm; set => softAlarm = value; }
		public double[] ScaleWeights { get => scaleWeights; set => scaleWeights = value; }
		public string[] ScaleNames { get => scaleNames; set => scaleNames = value; }

		#region public ISerializable Members
		/// <summary>
		/// If the stored values are restored through the setters, the five-entry defaults are
		/// replaced by whatever arrays were sent.
		/// </summary>
		public PDBSummary(SerializationInfo info, StreamingContext context)
		{
			SerializationHelper.deserializeObject(info, this);
		}
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			SerializationHelper.serializeObject(info, this);
		}
		#endregion
	}
}
