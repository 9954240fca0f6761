/*
 * Holds the parameters of one program line: a from/to range of mix silo ids, a sensor position,
 * two target step numbers and an order target, on top of the members inherited from ProgramLine.
 * Each added value goes through a property setter that throws DataValidatingException when out of
 * range, and each getter repeats the check on read. The database constructor assigns through those
 * setters. clone builds a copy by passing the current property values back into that constructor,
 * and binary serialization goes through SerializationHelper in both directions.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	/// <summary>
	/// Because the class implements ISerializable, the formatter calls GetObjectData and the
	/// (SerializationInfo, StreamingContext) constructor instead of copying the fields itself.
	/// </summary>
	[Serializable()]	
	public class MP_CheckMixSiloSensors : ProgramLine, System.Runtime.Serialization.ISerializable 
	{

		/// <summary>
		/// These defaults are what the parameterless constructor leaves in place. 1 lies inside the
		/// 0 to 5 range of OrderAtScaleId, and BOTTOM is a SILO_SENSOR member, so a default-built
		/// object reads back without exceptions.
		/// </summary>
		private int orderAtScaleId = 1;
		private int orderAtPcid = 0;
		private int checkFromMixSiloId = 0;
		private int checkToMixSiloId = 0;		
		private SILO_SENSOR checkSensorAt = SILO_SENSOR.BOTTOM;
		private int goToIntakeStep = 0;
		private int goToPauseStep = 0;
		private int orderAtLogicState = 0;

		public MP_CheckMixSiloSensors(){			
		}
		/// <summary>
		/// Every value is assigned through its property, so one out-of-range argument throws
		/// DataValidatingException and no object is returned. clone calls this constructor with
		/// positional arguments, so reordering these parameters means changing that call too.
		/// </summary>
		public MP_CheckMixSiloSensors(int dbId, int dbType, int dbStepNumber, int dbScaleId, int dbDigitalAgitatorSpeed, int dbAnalogAgitatorSpeed, int dbFK_ProgramProcess_Number, int dbIsActive, int dbCheckFromMixSiloId, int dbCheckToMixSiloId, int dbOrderAtScaleId, int dbOrderAtPcid, int dbCheckSensorAt, int dbOrderAtLogicState, int dbGoToIntakeStep, int dbGoToPauseStep) 
		{
			Id = dbId;
			Type = (ProgramLineType) dbType;
			StepNumber = dbStepNumber;
			ScaleId = dbScaleId;
			DigitalAgitatorSpeed = (AgitatorSpeed) AgitatorSpeed.STOP;
			AnalogAgitatorSpeed  = dbAnalogAgitatorSpeed;
			FK_ProgramProcess_Number = dbFK_ProgramProcess_Number;
			IsActive = dbIsActive;
			CheckFromMixSiloId = dbCheckFromMixSiloId;
			CheckToMixSiloId = dbCheckToMixSiloId;
			OrderAtScaleId = dbOrderAtScaleId;
			OrderAtPcid = dbOrderAtPcid;
			// The cast accepts any int. The CheckSensorAt setter then rejects a number that
			// matches no SILO_SENSOR member.
			CheckSensorAt = (SILO_SENSOR) dbCheckSensorAt;
			OrderAtLogicState = dbOrderAtLogicState;
			GoToIntakeStep = dbGoToIntakeStep;
			GoToPauseStep = dbGoToPauseStep;
		}

		/// <summary>
		/// The accepted range is 0 to 5 inclusive: 5 is stored, while 6 or -1 throws.
		/// </summary>
		public int OrderAtScaleId
		{
			get
			{
				// The getter repeats the setter's check, so a field value that never passed
				// through the setter is still caught when it is read.
				if (orderAtScaleId > 5 || orderAtScaleId < 0)
					throw new DataValidatingException("\nOrderAtScaleId property not between 0 and 5.", "MP_CheckMixSiloSensors_OrderAtScaleId");
			
				return orderAtScaleId;
			}
			set
			{
				if (value > 5 || value < 0)
					throw new DataValidatingException("\nOrderAtScaleId set value not between 0 and 5. Value was " + value + ".", "MP_CheckMixSiloSensors_OrderAtScaleId");
			
				orderAtScaleId = value;
			}
		}

		/// <summary>
		/// The accepted range is 0 to 199 inclusive, so 199 passes and 200 throws.
		/// </summary>
		public int OrderAtPcid
		{
			get
			{
				if (orderAtPcid > 199 || orderAtPcid < 0)
					throw new DataValidatingException("\nOrderAtPcid property not between 0 and 199.", "MP_CheckMixSiloSensors_OrderAtPcid");
			
				return orderAtPcid;
			}
			set
			{
				if (value > 199 || value < 0)
					throw new DataValidatingException("\nOrderAtPcid set value not between 0 and 199. Value was " + value + ".", "MP_CheckMixSiloSensors_OrderAtPcid");
			
				orderAtPcid = value;
			}
		}
		
		/// <summary>
		/// The from and to silo ids are each checked on their own against 0 to 99. Nothing here
		/// requires the from id to be at most the to id.
		/// </summary>
		public int CheckFromMixSiloId
		{
			get
			{
				if (checkFromMixSiloId > 99 || checkFromMixSiloId < 0)
					throw new DataValidatingException("\nCheckFromMixSiloId property not between 0 and 99.", "MP_CheckMixSiloSensors_CheckFromMixSiloId");
			
				return checkFromMixSiloId;
			}
			set
			{
				if (value > 99 || value < 0)
					throw new DataValidatingException("\nCheckFromMixSiloId set value not between 0 and 99. Value was " + value + ".", "MP_CheckMixSiloSensors_CheckFromMixSiloId");
			
				checkFromMixSiloId = value;
			}
		}

		public int CheckToMixSiloId
		{
			get
			{
				if (checkToMixSiloId > 99 || checkToMixSiloId < 0)
					throw new DataValidatingException("\nCheckToMixSiloId property not between 0 and 99.", "MP_CheckMixSiloSensors_CheckToMixSiloId");
			
				return checkToMixSiloId;
			}
			set
			{
				if (value > 99 || value < 0)
					throw new DataValidatingException("\nCheckToMixSiloId set value not between 0 and 99. Value was " + value + ".", "MP_CheckMixSiloSensors_CheckToMixSiloId");
			
				checkToMixSiloId = value;
			}
		}

		/// <summary>
		/// Enum.IsDefined needs an exact match with a declared member, so any int cast to
		/// SILO_SENSOR that matches no member is rejected.
		/// </summary>
		public SILO_SENSOR CheckSensorAt
		{
			get
			{
				if (!Enum.IsDefined(typeof(SILO_SENSOR), checkSensorAt))
					throw new DataValidatingException("\nCheckSensorAt property not a valid enum.", "MP_CheckMixSiloSensors_CheckSensorAt");
			
				return checkSensorAt;
			}
			set
			{
				if (!Enum.IsDefined(typeof(SILO_SENSOR), value))
					throw new DataValidatingException("\nCheckSensorAt set value not a valid enum.", "MP_CheckMixSiloSensors_CheckSensorAt");
			
				checkSensorAt = value;
			}
		}	

		/// <summary>
		/// The step target must be 0 to 25 inclusive, so 25 passes and 26 throws. GoToPauseStep
		/// below uses the same bounds.
		/// </summary>
		public int GoToIntakeStep
		{
			get
			{
				if (goToIntakeStep > 25 || goToIntakeStep < 0)
					throw new DataValidatingException("\nGoToIntakeStep property not between 0 and 99.", "MP_CheckMixSiloSensors_GoToIntakeStep");
			
				return goToIntakeStep;
			}
			set
			{
				if (value > 25 || value < 0)
					throw new DataValidatingException("\nGoToIntakeStep set value not between 0 and 25. Value was " + value + ".", "MP_CheckMixSiloSensors_GoToIntakeStep");
			
				goToIntakeStep = value;
			}
		}

		public int GoToPauseStep
		{
			get
			{
				if (goToPauseStep > 25 || goToPauseStep < 0)
					throw new DataValidatingException("\nGoToPauseStep property not between 0 and 99.", "MP_CheckMixSiloSensors_GoToPauseStep");
			
				return goToPauseStep;
			}
			set
			{
				if (value > 25 || value < 0)
					throw new DataValidatingException("\nGoToPauseStep set value not between 0 and 25. Value was " + value + ".", "MP_CheckMixSiloSensors_GoToPauseStep");
			
				goToPauseStep = value;
			}
		}
	
		/// <summary>
		/// Only 0 and 1 pass, so this int works as a two-state value.
		/// </summary>
		public int OrderAtLogicState
		{
			get
			{
				if (orderAtLogicState > 1 || orderAtLogicState < 0)
					throw new DataValidatingException("\nOrderAtStatus property not between 0 and 1", "MP_CheckMixSiloSensors_OrderAtStatus");
			
				return orderAtLogicState;
			}
			set
			{
				if (value > 1 || value < 0)
					throw new DataValidatingException("\nOrderAtStatus set value not between 0 and 1. Value was " + value + ".", "MP_CheckMixSiloSensors_OrderAtStatus");
			
				orderAtLogicState = value;
			}
		}
		
		/// <summary>
		/// Building the copy through the full constructor validates every value again. Activity and
		/// TypeStr are not constructor parameters, so they are copied afterward.
		/// </summary>
		public override ProgramLine clone()
		{
			MP_CheckMixSiloSensors newMP_CheckMixSiloSensors = new MP_CheckMixSiloSensors(Id, (int) Type, StepNumber, ScaleId, (int) DigitalAgitatorSpeed, AnalogAgitatorSpeed, FK_ProgramProcess_Number, IsActive, CheckFromMixSiloId, CheckToMixSiloId, OrderAtScaleId, OrderAtPcid, (int) CheckSensorAt, OrderAtLogicState, GoToIntakeStep, GoToPauseStep);
			
			
			newMP_CheckMixSiloSensors.Activity = this.Activity;
			newMP_CheckMixSiloSensors.TypeStr = this.TypeStr;
			return newMP_CheckMixSiloSensors;
		}

		/// <summary>
		/// The formatter calls this during deserialization. This instance is passed to
		/// SerializationHelper, which restores its values.
		/// </summary>
		public MP_CheckMixSiloSensors(SerializationInfo info, StreamingContext context)
		{
			SerializationHelper.deserializeObject(info,this);
		}
		
		/// <summary>
		/// Writing the values is handed to SerializationHelper, the counterpart of the constructor
		/// above.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			SerializationHelper.serializeObject(info,this);
		}
	}
}
