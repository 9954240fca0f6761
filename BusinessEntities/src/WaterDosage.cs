/*
 * WaterDosage is a program line that carries water dosing settings: a percentage of the daily
 * quantity, a curve number, a range of pens, and pump, throttle-valve and pause choices. Every one
 * of these values is range- or enum-checked in both its setter and its getter, and a failed check
 * throws DataValidatingException with a key built from the class and property names. The three
 * constructors assign through those setters, so a bad argument aborts construction. clone rebuilds
 * a copy through the typed constructor and then copies the extra values. Serialization in both
 * directions is handed to SerializationHelper through ISerializable.
 */
using System;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	/// <summary>
	/// WaterDosage implements a program line type for programming.
	/// </summary>
	[Serializable]
	public class WaterDosage : ProgramLine, System.Runtime.Serialization.ISerializable
	{
		/// <summary>
		/// Each default of 0 lies inside the ranges checked below (0..100, 0..40, 0..999), so a
		/// default-constructed object reads back without throwing.
		/// </summary>
		private int dosageInPercentOfDailyQuantity = 0;
		private int dosageCurve = 0;
		private int dosageFromPenNo = 0;
		private int dosageToPenNo = 0;
		/// <summary>
		/// These defaults are named enum members, so they pass the Enum.IsDefined checks in the
		/// getters.
		/// </summary>
		private PUMP_DIRECTION pumpDirection = PUMP_DIRECTION.FORWARD;
		private THROTTLE_VALVE throttleValves = THROTTLE_VALVE.ZERO;
		private PAUSE_BETWEEN_FEEDINGVALVES pauseBetweenFeedValves = PAUSE_BETWEEN_FEEDINGVALVES.NONE;

        /// <summary>
        /// default constructor
        /// </summary>
		public WaterDosage(){}

        /// <summary>
        /// constructor
        /// </summary>
        public WaterDosage(int id, int type, int stepNumber, int scaleId, int digitalAgitatorSpeed, int analogAgitatorSpeed, int fK_ProgramProcess_Number, int isActive, int dosageInPercentOfDailyQuantity, int dosageCurve, int dosageFromPenNo, int dosageToPenNo, int pumpDirection, int throttleValves, int pauseBetweenFeedValves)
        {
            // Base-class values are set first, then this class's checked properties; the first
            // out-of-range value throws and stops the rest.
            Id = id;
            Type = (ProgramLineType)type;
            StepNumber = stepNumber;
            ScaleId = scaleId;
            DigitalAgitatorSpeed = (AgitatorSpeed)digitalAgitatorSpeed;
            AnalogAgitatorSpeed = analogAgitatorSpeed;
            FK_ProgramProcess_Number = fK_ProgramProcess_Number;
            IsActive = isActive;
            DosageInPercentOfDailyQuantity = dosageInPercentOfDailyQuantity; 
            DosageCurve = dosageCurve;
            DosageFromPenNo = dosageFromPenNo;
            DosageToPenNo = dosageToPenNo;
            // Casting an int to an enum never fails, so a number with no matching member is
            // rejected only by the Enum.IsDefined check in the setter.
            PumpDirection = (PUMP_DIRECTION)pumpDirection;
            ThrottleValves = (THROTTLE_VALVE)throttleValves;
            PauseBetweenFeedValves = (PAUSE_BETWEEN_FEEDINGVALVES)pauseBetweenFeedValves;
        }
        /// <summary>
        /// constructor
        /// </summary>
        public WaterDosage(int id, ProgramLineType type, int stepNumber, int scaleId, AgitatorSpeed digitalAgitatorSpeed, int analogAgitatorSpeed, int fK_ProgramProcess_Number, int isActive, int dosageInPercentOfDailyQuantity, int dosageCurve, int dosageFromPenNo, int dosageToPenNo, PUMP_DIRECTION pumpDirection, THROTTLE_VALVE throttleValves, PAUSE_BETWEEN_FEEDINGVALVES pauseBetweenFeedValves)
        {
            // Same order of assignments as the int overload, but without casts; clone builds its
            // copy through this overload.
            Id = id;
            Type = type;
            StepNumber = stepNumber;
            ScaleId = scaleId;
            DigitalAgitatorSpeed = digitalAgitatorSpeed;
            AnalogAgitatorSpeed = analogAgitatorSpeed;
            FK_ProgramProcess_Number = fK_ProgramProcess_Number;
            IsActive = isActive;
            DosageInPercentOfDailyQuantity = dosageInPercentOfDailyQuantity; 
            DosageCurve = dosageCurve;
            DosageFromPenNo = dosageFromPenNo;
            DosageToPenNo = dosageToPenNo;
            PumpDirection = pumpDirection;
            ThrottleValves = throttleValves;
            PauseBetweenFeedValves = pauseBetweenFeedValves;
        }
        /// <summary>
        /// constructor
        /// </summary>
		public WaterDosage(ProgramLineType type, int stepNumber, int scaleId, AgitatorSpeed digitalAgitatorSpeed, int analogAgitatorSpeed, int fK_ProgramProcess_Number, int isActive, int dosageInPercentOfDailyQuantity, int dosageCurve, int dosageFromPenNo, int dosageToPenNo, PUMP_DIRECTION pumpDirection, THROTTLE_VALVE throttleValves, PAUSE_BETWEEN_FEEDINGVALVES pauseBetweenFeedValves)
		{
			// This overload takes no id and does not assign Id.
			Type = type;
			StepNumber = stepNumber;
			ScaleId = scaleId;
			DigitalAgitatorSpeed = digitalAgitatorSpeed;
			AnalogAgitatorSpeed = analogAgitatorSpeed;
			FK_ProgramProcess_Number = fK_ProgramProcess_Number;
			IsActive = isActive;
			DosageInPercentOfDailyQuantity = dosageInPercentOfDailyQuantity; 
			DosageCurve = dosageCurve;
			DosageFromPenNo = dosageFromPenNo;
			DosageToPenNo = dosageToPenNo;
			PumpDirection = pumpDirection;
			ThrottleValves = throttleValves;
			PauseBetweenFeedValves = pauseBetweenFeedValves;
		}

		/// <summary>
		/// The daily quantity to be fed, given as percentage
		/// </summary>
		public int DosageInPercentOfDailyQuantity
		{
			set 
			{
				// Both bounds are inclusive: 0 and 100 are accepted, while -1 or 101 throw, and
				// the message includes the rejected value.
				if(value < 0 || value > 100)
					throw new DataValidatingException("\nDosageInPercentOfDailyQuantity set value not between 0 and 100. Value was " + value + ".", "WaterDosage_DosageInPercentOfDailyQuantity");
				dosageInPercentOfDailyQuantity = value; 
			}
			get 
			{
				// Rechecks the stored field, so a value that reached it without going through the
				// setter is caught on read.
				if(dosageInPercentOfDailyQuantity < 0 || dosageInPercentOfDailyQuantity > 100)
					throw new DataValidatingException("\nDosageInPercentOfDailyQuantity property not between 0 and 100.", "WaterDosage_DosageInPercentOfDailyQuantity");
				return dosageInPercentOfDailyQuantity; 
			}
		}

		/// <summary>
		/// The dosage curve defines how the daily quantity can be distributed over 24 hours
		/// </summary>
		public int DosageCurve
		{
			set 
			{
				// Inclusive range: 40 is accepted and 41 throws.
				if(value < 0 || value > 40)
					throw new DataValidatingException("\nDosageCurve set value not between 0 and 40. Value was " + value + ".", "WaterDosage_DosageCurve");
				dosageCurve = value; 
			}
			get 
			{
				if(dosageCurve < 0 || dosageCurve > 40)
					throw new DataValidatingException("\nDosageCurve property not between 0 and 40.", "WaterDosage_DosageCurve");
				return dosageCurve; 
			}
		}

		/// <summary>
		/// Dosage from pen number
		/// </summary>
		public int DosageFromPenNo
		{
			set 
			{
				// Inclusive range 0..999; each pen number is checked only against its own range.
				if(value < 0 || value > 999)
					throw new DataValidatingException("\nDosageFromPenNo set value not between 0 and 999. Value was " + value + ".", "WaterDosage_DosageFromPenNo");
				dosageFromPenNo = value; 
			}
			get 
			{
				if(dosageFromPenNo < 0 || dosageFromPenNo > 999)
					throw new DataValidatingException("\nDosageFromPenNo property not between 0 and 999.", "WaterDosage_DosageFromPenNo");
				return dosageFromPenNo; 
			}
		}

		/// <summary>
		/// Dosage to pen number
		/// </summary>
		public int DosageToPenNo
		{
			set 
			{
				if(value < 0 || value > 999)
					throw new DataValidatingException("\nDosageToPenNo set value not between 0 and 999. Value was " + value + ".", "WaterDosage_DosageToPenNo");
				dosageToPenNo = value; 
			}
			get 
			{
				if(dosageToPenNo < 0 || dosageToPenNo > 999)
					throw new DataValidatingException("\nDosageToPenNo property not between 0 and 999.", "WaterDosage_DosageToPenNo");
				return dosageToPenNo; 
			}
		}

		public PUMP_DIRECTION PumpDirection
		{
			set 
			{
				// Enum.IsDefined accepts only values that equal a named member, so a combination
				// of members fails unless that combination has its own name.
				if(false == Enum.IsDefined(typeof(PUMP_DIRECTION), value))
					throw new DataValidatingException("\nPumpDirection set value not a valid enum. Value was " + value + ".", "WaterDosage_PumpDirection");
				pumpDirection = value; 
			}
			get 
			{
				if(false == Enum.IsDefined(typeof(PUMP_DIRECTION), pumpDirection))
					throw new DataValidatingException("\nPumpDirection property not a valid enum. ", "WaterDosage_PumpDirection");
				return pumpDirection; 
			}
		}

		public THROTTLE_VALVE ThrottleValves
		{
			set 
			{
				if(false == Enum.IsDefined(typeof(THROTTLE_VALVE), value))
					throw new DataValidatingException("\nThrottleValves set value not a valid enum. Value was " + value + ".", "WaterDosage_ThrottleValves");
				throttleValves = value; 
			}
			get 
			{
				if(false == Enum.IsDefined(typeof(THROTTLE_VALVE), throttleValves))
					throw new DataValidatingException("\nThrottleValves property not a valid enum. ", "WaterDosage_ThrottleValves");
				return throttleValves; 
			}
		}

		public PAUSE_BETWEEN_FEEDINGVALVES PauseBetweenFeedValves
		{
			set 
			{
				if(false == Enum.IsDefined(typeof(PAUSE_BETWEEN_FEEDINGVALVES), value))
					throw new DataValidatingException("\nPauseBetweenFeedValves set value not a valid enum. Value was " + value + ".", "WaterDosage_PauseBetweenFeedValves");
				pauseBetweenFeedValves = value; 
			}
			get 
			{
				if(false == Enum.IsDefined(typeof(PAUSE_BETWEEN_FEEDINGVALVES), pauseBetweenFeedValves))
					throw new DataValidatingException("\nPauseBetweenFeedValves property not a valid enum. ", "WaterDosage_PauseBetweenFeedValves");
				return pauseBetweenFeedValves; 
			}
		}

        /// <summary>
        /// Unchecked and not a constructor argument; clone copies it separately.
        /// </summary>
        private bool residueFree = false;
        public bool ResidueFree { get { return residueFree; } set { residueFree = value; } }

        /// <summary>
        /// overrided clone method 
        /// </summary>
		public override ProgramLine clone()
		{
			// Reading the getters re-validates the source, and the constructor runs every setter
			// again, so any invalid value makes clone throw instead of copying it.
			WaterDosage clone = new WaterDosage(Id, Type, StepNumber, ScaleId, DigitalAgitatorSpeed, AnalogAgitatorSpeed, 
				FK_ProgramProcess_Number, IsActive, this.DosageInPercentOfDailyQuantity, this.DosageCurve, this.DosageFromPenNo, 
				this.DosageToPenNo, this.PumpDirection, this.ThrottleValves, this.PauseBetweenFeedValves);
			
			// The constructor has no ResidueFree argument, so without this line the copy would
			// keep false.
			clone.ResidueFree = this.ResidueFree;
			
			// Activity and TypeStr are not taken by the constructor, so they are copied here; any
			// new value that the constructor does not take needs its own line here.
			clone.Activity = this.Activity;
			clone.TypeStr = this.TypeStr;
			return clone;
		}
		
		/// <summary>
		/// deserialize
		/// </summary>
		public WaterDosage ( System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context )
		{
			// Field initializers have already run before this body, so any value the helper does
			// not set keeps its declared default.
			SerializationHelper.deserializeObject ( info, this ) ;
		}
 
		/// <summary>
		/// serialize
		/// </summary>
		public void GetObjectData ( System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context )
		{
			// Writing is handed to SerializationHelper; what serializeObject writes must match
			// what deserializeObject reads in the constructor above.
			SerializationHelper.serializeObject ( info, this ) ;
		}
	}
}
