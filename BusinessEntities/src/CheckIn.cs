/*
 * Describes a ProgramLine step that checks a logical id against an expected state and names a step
 * number to go to. The constructor maps database integers onto the base fields and the three
 * validated properties, and each property throws DataValidatingException when its range check
 * fails. Serialization is delegated to SerializationHelper.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;


namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	/// <summary>
	/// CheckIn xml Annotation class with properties and methods.
	/// CheckIn Business Entity
	/// </summary>
	[Serializable()]
	public class CheckIn : ProgramLine,ISerializable
	{	
		#region constructors
		///<summary>
		///Default Constructor.
		///</summary>
		public CheckIn() { }

		/// <summary>
		/// CheckIn constructor with all parameters.
		/// CheckIn Business Entity
		/// </summary>
		public CheckIn( 
			int		 dbId,
			int		 dbType,
			int		 dbStepNumber,
			int		 dbScaleId,
			int		 dbDigitalAgitatorSpeed,
			int		 dbAnalogAgitatorSpeed,
			int		 dbFK_ProgramProcess_Number,
			int		 dbIsActive,
			int		dblogicalId,
			int		 dbLogicalState, 
			int		  gotoStepNumber)
		{

			// The assignments run through the validating setters, so the first invalid argument
			// throws and the later fields stay at their defaults.
			Id 						= dbId;
			Type 					= (ProgramLineType) dbType;
			StepNumber 				= dbStepNumber;
			ScaleId 				= dbScaleId;
			DigitalAgitatorSpeed 	= (AgitatorSpeed) dbDigitalAgitatorSpeed;
			AnalogAgitatorSpeed 	= dbAnalogAgitatorSpeed;
			FK_ProgramProcess_Number = dbFK_ProgramProcess_Number;
			IsActive 				= dbIsActive;
			LogicalId = dblogicalId;
			LogicalState = dbLogicalState;
			GotoStepNumber = gotoStepNumber;
		}
		#endregion

		#region properties
		///<summary>
		///
		///CheckIn property.
		///</summary>
		public int LogicalId 
		{
			get 
			{
				// The getter throws only when the stored value is below 0 or above 29999.
				if (0 > logicalId || logicalId > 29999)
					if( logicalId != 0)
						throw new DataValidatingException("\nLogicalId property not between 20000 and 29999." , "CheckIn_LogicalState");
			
				return logicalId; 
			}
			set 
			{
				// The setter accepts 0 or 20000 to 29999, so 0 and 25000 are stored while 15000
				// throws. The exception text and key name LogicalState.
				if (20000 > value || value > 29999)
					if( value != 0)
						throw new DataValidatingException("\nLogicalState set value not between 20000 and 29999. Value was " + value + "." , "CheckIn_LogicalState");
				logicalId = value;
			}
		}
		private int logicalId = 0;
		
		///<summary>
		///
		///CheckIn property.
		///</summary>
		public int LogicalState 
		{
			get 
			{
				// The state is a single bit, 0 or 1. A value of 2 throws.
				if (0 > logicalState || logicalState > 1)
					throw new DataValidatingException("\nLogicalState property not between 0 and 1." , "CheckIn_LogicalState");
			
				return logicalState; 
			}
			set 
			{
				if (0 > value || value > 1)
					throw new DataValidatingException("\nLogicalState set value not between 0 and 1. Value was " + value + "." , "CheckIn_LogicalState");
				logicalState = value;
			}
		}
		private int logicalState = 0;
		
		///<summary>
		///
		///CheckIn property.
		///</summary>
		public int GotoStepNumber 
		{
			get 
			{
				// The target step must be 0 to 25 inclusive, so 26 throws.
				if (0 > gotoStepNumber || gotoStepNumber > 25)
					throw new DataValidatingException("\nGotoStepNumber property not between 0 and 25." , "CheckIn_GotoStepNumber");
			
				return gotoStepNumber; 
			}
			set 
			{
				if (0 > value || value > 25)
					throw new DataValidatingException("\nGotoStepNumber set value not between 0 and 25. Value was " + value + "." , "CheckIn_GotoStepNumber");
				gotoStepNumber = value;
			}
		}
		private int gotoStepNumber = 0;
		
		#endregion

		#region serialization
		public CheckIn (SerializationInfo info, StreamingContext context)
		{
			SerializationHelper.deserializeObject (info, this);
		}
		
		public void GetObjectData(SerializationInfo info, StreamingContext context) 
		{
			SerializationHelper.serializeObject (info, this);
		}
		#endregion
	}
}
