using System;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// This class is a Entity Bean that present the datarecord named FeedDistribution
    /// </summary>
    [Serializable()]
    public class FeedDistribution : ProgramLine, ISerializable
    {
        /// <summary>
        /// The percentage of the complete amount of type "Receipt No." for the day distributed in this dataset. [Range = 0-100]
        /// </summary>
        private int distributionPctOfDailyQuantity = 0;

        /// <summary>
        /// The type of the Receipt "Receipt No."(1-4) [Range = 0-4]
        /// </summary>
        private int distributionNo = 0;

        /// <summary>
        /// The maximum percentage of the complete amount of type "Receipt No." for the day distributed to the individual pen in this dataset. [Range = 0-100]
        /// </summary>
        private int maximumDistributionforPen = 0;

        /// <summary>
        /// A range of pens to which the Receipt should be distributed (0 in this field indicates the mixwagon weigh the addtitive, add directly to the pump and pump directly to the boxvalve) [Range = 0-999]
        /// </summary>
        private int distributionForPensFromInclNo = 0;

        /// <summary>
        /// The mix of the total for the day to be distributed [Range = 0-50]
        /// </summary>
        private int mix = 0;

        /// <summary>
        /// A range of pens to which the Receipt should be distributed (0 in this field indicates the mixwagon weigh the addtitive, add directly to the pump and pump directly to the boxvalve) [Range = 0-999]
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
        private int shoveComponentNo = 1;

        /// <summary>
        /// The number of backup additive component which should set in "shoveComponentNo" if the "shoveComponentNo" does not exist.
        /// </summary>
        private int alternativeShoveComponentNo = 0;
        
        /// <summary>
        /// Specifies what pens to distribute to.
        /// </summary>
        private FEED_DISTRIBUTION_TYPE feedDistributionType = FEED_DISTRIBUTION_TYPE.FIX_MIX;

        /// <summary>
        /// Not used in v2.0
        /// </summary>
        private int secondaryScaleId = 0;

        /// <summary>
        /// Not used in v2.0
        /// </summary>
        private int secondaryMix = 0;

        /// <summary>
        /// Specifies the number of the additive component which should added to the referende pen
        /// </summary>
        private int additiveShoveComponentNo = 0;

        /// <summary>
        /// Specifies the amount of the additive to be added.
        /// </summary>
        private double additiveShoveComponentAmount = 0.0;
            
        /// <summary>
        /// Default constructor
        /// </summary>
        public FeedDistribution() 
        {
        }
		
		/// <summary>
		/// This constructor insert an entity bean from the raw data.
		/// </summary>
		/// <param name="id">The id of the ProgramLineFeedDistrifbuition</param>
		/// <param name="type">The type of the programline</param>
		/// <param name="stepNumber">The number for the step on which the type is executed</param>
		/// <param name="digitalAgitatorSpeed">The speed of the digital agitator during this cycle of the step</param>
		/// <param name="analogAgitatorSpeed">The speed of the agitator when using the speed of the analog speed
		/// regulator during a cycle of the step.</param>
		/// <param name="fK_ProgramProcess_Number">The process number on which the programline should be executed</param>
		/// <param name="isActive">Indication if the programline is active or not</param>
		/// <param name="distributionPctOfDailyQuantity">The percentage of the complete amount of type "Receipt No." for the day distributed in this dataset</param>
		/// <param name="distributionNo" >The type of the Receipt "Receipt No."(1-4)</param>
		/// <param name="maximumDistributionforPen" >The maximum percentage of the complete amount of type "Receipt No." for the day distributed to the individual pen in this dataset</param>
		/// <param name="distributionForPensFromInclNo" >A range of pens to which the Receipt should be distributed (0 in this field indicates the mixwagon weigh the addtitive, add directly to the pump and pump directly to the boxvalve)</param>
		/// <param name="mix">The mix of the total for the day to be distributed</param>
		/// <param name="distributionForPensToInclNo" >A range of pens to which the Receipt should be distributed (0 in this field indicates the mixwagon weigh the addtitive, add directly to the pump and pump directly to the boxvalve)</param>
		/// <param name="pumpDirection">Direction of the pump</param>
		/// <param name="throttleValves">Regulation of the feeding valves to the different pens</param>
		/// <param name="pauseBetweenFeedValves">Indicating if there should be a break before the feed is moved to the feeding valves</param>
		/// <param name="residualQuantityPriority">Indication if any residual quantity should be distributed after the max distribution for pens has been used</param>
		/// <param name="residueFree">Indication if the fed quantity may be unequal to the registered (calculated) quantity</param>
		/// <param name="shoveComponentNo">The number of the additive component which should be added to the component being distributed in this dataset</param>
		/// <param name="alternativeShoveComponentNo">The number of backup additive component which should set in "shovecomponent" if the "shovecomponent" does not exist.</param>
		/// <param name="feedDistributionType">Indication for where the pen should be distributed</param>
		/// <param name="secondaryScaleId">Not Used in V2</param>
		/// <param name="secondaryMix">Not Used in V2</param>
		/// <param name="additiveShoveComponentNo">The number of the pen to which the shoveComponent should be added.</param>
		/// <param name="additiveShoveComponentAmount">The amount of the shovecomponent which should be added to the pen "ShoveComponentAmount"</param>
		public FeedDistribution(	int id,
            int type,
			int stepNumber,
			int scaleId,
			int digitalAgitatorSpeed,
			int analogAgitatorSpeed,
			int fK_ProgramProcess_Number,
			int isActive,			
			int distributionPctOfDailyQuantity,
			int distributionNo,
			int maximumDistributionforPen,
			int distributionForPensFromInclNo,
			int mix,
			int distributionForPensToInclNo,
			int pumpDirection,
			int throttleValves,
			int pauseBetweenFeedValves,
			int residualQuantityPriority,
			int residueFree,
			int shoveComponentNo,
			int feedDistributionType,
			int secondaryScaleId,
			int secondaryMix,
			int additiveShoveComponentNo,
			double additiveShoveComponentAmount,
			int alternativeShoveComponentNo)
		{
			//base class
			this.Id = id;
			// Plain casts from int to an enum never fail in C#. An undefined number is caught by
			// the matching setter below, which throws DataValidatingException.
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
			this.DistributionNo = distributionNo;
			this.MaximumDistributionforPen = maximumDistributionforPen;
			this.DistributionForPensFromInclNo = distributionForPensFromInclNo;
			this.Mix = mix;
			this.DistributionForPensToInclNo = distributionForPensToInclNo;
			// The following five casts rely on the setters' Enum.IsDefined checks. Any int with no
			// named member, including a sum of members, throws here rather than being stored.
			this.PumpDirection = (PUMP_DIRECTION) pumpDirection;
			this.ThrottleValves = (THROTTLE_VALVE) throttleValves;
			this.PauseBetweenFeedValves = (PAUSE_BETWEEN_FEEDINGVALVES) pauseBetweenFeedValves;
			this.ResidualQuantityPriority = (RESIDUAL_QUANTITY_PRIORITY) residualQuantityPriority;
			this.ResidueFree = (RESIDUE_FREE) residueFree;
			this.ShoveComponentNo = shoveComponentNo;
			// The alternative component number is the last parameter but is assigned here, next to
			// ShoveComponentNo. Callers must still pass it last. Every neighbouring parameter is
			// an int, so a swapped argument compiles and is only caught if it falls outside 0-99.
			this.AlternativeShoveComponentNo = alternativeShoveComponentNo;
			this.FeedDistributionType = (FEED_DISTRIBUTION_TYPE) feedDistributionType;
			// Both secondary values are still range-checked when set, even though the field
			// comments mark them as not used. A stored value outside 0-5 or 0-50 makes
			// construction fail.
			this.SecondaryScaleId = secondaryScaleId;
			this.SecondaryMix = secondaryMix;
			this.AdditiveShoveComponentNo = additiveShoveComponentNo;
			// Range is 0-99 inclusive on a double, so fractional amounts such as 12.5 are
			// accepted.
			this.AdditiveShoveComponentAmount = additiveShoveComponentAmount;
		}
		
		/// <summary>
		/// This constructor insert an entity bean from the enum data.
		/// </summary>
		/// <param name="id">The id of the ProgramLineFeedDistrifbuition</param>
		/// <param name="type">The type of the program line</param>
		/// <param name="stepNumber">The number for the step on which the type is executed</param>
		/// <param name="digitalAgitatorSpeed">The speed of the digital agitator during this cycle of the step</param>
		/// <param name="analogAgitatorSpeed">The speed of the agitator when using the speed of the analog speed
		/// regulator during a cycle of the step.</param>
		/// <param name="fK_ProgramProcess_Number">The process number on which the programline should be executed</param>
		/// <param name="isActive">Indication if the programline is active or not</param>
		/// <param name="distributionPctOfDailyQuantity">The percentage of the complete amount of type "Receipt No." for the day distributed in this dataset</param>
		/// <param name="distributionNo" >The type of the Receipt "Receipt No."(1-4)</param>
		/// <param name="maximumDistributionforPen" >The maximum percentage of the complete amount of type "Receipt No." for the day distributed to the individual pen in this dataset</param>
		/// <param name="distributionForPensFromInclNo" >A range of pens to which the Receipt should be distributed (0 in this field indicates the mixwagon weigh the addtitive, add directly to the pump and pump directly to the boxvalve)</param>
		/// <param name="mix">The mix of the total for the day to be distributed</param>
		/// <param name="distributionForPensToInclNo" >A range of pens to which the Receipt should be distributed (0 in this field indicates the mixwagon weigh the addtitive, add directly to the pump and pump directly to the boxvalve)</param>
		/// <param name="pumpDirection">Direction of the pump</param>
		/// <param name="throttleValves">Regulation of the feeding valves to the different pens</param>
		/// <param name="pauseBetweenFeedValves">Indicating if there should be a break before the feed is moved to the feeding valves</param>
		/// <param name="residualQuantityPriority">Indication if any residual quantity should be distributed after the max distribution for pens has been used</param>
		/// <param name="residueFree">Indication if the fed quantity may be unequal to the registered (calculated) quantity</param>
		/// <param name="shoveComponentNo">The number of the additive component which should be added to the component being distributed in this dataset</param>
		/// <param name="alternativeShoveComponentNo">The number of backup additive component which should set in "shovecomponent" if the "shovecomponent" does not exist.</param>
		/// <param name="feedDistributionType">Indication for where the pen should be distributed</param>
		/// <param name="secondaryScaleId">Not Used in V2</param>
		/// <param name="secondaryMix">Not Used in V2</param>
		/// <param name="additiveShoveComponentNo">The number of the pen to which the shoveComponent should be added.</param>
		/// <param name="additiveShoveComponentAmount">The amount of the shovecomponent which should be added to the pen "ShoveComponentAmount"</param>
		public FeedDistribution(	int id,
			ProgramLineType type,
			int stepNumber,
			int scaleId,
			AgitatorSpeed digitalAgitatorSpeed,
			int analogAgitatorSpeed,
			int fK_ProgramProcess_Number,
			int isActive,			
			int distributionPctOfDailyQuantity,
			int distributionNo,
			int maximumDistributionforPen,
			int distributionForPensFromInclNo,
			int mix,
			int distributionForPensToInclNo,
			PUMP_DIRECTION pumpDirection,
			THROTTLE_VALVE throttleValves,
			PAUSE_BETWEEN_FEEDINGVALVES pauseBetweenFeedValves,
			RESIDUAL_QUANTITY_PRIORITY residualQuantityPriority,
			RESIDUE_FREE residueFree,
			int shoveComponentNo,
			FEED_DISTRIBUTION_TYPE feedDistributionType,
			int secondaryScaleId,
			int secondaryMix,
			int additiveShoveComponentNo,
			double additiveShoveComponentAmount,
			int alternativeShoveComponentNo)
		{
			//base class
			this.Id = id;
			// This overload takes enums directly and is the one clone uses. Values still pass
			// through the same setters, so an undefined enum value cast elsewhere is rejected here
			// too.
			this.Type = type;
			this.StepNumber = stepNumber;
			this.ScaleId = scaleId;
			this.DigitalAgitatorSpeed = digitalAgitatorSpeed;
			this.AnalogAgitatorSpeed = analogAgitatorSpeed;
			this.FK_ProgramProcess_Number = fK_ProgramProcess_Number;
			this.IsActive = isActive;

			//entity
			this.DistributionPctOfDailyQuantity = distributionPctOfDailyQuantity;
			this.DistributionNo = distributionNo;
			this.MaximumDistributionforPen = maximumDistributionforPen;
			this.DistributionForPensFromInclNo = distributionForPensFromInclNo;
			this.Mix = mix;
			this.DistributionForPensToInclNo = distributionForPensToInclNo;
			this.PumpDirection = pumpDirection;
			this.ThrottleValves = throttleValves;
			this.PauseBetweenFeedValves = pauseBetweenFeedValves;
			this.ResidualQuantityPriority = residualQuantityPriority;
			this.ResidueFree = residueFree;
			this.ShoveComponentNo = shoveComponentNo;
			// Kept in the same position as in the int overload. clone depends on this parameter
			// order.
			this.AlternativeShoveComponentNo = alternativeShoveComponentNo;
			this.FeedDistributionType = feedDistributionType;
			this.SecondaryScaleId = secondaryScaleId;
			this.SecondaryMix = secondaryMix;
			this.AdditiveShoveComponentNo = additiveShoveComponentNo;
			this.AdditiveShoveComponentAmount = additiveShoveComponentAmount;
		}

		/// <summary>
		///	Sets/Gets the value of the four bit field to hold how much.
		///	This is what the scale should be moved to the truck.
		/// </summary>
		public int DistributionPctOfDailyQuantity
		{
			// The getter checks the stored field again, as well as the setter. Any value that
			// reached the field by another path is reported when it is read, not passed on.
			get
			{
                if (0 > distributionPctOfDailyQuantity ||
                    distributionPctOfDailyQuantity > 100)
                {
                    // Unlike the setter message, this one cannot report the value, because a bad
                    // stored value is the problem being signalled.
                    throw new DataValidatingException("\nDistributionPctOfDailyQuantity property not between 0 and 100.", "FeedDistribution_DistributionPctOfDailyQuantity");
                }

                return distributionPctOfDailyQuantity;
			}
			set
			{
                // Bounds are inclusive: 0 and 100 are accepted, while -1 and 101 throw. A value of
                // 25 therefore means one quarter of the day's quantity for the recipe.
                if (0 > value ||
                    value > 100)
                {
                    throw new DataValidatingException("\nDistributionPctOfDailyQuantity set value not between 0 and 100. Value was " + value + ".", "FeedDistribution_DistributionPctOfDailyQuantity");
                }

				// The field is only written after the check passes, so a rejected value leaves the
				// previous one in place.
				distributionPctOfDailyQuantity = value;
			}
		}

		/// <summary>
		///	Sets/Gets the value of the one bit field to hold the distribution no.
		///	The type of feed to be distributed.
		/// </summary>
		public int DistributionNo
		{
			get
			{
                // Range is 0-4 inclusive. That is one wider than the 1-4 recipe numbers in the
                // field comment, so 0 is also stored.
                if (0 > distributionNo ||
                    distributionNo > 4)
                {
                    throw new DataValidatingException("\nDistributionNo property not between 0 and 4.", "FeedDistribution_DistributionNo");
                }

                return distributionNo;
			}
			set
			{
                // Any value above 4 throws, including 5 and higher.
                if (0 > value ||
                    value > 4)
                {
                    throw new DataValidatingException("\nDistributionNo set value not between 0 and 4. Value was " + value + ".", "FeedDistribution_DistributionNo");
                }

				distributionNo = value;
			}
		}

		/// <summary>
		///	Sets/Gets the value of the four bit field to hold the max fed.
		///	The maximum amount of the total daily amount that should be fed
		///	to each pen for this feed. (See MaximumDailyfedQuantity)
		/// </summary>
		public int MaximumDistributionforPen
		{
			get
			{
                // This class allows 0-100 here. FeedDistributionMultiphase allows only 0-99 for
                // the same property, so 100 cannot be carried over to it.
                if (0 > maximumDistributionforPen ||
                    maximumDistributionforPen > 100)
                {
                    throw new DataValidatingException("\nMaximumDistributionforPen property not between 0 and 100.", "FeedDistribution_MaximumDistributionforPen");
                }

                return maximumDistributionforPen;
			}
			set
			{
                // Inclusive bounds: 100 is accepted here.
                if (0 > value ||
                    value > 100)
                {
                    throw new DataValidatingException("\nMaximumDistributionforPen set value not between 0 and 100. Value was " + value + ".", "FeedDistribution_MaximumDistributionforPen");
                }

				maximumDistributionforPen = value;
			}
		}

		/// <summary>
		///	Sets/Gets the value of the three bit field to hold the pens from.
		///	It is the first pen where the feed 
		///	will be placed in accordance with the distribution plan.
		/// </summary>
		public int DistributionForPensFromInclNo
		{
			get
			{
                // The lower end of the pen range may be 0, which the field comment gives a special
                // meaning for mixwagon feeding.
                if (0 > distributionForPensFromInclNo ||
                    distributionForPensFromInclNo > 999)
                {
                    throw new DataValidatingException("\nDistributionForPensFromInclNo property not between 0 and 999.", "FeedDistribution_DistributionForPensFromInclNo");
                }

                return distributionForPensFromInclNo;
			}
			set
			{
                // Each end of the range is checked on its own against 0-999.
                if (0 > value ||
                    value > 999)
                {
                    throw new DataValidatingException("\nDistributionForPensFromInclNo set value not between 0 and 999. Value was " + value + ".", "FeedDistribution_DistributionForPensFromInclNo");
                }

				distributionForPensFromInclNo = value;
			}
		}

		/// <summary>
		///	Sets/Gets the value of the two bit field to hold the mix.
		///	The final mix that is to be distributed.
		/// </summary>
		public int Mix
		{
			get
			{
                // Mix is limited to 0-50 inclusive, the same bound used for SecondaryMix.
                if (0 > mix ||
                    mix > 50)
                {
                    throw new DataValidatingException("\nMix property not between 0 and 50.", "FeedDistribution_Mix");
                }

                return mix;
			}
			set
			{
                // 51 and above throw.
                if (0 > value ||
                    value > 50)
                {
                    throw new DataValidatingException("\nMix set value not between 0 and 50. Value was " + value + ".", "FeedDistribution_Mix");
                }

				mix = value;
			}
		}

		/// <summary>
		///	Sets/Gets the value of the three bit field to hold the pens to.
		///	It is the last pen where the feed should be placed.
		/// </summary>
		public int DistributionForPensToInclNo
		{
			get
			{
                // The upper end of the pen range uses the same 0-999 bound as the lower end.
                if (0 > distributionForPensToInclNo ||
                    distributionForPensToInclNo > 999)
                {
                    throw new DataValidatingException("\nDistributionForPensToInclNo property not between 0 and 999.", "FeedDistribution_DistributionForPensToInclNo");
                }

                return distributionForPensToInclNo;
			}
			set
			{
                // Inclusive bounds: 999 is accepted and 1000 throws.
                if (0 > value ||
                    value > 999)
                {
                    throw new DataValidatingException("\nDistributionForPensToInclNo set value not between 0 and 999. Value was " + value + ".", "FeedDistribution_DistributionForPensToInclNo");
                }

				distributionForPensToInclNo = value;
			}
		}

		/// <summary>
		///	Sets/Gets the value of the enumartion type PUMP_DIRECTION to hold a valid (order of) pump-direction.
		///	This is what the order of the pump rotation should be between
		///	the scale and user. It's specifing the order of the valves rotation.
		/// </summary>
		public PUMP_DIRECTION PumpDirection
		{
			get
			{
                // Enum.IsDefined accepts only named members. A combination or an out-of-range
                // number cast to PUMP_DIRECTION fails here.
                if (!Enum.IsDefined(typeof(PUMP_DIRECTION), pumpDirection))
                {
                    throw new DataValidatingException("\nPumpDirection property not a valid enum.", "FeedDistribution_PumpDirection");
                }

                return pumpDirection;
			}
			set
			{
                // This is the only guard against undefined values coming from the int
                // constructor's cast.
                if (!Enum.IsDefined(typeof(PUMP_DIRECTION), value))
                {
                    throw new DataValidatingException("\nPumpDirection set value not a valid enum. Value was " + value + ".", "FeedDistribution_PumpDirection");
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
                    throw new DataValidatingException("\nThrottleValves property not a valid enum.", "FeedDistribution_ThrottleValves");
                }

                return throttleValves;
			}
			set
			{
                // Rejects any THROTTLE_VALVE value without a named member.
                if (!Enum.IsDefined(typeof(THROTTLE_VALVE), value))
                {
                    throw new DataValidatingException("\nThrottleValves set value not a valid enum. Value was " + value + ".", "FeedDistribution_ThrottleValves");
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
                    throw new DataValidatingException("\nPauseBetweenFeedValves property not a valid enum.", "FeedDistribution_PauseBetweenFeedValves");
                }

                return pauseBetweenFeedValves;
			}
			set
			{
                // Rejects any PAUSE_BETWEEN_FEEDINGVALVES value without a named member.
                if (!Enum.IsDefined(typeof(PAUSE_BETWEEN_FEEDINGVALVES), value))
                {
                    throw new DataValidatingException("\nPauseBetweenFeedValves set value not a valid enum. Value was " + value + ".", "FeedDistribution_PauseBetweenFeedValves");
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
                    throw new DataValidatingException("\nResidualQuantityPriority property not a valid enum.", "FeedDistribution_ResidualQuantityPriority");
                }

                return residualQuantityPriority;
			}
			set
			{
                // Rejects any RESIDUAL_QUANTITY_PRIORITY value without a named member.
                if (!Enum.IsDefined(typeof(RESIDUAL_QUANTITY_PRIORITY), value))
                {
                    throw new DataValidatingException("\nResidualQuantityPriority set value not a valid enum. Value was " + value + ".", "FeedDistribution_ResidualQuantityPriority");
                }

				residualQuantityPriority = value;
			}
		}

		/// <summary>
		///	Sets/Gets the value of the enumartion type Residue_Free.
		///	Indicating if the fed quantity may be unequal to the registered
		///	(calculated) quantity, the scale is not residue free.
        ///	The fed quantity may be unequal to the registered fed quantity.
        /// </summary>
		public RESIDUE_FREE ResidueFree
		{
			get
			{
                // Same named-member rule as PumpDirection.
                if (!Enum.IsDefined(typeof(RESIDUE_FREE), residueFree))
                {
                    throw new DataValidatingException("\nResidueFree property not a valid enum.", "FeedDistribution_ResidueFree");
                }

                return residueFree;
			}
			set
			{
                // Rejects any RESIDUE_FREE value without a named member.
                if (!Enum.IsDefined(typeof(RESIDUE_FREE), value))
                {
                    throw new DataValidatingException("\nResidueFree set value not a valid enum. Value was " + value + ".", "FeedDistribution_ResidueFree");
                }

				residueFree = value;
			}
		}

		/// <summary>
		///	Sets/Gets the value of the two bit field to hold which component that should be shoved with the feed.
		///	The number of the additive component which should be added
		///	to the component being distributed in this dataset.
		/// </summary>
		public int ShoveComponentNo
		{
			get
			{
                // The field defaults to 1 in this class but to 0 in FeedDistributionMultiphase.
                // Both defaults lie inside 0-99.
                if (0 > shoveComponentNo ||
                    shoveComponentNo > 99)
                {
                    throw new DataValidatingException("\nShoveComponentNo property not between 0 and 99.", "FeedDistribution_ShoveComponentNo");
                }

                return shoveComponentNo;
			}
			set
			{
                // Inclusive 0-99, so component numbers run from 0 up to 99.
                if (0 > value ||
                    value > 99)
                {
                    throw new DataValidatingException("\nShoveComponentNo set value not between 0 and 99. Value was " + value + ".", "FeedDistribution_ShoveComponentNo");
                }

				shoveComponentNo = value;
			}
		}

		/// <summary>
		///	Sets/Gets the value of the two bit field to hold which component that could be shoved with the feed.
		///	The number of the backup additive component which should set in "shoveComponentNo" 
		/// if the "shoveComponentNo" does not exist.
		/// </summary>
		public int AlternativeShoveComponentNo
		{
			get
			{
                // Same 0-99 bound as ShoveComponentNo. The default is 0.
                if (0 > alternativeShoveComponentNo ||
                    alternativeShoveComponentNo > 99)
                {
                    throw new DataValidatingException("\nAlternativeShoveComponentNo property not between 0 and 99.", "FeedDistribution_AlternativeShoveComponentNo");
                }

                return alternativeShoveComponentNo;
			}
			set
			{
                // 100 and above throw.
                if (0 > value ||
                    value > 99)
                {
                    throw new DataValidatingException("\nAlternativeShoveComponentNo set value not between 0 and 99. Value was " + value + ".", "FeedDistribution_AlternativeShoveComponentNo");
                }

				alternativeShoveComponentNo = value;
			}
		}

		/// <summary>
		///	Sets/Gets the value of the enumartion type FEED_DISTRIBUTION_TYPE.
		///	Indicating where the pens should be distributed.
		/// </summary>
		public FEED_DISTRIBUTION_TYPE FeedDistributionType
		{
			get
			{
                // Same named-member rule as PumpDirection.
                if (!Enum.IsDefined(typeof(FEED_DISTRIBUTION_TYPE), feedDistributionType))
                {
                    throw new DataValidatingException("\nFeedDistributionType property not a valid enum.", "FeedDistribution_FeedDistributionType");
                }

                return feedDistributionType;
			}
			set
			{
                // Rejects any FEED_DISTRIBUTION_TYPE value without a named member.
                if (!Enum.IsDefined(typeof(FEED_DISTRIBUTION_TYPE), value))
                {
                    throw new DataValidatingException("\nFeedDistributionType set value not a valid enum. Value was " + value + ".", "FeedDistribution_FeedDistributionType");
                }

				feedDistributionType = value;
			}
		}

		/// <summary>
		///	Sets/Gets the value of the secondary scale id in the range of 0-5. NOT USED IN V.2
		/// </summary>
		public int SecondaryScaleId
		{
			get
			{
                // Range is 0-5 inclusive.
                if (0 > secondaryScaleId ||
                    secondaryScaleId > 5)
                {
                    throw new DataValidatingException("\nSecondaryScaleId property not between 0 and 5.", "FeedDistribution_SecondaryScaleId");
                }

                return secondaryScaleId;
			}
			set
			{
                // 6 and above throw, even though the value is marked as not used.
                if (0 > value ||
                    value > 5)
                {
                    throw new DataValidatingException("\nSecondaryScaleId set value not between 0 and 5. Value was " + value + ".", "FeedDistribution_SecondaryScaleId");
                }

				secondaryScaleId = value;
			}
		}

		/// <summary>
		///	Sets/Gets the value of of the three bit field to hold a valid secondarymix value in the range of 0-50. NOT USED IN V.2
		///	When GROUPARRAY_VALUE dosn't fit in the alloted four bit table in version 1.x - this one is added
		///	Used when mix 33 gives more than 50 mixes. Shove secondary additive component in the mix pen.
		/// </summary>
		public int SecondaryMix
		{
			get
			{
                // Same 0-50 bound as Mix.
                if (0 > secondaryMix ||
                    secondaryMix > 50)
                {
                    throw new DataValidatingException("\nSecondarymix property not between 0 and 50.", "FeedDistribution_SecondaryMix");
                }

                return secondaryMix;
			}
			set
			{
                // 51 and above throw.
                if (0 > value ||
                    value > 50)
                {
                    throw new DataValidatingException("\nSecondarymix set value not between 0 and 50. Value was " + value + ".", "FeedDistribution_SecondaryMix");
                }

				secondaryMix = value;
			}
		}

		/// <summary>
		///	Sets/Gets the value of the two bit field to hold which component that should be shoved with the feed to a pen.
		///	The number of the pen to which the shoveComponent should be added. 
		/// </summary>
		public int AdditiveShoveComponentNo
		{
			get
			{
                // Same 0-99 bound as the other component numbers.
                if (0 > additiveShoveComponentNo ||
                    additiveShoveComponentNo > 99)
                {
                    throw new DataValidatingException("\nAdditiveShoveComponentNo property not between 0 and 99.", "FeedDistribution_AdditiveShoveComponentNo");
                }

                return additiveShoveComponentNo;
			}
			set
			{
                // 100 and above throw.
                if (0 > value ||
                    value > 99)
                {
                    throw new DataValidatingException("\nAdditiveShoveComponentNo set value not between 0 and 99. Value was " + value + ".", "FeedDistribution_AdditiveShoveComponentNo");
                }

				additiveShoveComponentNo = value;
			}
		}

		/// <summary>
		///	Sets/Gets the value of  the two bit field to hold the amount that should be shoved with the feed to a pen.
		///	The amount of the shovecomponent which should be added to the pen "ShoveComponentAmount"
		/// </summary>
		public double AdditiveShoveComponentAmount
		{
			get
			{
                // The check compares a double against integer bounds. Any value from 0.0 through
                // 99.0 passes, and 99.01 throws.
                if (0 > additiveShoveComponentAmount ||
                    additiveShoveComponentAmount > 99)
                {
                    throw new DataValidatingException("\nAdditiveShoveComponentAmount property not between 0 and 99.", "FeedDistribution_AdditiveShoveComponentAmount");
                }

                return additiveShoveComponentAmount;
			}
			set
			{
                // Negative amounts such as -0.5 throw.
                if (0 > value ||
                    value > 99)
                {
                    throw new DataValidatingException("\nAdditiveShoveComponentAmount set value not between 0 and 99. Value was " + value + ".", "FeedDistribution_AdditiveShoveComponentAmount");
                }

				additiveShoveComponentAmount = value;
			}
		}

		/// <summary>
		/// This function is constructs on object of the FeedDistribution, copies all the values to this new object and returns it.
		/// </summary>
		/// <returns>ProgramLine</returns>
		public override ProgramLine clone()
		{
			// Every argument is read through the validating getters, so cloning throws if any
			// stored field is out of range. The enum overload is used, so the values are checked
			// once more by the setters of the new object. The argument order must match that
			// overload exactly. AlternativeShoveComponentNo comes last, after
			// AdditiveShoveComponentAmount.
			FeedDistribution list = 
				new FeedDistribution(this.Id,
				this.Type,
				this.StepNumber,
				this.ScaleId,
				this.DigitalAgitatorSpeed,
				this.AnalogAgitatorSpeed,
				this.FK_ProgramProcess_Number,
				this.IsActive,			
				this.DistributionPctOfDailyQuantity,
				this.DistributionNo,
				this.MaximumDistributionforPen,
				this.DistributionForPensFromInclNo,
				this.Mix,
				this.DistributionForPensToInclNo,
				this.PumpDirection,
				this.ThrottleValves,
				this.PauseBetweenFeedValves,
				this.ResidualQuantityPriority,
				this.ResidueFree,
				this.ShoveComponentNo,
				this.FeedDistributionType,
				this.SecondaryScaleId,
				this.SecondaryMix,
				this.AdditiveShoveComponentNo,
				this.AdditiveShoveComponentAmount,
				this.AlternativeShoveComponentNo
				);
			list.Activity = this.Activity;
			list.TypeStr = this.TypeStr;
			// The copy is returned as the base type. Callers need a cast to reach the
			// FeedDistribution members.
			return list;
		}
        #region Serialization Constructor and Serialization Function
        /// <summary>
        /// This signature is required by ISerializable. The serialization runtime calls it when
        /// deserializing instead of the default constructor. Field initializers still run before
        /// the body, so fields start at their declared defaults.
        /// </summary>
        public FeedDistribution(SerializationInfo info, StreamingContext context)
        {
            // Filling is delegated to SerializationHelper. The order and names used there must
            // match serializeObject in GetObjectData.
            SerializationHelper.deserializeObject(info, this);
        }

        /// <summary>
        /// This is called by the serialization runtime. Whatever it writes must be readable by the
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
