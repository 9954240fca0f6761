using System;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	/// <summary>
	/// Entity that presents the datarecord for a multiphase feed distribution program line.
	/// </summary>
	[Serializable()]
	public class FeedDistributionMultiphase : ProgramLine, ISerializable
	{
		/// <summary>
		/// The percentage of the complete amount of type "Receipt No." for the day distributed in this dataset
		/// </summary>
		private int distributionPctOfDailyQuantity = 0;

		/// <summary>
		/// The maximum percentage of the complete amount of type "Receipt No." for the day distributed to the 
		/// individual pen in this dataset.
		/// </summary>
		private int maximumDistributionforPen = 0;

		/// <summary>
		/// A range of pens to which the Receipt should be distributed 
		/// (0 in this field indicates the mixwagon weigh the addtitive, add directly to the pump and pump directly to the boxvalve)
		/// </summary>
		private int distributionForPensFromInclNo = 0;

		/// <summary>
		/// A range of pens to which the Receipt should be distributed 
		/// (0 in this field indicates the mixwagon weigh the addtitive, add directly to the pump and pump directly to the boxvalve)
		/// </summary>
		private int distributionForPensToInclNo = 0;

		/// <summary>
		/// The rpm (direction) set on the pump when transporting the feed from the scale to the feeding valves.
		/// </summary>
		private PUMP_DIRECTION pumpDirection = PUMP_DIRECTION.FORWARD;
		/// <summary>
		/// Specifies how the feeding valves should be regulated during the transport of feed to the feeding valves
		/// </summary>
		private THROTTLE_VALVE throttleValves = THROTTLE_VALVE.ZERO;
		/// <summary>
		/// Specifies if a break (using IXVARIO_PAUSE machinestate) between the opening of the feeding valves should be executed.
		/// </summary>
		private PAUSE_BETWEEN_FEEDINGVALVES pauseBetweenFeedValves = PAUSE_BETWEEN_FEEDINGVALVES.NONE;
		/// <summary>
		/// If the maximum distribution for pens could not be fit in all the pens for the complete feed for the day (type 26) should any residual quantity be distributed. [YES / NO]
		/// </summary>
		private RESIDUAL_QUANTITY_PRIORITY residualQuantityPriority = RESIDUAL_QUANTITY_PRIORITY.NONE;
		/// <summary>
		/// If the fed quantity may be unequal to the registered (calculated) quantity. When the scale is not residue free the fed quantity may be unqual to the registrered fed quantity.
		/// (I.e. type 101,102 cannot be inserd after a type 26. Not implemented)
		/// </summary>
		private RESIDUE_FREE residueFree = RESIDUE_FREE.NO;

		/// <summary>
		/// The number of the additive component which should be added to the component being distributed in this dataset.
		/// </summary>
		private int shoveComponentNo = 0;

		/// <summary>
		/// Default constructor
		/// </summary>
		public FeedDistributionMultiphase() {}
		
		/// <summary>
		/// This constructor insert an entity bean from the raw data.
		/// </summary>
		/// <param name="id">The id of the program line</param>
		/// <param name="type">The type of the program line</param>
		/// <param name="stepNumber">The number for the step on which the type is executed</param>
		/// <param name="digitalAgitatorSpeed">The speed of the digital agitator during this cycle of the step</param>
		/// <param name="analogAgitatorSpeed">The speed of the agitator when using the speed of the analog speed
		/// regulator during a cycle of the step.</param>
		/// <param name="fK_ProgramProcess_Number">The process number on which the programline should be executed</param>
		/// <param name="isActive">Indication if the programline is active or not</param>
		/// <param name="distributionPctOfDailyQuantity">The percentage of the complete amount of type "Receipt No." for the day distributed in this dataset</param>
		/// <param name="maximumDistributionforPen" >The maximum percentage of the complete amount of type "Receipt No." for the day distributed to the individual pen in this dataset</param>
		/// <param name="distributionForPensFromInclNo" >A range of pens to which the Receipt should be distributed (0 in this field indicates the mixwagon weigh the addtitive, add directly to the pump and pump directly to the boxvalve)</param>
		/// <param name="distributionForPensToInclNo" >A range of pens to which the Receipt should be distributed (0 in this field indicates the mixwagon weigh the addtitive, add directly to the pump and pump directly to the boxvalve)</param>
		/// <param name="pumpDirection">Direction of the pump</param>
		/// <param name="throttleValves">Regulation of the feeding valves to the different pens</param>
		/// <param name="pauseBetweenFeedValves">Indicating if there should be a break before the feed is moved to the feeding valves</param>
		/// <param name="residualQuantityPriority">Indication if any residual quantity should be distributed after the max distribution for pens has been used</param>
		/// <param name="residueFree">Indication if the fed quantity may be unequal to the registered (calculated) quantity</param>
		/// <param name="shoveComponentNo">The number of the additive component which should be added to the component being distributed in this dataset</param>
		public FeedDistributionMultiphase(	int id,
			int type,
			int stepNumber,
			int scaleId,
			int digitalAgitatorSpeed,
			int analogAgitatorSpeed,
			int fK_ProgramProcess_Number,
			int isActive,			
			int distributionPctOfDailyQuantity,
			int maximumDistributionforPen,
			int distributionForPensFromInclNo,
			int distributionForPensToInclNo,
			int pumpDirection,
			int throttleValves,
			int pauseBetweenFeedValves,
			int residualQuantityPriority,
			int residueFree,
			int shoveComponentNo)
		{
			//base class
			this.Id = id;
			// Plain casts from int to an enum never fail in C#. An undefined number is caught by
			// the matching setter, which throws DataValidatingException.
			this.Type = (ProgramLineType) type;
			this.StepNumber = stepNumber;
			this.ScaleId = scaleId;
			// The int becomes an AgitatorSpeed by cast alone. Whether the value is defined depends
			// on the base class property.
			this.DigitalAgitatorSpeed = (AgitatorSpeed) digitalAgitatorSpeed;
			this.AnalogAgitatorSpeed = analogAgitatorSpeed;
			this.FK_ProgramProcess_Number = fK_ProgramProcess_Number;
			this.IsActive = isActive;

			//entity
			this.DistributionPctOfDailyQuantity = distributionPctOfDailyQuantity;
			// Bound here is 0-99, one lower than FeedDistribution's 0-100. Converting a
			// FeedDistribution with 100 into this class throws.
			this.MaximumDistributionforPen = maximumDistributionforPen;
			this.DistributionForPensFromInclNo = distributionForPensFromInclNo;
			this.DistributionForPensToInclNo = distributionForPensToInclNo;
			// The following five casts rely on the setters' Enum.IsDefined checks. Any int with no
			// named member is rejected.
			this.PumpDirection = (PUMP_DIRECTION) pumpDirection; 
			this.ThrottleValves = (THROTTLE_VALVE) throttleValves;
			this.PauseBetweenFeedValves = (PAUSE_BETWEEN_FEEDINGVALVES) pauseBetweenFeedValves;
			this.ResidualQuantityPriority = (RESIDUAL_QUANTITY_PRIORITY) residualQuantityPriority;
			this.ResidueFree = (RESIDUE_FREE) residueFree;
			// Unlike FeedDistribution, this class has no alternative component, distribution
			// number or mix.
			this.ShoveComponentNo = shoveComponentNo;
		}

		/// <summary>
		/// This constructor insert an entity bean from the enum data.
		/// </summary>
		/// <param name="id">The id of the program line</param>
		/// <param name="type">The type of the program line</param>
		/// <param name="stepNumber">The number for the step on which the type is executed</param>
		/// <param name="digitalAgitatorSpeed">The speed of the digital agitator during this cycle of the step</param>
		/// <param name="analogAgitatorSpeed">The speed of the agitator when using the speed of the analog speed
		/// regulator during a cycle of the step.</param>
		/// <param name="fK_ProgramProcess_Number">The process number on which the programline should be executed</param>
		/// <param name="isActive">Indication if the programline is active or not</param>
		/// <param name="distributionPctOfDailyQuantity">The percentage of the complete amount of type "Receipt No." for the day distributed in this dataset</param>
		/// <param name="maximumDistributionforPen" >The maximum percentage of the complete amount of type "Receipt No." for the day distributed to the individual pen in this dataset</param>
		/// <param name="distributionForPensFromInclNo" >A range of pens to which the Receipt should be distributed (0 in this field indicates the mixwagon weigh the addtitive, add directly to the pump and pump directly to the boxvalve)</param>
		/// <param name="distributionForPensToInclNo" >A range of pens to which the Receipt should be distributed (0 in this field indicates the mixwagon weigh the addtitive, add directly to the pump and pump directly to the boxvalve)</param>
		/// <param name="pumpDirection">Direction of the pump</param>
		/// <param name="throttleValves">Regulation of the feeding valves to the different pens</param>
		/// <param name="pauseBetweenFeedValves">Indicating if there should be a break before the feed is moved to the feeding valves</param>
		/// <param name="residualQuantityPriority">Indication if any residual quantity should be distributed after the max distribution for pens has been used</param>
		/// <param name="residueFree">Indication if the fed quantity may be unequal to the registered (calculated) quantity</param>
		/// <param name="shoveComponentNo">The number of the additive component which should be added to the component being distributed in this dataset</param>
		public FeedDistributionMultiphase(	int id,
			ProgramLineType type,
			int stepNumber,
			int scaleId,
			AgitatorSpeed digitalAgitatorSpeed,
			int analogAgitatorSpeed,
			int fK_ProgramProcess_Number,
			int isActive,			
			int distributionPctOfDailyQuantity,
			int maximumDistributionforPen,
			int distributionForPensFromInclNo,
			int distributionForPensToInclNo,
			PUMP_DIRECTION pumpDirection,
			THROTTLE_VALVE throttleValves,
			PAUSE_BETWEEN_FEEDINGVALVES pauseBetweenFeedValves,
			RESIDUAL_QUANTITY_PRIORITY residualQuantityPriority,
			RESIDUE_FREE residueFree,
			int shoveComponentNo)
		{
			//base class
			this.Id = id;
			// This overload takes enums directly and is the one clone uses. The setters still
			// recheck every value.
			this.Type = type;
			this.StepNumber = stepNumber;
			this.ScaleId = scaleId;
			this.DigitalAgitatorSpeed = digitalAgitatorSpeed;
			this.AnalogAgitatorSpeed = analogAgitatorSpeed;
			this.FK_ProgramProcess_Number = fK_ProgramProcess_Number;
			this.IsActive = isActive;

			//entity
			this.DistributionPctOfDailyQuantity = distributionPctOfDailyQuantity;
			this.MaximumDistributionforPen = maximumDistributionforPen;
			this.DistributionForPensFromInclNo = distributionForPensFromInclNo;
			this.DistributionForPensToInclNo = distributionForPensToInclNo;
			this.PumpDirection = pumpDirection; 
			this.ThrottleValves = throttleValves;
			this.PauseBetweenFeedValves = pauseBetweenFeedValves;
			this.ResidualQuantityPriority = residualQuantityPriority;
			this.ResidueFree = residueFree;
			// Range is 0-99. The field default here is 0, not 1 as in FeedDistribution.
			this.ShoveComponentNo = shoveComponentNo;
		}

		/// <summary>
		///	Sets/Gets the value of the bit field to hold how much.
		///	This is what the scale should be moved to the truck.
		/// </summary>
		public int DistributionPctOfDailyQuantity
		{
			// The getter checks the stored field again, as well as the setter. Any value that
			// reached the field by another path is reported when it is read.
			get
			{
                if (0 > distributionPctOfDailyQuantity ||
                    distributionPctOfDailyQuantity > 100)
                {
                    // A bad stored value is the error itself, so the message does not include it.
                    throw new DataValidatingException("\nDistributionPctOfDailyQuantity property not between 0 and 100.", "FeedDistributionMultiphase_DistributionPctOfDailyQuantity");
                }

                return distributionPctOfDailyQuantity;
			}
			set
			{
                // Inclusive bounds: 0 and 100 are accepted, while -1 and 101 throw.
                if (0 > value ||
                    value > 100)
                {
                    throw new DataValidatingException("\nDistributionPctOfDailyQuantity set value not between 0 and 100. Value was " + value + ".", "FeedDistributionMultiphase_DistributionPctOfDailyQuantity");
                }

				// The field is only written after the check, so a rejected value leaves the
				// previous one in place.
				distributionPctOfDailyQuantity = value;
			}
		}

		/// <summary>
		///	Sets/Gets the value of the bit field to hold the max fed.
		///	The maximum amount of the total daily amount that should be fed
		///	to each pen for this feed. (See MaximumDailyfedQuantity)
		/// </summary>
		public int MaximumDistributionforPen
		{
			get
			{
                // The upper bound here is 99, not the 100 used by FeedDistribution.
                if (0 > maximumDistributionforPen ||
                    maximumDistributionforPen > 99)
                {
                    throw new DataValidatingException("\nMaximumDistributionforPen property not between 0 and 99.", "FeedDistributionMultiphase_MaximumDistributionforPen");
                }

                return maximumDistributionforPen;
			}
			set
			{
                // 99 is accepted and 100 throws.
                if (0 > value ||
                    value > 99)
                {
                    throw new DataValidatingException("\nMaximumDistributionforPen set value not between 0 and 99. Value was " + value + ".", "FeedDistributionMultiphase_MaximumDistributionforPen");
                }

				maximumDistributionforPen = value;
			}
		}

		/// <summary>
		///	Sets/Gets the value of the int to hold the pens from.
		///	It is the first pen where the feed 
		///	will be placed in accordance with the distribution plan.
		/// </summary>
		public int DistributionForPensFromInclNo
		{
			get
			{
                // The lower pen number may be 0, which the field comment gives a special meaning.
                if (0 > distributionForPensFromInclNo ||
                    distributionForPensFromInclNo > 999)
                {
                    throw new DataValidatingException("\nDistributionForPensFromInclNo property not between 0 and 999.", "FeedDistributionMultiphase_DistributionForPensFromInclNo");
                }

                return distributionForPensFromInclNo;
			}
			set
			{
                // Each end of the pen range is checked on its own against 0-999.
                if (0 > value ||
                    value > 999)
                {
                    throw new DataValidatingException("\nDistributionForPensFromInclNo set value not between 0 and 999. Value was " + value + ".", "FeedDistributionMultiphase_DistributionForPensFromInclNo");
                }

				distributionForPensFromInclNo = value;
			}
		}
		
		/// <summary>
		///	Sets/Gets the value of the 3 bit field to hold the pens to.
		///	It is the last pen where the feed should be placed.
		/// </summary>
		public int DistributionForPensToInclNo
		{
			get
			{
                // Same 0-999 bound as the lower pen number.
                if (0 > distributionForPensToInclNo ||
                    distributionForPensToInclNo > 999)
                {
                    throw new DataValidatingException("\nDistributionForPensToInclNo property not between 0 and 999.", "FeedDistributionMultiphase_DistributionForPensToInclNo");
                }

                return distributionForPensToInclNo;
			}
			set
			{
                // 999 is accepted and 1000 throws.
                if (0 > value ||
                    value > 999)
                {
                    throw new DataValidatingException("\nDistributionForPensToInclNo set value not between 0 and 999. Value was " + value + ".", "FeedDistributionMultiphase_DistributionForPensToInclNo");
                }

				distributionForPensToInclNo = value;
			}
		}

		/// <summary>
		///	Sets/Gets the value of the enumartion type PUMP_DIRECTION to hold a valid (order of) pump-direction.
		///	This is what the oder of the pump rotation should be between
		///	the scale and user. It's specifing the order of the valves rotation.
		/// </summary>
		public PUMP_DIRECTION PumpDirection
		{
			get
			{
                // Enum.IsDefined accepts only named members. Combinations and out-of-range casts
                // fail here.
                if (!Enum.IsDefined(typeof(PUMP_DIRECTION), pumpDirection))
                {
                    throw new DataValidatingException("\nPumpDirection property not a valid enum.", "FeedDistributionMultiphase_PumpDirection");
                }

                return pumpDirection;
			}
			set
			{
                // This is the only guard against undefined values from the int constructor's cast.
                if (!Enum.IsDefined(typeof(PUMP_DIRECTION), value))
                {
                    throw new DataValidatingException("\nPumpDirection set value not a valid enum. Value was " + value + ".", "FeedDistributionMultiphase_PumpDirection");
                }

				pumpDirection = value;
			}
		}

		/// <summary>
		///	Sets/Gets the value of the enumartion type THROTTLE_VALVE to hold the regulation of the feeding valves to the different pens.
		///	This specifies the way the feed should be regulated through the transport.
		/// </summary>
		public THROTTLE_VALVE ThrottleValves
		{
			get
			{
                // Same named-member rule as PumpDirection.
                if (!Enum.IsDefined(typeof(THROTTLE_VALVE), throttleValves))
                {
                    throw new DataValidatingException("\nThrottleValves property not a valid enum.", "FeedDistributionMultiphase_ThrottleValves");
                }

                return throttleValves;
			}
			set
			{
                // Rejects any THROTTLE_VALVE value without a named member.
                if (!Enum.IsDefined(typeof(THROTTLE_VALVE), value))
                {
                    throw new DataValidatingException("\nThrottleValves set value not a valid enum. Value was " + value + ".", "FeedDistributionMultiphase_ThrottleValves");
                }

				throttleValves = value;
			}
		}

		/// <summary>
		///	Sets/Gets the value of the enumartion type PAUSE_BETWEEN_FEEDINGVALVES.
		///	Indicating if there should be a break between the opening of the valves for every pen
		///	during the transport phase. Using IXVARIO_PAUSE machineState.
		/// </summary>
		public PAUSE_BETWEEN_FEEDINGVALVES PauseBetweenFeedValves
		{
			get
			{
                // Same named-member rule as PumpDirection.
                if (!Enum.IsDefined(typeof(PAUSE_BETWEEN_FEEDINGVALVES), pauseBetweenFeedValves))
                {
                    throw new DataValidatingException("\nPauseBetweenFeedValves property not a valid enum.", "FeedDistributionMultiphase_PauseBetweenFeedValves");
                }

                return pauseBetweenFeedValves;
			}
			set
			{
                // Rejects any PAUSE_BETWEEN_FEEDINGVALVES value without a named member.
                if (!Enum.IsDefined(typeof(PAUSE_BETWEEN_FEEDINGVALVES), value))
                {
                    throw new DataValidatingException("\nPauseBetweenFeedValves set value not a valid enum. Value was " + value + ".", "FeedDistributionMultiphase_PauseBetweenFeedValves");
                }

				pauseBetweenFeedValves = value;
			}
		}

		/// <summary>
		///	Sets/Gets the value of the enumartion type RESIDUAL_QUANTITY_PRIORITY.
		///	Indicating the priority of the residual quantity which couldn't be fit in all the pens.
		/// </summary>
		public RESIDUAL_QUANTITY_PRIORITY ResidualQuantityPriority
		{
			get
			{
                // Same named-member rule as PumpDirection.
                if (!Enum.IsDefined(typeof(RESIDUAL_QUANTITY_PRIORITY), residualQuantityPriority))
                {
                    throw new DataValidatingException("\nResidualQuantityPriority property not a valid enum.", "FeedDistributionMultiphase_ResidualQuantityPriority");
                }

                return residualQuantityPriority;
			}
			set
			{
                // Rejects any RESIDUAL_QUANTITY_PRIORITY value without a named member.
                if (!Enum.IsDefined(typeof(RESIDUAL_QUANTITY_PRIORITY), value))
                {
                    throw new DataValidatingException("\nResidualQuantityPriority set value not a valid enum. Value was " + value + ".", "FeedDistributionMultiphase_ResidualQuantityPriority");
                }

				residualQuantityPriority = value;
			}
		}

		/// <summary>
		///	Sets/Gets the value of the enumartion type Residue_Free.
		///	Indicating if the fed quantity may be unequal to the registered
		///	(calculated) quantity, the scale is not residue free
		///	The fed quantity may be unequal to the registered fed quantity.
		/// </summary>
		public RESIDUE_FREE ResidueFree
		{
			get
			{
                // Same named-member rule as PumpDirection.
                if (!Enum.IsDefined(typeof(RESIDUE_FREE), residueFree))
                {
                    throw new DataValidatingException("\nResidueFree property not a valid enum.", "FeedDistributionMultiphase_ResidueFree");
                }

                return residueFree;
			}
			set
			{
                // Rejects any RESIDUE_FREE value without a named member.
                if (!Enum.IsDefined(typeof(RESIDUE_FREE), value))
                {
                    throw new DataValidatingException("\nResidueFree set value not a valid enum. Value was " + value + ".", "FeedDistributionMultiphase_ResidueFree");
                }

				residueFree = value;
			}
		}

		/// <summary>
		///	Sets/Gets the value of the 2 bit field to hold which component that should be shoved with the feed.
		///	The number of the additive component which should be added
		///	to the component being distributed in this dataset.
		/// </summary>
		public int ShoveComponentNo
		{
			get
			{
                // Range is 0-99 inclusive. The default of 0 lies inside it.
                if (0 > shoveComponentNo ||
                    shoveComponentNo > 99)
                {
                    throw new DataValidatingException("\nShoveComponentNo property not between 0 and 99.", "FeedDistributionMultiphase_ShoveComponentNo");
                }

                return shoveComponentNo;
			}
			set
			{
                // 100 and above throw.
                if (0 > value ||
                    value > 99)
                {
                    throw new DataValidatingException("\nShoveComponentNo set value not between 0 and 99. Value was " + value + ".", "FeedDistributionMultiphase_ShoveComponentNo");
                }

				shoveComponentNo = value;
			}
		}

		/// <summary>
		/// This function is constructs on object of the FeedDistributionMultiphase: ProgramLine, copies all the values 
		/// to this new object and returns it.
		/// </summary>
		/// <returns>ProgramLine</returns>
		public override ProgramLine clone()
		{
			// Values are read through the validating getters and passed to the enum overload, so
			// an invalid stored field throws during the copy. The argument order must match that
			// constructor.
			FeedDistributionMultiphase list = 
				new FeedDistributionMultiphase(this.Id,
				this.Type,
				this.StepNumber,
				this.ScaleId,
				this.DigitalAgitatorSpeed,
				this.AnalogAgitatorSpeed,
				this.FK_ProgramProcess_Number,
				this.IsActive,			
				this.DistributionPctOfDailyQuantity,
				this.MaximumDistributionforPen,
				this.DistributionForPensFromInclNo,
				this.DistributionForPensToInclNo,
				this.PumpDirection,
				this.ThrottleValves,
				this.PauseBetweenFeedValves,
				this.ResidualQuantityPriority,
				this.ResidueFree,
				this.ShoveComponentNo);
			list.Activity = this.Activity;
			list.TypeStr = this.TypeStr;
			// The copy is returned as the base type. Callers need a cast to reach the multiphase
			// members.
			return list;
		}
		#region Serialization Constructor and Serialization Function
		/// <summary>
		/// This signature is required by ISerializable for deserialization. Field initializers run
		/// before the body, so the declared defaults are in place first.
		/// </summary>
		public FeedDistributionMultiphase(SerializationInfo info, StreamingContext context)
		{
			// Must stay paired with serializeObject in GetObjectData.
			SerializationHelper.deserializeObject(info, this);
		}

		/// <summary>
		/// This is called by the serialization runtime. Its output must be readable by the
		/// constructor above.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			
			// Must stay paired with deserializeObject in the serialization constructor.
			SerializationHelper.serializeObject(info, this); 
			
		}
		#endregion
	}
}
