/*
 * Represents a program line that waits on a logical input, adding a logical id and a 0/1 state to
 * the fields inherited from ProgramLine. Objects are built empty, from raw database integers, or
 * by deserialization through SerializationHelper. Both added properties check values in their
 * setters and getters and throw DataValidatingException when a value is out of range. Because of
 * this, building from database values fails on invalid data.
 */
using System;
namespace Lanrarex.Ixvario.PDBServer.BusinessEntities{
	/// <summary>
	/// Summary description for WaitForIn.
	/// </summary>
	[Serializable]
	public class WaitForIn : ProgramLine, System.Runtime.Serialization.ISerializable
	{
		private int logicalId = 0;
		private int logicalState = 0;
		#region Default (empty) constructor
		public WaitForIn()
		{
		}
		#endregion
		#region Data extraction constructor
		/// <summary>
		/// The integer type and digital speed columns are cast to their enums without range checks.
		/// The last two arguments go through the validating setters, so a dblogicalId of 15000
		/// throws here.
		/// </summary>
		public WaitForIn(int dbId, int dbType, int dbStepNumber, int dbScaleId, int dbDigitalAgitatorSpeed, 
			int dbAnalogAgitatorSpeed, int dbFK_ProgramProcess_Number, int dbIsActive, 
			int dblogicalId, int dbLogicalState){
				this.Id = dbId;
				this.Type = (ProgramLineType)dbType;
				this.StepNumber = dbStepNumber;
				this.ScaleId = dbScaleId;
				this.DigitalAgitatorSpeed = (AgitatorSpeed)dbDigitalAgitatorSpeed;
				this.AnalogAgitatorSpeed = dbAnalogAgitatorSpeed;
				this.FK_ProgramProcess_Number = dbFK_ProgramProcess_Number;
				this.IsActive = dbIsActive;
				this.LogicalId = dblogicalId;
				this.LogicalState = dbLogicalState;
			}
		#endregion

		#region Properties
		//LogicalId
		public int LogicalId 
		{
			// Only stored values below 0 or above 29999 throw here; for example, a stored 500 is
			// returned.
			get 
			{
				if (this.logicalId < 0 || this.logicalId > 29999) 
					if (this.logicalId != 0) 
						throw new DataValidatingException("\nLogicalId property not between 20000 and 29999.", "WaitForIn_LogicalState");
				return this.logicalId;
			}
			// Accepts 0 or 20000 to 29999. For example, 25000 and 0 are stored, while 19999 or
			// 30000 throws before the field changes.
			set
			{
				// Check exception WaitForIn.LogicalId not between 20000 and 29999.
				if (value < 20000 || value > 29999) 
					if (value != 0) 
						throw new DataValidatingException("\nLogicalState set value not between 20000 and 29999. Value was " + value + ".", "WaitForIn_LogicalState");
				this.logicalId = value;
			}
		}
		//LogicalState
		public int LogicalState 
		{
			// Throws if the stored state is anything other than 0 or 1.
			get 
			{
				// Check exception WaitForIn.LogicalState not between 0 and 1.
				if (logicalState < 0 || logicalState > 1) 
						throw new DataValidatingException("\nLogicalState property not between 0 and 1.", "WaitForIn_LogicalState");
				return logicalState;
			}
			// Only 0 or 1 are stored; 2 or -1 throw and leave the previous state in place.
			set
			{
				// Check exception WaitForIn.LogicalState not between 0 and 1.
				if (value < 0 || value > 1) 
						throw new DataValidatingException("\nLogicalState set value not between 0 and 1. Value was " + value + ".", "WaitForIn_LogicalState");
				logicalState = value;
			}
		}
		#endregion
		#region Serialization functions

		/// <summary>
		/// Deserialization constructor matching ISerializable; SerializationHelper fills the fields
		/// from info.
		/// </summary>
		public WaitForIn(System.Runtime.Serialization.SerializationInfo info, 
			System.Runtime.Serialization.StreamingContext context)
		{
			SerializationHelper.deserializeObject(info, this);
		}
		#endregion
		/// <summary>
		/// Writes the object's data into info through SerializationHelper, pairing with the
		/// deserialization constructor.
		/// </summary>
		public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, 
			System.Runtime.Serialization.StreamingContext context)
		{
			SerializationHelper.serializeObject(info, this);
		}
	}
}
