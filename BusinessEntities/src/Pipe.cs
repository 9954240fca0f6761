/*
 * Holds one pipe record as a set of range-checked fields. Each checked property validates its
 * value on both get and set and throws DataValidatingException, with a key of "Pipe_" plus the
 * property name, when the value is out of range or not a defined enum member. After a successful
 * set it reports an ItemChanged event to the owning list through m_list. The two full constructors
 * and clone fill a pipe through those same properties. The Auger_ and DF_ properties reuse the
 * same storage under other names: the Auger_ ones go through the checked properties, while the DF_
 * ones read and write the fields directly. Serialization is handed to SerializationHelper through
 * ISerializable.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// Denna klass innehåller en rad i pipes-tabellen.
    /// </summary>
    [Serializable]
    public class Pipe : ISerializable
    {
        #region Private variables

        //Kolumn: Id (PK) 
        int id = 0;

        //Kolumn: Name 
        string name = "";

        //Kolumn: LastPenId 
        int lastPenId = 0;

        //Kolumn: SignForCorrection 
        char signForCorrection = '+';

        //Kolumn: CorrectionOnFirstFeedValveKg 
        double correctionOnFirstFeedValveKg = 0;

        //Kolumn: FeedDistributionRate 
        double feedDistributionRate = 0;

        //Kolumn: OpeningPercentage 
        int openingPercentage = 0;

        //Kolumn: WaterPerPen 
        double waterPerPen = 0;

        //Kolumn: LightTime 
        int lightTime = 0;

        //Kolumn: AlarmLimit 
        int alarmLimit = 0;

        //Kolumn: FlowVolume 
        double flowVolume = 0;

        //Kolumn: RecirculationVolume 
        double recirculationVolume = 0;

        //Kolumn: PipeVolume 
        double pipeVolume = 0;

        //Kolumn: PrevPipeId 
        int prevPipeId = 0;

        //Kolumn: NextPipeId 
        int nextPipeId = 0;

        //Kolumn: PipeIsPrimaryOrSecondary 
        PIPE_IS_PRIMARY_OR_SECONDARY pipeIsPrimaryOrSecondary;

        //Kolumn: SecondaryPipeId 
        int secondaryPipeId = 0;

        //Kolumn: DigitalFeedPumpSpeed 
        FEED_PUMP_SPEED digitalFeedPumpSpeed;

        //Kolumn: AnalogFeedPumpSpeed 
        int analogFeedPumpSpeed = 0;

        //Kolumn: PressureTestTimeInSec 
        int pressureTestTimeInSec = 0;

        //Kolumn: MaxLossByPressureTest 
        double maxLossByPressureTest = 0;

        //Kolumn: FK_BatchFlow_ID 
        int fK_BatchFlow_ID = 0;

        //Kolumn: FK_BatchRecirkulation_ID 
        int fK_BatchRecirkulation_ID = 0;

        //Kolumn: FK_BatchPipe_ID 
        int fK_BatchPipe_ID = 0;

        /// <summary>
        /// No property or constructor range-checks this value; PreSafetyMargin stores whatever int
        /// it is given and raises no list event.
        /// </summary>
        int preSafetyMargin = 0;
        /// <summary>
        /// Like preSafetyMargin, this has no range check and no change notification.
        /// </summary>
        int postSafetyMargin = 0;

        //Kolumn: LogicIOCentralFlowMix1Out 
        int logicIOCentralFlowMix1Out = 0;

        //Kolumn: LogicIODecentralFlowMix1Out 
        int logicIODecentralFlowMix1Out = 0;

        //Kolumn: LogicIOCentralRecirculationMix1Out 
        int logicIOCentralRecirculationMix1Out = 0;

        //Kolumn: LogicIODecentralRecirculationMix1Out 
        int logicIODecentralRecirculationMix1Out = 0;

        //Kolumn: LogicIOLightOut 
        int logicIOLightOut = 0;

        //Kolumn: LogicIOAirPressureIn 
        int logicIOAirPressureIn = 0;

        //Kolumn: MixNo_BatchFlow 
        string mixNo_BatchFlow = "";

        //Kolumn: MixNo_BatchRecirkulation 
        string mixNo_BatchRecirkulation = "";

        //Kolumn: MixNo_BatchPipe 
        string mixNo_BatchPipe = "";

        	//Kolumn: RecirculationDigitalFeedPumpSpeed 
        FEED_PUMP_SPEED recirculationDigitalFeedPumpSpeed;
        //Kolumn: Linkedpipe
        bool linkedPipe = false;

        //Kolumn: ChangeFeedSpeedAtKgMissing
        int changeFeedSpeedAtKgMissing = 0;

        /// <summary>
        /// The list that currently holds this pipe, or null while the pipe is detached. Every
        /// checked setter tests it and reports the change with this pipe's position from
        /// IndexOf(this). InvokeListChanged casts it to PipeList_Adv, so only that type may be
        /// assigned here. It is marked NonSerialized.
        /// </summary>
        [NonSerialized]
        internal IList m_list = null;

        #endregion //Private variables

        #region Constructor

        /// <summary>
        /// Konstruerar  Pipes objektet.
        /// </summary>
        /// <param name="dbId">Id i pipes-tabellen.</param>
        /// <param name="dbName">Name i pipes-tabellen.</param>
        /// <param name="dbLastPenId">LastPenId i pipes-tabellen.</param>
        /// <param name="dbSignForCorrection">SignForCorrection i pipes-tabellen.</param>
        /// <param name="dbCorrectionOnFirstFeedValveKg">CorrectionOnFirstFeedValveKg i pipes-tabellen.</param>
        /// <param name="dbFeedDistributionRate">FeedDistributionRate i pipes-tabellen.</param>
        /// <param name="dbOpeningPercentage">OpeningPercentage i pipes-tabellen.</param>
        /// <param name="dbWaterPerPen">WaterPerPen i pipes-tabellen.</param>
        /// <param name="dbLightTime">LightTime i pipes-tabellen.</param>
        /// <param name="dbAlarmLimit">AlarmLimit i pipes-tabellen.</param>
        /// <param name="dbFlowVolume">FlowVolume i pipes-tabellen.</param>
        /// <param name="dbFK_BatchFlow_ID">FK_BatchFlow_ID i pipes-tabellen.</param>
        /// <param name="dbRecirculationVolume">RecirculationVolume i pipes-tabellen.</param>
        /// <param name="dbFK_BatchRecirkulation_ID">FK_BatchRecirkulation_ID i pipes-tabellen.</param>
        /// <param name="dbPipeVolume">PipeVolume i pipes-tabellen.</param>
        /// <param name="dbFK_BatchPipe_ID">FK_BatchPipe_ID i pipes-tabellen.</param>
        /// <param name="dbPrevPipeId">PrevPipeId i pipes-tabellen.</param>
        /// <param name="dbNextPipeId">NextPipeId i pipes-tabellen.</param>
        /// <param name="dbPipeIsPrimaryOrSecondary">PipeIsPrimaryOrSecondary i pipes-tabellen.</param>
        /// <param name="dbSecondaryPipeId">SecondaryPipeId i pipes-tabellen.</param>
        /// <param name="dbDigitalFeedPumpSpeed">DigitalFeedPumpSpeed i pipes-tabellen.</param>
        /// <param name="dbAnalogFeedPumpSpeed">AnalogFeedPumpSpeed i pipes-tabellen.</param>
        /// <param name="dbPressureTestTimeInSec">PressureTestTimeInSec i pipes-tabellen.</param>
        /// <param name="dbMaxLossByPressureTest">MaxLossByPressureTest i pipes-tabellen.</param>
        /// <param name="dbRecirculationDigitalFeedpumpSpeed">RecirculationDigitalFeedpumpSpeed i pipes-tabellen.</param>
        /// <param name="linkedPipe">Linked pipe</param>
        /// <param name="preSafetyMargin">Kolumn: PreSafetyMargin</param>
        /// <param name="postSafetyMargin">Kolumn: PostSafetyMargin</param>
        public Pipe(int dbId,
                    string dbName,
                    int dbLastPenId,
                    Char dbSignForCorrection,
                    double dbCorrectionOnFirstFeedValveKg,
                    double dbFeedDistributionRate,
                    int dbOpeningPercentage,
                    double dbWaterPerPen,
                    int dbLightTime,
                    int dbAlarmLimit,
                    double dbFlowVolume,
                    int dbFK_BatchFlow_ID,
                    double dbRecirculationVolume,
                    int dbFK_BatchRecirkulation_ID,
                    double dbPipeVolume,
                    int dbFK_BatchPipe_ID,
                    int dbPrevPipeId,
                    int dbNextPipeId,
                    int dbPipeIsPrimaryOrSecondary,
                    int dbSecondaryPipeId,
                    int dbDigitalFeedPumpSpeed,
                    int dbAnalogFeedPumpSpeed,
                    int dbPressureTestTimeInSec,
                    double dbMaxLossByPressureTest,
                    int dbRecirculationDigitalFeedpumpSpeed,
                    bool linkedPipe,
                    int changeFeedSpeedAtKgMissing,
                    int preSafetyMargin,
                    int postSafetyMargin)
        {
            // Each value goes through its public property, so the constructor applies the same
            // range and enum checks as a later set. The first rejected value throws out of the
            // constructor and no object is returned. m_list is still null here, so no list events
            // are raised.
            Id = dbId;
            // A null dbName throws NullReferenceException inside the Name setter, because the
            // setter calls Replace before storing.
            Name = dbName;
            LastPenId = dbLastPenId;
            // Any char other than '+' or '-' throws, and the fields after this line are left
            // unset.
            SignForCorrection = dbSignForCorrection;
            CorrectionOnFirstFeedValveKg = dbCorrectionOnFirstFeedValveKg;
            FeedDistributionRate = dbFeedDistributionRate;
            OpeningPercentage = dbOpeningPercentage;
            WaterPerPen = dbWaterPerPen;
            LightTime = dbLightTime;
            AlarmLimit = dbAlarmLimit;
            FlowVolume = dbFlowVolume;
            RecirculationVolume = dbRecirculationVolume;
            PipeVolume = dbPipeVolume;
            PrevPipeId = dbPrevPipeId;
            NextPipeId = dbNextPipeId;
            // Casting an int to an enum never checks the value itself. The
            // PipeIsPrimaryOrSecondary setter does that check with Enum.IsDefined, so an int with
            // no named member throws at this point.
            PipeIsPrimaryOrSecondary = (PIPE_IS_PRIMARY_OR_SECONDARY)dbPipeIsPrimaryOrSecondary;
            SecondaryPipeId = dbSecondaryPipeId;
            // The same cast-then-validate path as the line above, here checked against
            // FEED_PUMP_SPEED.
            DigitalFeedPumpSpeed = (FEED_PUMP_SPEED)dbDigitalFeedPumpSpeed;
            AnalogFeedPumpSpeed = dbAnalogFeedPumpSpeed;
            PressureTestTimeInSec = dbPressureTestTimeInSec;
            MaxLossByPressureTest = dbMaxLossByPressureTest;
            // The three FK values need only be zero or more; there is no upper bound.
            FK_BatchFlow_ID = dbFK_BatchFlow_ID;
            FK_BatchRecirkulation_ID = dbFK_BatchRecirkulation_ID;
            FK_BatchPipe_ID = dbFK_BatchPipe_ID;            		
			// A recirculation speed that is not a named FEED_PUMP_SPEED member throws here, just
			// as for DigitalFeedPumpSpeed.
			RecirculationDigitalFeedPumpSpeed = (FEED_PUMP_SPEED)dbRecirculationDigitalFeedpumpSpeed;
            // LinkedPipe and ChangeFeedSpeedAtKgMissing accept any value; neither has a check.
            LinkedPipe = linkedPipe;
            ChangeFeedSpeedAtKgMissing = changeFeedSpeedAtKgMissing;
            PreSafetyMargin = preSafetyMargin;
            // This overload sets no LogicIO or MixNo values, so they keep their initial 0 and
            // empty string. 0 is the one value outside 10000..50000 that the LogicIO getters
            // accept, so the object still reads back without throwing.
            PostSafetyMargin = postSafetyMargin;
        }   
        /// <summary>
        /// Konstruerar  Pipes objektet.
        /// </summary>
        /// <param name="dbId">Id i pipes-tabellen.</param>
        /// <param name="dbName">Name i pipes-tabellen.</param>
        /// <param name="dbLastPenId">LastPenId i pipes-tabellen.</param>
        /// <param name="dbSignForCorrection">SignForCorrection i pipes-tabellen.</param>
        /// <param name="dbCorrectionOnFirstFeedValveKg">CorrectionOnFirstFeedValveKg i pipes-tabellen.</param>
        /// <param name="dbFeedDistributionRate">FeedDistributionRate i pipes-tabellen.</param>
        /// <param name="dbOpeningPercentage">OpeningPercentage i pipes-tabellen.</param>
        /// <param name="dbWaterPerPen">WaterPerPen i pipes-tabellen.</param>
        /// <param name="dbLightTime">LightTime i pipes-tabellen.</param>
        /// <param name="dbAlarmLimit">AlarmLimit i pipes-tabellen.</param>
        /// <param name="dbFlowVolume">FlowVolume i pipes-tabellen.</param>
        /// <param name="dbFK_BatchFlow_ID">FK_BatchFlow_ID i pipes-tabellen.</param>
        /// <param name="dbRecirculationVolume">RecirculationVolume i pipes-tabellen.</param>
        /// <param name="dbFK_BatchRecirkulation_ID">FK_BatchRecirkulation_ID i pipes-tabellen.</param>
        /// <param name="dbPipeVolume">PipeVolume i pipes-tabellen.</param>
        /// <param name="dbFK_BatchPipe_ID">FK_BatchPipe_ID i pipes-tabellen.</param>
        /// <param name="dbPrevPipeId">PrevPipeId i pipes-tabellen.</param>
        /// <param name="dbNextPipeId">NextPipeId i pipes-tabellen.</param>
        /// <param name="dbPipeIsPrimaryOrSecondary">PipeIsPrimaryOrSecondary i pipes-tabellen.</param>
        /// <param name="dbSecondaryPipeId">SecondaryPipeId i pipes-tabellen.</param>
        /// <param name="dbDigitalFeedPumpSpeed">DigitalFeedPumpSpeed i pipes-tabellen.</param>
        /// <param name="dbAnalogFeedPumpSpeed">AnalogFeedPumpSpeed i pipes-tabellen.</param>
        /// <param name="dbPressureTestTimeInSec">PressureTestTimeInSec i pipes-tabellen.</param>
        /// <param name="dbMaxLossByPressureTest">MaxLossByPressureTest i pipes-tabellen.</param>
        /// <param name="dbLogicIOCentralFlowMix1Out">LogicIOCentralFlowMix1Out i pipes-tabellen.</param>
        /// <param name="dbLogicIODecentralFlowMix1Out">LogicIODecentralFlowMix1Out i pipes-tabellen.</param>
        /// <param name="dbLogicIOCentralRecirculationMix1Out">LogicIOCentralRecirculationMix1Out i pipes-tabellen.</param>
        /// <param name="dbLogicIODecentralRecirculationMix1Out">LogicIODecentralRecirculationMix1Out i pipes-tabellen.</param>
        /// <param name="dbLogicIOLightOut">LogicIOLightOut i pipes-tabellen.</param>
        /// <param name="dbLogicIOAirPressureIn">LogicIOAirPressureIn i pipes-tabellen.</param>
        /// <param name="dbMixNo_BatchFlow">MixNo_BatchFlow i pipes-tabellen.</param>
        /// <param name="dbMixNo_BatchRecirkulation">MixNo_BatchRecirkulation i pipes-tabellen.</param>
        /// <param name="dbMixNo_BatchPipe">MixNo_BatchPipe i pipes-tabellen.</param>
        /// <param name="dbRecirculationDigitalFeedpumpSpeed">RecirculationDigitalFeedpumpSpeed i pipes-tabellen.</param>
        /// <param name="linkedPipe">Linked pipe</param>
        /// <param name="preSafetyMargin">Kolumn: PreSafetyMargin</param>
        /// <param name="postSafetyMargin">Kolumn: PostSafetyMargin</param>
		public Pipe(int dbId,
                    string dbName,
                    int dbLastPenId,
                    Char dbSignForCorrection,
                    double dbCorrectionOnFirstFeedValveKg,
                    double dbFeedDistributionRate,
                    int dbOpeningPercentage,
                    double dbWaterPerPen,
                    int dbLightTime,
                    int dbAlarmLimit,
                    double dbFlowVolume,
                    int dbFK_BatchFlow_ID,
                    double dbRecirculationVolume,
                    int dbFK_BatchRecirkulation_ID,
                    double dbPipeVolume,
                    int dbFK_BatchPipe_ID,
                    int dbPrevPipeId,
                    int dbNextPipeId,
                    PIPE_IS_PRIMARY_OR_SECONDARY dbPipeIsPrimaryOrSecondary,
                    int dbSecondaryPipeId,
                    FEED_PUMP_SPEED dbDigitalFeedPumpSpeed,
                    int dbAnalogFeedPumpSpeed,
                    int dbPressureTestTimeInSec,
                    double dbMaxLossByPressureTest,
                    int dbLogicIOCentralFlowMix1Out,
                    int dbLogicIODecentralFlowMix1Out,
                    int dbLogicIOCentralRecirculationMix1Out,
                    int dbLogicIODecentralRecirculationMix1Out,
                    int dbLogicIOLightOut,
                    int dbLogicIOAirPressureIn,
                    string dbMixNo_BatchFlow,
                    string dbMixNo_BatchRecirkulation,
                    string dbMixNo_BatchPipe,
                    FEED_PUMP_SPEED dbRecirculationDigitalFeedpumpSpeed,
                    bool linkedPipe,
                    int changeFeedSpeedAtKgMissing,
                    int preSafetyMargin,
                    int postSafetyMargin)
        {
            // This overload takes typed enums and also fills the six LogicIO ports and three MixNo
            // strings. It uses the same property-by-property validation as the int-based overload
            // above.
            Id = dbId;
            Name = dbName;
            LastPenId = dbLastPenId;
            SignForCorrection = dbSignForCorrection;
            CorrectionOnFirstFeedValveKg = dbCorrectionOnFirstFeedValveKg;
            FeedDistributionRate = dbFeedDistributionRate;
            OpeningPercentage = dbOpeningPercentage;
            WaterPerPen = dbWaterPerPen;
            LightTime = dbLightTime;
            AlarmLimit = dbAlarmLimit;
            FlowVolume = dbFlowVolume;
            RecirculationVolume = dbRecirculationVolume;
            PipeVolume = dbPipeVolume;
            PrevPipeId = dbPrevPipeId;
            NextPipeId = dbNextPipeId;
            // A typed enum parameter can still hold an undefined number, for example one cast from
            // an int, so the setter's IsDefined check still applies.
            PipeIsPrimaryOrSecondary = dbPipeIsPrimaryOrSecondary;
            SecondaryPipeId = dbSecondaryPipeId;
            DigitalFeedPumpSpeed = dbDigitalFeedPumpSpeed;
            AnalogFeedPumpSpeed = dbAnalogFeedPumpSpeed;
            PressureTestTimeInSec = dbPressureTestTimeInSec;
            MaxLossByPressureTest = dbMaxLossByPressureTest;
            FK_BatchFlow_ID = dbFK_BatchFlow_ID;
            FK_BatchRecirkulation_ID = dbFK_BatchRecirkulation_ID;
            FK_BatchPipe_ID = dbFK_BatchPipe_ID;
            // Each LogicIO value must be 0 or lie within 10000..50000. For example, 12000 and 0
            // pass, but 500 throws.
            LogicIOCentralFlowMix1Out = dbLogicIOCentralFlowMix1Out;
            LogicIODecentralFlowMix1Out = dbLogicIODecentralFlowMix1Out;
            LogicIOCentralRecirculationMix1Out = dbLogicIOCentralRecirculationMix1Out;
            LogicIODecentralRecirculationMix1Out = dbLogicIODecentralRecirculationMix1Out;
            LogicIOLightOut = dbLogicIOLightOut;
            LogicIOAirPressureIn = dbLogicIOAirPressureIn;
            // Apostrophes are removed from each MixNo string as it is stored. Passing null throws
            // NullReferenceException.
            MixNo_BatchFlow = dbMixNo_BatchFlow;
            // The order of these three setters does not matter, because each one touches only its
            // own field.
            MixNo_BatchPipe = dbMixNo_BatchPipe;
            MixNo_BatchRecirkulation = dbMixNo_BatchRecirkulation;
			// The same cast-free enum check as DigitalFeedPumpSpeed, applied to the recirculation
			// speed.
			RecirculationDigitalFeedPumpSpeed = dbRecirculationDigitalFeedpumpSpeed;
            LinkedPipe = linkedPipe;
            ChangeFeedSpeedAtKgMissing = changeFeedSpeedAtKgMissing;
            // The safety margins are stored unchecked and are the last fields filled.
            PreSafetyMargin = preSafetyMargin;
            PostSafetyMargin = postSafetyMargin;
        }       
        /// <summary>
        /// Konstruerar  Pipes objektet.
        /// </summary>
        public Pipe()
		{
		}

        #endregion //Constructor

        #region Public properties

        //Kolumn: Id (PK) 
        public int Id
        {
            // The getter re-checks the stored value on every read. If the field holds a value
            // outside 0..99 through some path that skipped the setter, reading it throws instead
            // of returning it.
            get
            {
                // Both bounds are inclusive: 0 and 99 are returned, while -1 and 100 throw.
                if (0 > id || id > 99)
                {
                    // The second argument is a key naming the failing property. The message starts
                    // with a newline.
                    throw new DataValidatingException("\nId property not between 0 and 99.","Pipe_Id");
                }
                return id;
            }
            // The value is checked before it is stored, so a rejected value leaves the previous id
            // in place.
            set
            {
                // For example, setting 100 throws with a message ending "Value was 100.", and id
                // keeps its earlier value.
                if (0 > value || value > 99)
                {
                    throw new DataValidatingException("\nId set value not between 0 and 99. Value was " + value + ".","Pipe_Id");
                }
                // The value is stored first and the list is notified afterwards, so listeners that
                // read Id see the new value.
                id = value;
                // The event is raised only when the pipe is in a list. IndexOf returns -1 if the
                // list no longer contains this pipe, and that -1 is passed on as the index.
                if (m_list != null)
                    InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
            }
        }
        //Kolumn: Name 
        public String Name
        {
            // Name has no validation on read and returns an empty string until it is set.
            get
            {
                return name;
            }
            set
            {
				// Every single quote is removed before storing; for example, "Pipe 'A'" becomes
				// "Pipe A". An empty string stays empty, and a null value throws
				// NullReferenceException.
				value = value.Replace("'", "");
                // Only the quote-stripped text is kept, so a name set through this property never
                // keeps an apostrophe.
                name = value;
                if (m_list != null)
                    InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
            }
        }
        //Kolumn: LastPenId 
        public int LastPenId
        {
            get
            {
                // LastPenId accepts 0..999 inclusive. Auger_LastOutLetId reads through this check,
                // while DF_LastValveOnLevel uses the field directly.
                if (0 > lastPenId || lastPenId > 999)
                {
                    throw new DataValidatingException("\nLastPenId property not between 0 and 999.","Pipe_LastPenId");
                }
                return lastPenId;
            }
            // A value outside 0..999, such as 1000, is rejected before it is stored.
            set
            {
                if (0 > value || value > 999)
                {
                    throw new DataValidatingException("\nLastPenId set value not between 0 and 999. Value was " + value + ".","Pipe_LastPenId");
                }
                lastPenId = value;
                if (m_list != null)
                    InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
            }
        }
        //Kolumn: SignForCorrection 
        public Char SignForCorrection
        {
            get
            {
                // Only '+' and '-' are valid. The field starts as '+', so a pipe made with the
                // parameterless constructor reads back without error.
                if (signForCorrection == '+' || signForCorrection == '-')
                {
                    return signForCorrection;
                }
                else
                {
                    // Any other stored char, which can be reached only by writing the field
                    // directly, makes the getter throw.
                    throw new DataValidatingException("\nSignForCorrection property not a '+' or a '-'.","Pipe_SignForCorrection");
                }
            }
            set
            {
                // The value is accepted only if it is one of the two sign characters; for example,
                // '*' throws.
                if (value == '+' || value == '-')
                {
                    signForCorrection = value;
                }
                else
                {
                    // The rejected char is included in the message, for example "Value was *.".
                    throw new DataValidatingException("\nSignForCorrection set value not a '+' or a '-'. Value was " + value + ".","Pipe_SignForCorrection");
                }
                // Control reaches this line only after a successful store, because the else branch
                // always throws.
                if (m_list != null)
                    InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
            }
        }
        //Kolumn: CorrectionOnFirstFeedValveKg 
        public double CorrectionOnFirstFeedValveKg
        {
            get
            {
                // The range is 0..9.9 inclusive on a double: 9.9 passes and 9.91 throws. A NaN
                // value passes, because both comparisons are false for NaN.
                if (0 > correctionOnFirstFeedValveKg || correctionOnFirstFeedValveKg > 9.9)
                {
                    throw new DataValidatingException("\nCorrectionOnFirstFeedValveKg property not between 0 and 9,9.","Pipe_CorrectionOnFirstFeedValveKg");
                }
                return correctionOnFirstFeedValveKg;
            }
            set
            {
                // The same 0..9.9 test is applied to the incoming value before it is stored.
                if (0 > value || value > 9.9)
                {
                    throw new DataValidatingException("\nCorrectionOnFirstFeedValveKg set value not between 0 and 9,9. Value was " + value + ".","Pipe_CorrectionOnFirstFeedValveKg");
                }
                // The value is stored unrounded, so for example 3.456 is kept as 3.456.
                correctionOnFirstFeedValveKg = value;
                if (m_list != null)
                    InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
            }
        }
        //Kolumn: FeedDistributionRate 
        public double FeedDistributionRate
        {
            get
            {
                // FeedDistributionRate shares the 0..9.9 inclusive range of
                // CorrectionOnFirstFeedValveKg.
                if (0 > feedDistributionRate || feedDistributionRate > 9.9)
                {
                    throw new DataValidatingException("\nFeedDistributionRate property not between 0 and 9,9.","Pipe_FeedDistributionRate");
                }
                return feedDistributionRate;
            }
            set
            {
                // A value of 10.0 is rejected, while 9.9 is stored.
                if (0 > value || value > 9.9)
                {
                    throw new DataValidatingException("\nFeedDistributionRate set value not between 0 and 9,9. Value was " + value + ".","Pipe_FeedDistributionRate");
                }
                feedDistributionRate = value;
                if (m_list != null)
                    InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
            }
        }
        //Kolumn: OpeningPercentage 
        public int OpeningPercentage
        {
            get
            {
                // OpeningPercentage accepts 0..100 inclusive. Auger_AllocationDependence goes
                // through this check, while DF_DeliveryPlantLevelId writes the field directly.
                if (0 > openingPercentage || openingPercentage > 100)
                {
                    throw new DataValidatingException("\nOpeningPercentage property not between 0 and 100.","Pipe_OpeningPercentage");
                }
                return openingPercentage;
            }
            set
            {
                // A value of 101 or -1 throws, and the stored percentage stays unchanged.
                if (0 > value || value > 100)
                {
                    throw new DataValidatingException("\nOpeningPercentage set value not between 0 and 100. Value was " + value + ".","Pipe_OpeningPercentage");
                }
                openingPercentage = value;
                if (m_list != null)
                    InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
            }
        }
        //Kolumn: WaterPerPen 
        public double WaterPerPen
        {
            get
            {
                // WaterPerPen accepts 0..99.9 inclusive.
                if (0 > waterPerPen || waterPerPen > 99.9)
                {
                    throw new DataValidatingException("\nWaterPerPen property not between 0 and 99,9.","Pipe_WaterPerPen");
                }
                return waterPerPen;
            }
            set
            {
                // For example, 99.95 is rejected, while 99.9 is stored.
                if (0 > value || value > 99.9)
                {
                    throw new DataValidatingException("\nWaterPerPen set value not between 0 and 99,9. Value was " + value + ".","Pipe_WaterPerPen");
                }
                waterPerPen = value;
                if (m_list != null)
                    InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
            }
        }
        //Kolumn: LightTime 
        public int LightTime
        {
            get
            {
                // LightTime accepts 0..99. The same field is written unchecked by
                // DF_DeliveryPlantId, so a value put there can make this getter throw.
                if (0 > lightTime || lightTime > 99)
                {
                    throw new DataValidatingException("\nLightTime property not between 0 and 99.","Pipe_LightTime");
                }
                return lightTime;
            }
            set
            {
                // The range is checked here before the field is updated.
                if (0 > value || value > 99)
                {
                    throw new DataValidatingException("\nLightTime set value not between 0 and 99. Value was " + value + ".","Pipe_LightTime");
                }
                lightTime = value;
                if (m_list != null)
                    InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
            }
        }
        //Kolumn: AlarmLimit 
        public int AlarmLimit
        {
            get
            {
                // AlarmLimit accepts 0..999. Auger_EmptyingTime passes through this check, while
                // DF_FirstValveOnLevel does not.
                if (0 > alarmLimit || alarmLimit > 999)
                {
                    throw new DataValidatingException("\nAlarmLimit property not between 0 and 999.","Pipe_AlarmLimit");
                }
                return alarmLimit;
            }
            set
            {
                // A value of 1000 is rejected before it is stored.
                if (0 > value || value > 999)
                {
                    throw new DataValidatingException("\nAlarmLimit set value not between 0 and 999. Value was " + value + ".","Pipe_AlarmLimit");
                }
                alarmLimit = value;
                if (m_list != null)
                    InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
            }
        }
        //Kolumn: FlowVolume 
        public double FlowVolume
        {
            get
            {
                // FlowVolume accepts 0..9999.99 inclusive. The message writes the limit as
                // 9.999,99, with a dot as the thousands separator and a comma as the decimal mark.
                if (0 > flowVolume || flowVolume > 9999.99)
                {
                    throw new DataValidatingException("\nFlowVolume property not between 0 and 9.999,99.","Pipe_FlowVolume");
                }
                return flowVolume;
            }
            set
            {
                // For example, 10000 throws, while 9999.99 is stored.
                if (0 > value || value > 9999.99)
                {
                    throw new DataValidatingException("\nFlowVolume set value not between 0 and 9.999,99. Value was " + value + ".","Pipe_FlowVolume");
                }
                flowVolume = value;
                if (m_list != null)
                    InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
            }
        }
        //Kolumn: RecirculationVolume 
        public double RecirculationVolume
        {
            get
            {
                // RecirculationVolume has the same 0..9999.99 limit as FlowVolume.
                if (0 > recirculationVolume || recirculationVolume > 9999.99)
                {
                    throw new DataValidatingException("\nRecirculationVolume property not between 0 and 9.999,99.","Pipe_RecirculationVolume");
                }
                return recirculationVolume;
            }
            set
            {
                // The incoming value is checked against 0..9999.99 before it is stored.
                if (0 > value || value > 9999.99)
                {
                    throw new DataValidatingException("\nRecirculationVolume set value not between 0 and 9.999,99. Value was " + value + ".","Pipe_RecirculationVolume");
                }
                recirculationVolume = value;
                if (m_list != null)
                    InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
            }
        }
        //Kolumn: PipeVolume 
        public double PipeVolume
        {
            get
            {
                // PipeVolume uses the same 0..9999.99 bound.
                if (0 > pipeVolume || pipeVolume > 9999.99)
                {
                    throw new DataValidatingException("\nPipeVolume property not between 0 and 9.999,99.","Pipe_PipeVolume");
                }
                return pipeVolume;
            }
            set
            {
                // A negative volume such as -0.01 is rejected.
                if (0 > value || value > 9999.99)
                {
                    throw new DataValidatingException("\nPipeVolume set value not between 0 and 9.999,99. Value was " + value + ".","Pipe_PipeVolume");
                }
                pipeVolume = value;
                if (m_list != null)
                    InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
            }
        }
        //Kolumn: PrevPipeId 
        public int PrevPipeId
        {
            get
            {
                // PrevPipeId accepts 0..99, the same range as Id. Auger_PreviousAugerId reads
                // through this getter.
                if (0 > prevPipeId || prevPipeId > 99)
                {
                    throw new DataValidatingException("\nPrevPipeId property not between 0 and 99.","Pipe_PrevPipeId");
                }
                return prevPipeId;
            }
            set
            {
                // The value is checked before it is stored; Auger_PreviousAugerId writes through
                // here as well.
                if (0 > value || value > 99)
                {
                    throw new DataValidatingException("\nPrevPipeId set value not between 0 and 99. Value was " + value + ".","Pipe_PrevPipeId");
                }
                prevPipeId = value;
                if (m_list != null)
                    InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
            }
        }
        //Kolumn: NextPipeId 
        public int NextPipeId
        {
            get
            {
                // NextPipeId accepts 0..99. It is also exposed as Auger_EntranceOutletId.
                if (0 > nextPipeId || nextPipeId > 99)
                {
                    throw new DataValidatingException("\nNextPipeId property not between 0 and 99.","Pipe_NextPipeId");
                }
                return nextPipeId;
            }
            set
            {
                // Writes made through Auger_EntranceOutletId pass this check too.
                if (0 > value || value > 99)
                {
                    throw new DataValidatingException("\nNextPipeId set value not between 0 and 99. Value was " + value + ".","Pipe_NextPipeId");
                }
                nextPipeId = value;
                if (m_list != null)
                    InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
            }
        }

        //Kolumn: PipeIsPrimaryOrSecondary 
        public PIPE_IS_PRIMARY_OR_SECONDARY PipeIsPrimaryOrSecondary
        {
            get
            {
                // Enum.IsDefined succeeds only for a value that equals a named constant. The field
                // defaults to 0, so a pipe from the parameterless constructor reads back only if
                // the enum names a member with value 0.
                if (!Enum.IsDefined(typeof(PIPE_IS_PRIMARY_OR_SECONDARY), pipeIsPrimaryOrSecondary))
                {
                    throw new DataValidatingException("\nPipeIsPrimaryOrSecondary property not a valid enum.","Pipe_PipeIsPrimaryOrSecondary");
                }
                return pipeIsPrimaryOrSecondary;
            }
            set
            {
                // The value is rejected before it is stored, so an undefined cast value never
                // reaches the field by this path.
                if (!Enum.IsDefined(typeof(PIPE_IS_PRIMARY_OR_SECONDARY), value))
                {
                   throw new DataValidatingException("\nPipeIsPrimaryOrSecondary set value not a valid enum. Value was " + value + ".","Pipe_PipeIsPrimaryOrSecondary");
                }
                pipeIsPrimaryOrSecondary = value;
                if (m_list != null)
                    InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
            }
        }

        //Kolumn: SecondaryPipeId 
        public int SecondaryPipeId
        {
            get
            {
                // SecondaryPipeId accepts 0..99. It doubles as Auger_FirstOutletId.
                if (0 > secondaryPipeId || secondaryPipeId > 99)
                {
                    throw new DataValidatingException("\nSecondaryPipeId property not between 0 and 99.","Pipe_SecondaryPipeId");
                }
                return secondaryPipeId;
            }
            set
            {
                // Auger_FirstOutletId writes through this check.
                if (0 > value || value > 99)
                {
                    throw new DataValidatingException("\nSecondaryPipeId set value not between 0 and 99. Value was " + value + ".","Pipe_SecondaryPipeId");
                }
                secondaryPipeId = value;
                if (m_list != null)
                    InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
            }
        }

        //Kolumn: DigitalFeedPumpSpeed 
        public FEED_PUMP_SPEED DigitalFeedPumpSpeed
        {
            get
            {
                // The value is checked against the named members of FEED_PUMP_SPEED. As above, a
                // default of 0 passes only if 0 is named.
                if (!Enum.IsDefined(typeof(FEED_PUMP_SPEED), digitalFeedPumpSpeed))
                {
                    throw new DataValidatingException("\nDigitalFeedPumpSpeed property not a valid enum.","Pipe_DigitalFeedPumpSpeed");
                }
                return digitalFeedPumpSpeed;
            }
            set
            {
                // A value cast from an int with no named member throws here.
                if (!Enum.IsDefined(typeof(FEED_PUMP_SPEED), value))
                {
                   throw new DataValidatingException("\nDigitalFeedPumpSpeed set value not a valid enum. Value was " + value + ".","Pipe_DigitalFeedPumpSpeed");
                }
                digitalFeedPumpSpeed = value;
                if (m_list != null)
                    InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
            }
        }
        //Kolumn: AnalogFeedPumpSpeed 
        public int AnalogFeedPumpSpeed
        {
            get
            {
                // AnalogFeedPumpSpeed accepts 0..100 inclusive.
                if (0 > analogFeedPumpSpeed || analogFeedPumpSpeed > 100)
                {
                    throw new DataValidatingException("\nAnalogFeedPumpSpeed property not between 0 and 100.","Pipe_AnalogFeedPumpSpeed");
                }
                return analogFeedPumpSpeed;
            }
            set
            {
                // For example, 101 throws, while 100 is stored.
                if (0 > value || value > 100)
                {
                    throw new DataValidatingException("\nAnalogFeedPumpSpeed set value not between 0 and 100. Value was " + value + ".","Pipe_AnalogFeedPumpSpeed");
                }
                analogFeedPumpSpeed = value;
                if (m_list != null)
                    InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
            }
        }
        //Kolumn: PressureTestTimeInSec 
        public int PressureTestTimeInSec
        {
            get
            {
                // PressureTestTimeInSec accepts 0..10. This field also stores Auger_Type, so every
                // AUGER_TYPE value stored must fit within 0..10.
                if (0 > pressureTestTimeInSec || pressureTestTimeInSec > 10)
                {
                    throw new DataValidatingException("\nPressureTestTimeInSec property not between 0 and 10.","Pipe_PressureTestTimeInSec");
                }
                return pressureTestTimeInSec;
            }
            set
            {
                // Auger_Type's setter passes its value through this check, so an AUGER_TYPE member
                // numbered above 10 throws here.
                if (0 > value || value > 10)
                {
                    throw new DataValidatingException("\nPressureTestTimeInSec set value not between 0 and 10. Value was " + value + ".","Pipe_PressureTestTimeInSec");
                }
                pressureTestTimeInSec = value;
                if (m_list != null)
                    InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
            }
        }
        //Kolumn: MaxLossByPressureTest 
        public double MaxLossByPressureTest
        {
            get
            {
                // MaxLossByPressureTest accepts 0..99999.999 inclusive.
                if (0 > maxLossByPressureTest || maxLossByPressureTest > 99999.999)
                {
                    throw new DataValidatingException("\nMaxLossByPressureTest property not between 0 and 99.999,999.","Pipe_MaxLossByPressureTest");
                }
                return maxLossByPressureTest;
            }
            set
            {
                // For example, 100000 is rejected, while 99999.999 is stored.
                if (0 > value || value > 99999.999)
                {
                    throw new DataValidatingException("\nMaxLossByPressureTest set value not between 0 and 99.999,999. Value was " + value + ".","Pipe_MaxLossByPressureTest");
                }
                maxLossByPressureTest = value;
                if (m_list != null)
                    InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
            }
        }
        //Kolumn: FK_BatchFlow_ID 
        public int FK_BatchFlow_ID
        {
            get
            {
                // Only negative values are rejected; 0 and any positive int are valid.
                if (fK_BatchFlow_ID < 0)
                {
                    throw new DataValidatingException("\nFK_BatchFlow_ID property less than 0.","Pipe_FK_BatchFlow_ID");
                }
                return fK_BatchFlow_ID;
            }
            set
            {
                // A value of -1 throws, while 0 is accepted.
                if (value < 0)
                {
                   throw new DataValidatingException("\nFK_BatchFlow_ID set value less than 0. Value was " + value + ".","Pipe_FK_BatchFlow_ID");
                }
                fK_BatchFlow_ID = value;
                if (m_list != null)
                    InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
            }
        }
        //Kolumn: FK_BatchRecirkulation_ID 
        public int FK_BatchRecirkulation_ID
        {
            get
            {
                // This field is also read and written directly by DF_ReturnEntrancePosition,
                // without this check.
                if (fK_BatchRecirkulation_ID < 0)
                {
                    throw new DataValidatingException("\nFK_BatchRecirkulation_ID property less than 0.","Pipe_FK_BatchRecirkulation_ID");
                }
                return fK_BatchRecirkulation_ID;
            }
            set
            {
                // Only the lower bound of 0 is enforced.
                if (value < 0)
                {
                   throw new DataValidatingException("\nFK_BatchRecirkulation_ID set value less than 0. Value was " + value + ".","Pipe_FK_BatchRecirkulation_ID");
                }
                fK_BatchRecirkulation_ID = value;
                if (m_list != null)
                    InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
            }
        }
        //Kolumn: FK_BatchPipe_ID 
        public int FK_BatchPipe_ID
        {
            get
            {
                // This field is also used, unchecked, by DF_PowerlineLengthInDiscs.
                if (fK_BatchPipe_ID < 0)
                {
                    throw new DataValidatingException("\nFK_BatchPipe_ID property less than 0.","Pipe_FK_BatchPipe_ID");
                }
                return fK_BatchPipe_ID;
            }
            set
            {
                // A negative value throws before it is stored.
                if (value < 0)
                {
                   throw new DataValidatingException("\nFK_BatchPipe_ID set value less than 0. Value was " + value + ".","Pipe_FK_BatchPipe_ID");
                }
                fK_BatchPipe_ID = value;
                if (m_list != null)
                    InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
            }
        }
        //Kolumn: LogicIOCentralFlowMix1Out 
        public int LogicIOCentralFlowMix1Out
        {
            get
            {
                // The accepted set is 0 together with 10000..50000. The outer test catches every
                // value outside the range, and the inner test lets 0 through. For example, 0 is
                // returned, 20000 is returned, and 5000 throws.
                if (!(10000 <= logicIOCentralFlowMix1Out && logicIOCentralFlowMix1Out <= 50000))
                {
                    // 0 is the single exception to the range rule.
                    if (logicIOCentralFlowMix1Out != 0)
                    {
                        throw new DataValidatingException("\nLogicIOCentralFlowMix1Out property not 0 or between 10.000 and 50.000.","Pipe_LogicIOCentralFlowMix1Out");
                    }
                }
                return logicIOCentralFlowMix1Out;
            }
            set
            {
                // The setter applies the same 0-or-range rule to the incoming value. For example,
                // 50001 throws, while 50000 is stored.
                if (!(10000 <= value && value <= 50000))
                {
                    if (value != 0)
                    {
                       throw new DataValidatingException("\nLogicIOCentralFlowMix1Out set value not 0 or between 10.000 and 50.000. Value was " + value + ".","Pipe_LogicIOCentralFlowMix1Out");
                    }
                }
                // Auger_ActivateAugerDigitalOutLogicId also reaches this store, after the same
                // check.
                logicIOCentralFlowMix1Out = value;
                if (m_list != null)
                    InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
            }
        }
        //Kolumn: LogicIODecentralFlowMix1Out 
        public int LogicIODecentralFlowMix1Out
        {
            get
            {
                // The same 0-or-10000..50000 rule as LogicIOCentralFlowMix1Out applies here.
                if (!(10000 <= logicIODecentralFlowMix1Out && logicIODecentralFlowMix1Out <= 50000))
                {
                    if (logicIODecentralFlowMix1Out != 0)
                    {
                        throw new DataValidatingException("\nLogicIODecentralFlowMix1Out property not 0 or between 10.000 and 50.000.","Pipe_LogicIODecentralFlowMix1Out");
                    }
                }
                return logicIODecentralFlowMix1Out;
            }
            set
            {
                // For example, 9999 throws, while 10000 is stored.
                if (!(10000 <= value && value <= 50000))
                {
                    if (value != 0)
                    {
                       throw new DataValidatingException("\nLogicIODecentralFlowMix1Out set value not 0 or between 10.000 and 50.000. Value was " + value + ".","Pipe_LogicIODecentralFlowMix1Out");
                    }
                }
                logicIODecentralFlowMix1Out = value;
                if (m_list != null)
                    InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
            }
        }
        //Kolumn: LogicIOCentralRecirculationMix1Out 
        public int LogicIOCentralRecirculationMix1Out
        {
            get
            {
                // The same 0-or-10000..50000 rule applies to this output.
                if (!(10000 <= logicIOCentralRecirculationMix1Out && logicIOCentralRecirculationMix1Out <= 50000))
                {
                    if (logicIOCentralRecirculationMix1Out != 0)
                    {
                        throw new DataValidatingException("\nLogicIOCentralRecirculationMix1Out property not 0 or between 10.000 and 50.000.","Pipe_LogicIOCentralRecirculationMix1Out");
                    }
                }
                return logicIOCentralRecirculationMix1Out;
            }
            set
            {
                // The value is checked before it is stored; 0 is allowed.
                if (!(10000 <= value && value <= 50000))
                {
                    if (value != 0)
                    {
                       throw new DataValidatingException("\nLogicIOCentralRecirculationMix1Out set value not 0 or between 10.000 and 50.000. Value was " + value + ".","Pipe_LogicIOCentralRecirculationMix1Out");
                    }
                }
                logicIOCentralRecirculationMix1Out = value;
                if (m_list != null)
                    InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
            }
        }
        //Kolumn: LogicIODecentralRecirculationMix1Out 
        public int LogicIODecentralRecirculationMix1Out
        {
            get
            {
                // The same 0-or-10000..50000 rule applies here.
                if (!(10000 <= logicIODecentralRecirculationMix1Out && logicIODecentralRecirculationMix1Out <= 50000))
                {
                    if (logicIODecentralRecirculationMix1Out != 0)
                    {
                        throw new DataValidatingException("\nLogicIODecentralRecirculationMix1Out property not 0 or between 10.000 and 50.000.","Pipe_LogicIODecentralRecirculationMix1Out");
                    }
                }
                return logicIODecentralRecirculationMix1Out;
            }
            set
            {
                // For example, 60000 throws and the field keeps its old value.
                if (!(10000 <= value && value <= 50000))
                {
                    if (value != 0)
                    {
                       throw new DataValidatingException("\nLogicIODecentralRecirculationMix1Out set value not 0 or between 10.000 and 50.000. Value was " + value + ".","Pipe_LogicIODecentralRecirculationMix1Out");
                    }
                }
                logicIODecentralRecirculationMix1Out = value;
                if (m_list != null)
                    InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
            }
        }
        //Kolumn: LogicIOLightOut 
        public int LogicIOLightOut
        {
            get
            {
                // The same 0-or-10000..50000 rule applies to the light output.
                if (!(10000 <= logicIOLightOut && logicIOLightOut <= 50000))
                {
                    if (logicIOLightOut != 0)
                    {
                        throw new DataValidatingException("\nLogicIOLightOut property not 0 or between 10.000 and 50.000.","Pipe_LogicIOLightOut");
                    }
                }
                return logicIOLightOut;
            }
            set
            {
                // A value of 0 is stored without error, as is any value in 10000..50000.
                if (!(10000 <= value && value <= 50000))
                {
                    if (value != 0)
                    {
                       throw new DataValidatingException("\nLogicIOLightOut set value not 0 or between 10.000 and 50.000. Value was " + value + ".","Pipe_LogicIOLightOut");
                    }
                }
                logicIOLightOut = value;
                if (m_list != null)
                    InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
            }
        }
        //Kolumn: LogicIOAirPressureIn 
        public int LogicIOAirPressureIn
        {
            get
            {
                // The same rule applies to this input. Auger_ErrorOnAugerDigitalIn reads through
                // this getter.
                if (!(10000 <= logicIOAirPressureIn && logicIOAirPressureIn <= 50000))
                {
                    if (logicIOAirPressureIn != 0)
                    {
                        throw new DataValidatingException("\nLogicIOAirPressureIn property not 0 or between 10.000 and 50.000.","Pipe_LogicIOAirPressureIn");
                    }
                }
                return logicIOAirPressureIn;
            }
            set
            {
                // Auger_ErrorOnAugerDigitalIn writes through this check.
                if (!(10000 <= value && value <= 50000))
                {
                    if (value != 0)
                    {
                       throw new DataValidatingException("\nLogicIOAirPressureIn set value not 0 or between 10.000 and 50.000. Value was " + value + ".","Pipe_LogicIOAirPressureIn");
                    }
                }
                // The value is stored only after the 0-or-range rule has passed.
                logicIOAirPressureIn = value;
                if (m_list != null)
                    InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
            }
        }
        //Kolumn: MixNo_BatchFlow 
        public String MixNo_BatchFlow
        {
            // No check is made on read; the value starts as an empty string.
            get
            {
                return mixNo_BatchFlow;
            }
            set
            {
				// Single quotes are removed before storing, and a null value throws
				// NullReferenceException. For example, "M'12" becomes "M12".
				value = value.Replace("'", "");
                mixNo_BatchFlow = value;
                if (m_list != null)
                    InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
            }
        }
        //Kolumn: MixNo_BatchRecirkulation 
        public String MixNo_BatchRecirkulation
        {
            get
            {
                return mixNo_BatchRecirkulation;
            }
            set
            {
				// Apostrophes are stripped here in the same way as for MixNo_BatchFlow.
				value = value.Replace("'", "");
                mixNo_BatchRecirkulation = value;
                if (m_list != null)
                    InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
            }
        }
        //Kolumn: MixNo_BatchPipe 
        public String MixNo_BatchPipe
        {
            get
            {
                return mixNo_BatchPipe;
            }
            set
            {
				// Quotes are stripped the same way before the value is stored.
				value = value.Replace("'", "");
                mixNo_BatchPipe = value;
                if (m_list != null)
                    InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
            }
        }

        //Kolumn: RecirculationDigitalFeedPumpSpeed 
        public FEED_PUMP_SPEED RecirculationDigitalFeedPumpSpeed
        {
            get
            {
                // The value is checked against FEED_PUMP_SPEED's named members, the same check as
                // DigitalFeedPumpSpeed.
                if (!Enum.IsDefined(typeof(FEED_PUMP_SPEED), recirculationDigitalFeedPumpSpeed))
                {
                    throw new DataValidatingException("\nRecirculationDigitalFeedPumpSpeed property not a valid enum.","Pipe_RecirculationDigitalFeedPumpSpeed");
                }
                return recirculationDigitalFeedPumpSpeed;
            }
            set
            {
                // An undefined value throws before it is stored.
                if (!Enum.IsDefined(typeof(FEED_PUMP_SPEED), value))
                {
                   throw new DataValidatingException("\nRecirculationDigitalFeedPumpSpeed set value not a valid enum. Value was " + value + ".","Pipe_RecirculationDigitalFeedPumpSpeed");
                }
                recirculationDigitalFeedPumpSpeed = value;
                if (m_list != null)
                    InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
            }
        }
        #region Custom properties

        /// <summary>
        /// LinkedPipe has no check and raises no list event, so a bound list is not told when it
        /// changes.
        /// </summary>
        public bool LinkedPipe
        {
            get
            {
                return linkedPipe;
            }
            set
            {
                linkedPipe = value;
            }
        }               
        /// <summary>
        /// This value is stored as given, with no range check and no notification.
        /// </summary>
        public int ChangeFeedSpeedAtKgMissing
        {
            get
            {
                return changeFeedSpeedAtKgMissing;
            }
            set
            {
                changeFeedSpeedAtKgMissing = value;
            }
        }       

        /// <summary>
        /// Any int is accepted here, and no ItemChanged event is raised.
        /// </summary>
        public int PreSafetyMargin
        {
            get
            {
                return preSafetyMargin;
            }
            set
            {
                preSafetyMargin = value;
            }
        }

        /// <summary>
        /// Like PreSafetyMargin, this is stored unchecked and without notification.
        /// </summary>
        public int PostSafetyMargin
        {
            get
            {
                return postSafetyMargin;
            }
            set
            {
                postSafetyMargin = value;
            }
        }
		/// <summary>
		/// Makes a deep copy of the object.
		/// </summary>
		/// <returns>New object.</returns>
		public Pipe clone() {
			// The copy is built through the enum-typed constructor from the property getters, so
			// every value is checked again; a stored value that is out of range makes clone throw.
			// MaxLossByPressureTest is passed as its raw field and is checked by the new object's
			// setter instead. The copy's m_list is null, so it starts detached from any list.
			return new Pipe(
				Id,	Name, LastPenId, SignForCorrection, CorrectionOnFirstFeedValveKg, FeedDistributionRate, OpeningPercentage, WaterPerPen, LightTime, AlarmLimit,
				FlowVolume, FK_BatchFlow_ID, RecirculationVolume, FK_BatchRecirkulation_ID, PipeVolume, FK_BatchPipe_ID, PrevPipeId, NextPipeId, PipeIsPrimaryOrSecondary,
				SecondaryPipeId, DigitalFeedPumpSpeed, AnalogFeedPumpSpeed, PressureTestTimeInSec, maxLossByPressureTest, LogicIOCentralFlowMix1Out,
				LogicIODecentralFlowMix1Out, LogicIOCentralRecirculationMix1Out, LogicIODecentralRecirculationMix1Out, LogicIOLightOut, LogicIOAirPressureIn,
				MixNo_BatchFlow, MixNo_BatchRecirkulation, MixNo_BatchPipe, RecirculationDigitalFeedPumpSpeed, LinkedPipe, ChangeFeedSpeedAtKgMissing, PreSafetyMargin, 
                PostSafetyMargin);
		}
		#endregion //Custom properties

        /// <summary>
        /// Returns the properties of the object as a string.
        /// </summary>
        /// <returns>String representation of the objects properties.</returns>
        public override String ToString()
        {
            // Every value is read through its getter, so an invalid stored field makes ToString
            // throw DataValidatingException. The output stops at MixNo_BatchPipe and leaves out
            // LinkedPipe, ChangeFeedSpeedAtKgMissing, both safety margins and
            // RecirculationDigitalFeedPumpSpeed.
            return "Pipes values are: " +
                "Id =" + Id + ", " +
                "Name = " + Name + ", " +
                "LastPenId = " + LastPenId + ", " +
                "SignForCorrection = " + SignForCorrection + ", " +
                "CorrectionOnFirstFeedValveKg = " + CorrectionOnFirstFeedValveKg + ", " +
                "FeedDistributionRate = " + FeedDistributionRate + ", " +
                "OpeningPercentage = " + OpeningPercentage + ", " +
                "WaterPerPen = " + WaterPerPen + ", " +
                "LightTime = " + LightTime + ", " +
                "AlarmLimit = " + AlarmLimit + ", " +
                "FlowVolume = " + FlowVolume + ", " +
                "RecirculationVolume = " + RecirculationVolume + ", " +
                "PipeVolume = " + PipeVolume + ", " +
                "PrevPipeId = " + PrevPipeId + ", " +
                "NextPipeId = " + NextPipeId + ", " +
                "PipeIsPrimaryOrSecondary = " + PipeIsPrimaryOrSecondary + ", " +
                "SecondaryPipeId = " + SecondaryPipeId + ", " +
                "DigitalFeedPumpSpeed = " + DigitalFeedPumpSpeed + ", " +
                "AnalogFeedPumpSpeed = " + AnalogFeedPumpSpeed + ", " +
                "PressureTestTimeInSec = " + PressureTestTimeInSec + ", " +
                "MaxLossByPressureTest = " + MaxLossByPressureTest + ", " +
                "FK_BatchFlow_ID = " + FK_BatchFlow_ID + ", " +
                "FK_BatchRecirkulation_ID = " + FK_BatchRecirkulation_ID + ", " +
                "FK_BatchPipe_ID = " + FK_BatchPipe_ID + ", " +
                "LogicIOCentralFlowMix1Out = " + LogicIOCentralFlowMix1Out + ", " +
                "LogicIODecentralFlowMix1Out = " + LogicIODecentralFlowMix1Out + ", " +
                "LogicIOCentralRecirculationMix1Out = " + LogicIOCentralRecirculationMix1Out + ", " +
                "LogicIODecentralRecirculationMix1Out = " + LogicIODecentralRecirculationMix1Out + ", " +
                "LogicIOLightOut = " + LogicIOLightOut + ", " +
                "LogicIOAirPressureIn = " + LogicIOAirPressureIn + ", " +
                "MixNo_BatchFlow = " + MixNo_BatchFlow + ", " +
                "MixNo_BatchRecirkulation = " + MixNo_BatchRecirkulation + ", " +
                "MixNo_BatchPipe = " + MixNo_BatchPipe +
                "";
        }

        /* Auger mapping fiels to pipes  */

        public int Auger_EntranceOutletId
        {
            // This property is stored in NextPipeId and inherits its 0..99 check and list
            // notification.
            get
            {
                return NextPipeId;
            }
            set
            {
                // A value outside 0..99 throws from the NextPipeId setter.
                NextPipeId = value;
            }
        }
        public int Auger_PreviousAugerId
        {
            get
            {
                // This property shares storage with PrevPipeId.
                return PrevPipeId;
            }
            set
            {
                // The write goes through the PrevPipeId setter, which limits the value to 0..99.
                PrevPipeId = value;
            }
        }
        public int Auger_LastOutLetId
        {
            get
            {
                // This property shares storage with LastPenId.
                return LastPenId;
            }
            set
            {
                // The write passes LastPenId's 0..999 check.
                LastPenId = value;
            }
        }
        public int Auger_FirstOutletId
        {
            get
            {
                // This property is stored in SecondaryPipeId.
                return SecondaryPipeId;
            }
            set
            {
                // The value is limited to 0..99 by SecondaryPipeId.
                SecondaryPipeId = value;
            }
        }
        public int Auger_ActivateAugerDigitalOutLogicId
        {
            get
            {
                // This property is stored in LogicIOCentralFlowMix1Out.
                return LogicIOCentralFlowMix1Out;
            }
            set
            {
                // The value must be 0 or lie within 10000..50000, as enforced by that setter.
                LogicIOCentralFlowMix1Out = value;
            }
        }
        public int Auger_EmptyingTime
        {
            get
            {
                // This property is stored in AlarmLimit.
                return AlarmLimit;
            }
            set
            {
                // The value is limited to 0..999 through AlarmLimit.
                AlarmLimit = value;
            }
        }
        public int Auger_AllocationDependence
        {
            get
            {
                // This property is stored in OpeningPercentage.
                return OpeningPercentage;
            }
            set
            {
                // The value is limited to 0..100 through OpeningPercentage.
                OpeningPercentage = value;
            }
        }
        public String Auger_Name
        {
            get
            {
                // This returns Name unchanged.
                return Name;
            }
            set
            {
                // The write goes through Name, so apostrophes are stripped and null throws.
                Name = value;
            }
        }
        public int Auger_ErrorOnAugerDigitalIn
        {
            get
            {
                // This property is stored in LogicIOAirPressureIn.
                return LogicIOAirPressureIn;
            }
            set
            {
                // The value must be 0 or lie within 10000..50000.
                LogicIOAirPressureIn = value;
            }
        }

        /// <summary>
        /// The auger type is kept as its numeric value in PressureTestTimeInSec.
        /// </summary>
        public AUGER_TYPE Auger_Type
        {

            get
            {
                // If the stored number is not a defined AUGER_TYPE, the getter returns AUGER as a
                // fallback. The read still goes through PressureTestTimeInSec, whose 0..10 check
                // applies first.
                if (Enum.IsDefined(typeof(AUGER_TYPE), PressureTestTimeInSec))
                    return (AUGER_TYPE)PressureTestTimeInSec;
                else
                    return AUGER_TYPE.AUGER;
            }
            set
            {
                // An undefined value is ignored without any error and nothing changes. A defined
                // value is stored as its int through PressureTestTimeInSec, so a member numbered
                // above 10 throws there.
                if (Enum.IsDefined(typeof(AUGER_TYPE), value))
                    PressureTestTimeInSec = (int)value;
            }
        }
        /*End Auger fields*/

        /* Batch fields */

        public int DF_DeliveryPlantId
        {
            // This reads the lightTime field directly, so LightTime's 0..99 check is skipped.
            get
            {
                return lightTime;
            }
            set
            {
                // The write is unchecked and raises no list event. For example, storing 150
                // succeeds here, but later reads of LightTime, ToString and clone then throw.
                lightTime = value;
            }
        }
        public int DF_DeliveryPlantLevelId
        {
            get
            {
                // This reads openingPercentage directly, without the 0..100 check.
                return openingPercentage;
            }
            set
            {
                // The write is unchecked; a value above 100 makes later OpeningPercentage reads
                // throw.
                openingPercentage = value;
            }
        }
        public int DF_FirstValveOnLevel
        {
            get
            {
                // This reads alarmLimit directly.
                return alarmLimit;
            }
            set
            {
                // The write skips AlarmLimit's 0..999 check and raises no list event.
                alarmLimit = value;
            }
        }
        public int DF_LastValveOnLevel
        {
            get
            {
                // This reads lastPenId directly.
                return lastPenId;
            }
            set
            {
                // The write skips LastPenId's 0..999 check and raises no list event.
                lastPenId = value;
            }
        }
        public int DF_EntranceOutletId
        {
            get
            {
                // This reads fK_BatchFlow_ID directly.
                return fK_BatchFlow_ID;
            }
            set
            {
                // The write is unchecked; a negative value makes later FK_BatchFlow_ID reads
                // throw.
                fK_BatchFlow_ID = value;
            }
        }
        public int DF_PowerlineLengthInDiscs
        {
            get
            {
                // This reads fK_BatchPipe_ID directly.
                return fK_BatchPipe_ID;
            }
            set
            {
                // The write skips the non-negative check and raises no event.
                fK_BatchPipe_ID = value;
            }
        }
        public String DF_Name
        {
            get
            {
                // Unlike the other DF_ properties, this one goes through Name.
                return Name;
            }
            set
            {
                // Because this uses Name, apostrophes are stripped and the list is notified.
                Name = value;
            }
        }
        public int DF_ReturnEntrancePosition
        {
            get
            {
                // This reads fK_BatchRecirkulation_ID directly.
                return fK_BatchRecirkulation_ID;
            }
            set
            {
                // The write skips the non-negative check and raises no event.
                fK_BatchRecirkulation_ID = value;
            }
        }

        public bool DF_ExclusiveAllocated
        {
            get
            {
                // '+' maps to true. Any other stored char, including '-', gives false.
                if (signForCorrection == '+')
                    return true;
                else
                    return false;
            }
            set
            {
                // The setter writes only '+' or '-', so SignForCorrection stays readable. It
                // writes the field directly, so no list event is raised.
                if (value)
                    signForCorrection = '+';
                else
                    signForCorrection = '-';
            }
        }
        /*End Batchfields*/

        /* SERIALIZABLE ---*/
        /// <summary>
        /// Constructor used for deserializing the object
        /// </summary>
        /// <param name="info">SerializationInfo</param>
        /// <param name="context">StreamingContext</param>
        public Pipe(SerializationInfo info, StreamingContext context)
        {
            // The field initializers run before this body, and SerializationHelper then fills this
            // instance from info.
            SerializationHelper.deserializeObject(info, this);
        }

        /// <summary>
        /// Method used for serializing the object
        /// </summary>
        /// <param name="info">SerializationInfo</param>
        /// <param name="context">StreamingContext</param>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The whole object is passed to SerializationHelper, which writes it into info.
            SerializationHelper.serializeObject(info, this);
        }
		/// <summary>
		/// Method used for handling databinding
		/// </summary>
		/// <param name="e">ListChangedEventArgs</param>
        protected virtual void InvokeListChanged(ListChangedEventArgs e)
        {
            // The cast to PipeList_Adv throws InvalidCastException if m_list holds any other
            // IList. The method is virtual, so a subclass can route events elsewhere.
            if (m_list != null)
                ((PipeList_Adv)m_list).InvokeOnListChanged(e);
        }

        #endregion //Public properties
    }
}
