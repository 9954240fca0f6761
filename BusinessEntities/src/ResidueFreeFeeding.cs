/*
 * Holds the settings of one residue-free feeding program line as a ProgramLine subclass that the
 * .NET serializer can persist. Integer settings are confined to fixed ranges, enum settings must
 * be named members, and the two buffer tank ids, the buffertank PcId and the split flag are stored
 * as given. Each checked property tests its value in the setter and again in the getter, so a
 * value written straight into a field still throws DataValidatingException when it is first read.
 * Callers build instances from stored integers through the raw constructor, or from typed values
 * through the typed constructor, which clone uses. Serialization passes the whole object to
 * SerializationHelper in both directions.
 */
using System;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Reflection;
using System.Xml.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// ResidueFreeFeeding Data Container Class
    /// </summary>
    [Serializable()]
    public class ResidueFreeFeeding : ProgramLine, ISerializable 
    {
        #region private variables
        /// <summary>
        /// Plain flag with no range check; the default is false.
        /// </summary>
        private bool splitFeedingPrPipe = false;

        /// <summary>
        /// Every numeric default of 0 lies inside its property's range, so a new instance reads
        /// back without throwing.
        /// </summary>
        private int distributionPctOfDailyQuantity =0;
        private int distributionNo = 0;
        private int maximumDistributionforPen = 0;
        private int distributionForPensFromInclNo = 0;
        private int mix = 0;
        private int distributionForPensToInclNo = 0;
        /// <summary>
        /// Each enum default is a named member, so it passes the Enum.IsDefined checks in the
        /// getters.
        /// </summary>
        private PUMP_DIRECTION pumpDirection = PUMP_DIRECTION.FORWARD;
        private THROTTLE_VALVE throttleValves = THROTTLE_VALVE.ZERO;
        private PAUSE_BETWEEN_FEEDINGVALVES pauseBetweenFeedValves = PAUSE_BETWEEN_FEEDINGVALVES.NONE;
        private RESIDUAL_QUANTITY_PRIORITY residualQuantityPriority = RESIDUAL_QUANTITY_PRIORITY.NONE;
        private FEED_DISTRIBUTION_TYPE feedDistributionType = FEED_DISTRIBUTION_TYPE.FIX_MIX;
        private int secondaryScaleId = 0;

        /// <summary>
        /// These three fields have no checks in either accessor, so any int, including a negative
        /// one, is kept as it is.
        /// </summary>
        private int feedingTankBuffertankId =0;
        private int buffertankPcid =0;
        private int shoveTankBuffertankId =0;
  

        #endregion

        #region PUBLIC CONSTRUCTOR
        /// <summary>
        /// Leaves every field at its initializer value, all of which satisfy the getter checks.
        /// </summary>
        public ResidueFreeFeeding() : base()
        {
        }
        #endregion

        /// <summary>
        /// Raw integer overload for values loaded from storage. Each enum cast is checked by its
        /// setter, and any number with no named member throws.
        /// </summary>
        public ResidueFreeFeeding(int id, int type, int stepNumber, int scaleId, int digitalAgitatorSpeed
            , int analogAgitatorSpeed, int fK_ProgramProcess_Number, int isActive, int distributionPctOfDailyQuantity
            , int distributionNo, int maximumDistributionforPen, int distributionForPensFromInclNo
            , int mix, int distributionForPensToInclNo, int pumpDirection, int throttleValves, int pauseBetweenFeedValves
            , int residualQuantityPriority, int feedDistributionType, int secondaryScaleId, int feedingTankBuffertankId, 
            int buffertankPcid, int shoveTankBuffertankId, bool splitFeedingPrPipe)
            : base()
        {
            // Base-class members come first. Their setters belong to ProgramLine, so any checks
            // they make are not visible here.
            this.Id = id;
            this.Type =  (ProgramLineType) type;
            this.StepNumber=stepNumber;
            this.ScaleId = scaleId;
            this.DigitalAgitatorSpeed = (AgitatorSpeed)digitalAgitatorSpeed;
            this.AnalogAgitatorSpeed = analogAgitatorSpeed;
            this.FK_ProgramProcess_Number = fK_ProgramProcess_Number;
            this.IsActive = isActive;
            // Assignments go through the validating setters, so the first invalid argument stops
            // construction partway through.
            this.DistributionPctOfDailyQuantity = distributionPctOfDailyQuantity;
            // For example, a distributionNo of 5 throws with "Value was 5." and key
            // FeedDistribution_DistributionNo. The constructor never returns, so the partly filled
            // instance is never handed to the caller.
            this.DistributionNo = distributionNo;
            this.MaximumDistributionforPen = maximumDistributionforPen;
            this.DistributionForPensFromInclNo = distributionForPensFromInclNo;
            this.Mix = mix;
            this.DistributionForPensToInclNo = distributionForPensToInclNo;
            // An int cast to an enum never throws by itself. For example, 99 becomes
            // PUMP_DIRECTION value 99, and only the setter's IsDefined check rejects it.
            this.PumpDirection = (PUMP_DIRECTION) pumpDirection;
            this.ThrottleValves = (THROTTLE_VALVE) throttleValves;
            this.PauseBetweenFeedValves = (PAUSE_BETWEEN_FEEDINGVALVES) pauseBetweenFeedValves;
            this.ResidualQuantityPriority = (RESIDUAL_QUANTITY_PRIORITY) residualQuantityPriority;
            this.FeedDistributionType = (FEED_DISTRIBUTION_TYPE) feedDistributionType;
            this.SecondaryScaleId = secondaryScaleId;
            // The raw overload takes feedingTankBuffertankId under that name and in the same
            // position as the typed overload's buffertankId, so the two parameter lists line up
            // one to one.
            this.FeedingTankBuffertankId = feedingTankBuffertankId;
            this.BuffertankPcid = buffertankPcid;
            this.ShoveTankBuffertankId = shoveTankBuffertankId;
            this.SplitFeedingPrPipe = splitFeedingPrPipe;

        }
        /// <summary>
        /// Typed overload, used by clone. The buffertankId parameter fills FeedingTankBuffertankId.
        /// </summary>
        public ResidueFreeFeeding(int id, ProgramLineType type, int stepNumber, int scaleId, AgitatorSpeed digitalAgitatorSpeed
            , int analogAgitatorSpeed, int fK_ProgramProcess_Number, int isActive, int distributionPctOfDailyQuantity
            , int distributionNo, int maximumDistributionforPen, int distributionForPensFromInclNo
            , int mix, int distributionForPensToInclNo, PUMP_DIRECTION pumpDirection, THROTTLE_VALVE throttleValves, PAUSE_BETWEEN_FEEDINGVALVES pauseBetweenFeedValves
            , RESIDUAL_QUANTITY_PRIORITY residualQuantityPriority, FEED_DISTRIBUTION_TYPE feedDistributionType, int secondaryScaleId, int buffertankId
            , int buffertankPcid, int shoveTankBuffertankId, bool splitFeedingPrPipe)
        {
            // With no explicit base() call, C# still runs the parameterless ProgramLine
            // constructor, so both overloads start from the same base state.
            this.Id = id;
            this.Type =  type;
            this.StepNumber=stepNumber;
            this.ScaleId = scaleId;
            this.DigitalAgitatorSpeed = digitalAgitatorSpeed;
            this.AnalogAgitatorSpeed = analogAgitatorSpeed;
            this.FK_ProgramProcess_Number = fK_ProgramProcess_Number;
            this.IsActive = isActive;
            this.DistributionPctOfDailyQuantity = distributionPctOfDailyQuantity;
            this.DistributionNo = distributionNo;
            this.MaximumDistributionforPen = maximumDistributionforPen;
            this.DistributionForPensFromInclNo = distributionForPensFromInclNo;
            this.Mix = mix;
            this.DistributionForPensToInclNo = distributionForPensToInclNo;
            // Typed enum arguments can still carry undefined numbers cast in elsewhere, so the
            // setters check them again here.
            this.PumpDirection = pumpDirection;
            this.ThrottleValves = throttleValves;
            this.PauseBetweenFeedValves = pauseBetweenFeedValves;
            this.ResidualQuantityPriority = residualQuantityPriority;
            this.FeedDistributionType = feedDistributionType;
            this.SecondaryScaleId = secondaryScaleId;
            this.FeedingTankBuffertankId = buffertankId;
            this.BuffertankPcid = buffertankPcid;
            this.ShoveTankBuffertankId = shoveTankBuffertankId;
            this.SplitFeedingPrPipe = splitFeedingPrPipe;
        }

        #region PROPERTIES
        public bool SplitFeedingPrPipe
        {
            get {return splitFeedingPrPipe;}
            set {splitFeedingPrPipe = value;}
        }

        public int DistributionPctOfDailyQuantity 
        {
            // This check repeats the setter's range, so a field filled without the setter fails on
            // the first read, for example inside clone, rather than when it is loaded.
            get 
			{
				// The percentage runs from 0 to 100 inclusive.
				if(this.distributionPctOfDailyQuantity < 0 || this.distributionPctOfDailyQuantity > 100) throw new DataValidatingException("\nDistributionPctOfDailyQuantity property not between 0 and 100.","FeedDistribution_DistributionPctOfDailyQuantity");
                return this.distributionPctOfDailyQuantity; 
			}
            set 
			{
				// The message includes the rejected value. For example, 101 gives "...Value was
				// 101." The second argument is the same key string that the getter uses.
				if(value < 0 || value > 100) throw new DataValidatingException("\nDistributionPctOfDailyQuantity set value not between 0 and 100. Value was "+value+".","FeedDistribution_DistributionPctOfDailyQuantity");
				this.distributionPctOfDailyQuantity = value; 
			}
        }
        /// <summary>
        /// Five values are valid, 0 through 4.
        /// </summary>
        public int DistributionNo 
        {
            get 
			{
				// DistributionNo accepts only 0 to 4.
				if(this.distributionNo < 0 || this.distributionNo > 4) throw new DataValidatingException("\nDistributionNo property not between 0 and 4.","FeedDistribution_DistributionNo");
                return this.distributionNo; 
			}
            set 
			{
				// -1 and 5 both throw; 0 and 4 are stored.
				if(value < 0 || value > 4) throw new DataValidatingException("\nDistributionNo set value not between 0 and 4. Value was "+value+".","FeedDistribution_DistributionNo");
				this.distributionNo = value; 
			}
        }

        /// <summary>
        /// Getter and setter share the 0 to 100 bounds, so any value that can be set can also be
        /// read back.
        /// </summary>
        public int MaximumDistributionforPen 
        {
            get 
			{
				// The per-pen maximum uses the same 0 to 100 range as the percentage of daily
				// quantity.
				if(this.maximumDistributionforPen < 0 || this.maximumDistributionforPen > 100) throw new DataValidatingException("\nMaximumDistributionforPen property not between 0 and 100.","FeedDistribution_MaximumDistributionforPen");
                return this.maximumDistributionforPen; 
			}
            set 
			{
				// For example, 100 is stored and 101 throws with key
				// FeedDistribution_MaximumDistributionforPen.
				if(value < 0 || value > 100) throw new DataValidatingException("\nMaximumDistributionforPen set value not between 0 and 100. Value was "+value+".","FeedDistribution_MaximumDistributionforPen");
				this.maximumDistributionforPen = value; 
			}
        }

        /// <summary>
        /// Lower bound of the pen number range, inclusive as the name states.
        /// </summary>
        public int DistributionForPensFromInclNo 
        {
            get 
			{
				// The code checks only that each bound is within 0 to 999. It does not compare the
				// from and to bounds with each other, so from may exceed to.
				if(this.distributionForPensFromInclNo < 0 || this.distributionForPensFromInclNo > 999) throw new DataValidatingException("\nDistributionForPensFromInclNo property not between 0 and 999.","FeedDistribution_DistributionForPensFromInclNo");
                return this.distributionForPensFromInclNo; 
			}
            set 
			{
				// 999 is accepted and 1000 throws. Both bounds are inclusive because the
				// comparisons are strict.
				if(value < 0 || value > 999) throw new DataValidatingException("\nDistributionForPensFromInclNo set value not between 0 and 999. Value was "+value+".","FeedDistribution_DistributionForPensFromInclNo");
				this.distributionForPensFromInclNo = value; 
			}
        }

        /// <summary>
        /// Range 0 to 50, so 51 distinct values are accepted.
        /// </summary>
        public int Mix 
        {
            get 
			{
				// Mix accepts 0 to 50 inclusive.
				if(this.mix < 0 || this.mix > 50) throw new DataValidatingException("\nMix property not between 0 and 50.","FeedDistribution_Mix");
                return this.mix; 
			}
            set 
			{
				// For example, 50 is stored and 51 throws with "Value was 51.".
				if(value < 0 || value > 50) throw new DataValidatingException("\nMix set value not between 0 and 50. Value was "+value+".","FeedDistribution_Mix");
				this.mix = value; 
			}
        }

        /// <summary>
        /// Upper pen bound, with the same 0 to 999 range as the lower bound.
        /// </summary>
        public int DistributionForPensToInclNo 
        {
            get 
			{
				if(this.distributionForPensToInclNo < 0 || this.distributionForPensToInclNo > 999) throw new DataValidatingException("\nDistributionForPensToInclNo property not between 0 and 999.","FeedDistribution_DistributionForPensToInclNo");
                return this.distributionForPensToInclNo; 
			}
            set 
			{
				// 0 is a valid upper bound here even when the lower bound is larger.
				if(value < 0 || value > 999) throw new DataValidatingException("\nDistributionForPensToInclNo set value not between 0 and 999. Value was "+value+".","FeedDistribution_DistributionForPensToInclNo");
				this.distributionForPensToInclNo = value; 
			}
        }

        /// <summary>
        /// Every enum property below follows the same pattern: Enum.IsDefined in the getter and
        /// again in the setter.
        /// </summary>
        public PUMP_DIRECTION PumpDirection 
        {
            get 
			{
			    // Enum.IsDefined rejects numbers cast in that have no named member of the enum.
			    if(!Enum.IsDefined(typeof(PUMP_DIRECTION),this.pumpDirection)) throw new DataValidatingException("\nPumpDirection property not a valid enum.","FeedDistribution_PumpDirection");
                return this.pumpDirection; 
			}
            set 
			{
			    // IsDefined accepts only values that equal a named constant, so a number with no
			    // name fails. Concatenating such a value into the message prints its number, for
			    // example "Value was 7.".
			    if(!Enum.IsDefined(typeof(PUMP_DIRECTION),value)) throw new DataValidatingException("\nPumpDirection set value not a valid enum. Value was "+value+".","FeedDistribution_PumpDirection");
				this.pumpDirection = value; 
			}
        }

        public THROTTLE_VALVE ThrottleValves 
        {
            get 
			{
			    // The default field value THROTTLE_VALVE.ZERO passes this check, so a new instance
			    // reads back without throwing.
			    if(!Enum.IsDefined(typeof(THROTTLE_VALVE),this.throttleValves)) throw new DataValidatingException("\nThrottleValves property not a valid enum.","FeedDistribution_ThrottleValves");
                return this.throttleValves; 
			}
            set 
			{
			    // The same IsDefined test as the getter, applied to the incoming value before the
			    // field changes, so a rejected value leaves the old setting in place.
			    if(!Enum.IsDefined(typeof(THROTTLE_VALVE),value)) throw new DataValidatingException("\nThrottleValves set value not a valid enum. Value was "+value+".","FeedDistribution_ThrottleValves");
				this.throttleValves = value; 
			}
        }

        public PAUSE_BETWEEN_FEEDINGVALVES PauseBetweenFeedValves 
        {
            get 
			{
			    // Catches undefined values that reached the field without the setter, such as
			    // through deserialization.
			    if(!Enum.IsDefined(typeof(PAUSE_BETWEEN_FEEDINGVALVES),this.pauseBetweenFeedValves)) throw new DataValidatingException("\nPauseBetweenFeedValves property not a valid enum.","FeedDistribution_PauseBetweenFeedValves");
                return this.pauseBetweenFeedValves; 
			}
            set 
			{
			    if(!Enum.IsDefined(typeof(PAUSE_BETWEEN_FEEDINGVALVES),value)) throw new DataValidatingException("\nPauseBetweenFeedValves set value not a valid enum. Value was "+value+".","FeedDistribution_PauseBetweenFeedValves");
				this.pauseBetweenFeedValves = value; 
			}
        }

        public RESIDUAL_QUANTITY_PRIORITY ResidualQuantityPriority 
        {
            get 
			{
			    // The default NONE is a named member, so a new instance passes this check.
			    if(!Enum.IsDefined(typeof(RESIDUAL_QUANTITY_PRIORITY),this.residualQuantityPriority)) throw new DataValidatingException("\nResidualQuantityPriority property not a valid enum.","FeedDistribution_ResidualQuantityPriority");
                return this.residualQuantityPriority; 
			}
            set 
			{
			    if(!Enum.IsDefined(typeof(RESIDUAL_QUANTITY_PRIORITY),value)) throw new DataValidatingException("\nResidualQuantityPriority set value not a valid enum. Value was "+value+".","FeedDistribution_ResidualQuantityPriority");
				this.residualQuantityPriority = value; 
			}
        }

        public FEED_DISTRIBUTION_TYPE FeedDistributionType 
        {
            get 
			{
			    // The default FIX_MIX is a named member and passes. Undefined numbers cast in from
			    // storage fail here or in the setter.
			    if(!Enum.IsDefined(typeof(FEED_DISTRIBUTION_TYPE),this.feedDistributionType)) throw new DataValidatingException("\nFeedDistributionType property not a valid enum.","FeedDistribution_FeedDistributionType");
                return this.feedDistributionType; 
			}
            set 
			{
			    if(!Enum.IsDefined(typeof(FEED_DISTRIBUTION_TYPE),value)) throw new DataValidatingException("\nFeedDistributionType set value not a valid enum. Value was "+value+".","FeedDistribution_FeedDistributionType");
				this.feedDistributionType = value; 
			}
        }

        /// <summary>
        /// Range 0 to 5, six values. Unlike ScaleId in the base class, this property is
        /// range-checked in this class.
        /// </summary>
        public int SecondaryScaleId 
        {
            get 
			{
				if(this.secondaryScaleId < 0 || this.secondaryScaleId > 5) throw new DataValidatingException("\nSecondaryScaleId property not between 0 and 5.","FeedDistribution_SecondaryScaleId");
                return this.secondaryScaleId; 
			}
            set 
			{
				// For example, 6 throws with "Value was 6." and -1 throws as well.
				if(value < 0 || value > 5) throw new DataValidatingException("\nSecondaryScaleId set value not between 0 and 5. Value was "+value+".","FeedDistribution_SecondaryScaleId");
				this.secondaryScaleId = value; 
			}
        }

        /// <summary>
        /// Unlike the other numeric properties, these buffer tank ids and the PcId accept any
        /// value, including negative numbers.
        /// </summary>
        public int FeedingTankBuffertankId
        {
            // No checks, so these tank ids cannot make the constructors or clone throw.
            get { return feedingTankBuffertankId; }
            set { feedingTankBuffertankId = value; }
        }

        public int ShoveTankBuffertankId
        {
            get { return shoveTankBuffertankId; }
            set { shoveTankBuffertankId = value; }
        }

        public int BuffertankPcid
        {
            get { return buffertankPcid; }
            set { buffertankPcid = value; }
        }
      #endregion

        /// <summary>
        /// The copy is rebuilt through the typed constructor, in the same parameter order, so every
        /// range check runs again on the copy.
        /// </summary>
        public override ProgramLine clone()
        {
            // Each argument is read through its getter, so an out-of-range field, for example one
            // set during deserialization, throws here before the copy exists. The copy then goes
            // through every setter again.
            ResidueFreeFeeding clone = new ResidueFreeFeeding(this.Id, this.Type, this.StepNumber, this.ScaleId, this.DigitalAgitatorSpeed
                , this.AnalogAgitatorSpeed, this.FK_ProgramProcess_Number, this.IsActive, this.DistributionPctOfDailyQuantity
                , this.DistributionNo, this.MaximumDistributionforPen, this.DistributionForPensFromInclNo
                , this.Mix, this.DistributionForPensToInclNo, this.PumpDirection, this.ThrottleValves
                , this.PauseBetweenFeedValves, this.ResidualQuantityPriority, this.FeedDistributionType, this.SecondaryScaleId,
                this.FeedingTankBuffertankId, this.BuffertankPcid, ShoveTankBuffertankId, SplitFeedingPrPipe
            );
            // Activity and TypeStr are not constructor parameters, so they are copied after
            // construction. Without these lines the copy would keep whatever the base constructor
            // left in them.
            clone.Activity = this.Activity;
            clone.TypeStr = this.TypeStr;
            return clone;
        }

        //Deserialization constructor.
        public ResidueFreeFeeding(SerializationInfo info, StreamingContext context) 
        {
            // Fields are written directly here, so validation is deferred until each property is
            // read.
            SerializationHelper.deserializeObject(info,this);
        }

        //Serialization function.
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The runtime calls this method when it serializes an ISerializable object. The
            // matching SerializationHelper.deserializeObject call in the deserialization
            // constructor reads the data back, so the two must agree on what they write and read.
            SerializationHelper.serializeObject(info,this);      
        }

    }
}
