using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// This object is used to store/read scale settings.
    /// </summary>
    [Serializable]
    public class ScaleSettings : ISerializable
    {
        /// <summary>
        /// we allow only an gain of 3, so this is fixed in the sql table definition
        /// </summary>
        private const int gain = 3;

        /// <summary>
        /// we allow only an internal calibration, so this is fixed in the sql table definition
        /// </summary>
        private const CALIBRATION calibration = CALIBRATION.INTERNAL_CALIBRATION;

        /// <summary>
        /// we allow only an 16 bit resolution, so this is fixed in the sql table definition
        /// </summary>
        private const SCALE_RESOLUTION scaleResolution = SCALE_RESOLUTION.SCALE_RESOLUTION_16_bit;

        /// <summary>
        /// scale id
        /// </summary>
        private int scaleId = 0;

        /// <summary>
        /// time constant
        /// </summary>
        private int timeConstant = 5;

        /// <summary>
        /// notch filter setting
        /// </summary>
        private NOTCH_FILTER notchFilter = NOTCH_FILTER.NOTCH_FILTER_50_HZ;

        /// <summary>
        /// nominal sensitivity
        /// </summary>
        private NOMINAL_SENSITIVITY nominalSensitivity = NOMINAL_SENSITIVITY.NS_2mV_V;

        /// <summary>
        /// bridge voltage excitation
        /// </summary>
        private BRIDGE_VOLTAGE bridgeVoltage = BRIDGE_VOLTAGE.V10;

        /// <summary>
        /// input/output resistance
        /// </summary>
        private int inputOutputResistance = 350;

        /// <summary>
        /// number of load cells
        /// </summary>
        private int numberOfLoadCelles = 0;

        public ScaleSettings()
        {
        }

        /// <summary>
        /// Constructor to init the object with values form the database.
        /// </summary>
        /// <param name="dbScaleId">scale id</param>
        /// <param name="dbTimeConstant">time constant</param>
        /// <param name="dbNotchFilter">notch filter as int send from the database</param>
        /// <param name="dbNominalSensitivity">nominal sensitivity as int send from the database</param>
        /// <param name="dbBridgeVoltage">brigde voltage as int send from the database</param>
        /// <param name="dbInputOutputResistance">input/output resistance</param>
        /// <param name="dbNumberOfLoadCelles">number of load cells</param>
        public ScaleSettings(int dbScaleId,
                             int dbTimeConstant, 
                             int dbNotchFilter, 
                             int dbNominalSensitivity, 
                             int dbBridgeVoltage, 
                             int dbInputOutputResistance,
                             int dbNumberOfLoadCelles)
        {
            // Only ScaleId and NotchFilter are range-checked in this class. TimeConstant,
            // NominalSensitivity, BridgeVoltage, InputOutputResistance and NumberOfLoadCelles are
            // stored exactly as given. ScaleId must be 0 to 5 inclusive, so 6 throws before any
            // other member is set.
            this.ScaleId = dbScaleId;
            this.TimeConstant = dbTimeConstant;
            // NotchFilter is validated with Enum.IsDefined, so an unknown database code throws.
            // The casts for NominalSensitivity and BridgeVoltage below have no such check: an
            // undefined number is kept as an enum value without a name.
            this.NotchFilter = (NOTCH_FILTER)dbNotchFilter;
            this.NominalSensitivity = (NOMINAL_SENSITIVITY)dbNominalSensitivity;
            this.BridgeVoltage = (BRIDGE_VOLTAGE)dbBridgeVoltage;
            this.InputOutputResistance = dbInputOutputResistance;
            // NumberOfLoadCelles is not bounded, so 0 or a negative count is stored unchanged.
            this.NumberOfLoadCelles = dbNumberOfLoadCelles;
        }

        /// <summary>
        /// Constructor to init the object.
        /// </summary>
        /// <param name="scaleId">scale id</param>
        /// <param name="timeConstant">time constant</param>
        /// <param name="notchFilter">notch filter</param>
        /// <param name="nominalSensitivity">nominal sensitivity</param>
        /// <param name="bridgeVoltage">brigde voltage</param>
        /// <param name="inputOutputResistance">input/output resistance</param>
        /// <param name="numberOfLoadCelles">number of load cells</param>
        public ScaleSettings(int scaleId,
                             int timeConstant, 
                             NOTCH_FILTER notchFilter, 
                             NOMINAL_SENSITIVITY nominalSensitivity, 
                             BRIDGE_VOLTAGE bridgeVoltage, 
                             int inputOutputResistance,
                             int numberOfLoadCelles)
        {
            // This constructor does the same as the int-based one but takes typed enums. The same
            // rules apply: ScaleId must be 0 to 5, and NotchFilter must be a defined member. The
            // other values are accepted as they are.
            this.ScaleId = scaleId;
            this.TimeConstant = timeConstant;
            // Even with the typed parameter, a caller can pass a cast number that is not a member.
            // The NotchFilter setter still rejects it.
            this.NotchFilter = notchFilter;
            this.NominalSensitivity = nominalSensitivity;
            // BridgeVoltage has no validation, so any value passed here, defined or not, is
            // stored.
            this.BridgeVoltage = bridgeVoltage;
            this.InputOutputResistance = inputOutputResistance;
            // Gain, Calibration and ScaleResolution are not set here. Their getters always return
            // the class constants, gain 3, internal calibration and 16-bit resolution, and their
            // setters discard whatever is assigned.
            this.NumberOfLoadCelles = numberOfLoadCelles;
        }

        #region Properties

        /// <summary>
        /// property id, hold external scale id 
        /// </summary>
        public int ScaleId { set { if (0 > value || value > 5) throw new DataValidatingException("\nScaleId set value not between 0 and 5. Value was " + value + ".", "ScaleSettings_ScaleId"); scaleId = value; } get { if (0 > scaleId || scaleId > 5) throw new DataValidatingException("\nScaleId property not between 0 and 5.", "ScaleSettings_ScaleId"); return scaleId; } }

        /// <summary>
        /// property TimeConstant
        /// </summary>
        public int TimeConstant { set { timeConstant = value; } get { return timeConstant; } }

        /// <summary>
        /// property NotchFilter, set over overloaded constructors
        /// </summary>
        public NOTCH_FILTER NotchFilter { set { if (!Enum.IsDefined(typeof(NOTCH_FILTER), value)) throw new DataValidatingException("\nNotchFilter set value not a valid enum. Value was " + value + ".", "ScaleSettings_NotchFilter"); notchFilter = value; } get { if (!Enum.IsDefined(typeof(NOTCH_FILTER), notchFilter)) throw new DataValidatingException("\nNotchFilter property not a valid enum.", "ScaleSettings_NotchFilter"); return notchFilter; } }

        /// <summary>
        /// property NominalSensitivity, set over overloaded constructors
        /// </summary>
        public NOMINAL_SENSITIVITY NominalSensitivity { set { nominalSensitivity = value; } get { return nominalSensitivity; } }

        /// <summary>
        /// property BridgeVoltage, set over overloaded constructors
        /// </summary>
        public BRIDGE_VOLTAGE BridgeVoltage { set { bridgeVoltage = value; } get { return bridgeVoltage; } }

        /// <summary>
        /// property InputOutputResistance
        /// </summary>
        public int InputOutputResistance { set { inputOutputResistance = value; } get { return inputOutputResistance; } }

        /// <summary>
        /// property NumberOfLoadCelles
        /// </summary>
        public int NumberOfLoadCelles { set { numberOfLoadCelles = value; } get { return numberOfLoadCelles; } }

        /// <summary>
        /// property Gain
        /// </summary>
        public int Gain { set { } get { return gain; } }

        /// <summary>
        /// property Calibration
        /// </summary>
        public CALIBRATION Calibration { set { } get { return calibration; } }

        /// <summary>
        /// property ScaleResolution
        /// </summary>
        public SCALE_RESOLUTION ScaleResolution { set { } get { return scaleResolution; } }

        #endregion

        #region Constructors and Methods for the Serialization
        /// <summary>
        /// Restoring fields is left to SerializationHelper. The three constant-backed properties
        /// still return their constants whatever the stream holds, because their setters ignore the
        /// assignment.
        /// </summary>
        public ScaleSettings(SerializationInfo info, StreamingContext context)
        {
            SerializationHelper.deserializeObject(info, this);
        }

        /// <summary>
        /// Serialization is handled by SerializationHelper and must stay symmetric with
        /// deserializeObject above.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            SerializationHelper.serializeObject(info, this);
        }
        #endregion

    }
}
