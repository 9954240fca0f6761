/*
 * Holds six logic I/O points of a mill: three speed outputs, forward and backward outputs and a
 * FailIn input. Every property applies the same rule on both get and set. A null value passes;
 * otherwise LogicId must be 0 or between 10000 and 50000 inclusive, or DataValidatingException is
 * thrown. getDigitalSpeed decodes the states of the middle and low speed outputs into a
 * MILL_SPEED, and getAnalogSpeed returns the frequency output's state; both fall back to a stop
 * value on any exception. clone copies each point through LogicIO.clone.
 */
using System;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// hält die LogicIOs fuer den Mill
    /// </summary>
    [Serializable]
    public class Mill : ISerializable
    {


        /// <summary>
        /// All six points start null. getDigitalSpeed reads these fields directly, which skips the
        /// property checks.
        /// </summary>
        private LogicIO logicIOSpeedMiddleOut = null;
        private LogicIO logicIOSpeedLowOut = null;
        private LogicIO logicIOSpeedFreqOut = null;
        private LogicIO logicIOForwardOut = null;
        private LogicIO logicIOBackwardOut = null;
        private LogicIO logicIOFailIn = null;

        /// <summary>
        /// Leaves all six points null, so getDigitalSpeed returns STOP and getAnalogSpeed returns 0
        /// until points are assigned.
        /// </summary>
        public Mill()
        {
        }

        /// <summary>
        /// Assigns through the setters, so each non-null argument is checked. The first argument
        /// that fails throws, and the arguments after it are not assigned.
        /// </summary>
        public Mill(LogicIO dbLogicIOSpeedMiddleOut, LogicIO dbLogicIOSpeedLowOut, LogicIO dbLogicIOSpeedFreqOut, LogicIO dbLogicIOForwardOut, LogicIO dbLogicIOBackwardOut, LogicIO dbLogicIOFailIn)
        {
            LogicIOSpeedMiddleOut = dbLogicIOSpeedMiddleOut;
            LogicIOSpeedLowOut = dbLogicIOSpeedLowOut;
            LogicIOSpeedFreqOut = dbLogicIOSpeedFreqOut;
            LogicIOForwardOut = dbLogicIOForwardOut;
            LogicIOBackwardOut = dbLogicIOBackwardOut;
            LogicIOFailIn = dbLogicIOFailIn;
        }


        /// <summary>
        /// Summary description for LogicIOSpeedMiddleOut.
        /// </summary>
        public LogicIO LogicIOSpeedMiddleOut
        {
            get
            {
                
                // The nested ifs throw only when all three conditions hold: not null, outside
                // 10000 to 50000, and not 0. For example, LogicId 0, 10000 and 50000 pass, while
                // 9999 and 50001 throw.
                if ((logicIOSpeedMiddleOut != null))
                if ((logicIOSpeedMiddleOut.LogicId < 10000) || (logicIOSpeedMiddleOut.LogicId > 50000))
                if (logicIOSpeedMiddleOut.LogicId != 0)
                    throw new DataValidatingException("\nLogicIOSpeedMiddleOut´s LogicId property not 0 or between 10.000 and 50.000.", "Mill_LogicIOSpeedMiddleOut");
                
                return logicIOSpeedMiddleOut;
            }

            set
            {
                // The check runs whenever a non-null value is assigned; a null value clears the
                // stored output.
                if (value != null)
                if ((value.LogicId < 10000) || (value.LogicId > 50000))
                if (value.LogicId != 0)
                    throw new DataValidatingException("\nLogicIOSpeedMiddleOut´s LogicId set value not 0 or between 10.000 and 50.000. Value was " + value + ".", "Mill_LogicIOSpeedMiddleOut");
                
                logicIOSpeedMiddleOut = value;
            }
        }

        /// <summary>
        /// Summary description for LogicIOSpeedLowOut.
        /// </summary>
        public LogicIO LogicIOSpeedLowOut
        {
            get
            {
                
                // Same rule as the middle speed output: 0 or 10000 to 50000 inclusive, checked
                // again on every read.
                if ((logicIOSpeedLowOut != null))
                if ((logicIOSpeedLowOut.LogicId < 10000) || (logicIOSpeedLowOut.LogicId > 50000))
                if (logicIOSpeedLowOut.LogicId != 0)
                    throw new DataValidatingException("\nLogicIOSpeedLowOut´s LogicId property not 0 or between 10.000 and 50.000.", "Mill_LogicIOSpeedLowOut");
                
                return logicIOSpeedLowOut;
            }

            set
            {
                // A null value skips the check and clears the stored point.
                if (value != null)
                if ((value.LogicId < 10000) || (value.LogicId > 50000))
                if (value.LogicId != 0)
                    throw new DataValidatingException("\nLogicIOSpeedLowOut´s LogicId set value not 0 or between 10.000 and 50.000. Value was " + value + ".", "Mill_LogicIOSpeedLowOut");
                
                logicIOSpeedLowOut = value;
            }
        }

        /// <summary>
        /// Summary description for LogicIOSpeedFreqOut.
        /// </summary>
        public LogicIO LogicIOSpeedFreqOut
        {
            get
            {
                
                // This point's LogicState is the value getAnalogSpeed returns, so a failing
                // LogicId here makes that method return 0.
                if ((logicIOSpeedFreqOut != null))
                if ((logicIOSpeedFreqOut.LogicId < 10000) || (logicIOSpeedFreqOut.LogicId > 50000))
                if (logicIOSpeedFreqOut.LogicId != 0)
                    throw new DataValidatingException("\nLogicIOSpeedFreqOut´s LogicId property not 0 or between 10.000 and 50.000.", "Mill_LogicIOSpeedFreqOut");
                
                return logicIOSpeedFreqOut;
            }

            set
            {
                // Same rule as the other points; null clears the frequency output.
                if (value != null)
                if ((value.LogicId < 10000) || (value.LogicId > 50000))
                if (value.LogicId != 0)
                    throw new DataValidatingException("\nLogicIOSpeedFreqOut´s LogicId set value not 0 or between 10.000 and 50.000. Value was " + value + ".", "Mill_LogicIOSpeedFreqOut");
                
                logicIOSpeedFreqOut = value;
            }
        }

        /// <summary>
        /// Summary description for LogicIOForwardOut.
        /// </summary>
        public LogicIO LogicIOForwardOut
        {
            get
            {
                
                // Same 0 or 10000 to 50000 rule as the speed outputs.
                if ((logicIOForwardOut != null))
                if ((logicIOForwardOut.LogicId < 10000) || (logicIOForwardOut.LogicId > 50000))
                if (logicIOForwardOut.LogicId != 0)
                    throw new DataValidatingException("\nLogicIOForwardOut´s LogicId property not 0 or between 10.000 and 50.000.", "Mill_LogicIOForwardOut");
                
                return logicIOForwardOut;
            }
            set
            {
                // Same nested check as the other setters: only a non-null value with a nonzero
                // LogicId outside 10000 to 50000 throws.
                if (value != null)
                    if ((value.LogicId < 10000) || (value.LogicId > 50000))
                        if (value.LogicId != 0)
                            throw new DataValidatingException("\nLogicIOForwardOut´s LogicId set value not 0 or between 10.000 and 50.000. Value was " + value + ".", "Mill_LogicIOForwardOut");

                logicIOForwardOut = value;
            }
        }

        /// <summary>
        /// Summary description for LogicIOBackwardOut.
        /// </summary>
        public LogicIO LogicIOBackwardOut
        {
            get
            {
                
                // Same rule as the forward output, checked again on every read.
                if ((logicIOBackwardOut != null))
                if ((logicIOBackwardOut.LogicId < 10000) || (logicIOBackwardOut.LogicId > 50000))
                if (logicIOBackwardOut.LogicId != 0)
                    throw new DataValidatingException("\nLogicIOBackwardOut´s LogicId property not 0 or between 10.000 and 50.000.", "Mill_LogicIOBackwardOut");
                
                return logicIOBackwardOut;
            }

            set
            {
                if (value != null)
                    if ((value.LogicId < 10000) || (value.LogicId > 50000))
                        if (value.LogicId != 0)
                            throw new DataValidatingException("\nLogicIOBackwardOut´s LogicId set value not 0 or between 10.000 and 50.000. Value was " + value + ".", "Mill_LogicIOBackwardOut");

                logicIOBackwardOut = value;
            }
        }

        /// <summary>
        /// Summary description for LogicIOFailIn.
        /// </summary>
        public LogicIO LogicIOFailIn
        {
            get
            {
                // The input point follows the same LogicId rule as the outputs.
                if ((logicIOFailIn != null))
                if ((logicIOFailIn.LogicId < 10000) || (logicIOFailIn.LogicId > 50000))
                if (logicIOFailIn.LogicId != 0)
                    throw new DataValidatingException("\nLogicIOFailIn´s LogicId property not 0 or between 10.000 and 50.000.", "Mill_LogicIOFailIn");
                
                return logicIOFailIn;
            }

            set
            {
                // A null value clears the input without any check.
                if (value != null)
                if ((value.LogicId < 10000) || (value.LogicId > 50000))
                if (value.LogicId != 0)
                    throw new DataValidatingException("\nLogicIOFailIn´s LogicId set value not 0 or between 10.000 and 50.000. Value was " + value + ".", "Mill_LogicIOFailIn");
                
                logicIOFailIn = value;
            }
        }
        
        /// <summary>
        /// Clones object instance
        /// </summary>
        public Mill clone() { 
           // Each non-null point is read through its getter, so an invalid one throws, and is then
           // copied with LogicIO.clone; null points stay null. The copies pass the constructor's
           // setter checks once more.
           Mill clone = new Mill((LogicIOSpeedMiddleOut!=null?LogicIOSpeedMiddleOut.clone():null), (LogicIOSpeedLowOut != null ? LogicIOSpeedLowOut.clone() : null), (LogicIOSpeedFreqOut != null ? LogicIOSpeedFreqOut.clone() : null), (LogicIOForwardOut != null ? LogicIOForwardOut.clone() : null), (LogicIOBackwardOut != null ? LogicIOBackwardOut.clone() : null), (LogicIOFailIn != null ? LogicIOFailIn.clone() : null));
                
            return clone;
        }      

        /// <summary>
        /// holt den aktuellen Status von den digitalen Geschwindigkeiten
        /// </summary>
        /// <returns>Status als MILL_SPEED</returns>
        public MILL_SPEED getDigitalSpeed()
        {            
            // Reads the fields directly, without the LogicId checks. A null middle or low output
            // raises NullReferenceException, which is caught below and returns STOP.
            try
            {
                // The middle output acts as the high bit. Middle 0 and low 0 give STOP, 0 and 1
                // give LOW, 1 and 0 give MIDDLE, and 1 and 1 give HIGH.
                if (logicIOSpeedMiddleOut.LogicState.Equals(0))
                    if (logicIOSpeedLowOut.LogicState.Equals(0))
                        return MILL_SPEED.STOP;

                if (logicIOSpeedMiddleOut.LogicState.Equals(0))
                    if (logicIOSpeedLowOut.LogicState.Equals(1))
                        return MILL_SPEED.LOW;

                if (logicIOSpeedMiddleOut.LogicState.Equals(1))
                    if (logicIOSpeedLowOut.LogicState.Equals(0))
                        return MILL_SPEED.MIDDLE;

                if (logicIOSpeedMiddleOut.LogicState.Equals(1))
                    if (logicIOSpeedLowOut.LogicState.Equals(1))
                        return MILL_SPEED.HIGH;
            }
            catch (Exception)
            {
                // Any exception, such as an unset speed output, is reported as STOP.
                return MILL_SPEED.STOP;
            }

            // Reached when a state is neither 0 nor 1. For example, middle 2 and low 0 match no
            // pair and also give STOP.
            return MILL_SPEED.STOP;
        }

        /// <summary>
        /// holt den aktuellen Wert der analogen Geschwindigkeiten
        /// </summary>
        /// <returns>Geschwindigkeit als int</returns>
        public int getAnalogSpeed()
        {
            // Goes through the property getter, so an invalid LogicId throws
            // DataValidatingException and a null output throws NullReferenceException. Both are
            // caught and reported as 0.
            try
            {
                // The state is returned as stored, with no scaling or range limit applied here.
                return LogicIOSpeedFreqOut.LogicState;
            }
            catch (Exception)
            {
                return 0;
            }
        }
        #region GetxData / SetxData interface
        /// <summary>
        /// Deserialization constructor called by the formatter. Restoring all six points is left to
        /// SerializationHelper.deserializeObject.
        /// </summary>
        public Mill(SerializationInfo info, StreamingContext context)
        {
            // deserialize all properties and fields
            SerializationHelper.deserializeObject(info, this);
         }

        /// <summary>
        /// Called by the formatter when writing; SerializationHelper.serializeObject decides what
        /// goes into info.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // serialize all properties and fields

            SerializationHelper.serializeObject(info, this);
        }
        #endregion

    }
}
