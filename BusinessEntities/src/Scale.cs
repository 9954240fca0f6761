/*
 * Holds one scale's settings, calibration values and live readings, and checks many numeric values
 * against fixed ranges in both accessors, throwing DataValidatingException with a tag of the form
 * Scale_ plus the property name. The two database constructors fill the object through these
 * checked setters: the shorter one takes configuration only, while the longer one also takes
 * readings, batches and the active flag, and both give each new Scale its own component table and
 * agitator, pump and mill objects. Several properties are other names for one backing field, so a
 * write through one name changes every name that shares it. Setting AdSignalMill computes
 * ActualMillPowerConsumption from the mill calibration values, so those must be set first. clone
 * rebuilds the object through the longer constructor and then copies the components, and
 * serialization in both directions is handed to SerializationHelper.
 */
using System;
using System.Collections;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// The class carries both the Serializable attribute and ISerializable, so a formatter that
    /// honours ISerializable writes the object through GetObjectData and rebuilds it through the
    /// constructor that takes SerializationInfo and StreamingContext, at the end of the class,
    /// instead of copying fields itself.
    /// </summary>
    [Serializable]
    public class Scale : ISerializable
    {
        #region variabler
        /// <summary>
        /// Each backing field starts at 0, 0.0, an empty string, null or the default DateTime, and
        /// 0 lies inside every range the checked properties enforce, so an object made with the
        /// parameterless constructor can be read through every getter without a
        /// DataValidatingException.
        /// </summary>
        private int analogChangeFactor;
        /// <summary>
        /// Kept within 0 to 5 by Id; SecondaryScaleId applies the same range to its own field, and
        /// nothing here stops the two fields from holding the same number.
        /// </summary>
        private int id = 0;
        private string name = "";
        private int maxInTank = 0;
        private int minInTank = 0;
        private int alarmMin = 0;
        /// <summary>
        /// Writes through any of the three properties that use this field pass the same 0 to 999
        /// check, but the message and tag of a failure name whichever property was used, for
        /// example Scale_DryfeedTankEmptyAtKg rather than Scale_StopAgitator.
        /// </summary>
        private int stopAgitator = 0;
        private int stopAgitatorDuringHardAlarm = 0;
        private int minWeighingKg = 0;
        private int minWeighingSec = 0;
        private int afterflowBalancing = 0;
        private int alarmAfterflow = 0;
        /// <summary>
        /// logLinePer and the other int fields limited to 0 or 1 hold on/off values as numbers;
        /// their setters reject every other value, so 2 or -1 throws rather than being treated as
        /// on.
        /// </summary>
        private int logLinePer = 0;
        private int pumpStartDelay = 0;
        private int pumpStopDelay = 0;
        private int clOffValBfSt = 0;
        private int flowBalancing = 0;
        /// <summary>
        /// flowActive and flowHysterese are doubles kept within 0 to 9.9 by their properties, the
        /// same bound used for the flow setpoint, the actual flow and the leaking pipe limit.
        /// </summary>
        private double flowActive = 0.0;
        private double flowHysterese = 0.0;
        /// <summary>
        /// The weight calibration fields actualMaxKg, actualMaxAd and actualNullAd are only stored
        /// and range-checked here; this class computes no weight from them, and ActualContentKg is
        /// set from outside.
        /// </summary>
        private int actualMaxKg = 0;
        private int actualMaxAd = 0;
        private int actualNullAd = 0;
        private double actualPhMax = 0.0;
        /// <summary>
        /// The pH calibration fields are stored the same way; currentPH is a separate value set
        /// from outside and is not derived from phAdSignal or the pH calibration anywhere in this
        /// class.
        /// </summary>
        private int actualPhMaxAd = 0;
        private int actualPhNullAd = 0;
        private int pHBalancing = 0;
        private int phAdSignal = 0;
        private double currentPH = 0.0;
        /// <summary>
        /// The mill calibration fields feed the computation in the AdSignalMill setter: the
        /// difference between the max and zero signals forms the divisor and
        /// millPowerConsumptionMaxValue the scale factor.
        /// </summary>
        private int millPowerConsumptionMaxAdSignal = 0;
        private int millPowerConsumptionZeroAdSignal = 0;
        private double millPowerConsumptionMaxValue = 0.0;
        /// <summary>
        /// optimumMillPowerconsumption, millPowerconsumptionHysterese, intakeRateChangeFactor and
        /// maxMillPowerconsumption take part in no calculation in this class and have no range
        /// check.
        /// </summary>
        private double optimumMillPowerconsumption = 0.0;
        private double millPowerconsumptionHysterese = 0.0;
        private int intakeRateChangeFactor = 0;
        private double maxMillPowerconsumption = 0.0;

        /// <summary>
        /// Holds either 0 or a value from 10000 to 50000; the FK_LogicIO_ID accessors enforce this
        /// in both directions.
        /// </summary>
        private int fK_LogicIO_ID = 0;
        /// <summary>
        /// Stored as a bool; the first database constructor turns an int flag into it, while the
        /// second takes a bool directly.
        /// </summary>
        private bool scaleWithLoadCell = false;
        private int secondaryScaleId = 0;
        private int adSignal = 0;
        /// <summary>
        /// Unlike the other weight fields, actualContentKg is checked only against its upper bound,
        /// and neither constructor derives it from adSignal.
        /// </summary>
        private double actualContentKg = 0.0;
        /// <summary>
        /// Null until a Batch is assigned; ToString and clone both handle a null reference here
        /// without throwing.
        /// </summary>
        private Batch actualContentBatch = null;
        /// <summary>
        /// Starts as the default DateTime value; the ProgramLine accessors look only at its hour
        /// and minute.
        /// </summary>
        private DateTime programLine = new DateTime();
        private double flowSetpoint = 0.0;
        private double flowActual = 0.0;

        /// <summary>
        /// Written through AdSignalMill, whose setter also refreshes actualMillPowerConsumption;
        /// assigning this field directly would leave the derived value out of step with the signal.
        /// </summary>
        private int adSignalMill = 0;
        /// <summary>
        /// Derived from adSignalMill and the mill calibration at the moment the signal is set, or
        /// assigned directly through ActualMillPowerConsumption; its getter reports 0 for a
        /// non-finite value.
        /// </summary>
        private double actualMillPowerConsumption = 0.0;

        /// <summary>
        /// Neither constructor takes this value, so clone copies it separately after building the
        /// new Scale.
        /// </summary>
        private int analogComponentIntakeSpeedInProcent = 0;


        /// <summary>
        /// Marked NonSerialized, so with the field-based formatter the component table is left out
        /// of the serialized data.
        /// </summary>
        [NonSerialized]
        private Hashtable scaleComponentsHT = null;
        /// <summary>
        /// An sbyte limited to 0 or 1 by its setter; neither constructor nor clone sets it, so new
        /// objects and copies both start at 0.
        /// </summary>
        private sbyte weightSignalReceived = 0;
        /// <summary>
        /// Null here; both database constructors put fresh objects in these three fields, and clone
        /// replaces those with clones of the source's objects when the source has them.
        /// </summary>
        private Agitator agitatorObj = null;
        private Pump pumpObj = null;
        private Mill millObj = null;
        /// <summary>
        /// Only the longer constructor sets isActive; the shorter one leaves it false.
        /// </summary>
        private bool isActive = false;
        /// <summary>
        /// maxInScale and maxIntake each accept 0 to 99999 through their properties, the same bound
        /// as maxInTank.
        /// </summary>
        private int maxInScale = 0;
        private int maxIntake = 0;
        /// <summary>
        /// A double kept within 0 to 9.9 by LeakingPipeAlarmLimit.
        /// </summary>
        private double leakingPipeAlarmLimit = 0.0;
        
        /// <summary>
        /// Also read and written through MaxTimeForEmptyingTankMin, which passes straight through
        /// to MaxIndicationTime.
        /// </summary>
        private int maxIndicationTime = 0;

        /// <summary>
        /// Scale Start / Stop Function
        /// </summary>
        private int scalePreRinseTime = 0;
        /// <summary>
        /// The rinse and pause times here accept 0 to 99, except tankPostTransferPauseTime, which
        /// accepts 0 to 999.
        /// </summary>
        private int scalePostRinseTime = 0;
        private int tankPreRinseTime = 0;
        private int tankPostRinseTime = 0;
        private int scalePostTransferPauseTime = 0;
        private int tankPostTransferPauseTime = 0;
        /// <summary>
        /// Both rinse flow rates accept 0 to 1000 inclusive.
        /// </summary>
        private int scaleRinseFlowRateGPerSec = 0;
        private int tankRinseFlowRateGPerSec = 0;

        /// <summary>
        /// Scale Start / Stop Function
        /// </summary>
        private int scalePostIntakePauseTime = 0;
        /// <summary>
        /// Also read and written as SubcontainerOneBatch; tankContainerBatch below is likewise
        /// reached as SubcontainerTwoBatch.
        /// </summary>
        private Batch scaleContainerBatch = null;
        private Batch tankContainerBatch = null;


    	/// <summary>
    	/// outletId is the only field in this group with a range check, 0 to 99 inclusive.
    	/// </summary>
    	private int outletId = 0;

    	/// <summary>
    	/// orderId and the ids after it have no range checks, so any int, including a negative one,
    	/// is kept as given.
    	/// </summary>
    	private int orderId = 0;
    	private int orderIdDeliveryPlantOneBufferContainer = 0;
    	private int orderIdDeliveryPlantTwoBufferContainer = 0;
		/// <summary>
		/// An int id held apart from the Batch in scaleContainerBatch; nothing in this class keeps
		/// the id and that Batch in step.
		/// </summary>
		private int subcontainerOneBatchId = 0;
    	private int subcontainerTwoBatchId = 0;
        #endregion

        #region Constructors
        /// <summary>
        /// Only the component table is created here; AgitatorObj, PumpObj and MillObj stay null, so
        /// code that uses this constructor must assign them or check for null before use.
        /// </summary>
        public Scale()
        {
            // The component table is created here so that clone and other callers can add to it
            // without a null check.
            ScaleComponentsHT = new Hashtable();
        }

       
        //Konstruktør validerer data
        public Scale(int dbId, string dbName, int dbMaxInTank,  int dbMinInTank, int dbAlarmMin, int dbStopAgitator, int dbstopAgitatorDuringHardAlarm,int dbMinWeighingKg, int dbMinWeighingSec, int dbAfterflowBalancing, int dbAlarmAfterflow, int dbLogLinePer,int dbPumpStartDelay, int dbPumpStopDelay, int dbClOffValBfSt, int dbFlowBalancing, double dbFlowActive, double dbFlowHysterese,int dbActualMaxKg, int dbActualMaxAd, int dbActualNullAd, int dbFK_LogicIO_ID, int dbMaxInScale, int dbMaxIntake, double dbLeakingPipeAlarmLimit, int dbMaxIndicationTime, int dbScalePreRinseTime, int dbScalePostRinseTime, int dbTankPreRinseTime, int dbTankPostRinseTime, int dbScalePostTransferPauseTime, int dbTankPostTransferPauseTime, int dbScaleRinseFlowRateGPerSec, int dbTankRinseFlowRateGPerSec, int dbScaleWithLoadCell, int dbAnalogChangeFactor, int dbScalePostIntakePauseTime, int dbSecondaryScaleId, double actualPhMax, int actualPhMaxAd, int actualPhNullAd, int pHBalancing, int dbMillPowerConsumptionMaxAdSignal, int dbMillPowerConsumptionZeroAdSignal, double dbMillPowerConsumptionMaxValue, double dbOptimumMillPowerconsumption, double dbMillPowerconsumptionHysterese, int dbIntakeRateChangeFactor, double dbMaxMillPowerconsumption, int dbOutletId, int dbOrderId, int orderIdDeliveryPlantOneBufferContainer, int orderIdDeliveryPlantTwoBufferContainer, int subcontainerOneBatchId, int subcontainerTwoBatchId)
        {
            //Den tynde entytet er taget i brug
            Id = dbId;
            // Each assignment goes through a checked property setter, so the first out-of-range
            // argument throws DataValidatingException and no object is returned; a null dbName
            // fails inside the Name setter.
            Name = dbName;
            MaxInTank = dbMaxInTank;
            MinInTank = dbMinInTank;
            AlarmMin = dbAlarmMin;
            StopAgitator = dbStopAgitator;
            StopAgitatorDuringHardAlarm = dbstopAgitatorDuringHardAlarm;
            MinWeighingKg = dbMinWeighingKg;
            MinWeighingSec = dbMinWeighingSec;
            AfterflowBalancing = dbAfterflowBalancing;
            AlarmAfterflow = dbAlarmAfterflow;
            LogLinePer = dbLogLinePer;
            PumpStartDelay = dbPumpStartDelay;
            PumpStopDelay = dbPumpStopDelay;
            ClOffValBfSt = dbClOffValBfSt;
            FlowBalancing = dbFlowBalancing;
            FlowActive = dbFlowActive;

            // These setters do not read one another, so the order of assignments here decides only
            // which bad argument is reported first.
            AnalogChangeFactor = dbAnalogChangeFactor;
            
            FlowHysterese = dbFlowHysterese;
            ActualMaxKg = dbActualMaxKg;
            ActualMaxAd = dbActualMaxAd;
            ActualNullAd = dbActualNullAd;
            // A dbFK_LogicIO_ID of 0 passes, as does any value from 10000 to 50000; for example
            // 9999 or 50001 throws.
            FK_LogicIO_ID = dbFK_LogicIO_ID;
            // The database flag arrives as an int; any nonzero value counts as a scale with a load
            // cell.
            if (dbScaleWithLoadCell == 0)
                ScaleWithLoadCell = false;
            else
                ScaleWithLoadCell = true;

            // Checked against 0 to 5 only; it is not compared with Id.
            SecondaryScaleId = dbSecondaryScaleId;

            //Den fede entytet tages i brug
            MaxInScale = dbMaxInScale;
            // Live readings such as ADSignal, ActualContentKg, ProgramLine and the flow setpoint
            // and actual flow are not parameters of this constructor and keep their field
            // defaults.
            MaxIntake = dbMaxIntake;
            LeakingPipeAlarmLimit = dbLeakingPipeAlarmLimit;

            MaxIndicationTime = dbMaxIndicationTime;
            ScalePreRinseTime = dbScalePreRinseTime;
            ScalePostRinseTime = dbScalePostRinseTime;
            TankPreRinseTime = dbTankPreRinseTime;
            TankPostRinseTime = dbTankPostRinseTime;
            ScalePostTransferPauseTime = dbScalePostTransferPauseTime;
            TankPostTransferPauseTime = dbTankPostTransferPauseTime;
            ScaleRinseFlowRateGPerSec = dbScaleRinseFlowRateGPerSec;
            TankRinseFlowRateGPerSec = dbTankRinseFlowRateGPerSec;
            ScalePostIntakePauseTime = dbScalePostIntakePauseTime;
            
            // Each constructed Scale gets its own empty component table and fresh agitator, pump
            // and mill objects; these are not taken from any argument.
            ScaleComponentsHT = new Hashtable();
            AgitatorObj = new Agitator();
            PumpObj = new Pump();
            MillObj = new Mill();
            // The pH values use parameter names without the db prefix but are checked the same
            // way: ActualPhMax 0 to 15.0, the two signals 0 to 65536, PHBalancing 0 to 255.
            ActualPhMaxAd = actualPhMaxAd;
            ActualPhMax = actualPhMax;
            ActualPhNullAd = actualPhNullAd;
            PHBalancing = pHBalancing;
            // AdSignalMill is not set by this constructor, so ActualMillPowerConsumption stays 0
            // until a raw mill signal is assigned after construction.
            MillPowerConsumptionMaxAdSignal = dbMillPowerConsumptionMaxAdSignal; ;
            MillPowerConsumptionZeroAdSignal = dbMillPowerConsumptionZeroAdSignal;
            MillPowerConsumptionMaxValue = dbMillPowerConsumptionMaxValue;
            OptimumMillPowerconsumption = dbOptimumMillPowerconsumption;
            MillPowerconsumptionHysterese = dbMillPowerconsumptionHysterese;
            IntakeRateChangeFactor = dbIntakeRateChangeFactor;
            MaxMillPowerconsumption = dbMaxMillPowerconsumption;
			// OutletId is checked against 0 to 99, while the order and subcontainer ids after it
			// are stored unchecked.
			OutletId = dbOutletId;
        	OrderId = dbOrderId;
        	OrderIdDeliveryPlantOneBufferContainer = orderIdDeliveryPlantOneBufferContainer;
        	OrderIdDeliveryPlantTwoBufferContainer = orderIdDeliveryPlantTwoBufferContainer;
			SubcontainerOneBatchId = subcontainerOneBatchId;
        	SubcontainerTwoBatchId = subcontainerTwoBatchId;
        }



        //Konstruktør validerer data
        public Scale(int dbId, string dbName, int dbMaxInTank, int dbMinInTank, int dbAlarmMin, int dbStopAgitator, int dbstopAgitatorDuringHardAlarm, int dbMinWeighingKg, int dbMinWeighingSec, int dbAfterflowBalancing, int dbAlarmAfterflow, int dbLogLinePer, int dbPumpStartDelay, int dbPumpStopDelay, int dbClOffValBfSt, int dbFlowBalancing, double dbFlowActive, double dbFlowHysterese, int dbActualMaxKg, int dbActualMaxAd, int dbActualNullAd, int dbFK_LogicIO_ID, double dbActualContentKg, int dbADSignal, Batch dbActualContentBatch, DateTime dbProgramLine, double dbFlowSetpoint, double dbFlowActual, bool dbIsActive, bool dbScaleWithLoadCell, int dbAnalogChangeFactor, int dbMaxInScale, int dbMaxIntake, double dbLeakingPipeAlarmLimit, int dbMaxIndicationTime, int dbScalePreRinseTime, int dbScalePostRinseTime, int dbTankPreRinseTime, int dbTankPostRinseTime, int dbScalePostTransferPauseTime, int dbTankPostTransferPauseTime, int dbScaleRinseFlowRateGPerSec, int dbTankRinseFlowRateGPerSec, Batch dbScaleContainerBatch, Batch dbTankContainerBatch, int dbScalePostIntakePauseTime, int dbSecondaryScaleId, double actualPhMax, int actualPhMaxAd, int actualPhNullAd, int pHBalancing, int pHAdSignal, double currentPH, int dbMillPowerConsumptionMaxAdSignal, int dbMillPowerConsumptionZeroAdSignal, double dbMillPowerConsumptionMaxValue, double dbOptimumMillPowerconsumption, double dbMillPowerconsumptionHysterese, int dbIntakeRateChangeFactor, double dbMaxMillPowerconsumption, int dbOutletId, int dbOrderId, int orderIdDeliveryPlantOneBufferContainer, int orderIdDeliveryPlantTwoBufferContainer, int subcontainerOneBatchId, int subcontainerTwoBatchId)
        {
            //Den tynde entytet er taget i brug
            Id = dbId;
            // The same checked assignments as the shorter constructor follow, in the same order,
            // up to SecondaryScaleId; the load-cell flag is handled later and without conversion.
            Name = dbName;
            MaxInTank = dbMaxInTank;
            MinInTank = dbMinInTank;
            AlarmMin = dbAlarmMin;
            StopAgitator = dbStopAgitator;
            StopAgitatorDuringHardAlarm = dbstopAgitatorDuringHardAlarm;
            MinWeighingKg = dbMinWeighingKg;
            MinWeighingSec = dbMinWeighingSec;
            AfterflowBalancing = dbAfterflowBalancing;
            AlarmAfterflow = dbAlarmAfterflow;
            LogLinePer = dbLogLinePer;
            PumpStartDelay = dbPumpStartDelay;
            PumpStopDelay = dbPumpStopDelay;
            ClOffValBfSt = dbClOffValBfSt;
            FlowBalancing = dbFlowBalancing;
            FlowActive = dbFlowActive;

            AnalogChangeFactor = dbAnalogChangeFactor;

            FlowHysterese = dbFlowHysterese;
            ActualMaxKg = dbActualMaxKg;
            ActualMaxAd = dbActualMaxAd;
            ActualNullAd = dbActualNullAd;
            FK_LogicIO_ID = dbFK_LogicIO_ID;

            SecondaryScaleId = dbSecondaryScaleId;

            //Den fede entytet tages i brug
            MaxInScale = dbMaxInScale;
            MaxIntake = dbMaxIntake;
            LeakingPipeAlarmLimit = dbLeakingPipeAlarmLimit;

            MaxIndicationTime = dbMaxIndicationTime;
            ScalePreRinseTime = dbScalePreRinseTime;
            ScalePostRinseTime = dbScalePostRinseTime;
            TankPreRinseTime = dbTankPreRinseTime;
            TankPostRinseTime = dbTankPostRinseTime;
            ScalePostTransferPauseTime = dbScalePostTransferPauseTime;
            TankPostTransferPauseTime = dbTankPostTransferPauseTime;
            ScaleRinseFlowRateGPerSec = dbScaleRinseFlowRateGPerSec;
            TankRinseFlowRateGPerSec = dbTankRinseFlowRateGPerSec;
            ScalePostIntakePauseTime = dbScalePostIntakePauseTime;

            // The raw signal and content weight are set here through their checked setters; this
            // constructor also takes batches, IsActive and the pH reading, which the shorter one
            // leaves at their defaults.
            ADSignal = dbADSignal;
            // ADSignal is set before ActualContentKg, but the content weight is taken as given and
            // is not computed from the signal or the calibration fields.
            ActualContentKg = dbActualContentKg;
            // Batch references are stored, not copied, so later changes to that Batch object are
            // seen through this Scale too.
            ActualContentBatch = dbActualContentBatch;
            ProgramLine = dbProgramLine;
            // FlowSetpoint and FlowActual must each lie in 0 to 9.9, so a value of 10.0 throws
            // here.
            FlowSetpoint = dbFlowSetpoint;
            FlowActual = dbFlowActual;

            ScaleComponentsHT = new Hashtable();
            AgitatorObj = new Agitator();
            PumpObj = new Pump();
            MillObj = new Mill();
            IsActive = dbIsActive;
            // The load-cell flag is copied as a bool here, with no int-to-bool step as in the
            // shorter constructor.
            ScaleWithLoadCell = dbScaleWithLoadCell;
            // These two fields are also exposed as SubcontainerOneBatch and SubcontainerTwoBatch,
            // so passing batches here fills those names as well.
            ScaleContainerBatch = dbScaleContainerBatch;
            TankContainerBatch = dbTankContainerBatch;

            ActualPhMax = actualPhMax;

            ActualPhMaxAd = actualPhMaxAd;
            ActualPhNullAd = actualPhNullAd;
            PHBalancing = pHBalancing;
            // PHAdSignal and CurrentPH are set only in this constructor; the shorter one leaves
            // them at 0.
            PHAdSignal = pHAdSignal;
            CurrentPH = currentPH;


            // No mill signal is taken here either, so the derived power consumption stays 0 after
            // construction until AdSignalMill is assigned.
            MillPowerConsumptionMaxAdSignal = dbMillPowerConsumptionMaxAdSignal;
            MillPowerConsumptionZeroAdSignal = dbMillPowerConsumptionZeroAdSignal;
            MillPowerConsumptionMaxValue = dbMillPowerConsumptionMaxValue;
            OptimumMillPowerconsumption = dbOptimumMillPowerconsumption;
            MillPowerconsumptionHysterese = dbMillPowerconsumptionHysterese;
            IntakeRateChangeFactor = dbIntakeRateChangeFactor;
            MaxMillPowerconsumption = dbMaxMillPowerconsumption;
            OutletId = dbOutletId;
        	OrderId = dbOrderId;
			OrderIdDeliveryPlantOneBufferContainer = orderIdDeliveryPlantOneBufferContainer;
			OrderIdDeliveryPlantTwoBufferContainer = orderIdDeliveryPlantTwoBufferContainer;
			SubcontainerOneBatchId = subcontainerOneBatchId;
			SubcontainerTwoBatchId = subcontainerTwoBatchId;
        }

        #endregion
        #region Properties
        /// <summary>
        /// The Id must stay between 0 and 5 inclusive; both get and set throw
        /// DataValidatingException outside that range.
        /// </summary>
        public int Id
        {
            // The getter repeats the setter's check, so a field value that reached the object
            // without passing the setter throws on first read instead of being returned; the
            // properties below that test in both accessors follow the same pattern.
            get
            {
                if (0 > id || id > 5)
                    throw new DataValidatingException("\nId property not between 0 and 5.", "Scale_Id");
                else
                    return id;
            }
            // Example: setting 6 throws with a message ending in Value was 6. and the tag
            // Scale_Id, while 0 and 5 are both accepted.
            set
            {
                if (0 > value || value > 5)
                    throw new DataValidatingException("\nId set value not between 0 and 5. Value was " + value + ".", "Scale_Id");
                else
                    id = value;
            }
        }
        public string Name
        {
            // Returns the stored name, which may be the empty string from the field initializer
            // but cannot become null through the setter.
            get { return name; }
            set
            {
                // Single quotes are removed before storing. A null name throws here because
                // Replace is called on it, so Name can never be set to null through this setter.
                value = value.Replace("'", "");
                // Example: a'b'c is stored as abc, because Replace removes every single quote, not
                // only the first.
                name = value;
            }
        }
        public int MaxInTank
        {
            get
            {
                // 99999 is the highest accepted value; 100000 or any negative number throws.
                if (0 > maxInTank || maxInTank > 99999)
                    throw new DataValidatingException("\nMaxInTank property not between 0 and 99999.", "Scale_MaxInTank");
                else
                    return maxInTank;
            }
            set
            {
                if (0 > value || value > 99999)
                    throw new DataValidatingException("\nMaxInTank set value not between 0 and 99999. Value was " + value + ".", "Scale_MaxInTank");
                else
                    maxInTank = value;
            }
        }
        public int MinInTank
        {
            get
            {
                // MinInTank allows up to 9999 while MaxInTank allows up to 99999; neither setter
                // compares the two values with each other.
                if (0 > minInTank || minInTank > 9999)
                    throw new DataValidatingException("\nMinInTank property not between 0 and 9999.", "Scale_MinInTank");
                else
                    return minInTank;
            }
            set
            {
                if (0 > value || value > 9999)
                    throw new DataValidatingException("\nMinInTank set value not between 0 and 9999. Value was " + value + ".", "Scale_MinInTank");
                else
                    minInTank = value;
            }
        }
        public int AlarmMin
        {
            get
            {
                if (0 > alarmMin || alarmMin > 999)
                    throw new DataValidatingException("\nAlarmMin property not between 0 and 999.", "Scale_AlarmMin");
                else
                    return alarmMin;
            }
            set
            {
                if (0 > value || value > 999)
                    throw new DataValidatingException("\nAlarmMin set value not between 0 and 999. Value was " + value + ".", "Scale_AlarmMin");
                else
                    alarmMin = value;
            }
        }
        public int StopAgitator
        {
            get
            {
                if (0 > stopAgitator || stopAgitator > 999)
                    throw new DataValidatingException("\nStopAgitator property not between 0 and 999.", "Scale_StopAgitator");
                else
                    return stopAgitator;
            }
            set
            {
                if (0 > value || value > 999)
                    throw new DataValidatingException("\nStopAgitator set value not between 0 and 999. Value was " + value + ".", "Scale_StopAgitator");
                else
                    stopAgitator = value;
            }
        }
        public int StopAgitatorDuringHardAlarm
        {
            get
            {
                // Stored as an int but limited to 0 or 1, like AlarmAfterflow, LogLinePer and
                // ClOffValBfSt.
                if (0 > stopAgitatorDuringHardAlarm || stopAgitatorDuringHardAlarm > 1)
                    throw new DataValidatingException("\nStopAgitatorDuringHardAlarm property not between 0 and 1.", "Scale_StopAgitatorDuringHardAlarm");
                else
                    return stopAgitatorDuringHardAlarm;
            }
            set
            {
                if (0 > value || value > 1)
                    throw new DataValidatingException("\nStopAgitatorDuringHardAlarm set value not between 0 and 1. Value was " + value + ".", "Scale_StopAgitatorDuringHardAlarm");
                else
                    stopAgitatorDuringHardAlarm = value;
            }
        }
        public int MinWeighingKg
        {
            get
            {
                // MinWeighingKg and MinWeighingSec each accept 0 to 99.
                if (0 > minWeighingKg || minWeighingKg > 99)
                    throw new DataValidatingException("\nMinWeighingKg property not between 0 and 99.", "Scale_MinWeighingKg");
                else
                    return minWeighingKg;
            }
            set
            {
                if (0 > value || value > 99)
                    throw new DataValidatingException("\nMinWeighingKg set value not between 0 and 99. Value was " + value + ".", "Scale_MinWeighingKg");
                else
                    minWeighingKg = value;
            }
        }
        public int MinWeighingSec
        {
            get
            {
                if (0 > minWeighingSec || minWeighingSec > 99)
                    throw new DataValidatingException("\nMinWeighingSec property not between 0 and 99.", "Scale_MinWeighingSec");
                else
                    return minWeighingSec;
            }
            set
            {
                if (0 > value || value > 99)
                    throw new DataValidatingException("\nMinWeighingSec set value not between 0 and 99. Value was " + value + ".", "Scale_MinWeighingSec");
                else
                    minWeighingSec = value;
            }
        }
        public int AfterflowBalancing
        {
            get
            {
                // AfterflowBalancing, FlowBalancing and AnalogChangeFactor accept the single
                // digits 0 to 9.
                if (0 > afterflowBalancing || afterflowBalancing > 9)
                    throw new DataValidatingException("\nAfterflowBalancing property not between 0 and 9.", "Scale_AfterflowBalancing");
                else
                    return afterflowBalancing;
            }
            set
            {
                if (0 > value || value > 9)
                    throw new DataValidatingException("\nAfterflowBalancing set value not between 0 and 9. Value was " + value + ".", "Scale_AfterflowBalancing");
                else
                    afterflowBalancing = value;
            }
        }
        public int AlarmAfterflow
        {
            get
            {
                if (0 > alarmAfterflow || alarmAfterflow > 1)
                    throw new DataValidatingException("\nAlarmAfterflow property not between 0 and 1.", "Scale_AlarmAfterflow");
                else
                    return alarmAfterflow;
            }
            set
            {
                if (0 > value || value > 1)
                    throw new DataValidatingException("\nAlarmAfterflow set value not between 0 and 1. Value was " + value + ".", "Scale_AlarmAfterflow");
                else
                    alarmAfterflow = value;
            }
        }
        public int LogLinePer
        {
            get
            {
                if (0 > logLinePer || logLinePer > 1)
                    throw new DataValidatingException("\nLogLinePer property not between 0 and 1.", "Scale_LogLinePer");
                else
                    return logLinePer;
            }
            set
            {
                if (0 > value || value > 1)
                    throw new DataValidatingException("\nLogLinePer set value not between 0 and 1. Value was " + value + ".", "Scale_LogLinePer");
                else
                    logLinePer = value;
            }
        }
        public int PumpStartDelay
        {
            get
            {
                // PumpStartDelay is also reached through ExtraEmptyingSubcontainerTimeInSec, so a
                // failure through that name is still reported with the PumpStartDelay message and
                // the Scale_PumpStartDelay tag.
                if (0 > pumpStartDelay || pumpStartDelay > 99)
                    throw new DataValidatingException("\nPumpStartDelay property not between 0 and 99.", "Scale_PumpStartDelay");
                else
                    return pumpStartDelay;
            }
            set
            {
                if (0 > value || value > 99)
                    throw new DataValidatingException("\nPumpStartDelay set value not between 0 and 99. Value was " + value + ".", "Scale_PumpStartDelay");
                else
                    pumpStartDelay = value;
            }
        }
        public int PumpStopDelay
        {
            get
            {
                if (0 > pumpStopDelay || pumpStopDelay > 99)
                    throw new DataValidatingException("\nPumpStopDelay property not between 0 and 99.", "Scale_PumpStopDelay");
                else
                    return pumpStopDelay;
            }
            set
            {
                if (0 > value || value > 99)
                    throw new DataValidatingException("\nPumpStopDelay set value not between 0 and 99. Value was " + value + ".", "Scale_PumpStopDelay");
                else
                    pumpStopDelay = value;
            }
        }
        public int ClOffValBfSt
        {
            get
            {
                if (0 > clOffValBfSt || clOffValBfSt > 1)
                    throw new DataValidatingException("\nClOffValBfSt property not between 0 and 1.", "Scale_ClOffValBfSt");
                else
                    return clOffValBfSt;
            }
            set
            {
                if (0 > value || value > 1)
                    throw new DataValidatingException("\nClOffValBfSt set value not between 0 and 1. Value was " + value + ".", "Scale_ClOffValBfSt");
                else
                    clOffValBfSt = value;
            }
        }
        public int FlowBalancing
        {
            get
            {
                if (0 > flowBalancing || flowBalancing > 9)
                    throw new DataValidatingException("\nFlowBalancing property not between 0 and 9.", "Scale_FlowBalancing");
                else
                    return flowBalancing;
            }
            set
            {
                if (0 > value || value > 9)
                    throw new DataValidatingException("\nFlowBalancing set value not between 0 and 9. Value was " + value + ".", "Scale_FlowBalancing");
                else
                    flowBalancing = value;
            }
        }
        public double FlowActive
        {
            get
            {
                // The bounds are tested with plain comparisons, so 9.9 itself is accepted while
                // 9.91 throws; a NaN compares false against both bounds and is stored.
                if (0 > flowActive || flowActive > 9.9)
                    throw new DataValidatingException("\nFlowActive property not between 0 and 9,9.", "Scale_FlowActive");
                else
                    return flowActive;
            }
            set
            {
                if (0 > value || value > 9.9)
                    throw new DataValidatingException("\nFlowActive set value not between 0 and 9,9. Value was " + value + ".", "Scale_FlowActive");
                else
                    flowActive = value;
            }
        }
        public double FlowHysterese
        {
            get
            {
                // Uses the same 0 to 9.9 bound as FlowActive; the setter does not compare the
                // hysteresis with FlowActive.
                if (0 > flowHysterese || flowHysterese > 9.9)
                    throw new DataValidatingException("\nFlowHysterese property not between 0 and 9,9.", "Scale_FlowHysterese");
                else
                    return flowHysterese;
            }
            set
            {
                if (0 > value || value > 9.9)
                    throw new DataValidatingException("\nFlowHysterese set value not between 0 and 9,9. Value was " + value + ".", "Scale_FlowHysterese");
                else
                    flowHysterese = value;
            }
        }
        public int ActualMaxKg
        {
            get
            {
                // Accepts 0 to 99999; the message writes the bound as 99.999, but the test is
                // against 99999.
                if (0 > actualMaxKg || actualMaxKg > 99999)
                    throw new DataValidatingException("\nActualMaxKg property not between 0 and 99.999.", "Scale_ActualMaxKg");
                else
                    return actualMaxKg;
            }
            set
            {
                if (0 > value || value > 99999)
                    throw new DataValidatingException("\nActualMaxKg set value not between 0 and 99.999. Value was " + value + ".", "Scale_ActualMaxKg");
                else
                    actualMaxKg = value;
            }
        }
        public int ActualMaxAd
        {
            get
            {
                // The upper bound 65536 is inclusive, so 65536 is accepted along with 0 to 65535.
                if (0 > actualMaxAd || actualMaxAd > 65536)
                    throw new DataValidatingException("\nActualMaxAd property not between 0 and 65.536.", "Scale_ActualMaxAd");
                else
                    return actualMaxAd;
            }
            set
            {
                if (0 > value || value > 65536)
                    throw new DataValidatingException("\nActualMaxAd set value not between 0 and 65.536. Value was " + value + ".", "Scale_ActualMaxAd");
                else
                    actualMaxAd = value;
            }
        }
        public int ActualNullAd
        {
            get
            {
                // Uses the same 0 to 65536 range as ActualMaxAd; neither setter requires the null
                // signal to be below the max signal.
                if (0 > actualNullAd || actualNullAd > 65536)
                    throw new DataValidatingException("\nActualNullAd property not between 0 and 65.536.", "Scale_ActualNullAd");
                else
                    return actualNullAd;
            }
            set
            {
                if (0 > value || value > 65536)
                    throw new DataValidatingException("\nActualNullAd set value not between 0 and 65.536. Value was " + value + ".", "Scale_ActualNullAd");
                else
                    actualNullAd = value;
            }
        }
        public int FK_LogicIO_ID
        {
            get
            {
                // Valid values are 0 or anything from 10000 to 50000 inclusive; 0 is let through
                // on its own, so a value such as 5000 throws while 0 does not.
                if ((10000 > fK_LogicIO_ID || fK_LogicIO_ID > 50000) )
                    if (fK_LogicIO_ID != 0)
                        throw new DataValidatingException("\nFK_LogicIO_ID property not 0 or between 10.000 and 50.000.", "Scale_FK_LogicIO_ID");
                    else
                        return fK_LogicIO_ID;
                else
                    return fK_LogicIO_ID;
            }
            set
            {
                // Same rule as the getter: 0 is accepted, otherwise only 10000 to 50000.
                if ((10000 > value || value > 50000))
                    if (value != 0)
                        throw new DataValidatingException("\nFK_LogicIO_ID set value not 0 or between 10.000 and 50.000. Value was " + value + ".", "Scale_FK_LogicIO_ID");
                    else
                        fK_LogicIO_ID = value;
                else
                    fK_LogicIO_ID = value;
            }
        }
        public int ADSignal
        {
            get
            {
                // The raw weight signal uses the same 0 to 65536 range as the calibration signals.
                if (0 > adSignal || adSignal > 65536)
                    throw new DataValidatingException("\nADSignal property not between 0 and 65.536.", "Scale_ADSignal");
                else
                    return adSignal;
            }
            set
            {
                if (0 > value || value > 65536)
                    throw new DataValidatingException("\nADSignal set value not between 0 and 65.536. Value was " + value + ".", "Scale_ADSignal");
                else
                    adSignal = value;
            }
        }
        public double ActualContentKg
        {
            get
            {
                // Only the upper bound is checked, so a negative content weight is accepted and
                // returned even though the message speaks of a range from 0.
                if (actualContentKg > 99999.999)
                    throw new DataValidatingException("\nActualContentKg property not between 0 and 99.999,999.", "Scale_ActualContentKg");
                return actualContentKg;
            }
            set
            {
                // Negative values pass; only values above 99999.999 throw.
                if (value > 99999.999)
                    throw new DataValidatingException("\nActualContentKg set value not between 0 and 99.999,999. Value was " + value + ".", "Scale_ActualContentKg");
                actualContentKg = value;
            }
        }
        public Batch ActualContentBatch
        {
            get { return actualContentBatch; }
            set { actualContentBatch = value; }
        }
        public DateTime ProgramLine
        {
            get
            {
                // A DateTime's hour is always 0 to 23 and its minute 0 to 59, so this check cannot
                // throw for any DateTime value.
                if (0 > programLine.Hour || programLine.Hour > 23 || 0 > programLine.Minute || programLine.Minute > 59)
                    throw new DataValidatingException("\nProgramLine property not a valid DateTime objekt.", "Scale_ProgramLine");
                else
                    return programLine;
            }
            set
            {
                // Any DateTime value passes this check; only its time of day is inspected.
                if (0 > value.Hour || value.Hour > 23 || 0 > value.Minute || value.Minute > 59)
                    throw new DataValidatingException("\nProgramLine set value not a valid DateTime objekt.", "Scale_ProgramLine");
                else
                    programLine = value;
            }
        }
        public double FlowSetpoint
        {
            get
            {
                if (0 > flowSetpoint || flowSetpoint > 9.9)
                    throw new DataValidatingException("\nFlowSetpoint property not between 0 and 9,9.", "Scale_FlowSetpoint");
                else
                    return flowSetpoint;
            }
            set
            {
                if (0 > value || value > 9.9)
                    throw new DataValidatingException("\nFlowSetpoint set value not between 0 and 9,9. Value was " + value + ".", "Scale_FlowSetpoint");
                else
                    flowSetpoint = value;
            }
        }
        public double FlowActual
        {
            get
            {
                if (0 > flowActual || flowActual > 9.9)
                    throw new DataValidatingException("\nFlowActual property not between 0 and 9,9.", "Scale_FlowActual");
                else
                    return flowActual;
            }
            set
            {
                if (0 > value || value > 9.9)
                    throw new DataValidatingException("\nFlowActual set value not between 0 and 9,9. Value was " + value + ".", "Scale_FlowActual");
                else
                    flowActual = value;
            }
        }
        public int AnalogChangeFactor
        {
            get
            {
                if (0 > analogChangeFactor || analogChangeFactor > 9)
                    throw new DataValidatingException("\nAnalogChangeFactor property not between 0 and 9.", "Scale_AnalogChangeFactor");
                else
                    return analogChangeFactor;
            }
            set
            {
                if (0 > value || value > 9)
                    throw new DataValidatingException("\nAnalogChangeFactor set value not between 0 and 9. Value was " + value + ".", "Scale_AnalogChangeFactor");
                else
                    analogChangeFactor = value;
            }
        }
        public Hashtable ScaleComponentsHT
        {
            // Returns the table itself, not a copy, so callers add and remove components on this
            // Scale directly; clone expects every value in it to be a ScaleComponents.
            get { return scaleComponentsHT; }
            set
            {
                // Null is accepted here, and clone then copies no components into the new Scale's
                // table.
                scaleComponentsHT = value;
            }
        }
        public Agitator AgitatorObj
        {
            // The setters of these three objects accept null; clone checks each of them for null
            // before cloning.
            get { return agitatorObj; }
            set
            {
                agitatorObj = value;
            }
        }
        public Pump PumpObj
        {
            get { return pumpObj; }
            set
            {
                pumpObj = value;
            }
        }
        public Mill MillObj
        {
            get { return millObj; }
            set
            {
                millObj = value;
            }
        }
        /// <summary>
        /// Only the setter is range-checked to 0 or 1; the getter returns the field as it is.
        /// </summary>
        public sbyte WeightSignalReceived
        {
            // Example: setting 1 is stored, while -1 or 2 throws.
            get { return weightSignalReceived; }
            set
            {
                if (0 > value || value > 1)
                    throw new DataValidatingException("\nweightSignalReceived set value not between 0 and 1. Value was " + value + ".", "Scale_WeightSignalReceived");
                else
                    weightSignalReceived = value;
            }
        }
        public bool IsActive
        {
            get { return isActive; }
            set
            {
                isActive = value;
            }
        }
        public bool ScaleWithLoadCell
        {
            get { return scaleWithLoadCell; }
            set
            {
                scaleWithLoadCell = value;
            }
        }
        /// <summary>
        /// Same 0 to 5 range as Id.
        /// </summary>
        public int SecondaryScaleId
        {
            get
            {
                if (0 > secondaryScaleId || secondaryScaleId > 5)
                    throw new DataValidatingException("\nSecondaryScaleId property not between 0 and 5.", "Scale_SecondaryScaleId");
                else
                    return secondaryScaleId;
            }
            set
            {
                if (0 > value || value > 5)
                    throw new DataValidatingException("\nSecondaryScaleId set value not between 0 and 5. Value was " + value + ".", "Scale_SecondaryScaleId");
                else
                    secondaryScaleId = value;
            }
        }

        public double ActualPhMax
        {
            get
            {
                // ActualPhMax and CurrentPH are doubles bounded by 0 and 15.0, both ends included.
                if (0 > actualPhMax || actualPhMax > 15.0)
                    throw new DataValidatingException("\nActualPhMax property not between 0 and 15.", "Scale_ActualPhMax");
                else
                    return actualPhMax;
            }
            set
            {
                if (0 > value || value > 15.0)
                    throw new DataValidatingException("\nActualPhMax set value not between 0 and 15. Value was " + value + ".", "Scale_ActualPhMax");
                else
                    actualPhMax = value;
            }
        }

        public int ActualPhMaxAd
        {
            get
            {
                if (0 > actualPhMaxAd || actualPhMaxAd > 65536)
                    throw new DataValidatingException("\nActualPhMaxAd property not between 0 and 65536.", "Scale_ActualPhMaxAd");
                else
                    return actualPhMaxAd;
            }
            set
            {
                if (0 > value || value > 65536)
                    throw new DataValidatingException("\nActualPhMaxAd set value not between 0 and 65536. Value was " + value + ".", "Scale_ActualPhMaxAd");
                else
                    actualPhMaxAd = value;
            }
        }

        public int ActualPhNullAd
        {
            get
            {
                if (0 > actualPhNullAd || actualPhNullAd > 65536)
                    throw new DataValidatingException("\nActualPhNullAd property not between 0 and 65536.", "Scale_ActualPhNullAd");
                else
                    return actualPhNullAd;
            }
            set
            {
                if (0 > value || value > 65536)
                    throw new DataValidatingException("\nActualPhNullAd set value not between 0 and 65536. Value was " + value + ".", "Scale_ActualPhNullAd");
                else
                    actualPhNullAd = value;
            }
        }

        public int PHBalancing
        {
            get
            {
                // Accepts 0 to 255 inclusive; 256 throws.
                if (0 > pHBalancing || pHBalancing > 255)
                    throw new DataValidatingException("\nPHBalancing property not between 0 and 255.", "Scale_PHBalancing");
                else
                    return pHBalancing;
            }
            set
            {
                if (0 > value || value > 255)
                    throw new DataValidatingException("\nPHBalancing set value not between 0 and 255. Value was " + value + ".", "Scale_PHBalancing");
                else
                    pHBalancing = value;
            }
        }

        public int PHAdSignal
        {
            get
            {
                if (0 > phAdSignal || phAdSignal > 65536)
                    throw new DataValidatingException("\nPHAdSignal property not between 0 and 65536.", "Scale_PHAdSignal");
                else
                    return phAdSignal;
            }
            set
            {
                if (0 > value || value > 65536)
                    throw new DataValidatingException("\nPHAdSignal set value not between 0 and 65536. Value was " + value + ".", "Scale_PHAdSignal");
                else
                    phAdSignal = value;
            }
        }

        public double CurrentPH
        {
            get
            {
                if (0 > currentPH || currentPH > 15.0)
                    throw new DataValidatingException("\nCurrentPH property not between 0.0 and 15.0.", "Scale_CurrentPH");
                else
                    return currentPH;
            }
            set
            {
                if (0 > value || value > 15.0)
                    throw new DataValidatingException("\nCurrentPH set value not between 0.0 and 15.0. Value was " + value + ".", "Scale_CurrentPH");
                else
                    currentPH = value;
            }

        }
        public int MillPowerConsumptionMaxAdSignal
        {
            get
            {
                // Changing this value, the zero signal or the max value does not recompute
                // ActualMillPowerConsumption; the new calibration takes effect only the next time
                // AdSignalMill is set.
                if (0 > millPowerConsumptionMaxAdSignal || millPowerConsumptionMaxAdSignal > 65536)
                    throw new DataValidatingException("\nMillPowerConsumptionMaxAdSignal property not between 0 and 65536.", "Scale_MillPowerConsumptionMaxAdSignal");
                else
                    return millPowerConsumptionMaxAdSignal;
            }
            set
            {
                if (0 > value || value > 65536)
                    throw new DataValidatingException("\nMillPowerConsumptionMaxAdSignal set value not between 0 and 65536. Value was " + value + ".", "Scale_MillPowerConsumptionMaxAdSignal");
                else
                    millPowerConsumptionMaxAdSignal = value;
            }
        }

        public int MillPowerConsumptionZeroAdSignal
        {
            get
            {
                if (0 > millPowerConsumptionZeroAdSignal || millPowerConsumptionZeroAdSignal > 65536)
                    throw new DataValidatingException("\nMillPowerConsumptionZeroAdSignal property not between 0 and 65536.", "Scale_MillPowerConsumptionZeroAdSignal");
                else
                    return millPowerConsumptionZeroAdSignal;
            }
            set
            {
                if (0 > value || value > 65536)
                    throw new DataValidatingException("\nMillPowerConsumptionZeroAdSignal set value not between 0 and 65536. Value was " + value + ".", "Scale_MillPowerConsumptionZeroAdSignal");
                else
                    millPowerConsumptionZeroAdSignal = value;
            }
        }

        /// <summary>
        /// The mill calibration values and intake factor below are not range-checked; any value,
        /// including negative or zero, is stored.
        /// </summary>
        public double MillPowerConsumptionMaxValue
        {
            get
            {
                return millPowerConsumptionMaxValue;
            }
            set
            {
                millPowerConsumptionMaxValue = value;
            }
        }

        public double OptimumMillPowerconsumption
        {
            get
            {
                return optimumMillPowerconsumption;
            }
            set
            {
                optimumMillPowerconsumption = value;
            }
        }

        public double MillPowerconsumptionHysterese
        {
            get
            {
                return millPowerconsumptionHysterese;
            }
            set
            {
                millPowerconsumptionHysterese = value;
            }
        }

        public int IntakeRateChangeFactor
        {
            get
            {
                return intakeRateChangeFactor;
            }
            set
            {
                intakeRateChangeFactor = value;
            }
        }

        public double MaxMillPowerconsumption
        {
            get
            {
                return maxMillPowerconsumption;
            }
            set
            {
                maxMillPowerconsumption = value;
            }
        }

        /// <summary>
        /// The getter returns the raw value stored, with no range check.
        /// </summary>
        public int AdSignalMill
        {
            get
            {
                return adSignalMill;
            }
            // Setting the raw mill signal also recomputes ActualMillPowerConsumption at once, so
            // the calibration properties must already hold their values before this is assigned.
            set
            {
                adSignalMill = value;
                // Linear scaling from raw reading to power: value = MaxValue / (MaxAd - ZeroAd) *
                // (raw - ZeroAd). Example: MaxValue 30.0, MaxAd 20000, ZeroAd 4000, raw 12000
                // gives 30.0 / 16000 * 8000 = 15.0. The divisor is an int difference but the
                // dividend is a double, so the division is floating point; equal MaxAd and ZeroAd
                // give infinity or NaN rather than an exception.
                ActualMillPowerConsumption = MillPowerConsumptionMaxValue / (MillPowerConsumptionMaxAdSignal - MillPowerConsumptionZeroAdSignal)
                                             * (AdSignalMill - MillPowerConsumptionZeroAdSignal);
            }
        }

        public double ActualMillPowerConsumption
        {
            get
            {
                // A NaN or infinite result, as from equal max and zero calibration signals, reads
                // back as 0 so callers never see a non-finite power value.
                if (!double.IsNaN(actualMillPowerConsumption) && !double.IsInfinity(actualMillPowerConsumption))
                {
                    return actualMillPowerConsumption;
                }

                return 0;
            }

            set
            {
                // A value assigned here stays until AdSignalMill is next set, which overwrites it
                // with the computed value.
                actualMillPowerConsumption = value;
            }
        }

        /// <summary>
        /// Stored as given, with no range check on the percentage.
        /// </summary>
        public int AnalogComponentIntakeSpeedInProcent
        {
            get { return analogComponentIntakeSpeedInProcent; }
            set { analogComponentIntakeSpeedInProcent = value; }
        }

        public int MaxInScale
        {
            get
            {
                // MaxInScale and MaxIntake both accept 0 to 99999, and neither is compared with
                // MaxInTank.
                if (0 > maxInScale || maxInScale > 99999)
                    throw new DataValidatingException("\nMaxInScale property not between 0 and 99999.", "Scale_MaxInScale");
                else
                    return maxInScale;
            }
            set
            {
                if (0 > value || value > 99999)
                    throw new DataValidatingException("\nMaxInScale set value not between 0 and 99999. Value was " + value + ".", "Scale_MaxInScale");
                else
                    maxInScale = value;
            }
        }

        public int MaxIntake
        {
            get
            {
                if (0 > maxIntake || maxIntake > 99999)
                    throw new DataValidatingException("\nMaxIntake property not between 0 and 99999.", "Scale_MaxIntake");
                else
                    return maxIntake;
            }
            set
            {
                if (0 > value || value > 99999)
                    throw new DataValidatingException("\nMaxIntake set value not between 0 and 99999. Value was " + value + ".", "Scale_MaxIntake");
                else
                    maxIntake = value;
            }
        }

        public double LeakingPipeAlarmLimit
        {
            get
            {
                if (0 > leakingPipeAlarmLimit || leakingPipeAlarmLimit > 9.9)
                    throw new DataValidatingException("\nLeakingPipeAlarmLimit property not between 0 and 9,9.", "Scale_LeakingPipeAlarmLimit");
                else
                    return leakingPipeAlarmLimit;
            }
            set
            {
                if (0 > value || value > 9.9)
                    throw new DataValidatingException("\nLeakingPipeAlarmLimit set value not between 0 and 9,9. Value was " + value + ".", "Scale_LeakingPipeAlarmLimit");
                else
                    leakingPipeAlarmLimit = value;
            }
        }
        
        public int MaxIndicationTime
        {
            get
            {
                if (0 > maxIndicationTime || maxIndicationTime > 999)
                    throw new DataValidatingException("\nMaxIndicationTime property not between 0 and 999.", "Scale_MaxIndicationTime");
                else
                    return maxIndicationTime;
            }
            set
            {
                if (0 > value || value > 999)
                    throw new DataValidatingException("\nMaxIndicationTime set value not between 0 and 999. Value was " + value + ".", "Scale_MaxIndicationTime");
                else
                    maxIndicationTime = value;
            }
        }
        
        public int ScalePreRinseTime
        {
            get
            {
                // Each rinse time property accepts 0 to 99 inclusive.
                if (0 > scalePreRinseTime || scalePreRinseTime > 99)
                    throw new DataValidatingException("\nScalePreRinseTime property not between 0 and 99.", "Scale_ScalePreRinseTime");
                else
                    return scalePreRinseTime;
            }
            set
            {
                if (0 > value || value > 99)
                    throw new DataValidatingException("\nScalePreRinseTime set value not between 0 and 99. Value was " + value + ".", "Scale_ScalePreRinseTime");
                else
                    scalePreRinseTime = value;
            }
        }

        public int ScalePostRinseTime
        {
            get
            {
                if (0 > scalePostRinseTime || scalePostRinseTime > 99)
                    throw new DataValidatingException("\nScalePostRinseTime property not between 0 and 99.", "Scale_ScalePostRinseTime");
                else
                    return scalePostRinseTime;
            }
            set
            {
                if (0 > value || value > 99)
                    throw new DataValidatingException("\nScalePostRinseTime set value not between 0 and 99. Value was " + value + ".", "Scale_ScalePostRinseTime");
                else
                    scalePostRinseTime = value;
            }
        }

        public int TankPreRinseTime
        {
            get
            {
                if (0 > tankPreRinseTime || tankPreRinseTime > 99)
                    throw new DataValidatingException("\nTankPreRinseTime property not between 0 and 99.", "Scale_TankPreRinseTime");
                else
                    return tankPreRinseTime;
            }
            set
            {
                if (0 > value || value > 99)
                    throw new DataValidatingException("\nTankPreRinseTime set value not between 0 and 99. Value was " + value + ".", "Scale_TankPreRinseTime");
                else
                    tankPreRinseTime = value;
            }
        }

        public int TankPostRinseTime
        {
            get
            {
                if (0 > tankPostRinseTime || tankPostRinseTime > 99)
                    throw new DataValidatingException("\nTankPostRinseTime property not between 0 and 99.", "Scale_TankPostRinseTime");
                else
                    return tankPostRinseTime;
            }
            set
            {
                if (0 > value || value > 99)
                    throw new DataValidatingException("\nTankPostRinseTime set value not between 0 and 99. Value was " + value + ".", "Scale_TankPostRinseTime");
                else
                    tankPostRinseTime = value;
            }
        }

        public int ScalePostTransferPauseTime
        {
            get
            {
                if (0 > scalePostTransferPauseTime || scalePostTransferPauseTime > 99)
                    throw new DataValidatingException("\nScalePostTransferPauseTime property not between 0 and 99.", "Scale_ScalePostTransferPauseTime");
                else
                    return scalePostTransferPauseTime;
            }
            set
            {
                if (0 > value || value > 99)
                    throw new DataValidatingException("\nScalePostTransferPauseTime set value not between 0 and 99. Value was " + value + ".", "Scale_ScalePostTransferPauseTime");
                else
                    scalePostTransferPauseTime = value;
            }
        }

        public int TankPostTransferPauseTime
        {
            get
            {
                // This pause accepts 0 to 999, a wider range than the 0 to 99 of
                // ScalePostTransferPauseTime.
                if (0 > tankPostTransferPauseTime || tankPostTransferPauseTime > 999)
                    throw new DataValidatingException("\nTankPostTransferPauseTime property not between 0 and 999.", "Scale_TankPostTransferPauseTime");
                else
                    return tankPostTransferPauseTime;
            }
            set
            {
                if (0 > value || value > 999)
                    throw new DataValidatingException("\nTankPostTransferPauseTime set value not between 0 and 999. Value was " + value + ".", "Scale_TankPostTransferPauseTime");
                else
                    tankPostTransferPauseTime = value;
            }
        }

        public int ScaleRinseFlowRateGPerSec
        {
            get
            {
                // 1000 itself is accepted here; 1001 throws.
                if (0 > scaleRinseFlowRateGPerSec || scaleRinseFlowRateGPerSec > 1000)
                    throw new DataValidatingException("\nScaleRinseFlowRateGPerSec property not between 0 and 1000.", "Scale_ScaleRinseFlowRateGPerSec");
                else
                    return scaleRinseFlowRateGPerSec;
            }
            set
            {
                if (0 > value || value > 1000)
                    throw new DataValidatingException("\nScaleRinseFlowRateGPerSec set value not between 0 and 1000. Value was " + value + ".", "Scale_ScaleRinseFlowRateGPerSec");
                else
                    scaleRinseFlowRateGPerSec = value;
            }
        }

        public int TankRinseFlowRateGPerSec
        {
            get
            {
                if (0 > tankRinseFlowRateGPerSec || tankRinseFlowRateGPerSec > 1000)
                    throw new DataValidatingException("\nTankRinseFlowRateGPerSec property not between 0 and 1000.", "Scale_TankRinseFlowRateGPerSec");
                else
                    return tankRinseFlowRateGPerSec;
            }
            set
            {
                if (0 > value || value > 1000)
                    throw new DataValidatingException("\nTankRinseFlowRateGPerSec set value not between 0 and 1000. Value was " + value + ".", "Scale_TankRinseFlowRateGPerSec");
                else
                    tankRinseFlowRateGPerSec = value;
            }
        }
        public int ScalePostIntakePauseTime
        {
            get
            {
                // The accepted range is 0 to 999 inclusive, so 1000 itself throws.
                if (scalePostIntakePauseTime > 999 || scalePostIntakePauseTime < 0)
                    throw new DataValidatingException("\nScalePostIntakePauseTime property not between 0 and 1000.", "Scale_ScalePostIntakePauseTime");
                else
                    return scalePostIntakePauseTime;
            }
            set
            {
                if (value > 999 || value < 0)
                    throw new DataValidatingException("\nScalePostIntakePauseTime set value not between 0 and 1000. Value was " + value + ".", "Scale_ScalePostIntakePauseTime");
                else
                    scalePostIntakePauseTime = value;
            }
        }

        public Batch ScaleContainerBatch
        {
            get { return scaleContainerBatch; }
            set { scaleContainerBatch = value; }
        }

        public Batch TankContainerBatch
        {
            get { return tankContainerBatch; }
            set { tankContainerBatch = value; }
        }

        public int OutletId
		{
			get
			{
				// Accepts 0 to 99 inclusive; the getter tests the same bounds as the setter, only
				// written in the other order.
				if (outletId > 99 || outletId < 0)
					throw new DataValidatingException("\nOutletId property not between 0 and 99.", "Scale_OutletId");
				else
					return outletId;
			}
			set
			{
				if (0 > value || value > 99)
					throw new DataValidatingException("\nOutletId set value not between 0 and 99. Value was " + value + ".", "Scale_OutletId");
				else
					outletId = value;
			}
		}

		#region Millcontainer fields

        /// <summary>
        /// Shares the stopAgitator field, so this value and StopAgitator and DryfeedTankEmptyAtKg
        /// always read and write the same number, with the same 0 to 999 range.
        /// </summary>
        public int MillTankEmptyAtKg
		{
			get
			{
                // The check is on stopAgitator, but a failure here is reported with the
                // MillTankEmptyAtKg message and tag.
                if (0 > stopAgitator || stopAgitator > 999)
					throw new DataValidatingException("\nMillTankEmptyAtKg property not between 0 and 999.", "Scale_MillTankEmptyAtKg");
				else
					return stopAgitator;
			}
			set
			{
                if (0 > value || value > 999)
					throw new DataValidatingException("\nMillTankEmptyAtKg set value not between 0 and 999. Value was " + value + ".", "Scale_MillTankEmptyAtKg");
				else
					stopAgitator = value;
			}
		}

        /// <summary>
        /// Passes through to MaxIndicationTime, so it keeps that property's 0 to 999 range and
        /// changes it when set.
        /// </summary>
        public int MaxTimeForEmptyingTankMin
		{
			get
			{
				// Errors raised through this name carry the MaxIndicationTime message and tag,
				// since that property does the checking.
				return MaxIndicationTime;
			}
			set
			{
				MaxIndicationTime = value;
			}
		}

        /// <summary>
        /// Order and subcontainer batch ids are stored without any range check.
        /// </summary>
        public int OrderId
        {
            get { return orderId; }
            set { orderId = value; }
        }
		#endregion

		#region Drytank fields
		#endregion

		#region Deliveryplant fields
        public int OrderIdDeliveryPlantOneBufferContainer
        {
            // Stored unchecked, like OrderId.
            get { return orderIdDeliveryPlantOneBufferContainer; }
            set { orderIdDeliveryPlantOneBufferContainer = value; }
        }

        /// <summary>
        /// Same storage as StopAgitator and MillTankEmptyAtKg; setting any one of the three changes
        /// the other two.
        /// </summary>
        public int DryfeedTankEmptyAtKg
        {
            get
            {
                if (0 > stopAgitator || stopAgitator > 999)
                    throw new DataValidatingException("\nDryfeedTankEmptyAtKg property not between 0 and 999.", "Scale_DryfeedTankEmptyAtKg");
                else
                    return stopAgitator;
            }
            set
            {
                if (0 > value || value > 999)
                    throw new DataValidatingException("\nDryfeedTankEmptyAtKg set value not between 0 and 999. Value was " + value + ".", "Scale_DryfeedTankEmptyAtKg");
                else
                    stopAgitator = value;
            }
        }

        public int OrderIdDeliveryPlantTwoBufferContainer
        {
            get { return orderIdDeliveryPlantTwoBufferContainer; }
            set { orderIdDeliveryPlantTwoBufferContainer = value; }
        }

        /// <summary>
        /// Reads and writes the same field as ScaleContainerBatch; the two names always refer to
        /// one Batch.
        /// </summary>
        public Batch SubcontainerOneBatch
        {
            // Assigning here replaces the Batch that ScaleContainerBatch returns and that clone
            // and ToString read.
            get { return scaleContainerBatch; }
            set { scaleContainerBatch = value; }
        }

        /// <summary>
        /// Reads and writes the same field as TankContainerBatch.
        /// </summary>
        public Batch SubcontainerTwoBatch
        {
            get { return tankContainerBatch; }
            set { tankContainerBatch = value; }
        }

        /// <summary>
        /// Passes through to PumpStartDelay, sharing its value and its 0 to 99 range.
        /// </summary>
        public int ExtraEmptyingSubcontainerTimeInSec
        {
            // Example: setting 120 throws from PumpStartDelay, since 99 is its upper bound.
            get { return PumpStartDelay; }
            set { PumpStartDelay = value; }
        }

        public int SubcontainerOneBatchId
        {
            get
            {
                // Not tied to SubcontainerOneBatch; setting one does not change the other.
                return subcontainerOneBatchId;
            }
            set
            {
                subcontainerOneBatchId = value;
            }
        }

        public int SubcontainerTwoBatchId
        {
            get
            {
                return subcontainerTwoBatchId;
            }
            set
            {
                subcontainerTwoBatchId = value;
            }
        }
		#endregion

        #endregion
        #region Methods

        //Den klonede objekt er en tynd klon
        public Scale clone()
        {
            // The copy goes through the full constructor, so every copied value is range-checked
            // again and an out-of-range field throws here before any component is cloned. Batch
            // references are passed as they are, so the copy and the source share the same Batch
            // objects.
            Scale clonedScaleObj = new Scale(Id, Name, MaxInTank, MinInTank, AlarmMin, StopAgitator, StopAgitatorDuringHardAlarm, MinWeighingKg, MinWeighingSec,
                                                                    AfterflowBalancing, AlarmAfterflow, LogLinePer, PumpStartDelay, PumpStopDelay, 
                                                                    ClOffValBfSt, FlowBalancing, FlowActive, FlowHysterese,
                                                                    ActualMaxKg, ActualMaxAd, ActualNullAd, 
                                                                    FK_LogicIO_ID, ActualContentKg, ADSignal, ActualContentBatch, ProgramLine, FlowSetpoint, 
                                                                    FlowActual, IsActive, ScaleWithLoadCell, AnalogChangeFactor, MaxInScale, MaxIntake, LeakingPipeAlarmLimit, 
                                                                    maxIndicationTime, scalePreRinseTime, scalePostRinseTime, TankPreRinseTime, TankPostRinseTime, 
                                                                    ScalePostTransferPauseTime, TankPostTransferPauseTime, ScaleRinseFlowRateGPerSec, tankRinseFlowRateGPerSec,
                                                                    ScaleContainerBatch, TankContainerBatch, ScalePostIntakePauseTime, 
                                                                    SecondaryScaleId, ActualPhMax, ActualPhMaxAd, ActualPhNullAd, PHBalancing, 
                                                                    PHAdSignal, CurrentPH, MillPowerConsumptionMaxAdSignal,
                                                                    MillPowerConsumptionZeroAdSignal, MillPowerConsumptionMaxValue, OptimumMillPowerconsumption, 
                                                                    MillPowerconsumptionHysterese,
                                                                    IntakeRateChangeFactor, MaxMillPowerconsumption, OutletId, OrderId, 
                                                                    OrderIdDeliveryPlantOneBufferContainer, OrderIdDeliveryPlantTwoBufferContainer,
                                                                    SubcontainerOneBatchId, SubcontainerTwoBatchId);
            // AdSignalMill is set after the constructor has copied the mill calibration values, so
            // the derived power consumption is recomputed from the clone's own settings.
            clonedScaleObj.AdSignalMill = AdSignalMill;
            // This value and AdSignalMill are not constructor parameters, so they are copied here.
            // WeightSignalReceived is not copied, so the copy starts at 0, and an
            // ActualMillPowerConsumption that was assigned directly is replaced by the recomputed
            // value.
            clonedScaleObj.AnalogComponentIntakeSpeedInProcent = AnalogComponentIntakeSpeedInProcent;

            // A failure while cloning the agitator, pump, mill or components is only written to
            // the console; the copy is still returned, possibly with only part of its components.
            try
            {
                // The constructor has already given the copy new default Agitator, Pump and Mill
                // objects, so when the source holds null the copy keeps that default object rather
                // than null.
                if (AgitatorObj != null)
                    clonedScaleObj.AgitatorObj = AgitatorObj.clone();
                
                if (PumpObj != null)
                    clonedScaleObj.PumpObj = PumpObj.clone();
                
                if (MillObj != null)
                    clonedScaleObj.MillObj = MillObj.clone();
                
                // The new Scale starts with its own empty table, so the cloned components are
                // added into a fresh table and the source table is not shared.
                if (ScaleComponentsHT != null)
                {
                    // Hashtable enumeration order is unspecified, so when a failure stops the
                    // loop, which components have already reached the copy depends on that order.
                    IDictionaryEnumerator enu1 =  ScaleComponentsHT.GetEnumerator();
                    ScaleComponents scaleComponent = null;
                    ScaleComponents newScaleComponent;


                    while (enu1.MoveNext())
                    {
                        // Every value in the table is cast to ScaleComponents; any other type
                        // stored there throws and stops the copy of the remaining entries.
                        scaleComponent = (ScaleComponents)enu1.Value;
                        // A null value in the table makes this call throw, and the catch below
                        // absorbs that like any other failure.
                        newScaleComponent = scaleComponent.clone();
                        // Components are keyed by their own Id in the copy; two components with
                        // the same Id make Add throw, which ends the loop and leaves the remaining
                        // components out.
                        clonedScaleObj.ScaleComponentsHT.Add(newScaleComponent.Id, newScaleComponent);
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Exception fanget i Scale.Clone()!!!!");
            }
            return clonedScaleObj;
        }
        public override string ToString()
        {
            // Reads BatchNo from ActualContentBatch, ScaleContainerBatch and TankContainerBatch,
            // leaving the value empty for any of the three that is null. Every checked getter used
            // here can throw if its field is out of range.
            string tmp = "Scales values are: Id = " + Id + ", Name = " + Name +
                               ", MaxInTank = " + MaxInTank + ", MinInTank = " + MinInTank +
                               ", AlarmMin = " + AlarmMin + ", StopAgitator = " + StopAgitator + ", StopAgitatorDuringHardAlarm = " + StopAgitatorDuringHardAlarm +
                               ", MinWeighingKg = " + MinWeighingKg + ", MinWeighingSec = " + MinWeighingSec +
                               ", AfterflowBalancing = " + AfterflowBalancing + ", AlarmAfterflow = " + AlarmAfterflow + ", LogLinePer = " + LogLinePer +
                               ", PumpStartDelay = " + PumpStartDelay + ", PumpStopDelay = " + PumpStopDelay + 
                               ", ClOffValBfSt = " + ClOffValBfSt + ", FlowBalancing = " + FlowBalancing + ", FlowActive = " + FlowActive + ", FlowHysterese = " + FlowHysterese +
                               ", ActualMaxKg = " + ActualMaxKg + ", ActualMaxAd = " + ActualMaxAd + ", ActualNullAd = " + ActualNullAd +
                               ", FK_LogicIO_ID = " + FK_LogicIO_ID + ", ActualContentKg = " + ActualContentKg + ", ADSignal = " + ADSignal +
                               ", ActualContentBatch.BatchNo = " + (ActualContentBatch == null ? (object)null : ActualContentBatch.BatchNo) + ", ProgramLine = " + ProgramLine + ", FlowSetpoint = " + FlowSetpoint +
                               ", FlowActual = " + FlowActual + ", AnalogChangeFactor = " + AnalogChangeFactor +
                               ", IsActive = " + IsActive + ", ScaleWithLoadCell = " + ScaleWithLoadCell +
                               ", MaxInScale = " + MaxInScale + ", MaxIntake = " + MaxIntake + ", LeakingPipeAlarmLimit = " + LeakingPipeAlarmLimit +
                               ", MaxIndicationTime = " + MaxIndicationTime + ", ScalePreRinseTime = " + ScalePreRinseTime + ", ScalePostRinseTime = " + ScalePostRinseTime +
                               ", TankPreRinseTime = " + TankPreRinseTime + ", TankPostRinseTime = " + TankPostRinseTime + ", ScalePostTransferPauseTime = " + ScalePostTransferPauseTime +
                               ", TankPostTransferPauseTime = " + TankPostTransferPauseTime + ", ScaleRinseFlowRateGPerSec = " + ScaleRinseFlowRateGPerSec + ", TankRinseFlowRateGPerSec = " + TankRinseFlowRateGPerSec +
                               ", ScaleContainerBatch.BatchNo = " + (ScaleContainerBatch == null ? (object)null : ScaleContainerBatch.BatchNo) + ", TankContainerBatch.BatchNo = " + (TankContainerBatch == null ? (object)null : TankContainerBatch.BatchNo) +
                               ", ScalePostIntakePauseTime = " + ScalePostIntakePauseTime + "" + "";

            // The text ends at ScalePostIntakePauseTime; SecondaryScaleId, the pH, mill, outlet
            // and order values, AnalogComponentIntakeSpeedInProcent and WeightSignalReceived are
            // not included.
            return tmp;
        }
        #endregion
        #region Interface Methods
        /// <summary>
        /// Deserialization fills fields through SerializationHelper and does not run the other
        /// constructors, so the component table and the agitator, pump and mill objects are set
        /// only if the helper sets them.
        /// </summary>
        public Scale(SerializationInfo info, StreamingContext context)
        {
            // Field initializers run as part of this constructor, because it does not chain to
            // another, so before the helper runs every field holds its declared default and
            // scaleComponentsHT is null.
            SerializationHelper.deserializeObject(info, this);
        }
        /// <summary>
        /// All data written for serialization is decided by SerializationHelper; fields added to
        /// this class are included only as far as that helper handles them.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Called by the formatter when writing; whatever SerializationHelper puts into info
            // here must match what deserializeObject reads back in the constructor above.
            SerializationHelper.serializeObject(info, this);
        }
        #endregion
    }
}
