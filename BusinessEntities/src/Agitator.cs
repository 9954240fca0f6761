/*
 * Holds the four LogicIO connections of an agitator and turns their states into a speed value.
 * Every assignment goes through the property setters, including those made by the four-argument
 * constructor and by clone, and the setters throw on a LogicId that is neither 0 nor within
 * 10000..50000. The getters repeat the check but only write a console message. getDigitalSpeed
 * reads the two speed fields directly, while getAnalogSpeed and clone read through the getters.
 * Both serialization and deserialization are handed to SerializationHelper with this instance.
 */
using System;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// Agitator wiring made of two digital speed outputs, a frequency output and a fail input. Each
    /// of these is a LogicIO whose LogicId must be 0 or lie in 10000..50000.
    /// </summary>
    [Serializable]
    public class Agitator : ISerializable
    {
        /// <summary>
        /// All four fields start as null and stay null after the parameterless constructor. Each
        /// setter accepts null, and getDigitalSpeed and getAnalogSpeed turn it into STOP and 0.
        /// </summary>
        private LogicIO logicIOSpeedMiddleOut = null;
        private LogicIO logicIOSpeedLowOut = null;
        private LogicIO logicIOSpeedFreqOut = null;
        private LogicIO logicIOFailIn = null;

        #region cstor
        /// <summary>
        /// Leaves every connection null, and nothing is validated until a setter runs.
        /// </summary>
        public Agitator() { }
        // :nodoctoc
        public Agitator(LogicIO dbLogicIOSpeedMiddleOut, LogicIO dbLogicIOSpeedLowOut, LogicIO dbLogicIOSpeedFreqOut, LogicIO dbLogicIOFailIn)
        {
            // Assigning through the properties instead of the fields means the constructor throws
            // DataValidatingException at the first out-of-range argument. The arguments are
            // checked in this order: middle, low, frequency, fail.
            LogicIOSpeedMiddleOut = dbLogicIOSpeedMiddleOut;
            LogicIOSpeedLowOut = dbLogicIOSpeedLowOut;
            LogicIOSpeedFreqOut = dbLogicIOSpeedFreqOut;
            LogicIOFailIn = dbLogicIOFailIn;
        }
        #endregion cstor
        #region properties
        // :nodoctoc
        public LogicIO LogicIOSpeedMiddleOut
        {
            get
            {
                // A bad LogicId only writes a console message and the value is still returned, so
                // reading never throws.
                try
                {
                    // Both bounds are inclusive: LogicId 10000 and 50000 pass, while 9999 and
                    // 50001 fail. 0 is the one value outside 10000..50000 that is allowed.
                    if (null != logicIOSpeedMiddleOut)
                        if ((10000 > logicIOSpeedMiddleOut.LogicId || 50000 < logicIOSpeedMiddleOut.LogicId) && 0 != logicIOSpeedMiddleOut.LogicId)
                            throw new DataValidatingException("\nLogicIOSpeedMiddleOut´s LogicId property not 0 or between 10.000 and 50.000.", "Agitator_LogicIOSpeedMiddleOut");
                }
                catch (Exception except) { System.Console.WriteLine(except.Message); }
                // Returns the stored reference itself, so the caller and this agitator share the
                // same LogicIO object.
                return logicIOSpeedMiddleOut;
            }
            set
            {
                // The check runs whenever a non-null value is assigned; a null value clears the
                // stored output.
                if (null != value)
                    if ((10000 > value.LogicId || 50000 < value.LogicId) && 0 != value.LogicId)
                        throw new DataValidatingException("\nLogicIOSpeedMiddleOut´s LogicId set value not 0 or between 10.000 and 50.000. Value was " + value + ".", "Agitator_LogicIOSpeedMiddleOut");
                // Reached only when the check passes, so a rejected value leaves the previous one
                // stored.
                logicIOSpeedMiddleOut = value;
            }
        }
        // :nodoctoc
        public LogicIO LogicIOSpeedLowOut
        {
            get
            {
                try
                {
                    // Same log-only check as LogicIOSpeedMiddleOut, with this property's name in
                    // the message.
                    if (null != logicIOSpeedLowOut)
                        if ((10000 > logicIOSpeedLowOut.LogicId || 50000 < logicIOSpeedLowOut.LogicId) && 0 != logicIOSpeedLowOut.LogicId)
                            throw new DataValidatingException("\nLogicIOSpeedLowOut´s LogicId property not 0 or between 10.000 and 50.000.", "Agitator_LogicIOSpeedLowOut");
                }
                catch (Exception except) { System.Console.WriteLine(except.Message); }
                return logicIOSpeedLowOut;
            }
            set
            {
                if (null != value)
                    if ((10000 > value.LogicId || 50000 < value.LogicId) && 0 != value.LogicId)
                        throw new DataValidatingException("\nLogicIOSpeedLowOut´s LogicId set value not 0 or between 10.000 and 50.000. Value was " + value + ".", "Agitator_LogicIOSpeedLowOut");
                // Same range rule as the middle output, and a rejected value leaves the earlier
                // one in place.
                logicIOSpeedLowOut = value;
            }
        }
        // :nodoctoc
        public LogicIO LogicIOSpeedFreqOut
        {
            get
            {
                try
                {
                    if (null != logicIOSpeedFreqOut)
                        if ((10000 > logicIOSpeedFreqOut.LogicId || 50000 < logicIOSpeedFreqOut.LogicId) && 0 != logicIOSpeedFreqOut.LogicId)
                            throw new DataValidatingException("\nLogicIOSpeedFreqOut´s LogicId property not 0 or between 10.000 and 50.000.", "Agitator_LogicIOSpeedFreqOut");
                }
                catch (Exception except) { System.Console.WriteLine(except.Message); }
                return logicIOSpeedFreqOut;
            }
            set
            {
                if (null != value)
                    if ((10000 > value.LogicId || 50000 < value.LogicId) && 0 != value.LogicId)
                        throw new DataValidatingException("\nLogicIOSpeedFreqOut´s LogicId set value not 0 or between 10.000 and 50.000. Value was " + value + ".", "Agitator_LogicIOSpeedFreqOut");
                // Same rule again; the value stored here is what getAnalogSpeed returns as its
                // state.
                logicIOSpeedFreqOut = value;
            }
        }
        // :nodoctoc
        public LogicIO LogicIOFailIn
        {
            get
            {
                try
                {
                    if (null != logicIOFailIn)
                        if ((10000 > logicIOFailIn.LogicId || 50000 < logicIOFailIn.LogicId) && 0 != logicIOFailIn.LogicId)
                            throw new DataValidatingException("\nLogicIOFailIn´s LogicId property not 0 or between 10.000 and 50.000.", "Agitator_LogicIOFailIn");
                }
                catch (Exception except) { System.Console.WriteLine(except.Message); }
                return logicIOFailIn;
            }
            set
            {
                // The fail input is held to the outputs' range rule, but no method in this class
                // reads its state.
                if (null != value)
                    if ((10000 > value.LogicId || 50000 < value.LogicId) && 0 != value.LogicId)
                        throw new DataValidatingException("\nLogicIOFailIn´s LogicId set value not 0 or between 10.000 and 50.000. Value was " + value + ".", "Agitator_LogicIOFailIn");
                logicIOFailIn = value;
            }
        }
        #endregion properties
        #region methods
        #region deep copy
        /// <summary>
        /// The copies pass through the constructor's setters, so a copy whose LogicId is out of
        /// range makes clone throw DataValidatingException.
        /// </summary>
        public Agitator clone()
        {
            // The copy is deep: each non-null LogicIO is cloned, and a null stays null.
            Agitator agi = new Agitator(null != LogicIOSpeedMiddleOut ? LogicIOSpeedMiddleOut.clone() : null, null != LogicIOSpeedLowOut ? LogicIOSpeedLowOut.clone() : null,
                null != LogicIOSpeedFreqOut ? LogicIOSpeedFreqOut.clone() : null, null != LogicIOFailIn ? LogicIOFailIn.clone() : null);
            return agi;
        }
        #endregion deep copy
        /// <summary>
        /// Maps the two digital outputs to a speed: 00 is STOP, 01 is LOW, 10 is MIDDLE, and 11 is
        /// HIGH, read as middle then low. For example, middle=1 and low=0 gives MIDDLE.
        /// </summary>
        public AgitatorSpeed getDigitalSpeed()
        {
            try
            {
                // The four checks cover each middle/low pair exactly once. Reading the fields
                // instead of the properties skips the range check and its console output. A null
                // field throws NullReferenceException, which the catch below turns into STOP.
                if (logicIOSpeedMiddleOut.LogicState.Equals(0))
                    if (logicIOSpeedLowOut.LogicState.Equals(0))
                        return AgitatorSpeed.STOP;
                if (logicIOSpeedMiddleOut.LogicState.Equals(0))
                    if (logicIOSpeedLowOut.LogicState.Equals(1))
                        return AgitatorSpeed.LOW;
                if (logicIOSpeedMiddleOut.LogicState.Equals(1))
                    if (logicIOSpeedLowOut.LogicState.Equals(0))
                        return AgitatorSpeed.MIDDLE;
                // Trace: middle=1 and low=1 fail the three earlier pairs and return HIGH here.
                if (logicIOSpeedMiddleOut.LogicState.Equals(1))
                    if (logicIOSpeedLowOut.LogicState.Equals(1))
                        return AgitatorSpeed.HIGH;
            }
            catch (System.Exception)
            {
                // A missing output or any error reads as STOP.
                return AgitatorSpeed.STOP;
            }
            // Any other pair of states, for example a state of 2, also falls back to STOP.
            return AgitatorSpeed.STOP;
        }
        /// <summary>
        /// Returns the frequency output's raw LogicState, or 0 when it is missing.
        /// </summary>
        public int getAnalogSpeed()
        {
            try
            {
                // Goes through the property getter, so an out-of-range LogicId is printed to the
                // console but its state is still returned, unscaled. A null output throws
                // NullReferenceException and yields 0.
                return this.LogicIOSpeedFreqOut.LogicState;
            }
            catch (System.Exception)
            {
                return 0;
            }
        }
        #endregion methods
        #region Deserialization Constructor
        /// <summary>
        /// The runtime formatter calls this constructor when an ISerializable object is
        /// deserialized. It must read back what GetObjectData wrote, so both hand the work to
        /// SerializationHelper.
        /// </summary>
        public Agitator(SerializationInfo info, StreamingContext context)
        {
            SerializationHelper.deserializeObject(info, this);
        }
        #endregion Deserialization Constructor
        #region Serialization Method
        /// <summary>
        /// Writes this instance's state into info for the formatter; keep it matched with the
        /// deserialization constructor above.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            SerializationHelper.serializeObject(info, this);
        } 
        #endregion Serialization Method
    }
}
