using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// The channel numbers are const values, so the compiler copies them into the callers' code.
    /// After changing a value, every assembly that uses it must be rebuilt, or it keeps the old
    /// number. The instance only exists for serialization.
    /// </summary>
    public class Defines : ISerializable
    {
        public static Defines Instance 
        {           
            get
            {
                // Creation happens under the lock, so only one instance is ever made.
                lock (syncObject)
                {
                    if (instance == null)
                    {
                        instance = new Defines();
                    }
                    return instance;
                }
            }
        }
   
        /// <summary>
        /// Time interval betweent the polls on scale.
        /// Currently takes the value of 25ms
        /// </summary>
        public const int SCALEPOLLINTERVAL = 25;

        #region OFFSETS

        /// <summary>
        /// Logical ids are grouped in blocks of 10000 per channel kind: digital out 1xxxx, digital
        /// in 2xxxx, analog out 3xxxx and analog in 4xxxx. Some names share a value, for example
        /// 14000, 24000, 24600 and 26700. A reverse lookup by value cannot tell those names apart.
        /// </summary>
        public const int DIGITALOUTOFFSET = 10000;
        public const int DIGITALOUTLAST = 19999;

        /// <summary>
        /// These two ids lie inside the digital out block.
        /// </summary>
        public const int SCALEACTIVEOUTOFFSET = 13026;
        public const int INTAKE_VALVE_OVER_SCALE_OFFSET = 13029;

        
        /// <summary>
        /// Every DI constant below should stay within 20000 to 29999.
        /// </summary>
        public const int DIGITALINOFFSET = 20000;
        public const int DIGITALINLAST = 29999;

        /// <summary>
        /// Gives 99 section ids, from 21101 to 21199 inclusive.
        /// </summary>
        public const int SECTIONWATERUSAGEINOFFSET = 21101;
        public const int SECTIONWATERUSAGEINLAST = 21199;

        /// <summary>
        /// The bottom and top sensor ids are adjacent, 23008 and 23009.
        /// </summary>
        public const int TANK_BOTTOM_SENSOR_LOGICALID_OFFSET = 23008;
        public const int TANK_TOP_SENSOR_LOGICALID_OFFSET = 23009;

        /// <summary>
        /// Every analog out constant, such as 34401, lies within this block.
        /// </summary>
        public const int ANALOGOUTOFFSET = 30000;
        public const int ANALOGOUTLAST = 39999;
        
        public const int ANALOGINOFFSET = 40000;
        public const int ANALOGINLAST = 49999;

        /// <summary>
        /// The weighing signal is 43001 and pH is 43003, both in the analog in block.
        /// </summary>
        public const int SCALEWEIGHINGSIGNALOFFSET = 43001;
        public const int SCALEPHINOFFSET = 43003;
        
        /// <summary>
        /// Lies in the analog in block. With a step of 1 per section, section n is read at 41101 +
        /// n - 1.
        /// </summary>
        public const int SECTIONTEMPERATUREINOFFSET = 41101;

        /// <summary>
        ///When going to look for the the digital input in db, this is the value to use if
        ///logical id must be increased to reach the next section
        /// </summary>        
        public const int JUMPTONEXTSECTIONDIGITALOUT = 1;

        /// <summary>
        ///When going to look for the the digital input in db, this is the value to use if
        ///logical id must be increased to reach the next section
        /// </summary>        
        public const int JUMPTONEXTSECTIONDIGITALIN = 1;

        /// <summary>
        ///When going to look for the the digital input in db, this is the value to use if
        ///logical id must be increased to reach the next section
        /// </summary>        
        public const int JUMPTONEXTSECTIONSILODIGITALIN = 1;

        
        /// <summary>
        /// Pens are spaced 100 ids apart, so the pen after 24000 is at 24100.
        /// </summary>
        public const int JUMPTONEXTPENDIGITALIN = 100;

        /// <summary>
        /// Scales are spaced 100 ids apart, so the scale after 43001 is at 43101.
        /// </summary>
        public const int JUMPTONEXTSCALEANALOGIN = 100;


        /// <summary>
        ///When going to look for the the analog input in db, this is the value to use if
        ///logical id must be increased to reach the next section
        /// </summary>        
        public const int JUMPTONEXTSECTIONANALOGIN = 1;

        /// <summary>
        /// DI_C_TransportEquipment
        /// </summary>
        public const int MP_TRANSPORT_EQUIPMENT_DIGITAL_OUT = 14000;

        /// <summary>
        /// DI_A_KettenwaechterTE
        /// </summary>
        public const int MP_TRANSPORT_EQUIPMENT_REVOLUTION_GUARD_DIGITAL_IN = 24000; // Input

        /// <summary>
        /// DI_A_ThermikabwurfTE
        /// </summary>
        public const int MP_TRANSPORT_EQUIPMENT_THERMAL_DROP_DIGITAL_IN = 24600;

        #endregion
        
        /// <summary>
        /// DO_C_DFSectionLightOn
        /// </summary>
        public const int DF_SECTION_LIGHT_DIGITAL_OUT = 11800;
        /// <summary>
        /// Lies in the digital out block, next to the scale outputs at 13026 and 13029.
        /// </summary>
        public const int BOTTOM_BAMPER_OPEN = 13020;

        /// <summary>
        /// DO_C_PositionR1 
        /// </summary>
        public const int SET_TWO_WAY_DISTRIBUTOR_TO_POSITION_1 = 13031;
        /// <summary>
        /// DO_C_PositionR2
        /// </summary>
        public const int SET_TWO_WAY_DISTRIBUTOR_TO_POSITION_2 = 13032;

        #region DeliveryPlantOne

        /// <summary>
        /// DO_C_AktPWEAntriebA1
        /// </summary>
        public const int DF_DELIVERYPLANT_ONE_ACTIVATE_POWERLINE_DRIVE_UNIT_DIGITAL_OUT = 14000;
        /// <summary>
        /// DO_C_AktAuslauf1
        /// </summary>
        public const int DF_DELIVERYPLANT_ONE_OUTLET_DIGITAL_OUT = 14100;

        #endregion

        #region DeliveryPlantTwo

        /// <summary>
        /// DO_AktPWEAntriebA1
        /// </summary>
        public const int DF_DELIVERYPLANT_TWO_ACTIVATE_POWERLINE_DRIVE_UNIT_DIGITAL_OUT = 14500;
        /// <summary>
        /// DO_AktAuslauf1
        /// </summary>
        public const int DF_DELIVERYPLANT_TWO_OUTLET_DIGITAL_OUT = 14600;

        #endregion

        #region MixsiloActuator
        /// <summary>
        /// DO_C_OpenR1 
        /// </summary>
        public const int DF_MIXSILO_RETURN_OUTLET_DELIVERYPLANT_ONE_DIGITAL_OUT = 15000;
        /// <summary>
        /// DO_C_OpenR2
        /// </summary>
        public const int DF_MIXSILO_RETURN_OUTLET_DELIVERYPLANT_TWO_DIGITAL_OUT = 15200;

        /// <summary>
        /// DO_C_ActivPrimaryDF1
        /// </summary>
        public const int DF_FEEDHOPPER_DELIVERYPLANT_ONE_ACTIVATE_PRIMARY_DIGITAL_OUT = 15400;
        /// <summary>
        /// DO_C_ActivPrimaryDF2
        /// </summary>
        public const int DF_FEEDHOPPER_DELIVERYPLANT_TWO_ACTIVATE_PRIMARY_DIGITAL_OUT = 15500;
        /// <summary>
        /// DO_C_ActivSecondaryDF1
        /// </summary>
        public const int DF_FEEDHOPPER_DELIVERYPLANT_ONE_ACTIVATE_SECONDARY_DIGITAL_OUT = 15600;
        /// <summary>
        /// DO_C_ActivSecondaryDF2
        /// </summary>
        public const int DF_FEEDHOPPER_DELIVERYPLANT_TWO_ACTIVATE_SECONDARY_DIGITAL_OUT = 15700;

        #endregion

        #region SectionActuator
        /// <summary>
        /// DO_C_ActivPWEAntriebF
        /// </summary>
        public const int DF_SECTION_FORWARD_POWERLINE_DRIVE_UNIT_DIGITAL_OUT = 16000;
        /// <summary>
        /// DO_C_Links
        /// </summary>
        public const int SECTION_RUN_LEFT = 16001;
        /// <summary>
        /// DO_C_ActivPWEAntriebR
        /// </summary>
        public const int DF_SECTION_BACKWARD_POWERLINE_DRIVE_UNIT_DIGITAL_OUT = 16100;
        /// <summary>
        /// DO_C_Rechts
        /// </summary>
        public const int SECTION_RUN_RIGHT = 16101;
        /// <summary>
        /// DO_C_OpenSilo
        /// </summary>
        public const int DF_SECTION_SECTIONSILO_OUTLET_DIGITAL_OUT = 16200;

        /// <summary>
        /// DO_C_Austragen
        /// </summary>
        public const int DF_SECTION_FEEDHOPPER_DIGITAL_OUT = 16900;
        /// <summary>
        /// DO_C_Austragen
        /// </summary>
        public const int SECTION_FEED_HOPPER = 16901;

        /// <summary>
        /// DO_C_OpenR
        /// </summary>
        public const int DF_SECTIONSILO_RETURN_OUTLET_DIGITAL_OUT = 16300;

        #endregion

        #region ThermalDropActuator

        /// <summary>
        /// DO_C_EinlaufKomponentenabbuchung
        /// </summary>
        public const int DF_THERMAL_DROP_INTAKE_OF_COMPONENT = 22000;

        /// <summary>
        /// DO_C_VorbereitungKomponentenabbuchung
        /// </summary>
        public const int DF_THERMAL_DROP_PREPERATION_OF_COMPONENT = 22100;

        /// <summary>
        /// DO_C_Mitlaufgeraet
        /// </summary>
        public const int DF_THERMAL_DROP_COFUNCTIONING_EQUIPMENT = 22200;

        #endregion



        #region MixsiloSensor
        /// <summary>
        /// DI_C_SammelsiloAlarmBG
        /// </summary>
        public const int DF_MIXSILO_ALARM_LIMIT_DIGITAL_IN = 22300;

        /// <summary>
        /// DI_C_SammelsiloVoll
        /// </summary>
        public const int DF_MIXSILO_FULL_SENSOR_DIGITAL_IN = 22400;

        /// <summary>
        /// DI_C_VerschlussTrichterZu
        /// </summary>
        public const int DF_INTAKE_OUTLET_CLOSED = 22500;

        #endregion


        #region Thermikabwurf - NOT USED YET
        /// <summary>
        /// DI_A_ExterneFehler1
        /// </summary>
        public const int DF_EXTERNAL_ERROR_TANK_1 = 23001;
        /// <summary>
        /// DI_A_MangelDruckluft
        /// </summary>
        public const int DF_AIRPRESSURE_TO_LOW = 23002;

        /// <summary>
        /// DI_A_Thermikabwurf1
        /// </summary>
        public const int DF_THERMAL_DROP_TANK_1 = 23003;
        /// <summary>
        /// DI_A_ThermikabwurfR
        /// </summary>
        public const int DF_THERMAL_DROP_AGITATOR = 23004;
        /// <summary>
        /// DI_A_ThermikabwurfM
        /// </summary>
        public const int DF_THERMAL_DROP_MILL = 23006;
        #endregion

        #region TwoWayDistributor
        /// <summary>
        /// DI_C_ZweiwegeventilR1
        /// </summary>
        public const int TWO_WAY_DISTRUBTOR_POSITION_1_REPORTING_UNIT = 23031; // Abloading terminals
        /// <summary>
        /// DI_C_ZweiwegeventilR2
        /// </summary>
        public const int TWO_WAY_DISTRUBTOR_POSITION_2_REPORTING_UNIT = 23032; //Automatik
        #endregion

        #region BufferContainerEmptySensor
        /// <summary>
        /// DI_A_PendelbehaelterLeerR1
        /// </summary>
        public const int BUFFERCONTAINER_EMPTY_SENSOR_FOR_DELIVERYPLANT_1 = 23033;
        /// <summary>
        /// DI_A_PendelbehaelterLeerR2
        /// </summary>
        public const int BUFFERCONTAINER_EMPTY_SENSOR_FOR_DELIVERYPLANT_2 = 23034;
        #endregion

        #region DeliveryPlantOne

        /// <summary>
        /// DI_A_KettenbruchA1
        /// </summary>
        public const int DF_DELIVERYPLANT_ONE_BROKEN_CHAIN_SWITCH_DIGITAL_IN = 24000; // Input

        /// <summary>
        /// DI_A_KettenwaechterA1             
        /// </summary>
        public const int DF_DELIVERYPLANT_ONE_REVOLUTION_GUARD_DIGITAL_IN = 24020;

        /// <summary>
        /// DI_A_ThermikabwurfA1
        /// </summary>
        public const int DF_DELIVERYPLANT_ONE_THERMAL_DROP_DIGITAL_IN = 24040;

        /// <summary>
        /// DI_C_AuslaufOffen1 
        /// </summary>
        public const int DF_DELIVERYPLANT_ONE_OUTLET_OPEN_FEEDBACK_DIGITAL_IN = 24100;

        /// <summary>
        /// DI_C_AuslaufZu1
        /// </summary>
        public const int DF_DELIVERYPLANT_ONE_OUTLET_CLOSED_FEEDBACK_DIGITAL_IN = 24200;

        /// <summary>
        /// DI_A_PulszaehlerA1
        /// </summary>
        public const int DF_DELIVERYPLANT_ONE_PULSE_COUNTER_DIGITAL_IN = 24401;

        /// <summary>
        /// DI_C_PrimaerdosiererA1
        /// </summary>
        public const int DF_DELIVERYPLANT_ONE_PRIMARY_FEEDHOPPER_ERROR_DIGITAL_IN = 24402;

        /// <summary>
        /// DI_C_SekundaerdosiererA1        
        /// </summary>
        public const int DF_DELIVERYPLANT_ONE_SECONDARY_FEEDHOPPER_ERROR_DIGITAL_IN = 24403;

        /// <summary>
        /// DI_A_ImpulsezaehlerA1
        /// </summary>
        public const int DF_DELIVERYPLANT_ONE_PRIMARY_FEEDHOPPER_DISC_COUNTER_DIGITAL_IN = 24404;

        /// <summary>
        /// DI_A_ImpulszaehlerA1
        /// </summary>
        public const int DF_DELIVERYPLANT_ONE_SECONDARY_FEEDHOPPER_DISC_COUNTER_DIGITAL_IN = 24405;
        #endregion

        #region DeliveryPlantTwo

        /// <summary>
        /// DI_A_KettenbruchA2
        /// </summary>
        public const int DF_DELIVERYPLANT_TWO_BROKEN_CHAIN_SWITCH_DIGITAL_IN = 24500; // Input

        /// <summary>
        /// DI_A_KettenwaechterA2
        /// </summary>
        public const int DF_DELIVERYPLANT_TWO_REVOLUTION_GUARD_DIGITAL_IN = 24520;

        /// <summary>
        /// DI_A_ThermikabwurfA2
        /// </summary>
        public const int DF_DELIVERYPLANT_TWO_THERMAL_DROP_DIGITAL_IN = 24540;

        /// <summary>
        /// DI_C_AuslaufOffen2
        /// </summary>
        public const int DF_DELIVERYPLANT_TWO_OUTLET_OPEN_FEEDBACK_DIGITAL_IN = 24600;

        /// <summary>
        /// DI_C_AuslaufZu2
        /// </summary>
        public const int DF_DELIVERYPLANT_TWO_OUTLET_CLOSED_FEEDBACK_DIGITAL_IN = 24700;

        /// <summary>
        /// DI_A_PulszaehlerA2
        /// </summary>
        public const int DF_DELIVERYPLANT_TWO_PULSE_COUNTER_DIGITAL_IN = 24901;

        /// <summary>
        /// DI_C_PrimaerdosiererA2
        /// </summary>
        public const int DF_DELIVERYPLANT_TWO_PRIMARY_FEEDHOPPER_ERROR_DIGITAL_IN = 24902;

        /// <summary>
        /// DI_C_SekundaerdosiererA2
        /// </summary>
        public const int DF_DELIVERYPLANT_TWO_SECONDARY_FEEDHOPPER_ERROR_DIGITAL_IN = 24903;

        /// <summary>
        /// DI_A_ImpulszaehlerA2
        /// </summary>
        public const int DF_DELIVERYPLANT_TWO_PRIMARY_FEEDHOPPER_DISC_COUNTER_DIGITAL_IN = 24904;

        /// <summary>
        /// DI_A_ImpulszaehlerA2
        /// </summary>
        public const int DF_DELIVERYPLANT_TWO_SECONDARY_FEEDHOPPER_DISC_COUNTER_DIGITAL_IN = 24905;

        #endregion

        #region SammelsiloKlappen

        /// <summary>
        /// DI_C_RueckfuehrklappeOffenR1
        /// </summary>
        public const int DF_MIXSILO_RETURN_OUTLET_OPEN_DELIVERYPLANT_ONE_DIGITAL_IN = 25000;

        /// <summary>
        /// DI_C_RueckfuehrklappeZuR1
        /// </summary>
        public const int DF_MIXSILO_RETURN_OUTLET_CLOSED_DELIVERYPLANT_ONE_DIGITAL_IN = 25100;

        /// <summary>
        /// DI_C_RueckfuehrklappeOffenR2
        /// </summary>
        public const int DF_MIXSILO_RETURN_OUTLET_OPEN_DELIVERYPLANT_TWO_DIGITAL_IN = 25200;

        /// <summary>
        /// DI_C_RueckfuehrklappeZuR2
        /// </summary>
        public const int DF_MIXSILO_RETURN_OUTLET_CLOSED_DELIVERYPLANT_TWO_DIGITAL_IN = 25300;

        /// <summary>
        /// DI_A_ErrorDF1
        /// </summary>
        public const int DF_MIXSILO_ONE_FEEDHOPPER_ERROR = 25400;

        /// <summary>
        /// DI_A_ErrorDF2
        /// </summary>
        public const int DF_MIXSILO_TWO_FEEDHOPPER_ERROR = 25500;

        /// <summary>
        /// DI_C_SammelsiloLeer
        /// </summary>
        public const int DF_MIXSILO_EMPTY_SENSOR_DIGITAL_IN = 25600;

        #endregion

        #region Strecke

        /// <summary>
        /// DI_A_Kettenbruch
        /// </summary>
        public const int DF_SECTION_BROKEN_CHAIN_SWITCH_DIGITAL_IN = 25800; // Input
        /// <summary>
        /// DI_A_Kettenbruch
        /// </summary>
        public const int SECTION_CHAIN_BROKEN = 25801;

        /// <summary>
        /// DI_A_Kettenwaechter
        /// </summary>
        public const int DF_SECTION_REVOLUTION_GUARD_DIGITAL_IN = 25900; // Input
        /// <summary>
        /// DI_A_StrecKettenwaechter
        /// </summary>
        public const int SECTION_ROUNDTURN_WATCH = 25901;
        /// <summary>
        /// DI_A_PendelbehaelterLeerStrecke
        /// </summary>
        public const int DF_SECTION_THERMAL_DROP_DIGITAL_IN = 26000;
        /// <summary>
        /// DI_A_ThermikabwurfVert
        /// </summary>
        public const int SECTION_DISTRIBUTOR_THERMAL_DROP = 26001;

        /// <summary>
        /// DI_C_SammelsiloUeberlauf
        /// </summary>
        public const int DF_SECTION_OVERFLOW_SENSOR_DIGITAL_IN = 26100;

        /// <summary>
        /// DI_C_SammelsiloAuslaufOffen
        /// </summary>
        public const int DF_SECTION_SECTIONSILO_OUTLET_OPEN_DIGITAL_IN = 26200;

        /// <summary>
        /// DI_C_SammelsiloAuslaufZu
        /// </summary>
        public const int DF_SECTION_SECTIONSILO_OUTLET_CLOSED_DIGITAL_IN = 26300;

        /// <summary>
        /// DI_C_SammelsiloFull
        /// </summary>
        public const int DF_SECTIONSILO_TOP_SENSOR_DIGITAL_IN = 26400;
        /// <summary>
        /// ID_NN_C_021
        /// </summary>
        public const int SECTIONSILO_FULL_SENSOR_OFFSET = 26401;

        /// <summary>
        /// DI_C_SammelsiloNormal
        /// </summary>
        public const int DF_SECTIONSILO_MIDDLE_SENSOR_DIGITAL_IN = 26500;
        /// <summary>
        /// ID_NN_C_022
        /// </summary>
        public const int SECTIONSILO_LEVEL_SENSOR_OFFSET = 26501;

        /// <summary>
        /// DI_C_SammelsiloLeer
        /// </summary>
        public const int DF_SECTIONSILO_BOTTOM_SENSOR_DIGITAL_IN = 26600;
        /// <summary>
        /// ID_NN_C_023
        /// </summary>
        public const int SECTIONSILO_EMPTY_SENSOR_OFFSET = 26601;

        /// <summary>
        /// DI_C_PwEChargierenVoll
        /// </summary>
        public const int DF_SECTION_FORWARD_FULL_DIGITAL_IN = 26700;
        /// <summary>
        /// ID_NN_C_016
        /// </summary>
        public const int SECTION_EMPTY_SENSOR_OFFSET = 26700;

        /// <summary>
        /// DI_C_PwEEntladenVoll
        /// </summary>
        public const int DF_SECTION_BACKWARD_FULL_DIGITAL_IN = 26800;
        /// <summary>
        /// ID_NN_C_017
        /// </summary>
        public const int SECTION_FULL_SENSOR_OFFSET = 26801;
        /// <summary>
        /// DI_A_ErrorDF
        /// </summary>
        public const int DF_SECTION_FEEDHOPPER_ERROR_DIGITAL_IN = 26900;
        /// <summary>
        /// DI_A_ErrorDF
        /// </summary>
        public const int SECTION_FEEDHOPPER_ERROR = 26901;

        /// <summary>
        /// DI_C_StreckeAuslaufZu
        /// </summary>
        public const int DF_SECTIONSILO_RETURN_OUTLET_OPEN_DIGITAL_IN = 27000;
        /// <summary>
        /// DI_C_StreckeAuslaufOffen
        /// </summary>
        public const int DF_SECTIONSILO_RETURN_OUTLET_CLOSED_DIGITAL_IN = 27100;
        #endregion

        #region DeliveryPlant One

        /// <summary>
        /// AI_C_1_A1_1_DosAuslP
        /// </summary>
        public const int DF_DELIVERYPLANT_ONE_PRIMARY_FEEDHOPPER_ANALOG_OUT = 34401;
        /// <summary>
        /// AI_C_1_A1_2_DosAuslS
        /// </summary>
        public const int DF_DELIVERYPLANT_ONE_SECONDARY_FEEDHOPPER_ANALOG_OUT = 34402;

        #endregion

        #region DeliveryPlant Two

        /// <summary>
        /// AI_C_1_A2_1_DosAuslP
        /// </summary>
        public const int DF_DELIVERYPLANT_TWO_PRIMARY_FEEDHOPPER_ANALOG_OUT = 34901;
        /// <summary>
        /// AI_C_1_A2_2_DosAuslS
        /// </summary>
        public const int DF_DELIVERYPLANT_TWO_SECONDARY_FEEDHOPPER_ANALOG_OUT = 34902;
        #endregion

        #region ISerializable Members

        /// <summary>
        /// Constructor to deserialize an instance of this class after serialization
        /// </summary>
        /// <param name="info">The serialization info section of the object serialized</param>
        /// <param name="context">The stream where this instance was serialized</param>
        public Defines(SerializationInfo info, StreamingContext context)
        {
            //Deserialize the object
            SerializationHelper.deserializeObject(info, this);
        }

        /// <summary>
        /// Method to Serialize an instance of this object
        /// </summary>
        /// <param name="info">The serialization info section of the object to be serialized</param>
        /// <param name="context">Thre stream where the instance should be serialized</param>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            //Serialize the object
            SerializationHelper.serializeObject(info, this);
        }

        #endregion

        private static Defines instance = null;
        private static object syncObject = new object();
        
        /// <summary>
        /// The constructor is private, so instances come only from Instance or from
        /// deserialization.
        /// </summary>
        private Defines()
        {
            
        }
    }
}
