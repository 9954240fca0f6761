/*
 * Holds the data objects that a plant control server passes around: manual equipment settings,
 * scheduled tasks, a sort order for mix components and the progress of a tank-to-mix-silo
 * delivery. ManualOperation starts every setting at a fixed default, and clone copies settings
 * property by property into a fresh instance. Task keeps the timing and type tag shared by
 * scheduled jobs, and MidnightCalculationTask adds backup and data-age settings. Each
 * ISerializable class hands both directions of serialization to SerializationHelper, so its
 * deserialization constructor and GetObjectData must stay matched. The one range check in these
 * classes is on AnalogFeedPumpSpeed.
 */
#region Using directives

using System;
using System.Collections;
using System.Runtime.Serialization;

#endregion

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities 
{
	#region ManualOperation
	
	/// <summary>
	/// Manual control settings for the plant equipment. Each field starts at a fixed default, so a
	/// new instance describes stopped equipment with every listed valve and relay off.
	/// </summary>
	[Serializable]
	public class ManualOperation : ISerializable
	{
        /// <summary>
        /// Field initializers run before this empty body. The new object therefore already has its
        /// defaults, including a DeliveryplantlevelList object, and needs no further setup before
        /// use.
        /// </summary>
        public ManualOperation()
        {
        }
        /// <summary>
        /// Starts at -1, while the other id and number fields start at 1 or 0. Code reading ScaleNo
        /// can therefore tell an unset scale from scale 1.
        /// </summary>
        private int scaleNo=-1;
        /// <summary>
        /// The setter stores any int without a check. A caller can put -1 back to mark the scale as
        /// unset again, and clone carries -1 over unchanged.
        /// </summary>
        public int ScaleNo
        {
            get {return scaleNo;}
            set {scaleNo=value;}
        }
        /// <summary>
        /// Agitator, valves, pumps, mill and directions all default to their STOP or ZERO enum
        /// value.
        /// </summary>
        private AgitatorSpeed digitalAgitatorSpeed=AgitatorSpeed.STOP;
        /// <summary>
        /// Digital and analog agitator speeds are stored apart. Setting one leaves the other as it
        /// was, and nothing in this class keeps them consistent.
        /// </summary>
        public AgitatorSpeed DigitalAgitatorSpeed
        {
            get {return digitalAgitatorSpeed;}
            set {digitalAgitatorSpeed=value;}
        }
        private int analogAgitatorSpeed=0;
        /// <summary>
        /// Unlike AnalogFeedPumpSpeed, this analog speed has no range check, so negative values or
        /// values above 100 are stored and returned as given.
        /// </summary>
        public int AnalogAgitatorSpeed
        {
            get {return analogAgitatorSpeed;}
            set {analogAgitatorSpeed=value;}
        }
        private SHUTOFF_VALVE shutOffValve=SHUTOFF_VALVE.STOP;
        public SHUTOFF_VALVE ShutOffValve
        {
            get {return shutOffValve;}
            set {shutOffValve=value;}
        }
        /// <summary>
        /// The setter stores any THROTTLE_VALVE value. That includes an integer cast to the enum
        /// that matches no named member, since C# does not restrict enum casts.
        /// </summary>
        private THROTTLE_VALVE throttleValve=THROTTLE_VALVE.ZERO;
        public THROTTLE_VALVE ThrottleValve
        {
            get {return throttleValve;}
            set {throttleValve=value;}
        }
        /// <summary>
        /// Starts at 1 rather than a marker value, so a new instance already points at circuit 1.
        /// </summary>
        private int pipeCircuitNo=1;
        public int PipeCircuitNo
        {
            get {return pipeCircuitNo;}
            set {pipeCircuitNo=value;}
        }
        private FEED_PUMP_SPEED digitalFeedPumpSpeed=FEED_PUMP_SPEED.STOP;
        public FEED_PUMP_SPEED DigitalFeedPumpSpeed
        {
            get {return digitalFeedPumpSpeed;}
            set {digitalFeedPumpSpeed=value;}
        }
        /// <summary>
        /// Kept within 0 to 100 by both accessors.
        /// </summary>
        private int analogFeedPumpSpeed=0;
        /// <summary>
        /// The getter and the setter throw with the same message text and the same key string. A
        /// handler that catches DataValidatingException cannot tell from the key alone whether a
        /// read or a write failed.
        /// </summary>
        public int AnalogFeedPumpSpeed
        {
            get 
            {
                // The getter rechecks the 0..100 range as well as the setter. A value that reaches
                // the field without the setter, for example through deserialization, throws on
                // first read instead of being passed on.
                if(analogFeedPumpSpeed<0 || analogFeedPumpSpeed>100)
                    throw new DataValidatingException("\nAnalogFeedPumpSpeed not between 0 and 100. Value was " + analogFeedPumpSpeed + ".", "ManualOperation_AnalogFeedPumpSpeed");
                return analogFeedPumpSpeed;
            }
            set
            {
                // Accepts 0 to 100 inclusive. 100 passes, while 101 or -1 throws
                // DataValidatingException and leaves the stored value unchanged.
                if(value<0 || value>100)
                    throw new DataValidatingException("\nAnalogFeedPumpSpeed not between 0 and 100. Value was " + value + ".", "ManualOperation_AnalogFeedPumpSpeed");
                analogFeedPumpSpeed=value;
            }
        }
        /// <summary>
        /// Plain flag with no side effect. Setting it starts nothing in this class.
        /// </summary>
        private bool startWhenFeedValveOpens=false;
        public bool StartWhenFeedValveOpens
        {
            get {return startWhenFeedValveOpens;}
            set {startWhenFeedValveOpens=value;}
        }
        /// <summary>
        /// Starts at 1 like ComponentNo and PipeCircuitNo, and accepts any int.
        /// </summary>
        private int penNo=1;
        public int PenNo
        {
            get {return penNo;}
            set {penNo=value;}
        }
        private VALVE_TROUGH_SENSOR_ACT valveTroughSensorAct=VALVE_TROUGH_SENSOR_ACT.NO;
        public VALVE_TROUGH_SENSOR_ACT ValveTroughSensorAct
        {
            get {return valveTroughSensorAct;}
            set {valveTroughSensorAct=value;}
        }
        /// <summary>
        /// Whole kilograms only, because the field is an int. A quantity such as 12.7 kg has to be
        /// rounded by the caller before it is stored.
        /// </summary>
        private int distributedQuantityKg=0;
        public int DistributedQuantityKg
        {
            get {return distributedQuantityKg;}
            set {distributedQuantityKg=value;}
        }
        private int componentNo=1;
        public int ComponentNo
        {
            get {return componentNo;}
            set {componentNo=value;}
        }
        /// <summary>
        /// The three "InOperation" flags below are independent booleans, and none of them changes
        /// another when set.
        /// </summary>
        private bool coFunctioningEquipmentInOperation=false;
        public bool CoFunctioningEquipmentInOperation
        {
            get {return coFunctioningEquipmentInOperation;}
            set {coFunctioningEquipmentInOperation=value;}
        }
        private bool preparationInOperation=false;
        public bool PreparationInOperation
        {
            get {return preparationInOperation;}
            set {preparationInOperation=value;}
        }
        private bool intakeInOperation=false;
        public bool IntakeInOperation
        {
            get {return intakeInOperation;}
            set {intakeInOperation=value;}
        }
        private bool lightIsOn=false;
        public bool LightIsOn
        {
            get {return lightIsOn;}
            set {lightIsOn=value;}
        }
        private bool byPassValveOpened=false;
        public bool ByPassValveOpened
        {
            get {return byPassValveOpened;}
            set {byPassValveOpened=value;}
        }
        private bool feedPumpBypassValveOpened=false;
        public bool FeedPumpBypassValveOpened
        {
            get {return feedPumpBypassValveOpened;}
            set {feedPumpBypassValveOpened=value;}
        }
        private bool valveUnderMixingTankOpened=false;
        public bool ValveUnderMixingTankOpened
        {
            get {return valveUnderMixingTankOpened;}
            set {valveUnderMixingTankOpened=value;}
        }
        private bool recirculationValveAboveMixingTankOpened=false;
        public bool RecirculationValveAboveMixingTankOpened
        {
            get {return recirculationValveAboveMixingTankOpened;}
            set {recirculationValveAboveMixingTankOpened=value;}
        }
        /// <summary>
        /// Forward and backward direction are two separate flags. Nothing here stops both being
        /// true or both false, and a new instance has both false.
        /// </summary>
        private bool pumpDirectionForward=false;
        public bool PumpDirectionForward
        {
            get {return pumpDirectionForward;}
            set {pumpDirectionForward=value;}
        }
        private bool pumpDirectionBackward=false;
        public bool PumpDirectionBackward
        {
            get {return pumpDirectionBackward;}
            set {pumpDirectionBackward=value;}
        }
        /// <summary>
        /// The NC relay flags here and the NO relay flags further down are stored separately.
        /// Setting one pair does not update the other.
        /// </summary>
        private bool relaySoftAlarmActiveNC=false;
        public bool RelaySoftAlarmActiveNC
        {
            get {return relaySoftAlarmActiveNC;}
            set {relaySoftAlarmActiveNC=value;}
        }
        private bool relayHardAlarmActiveNC=false;
        public bool RelayHardAlarmActiveNC
        {
            get {return relayHardAlarmActiveNC;}
            set {relayHardAlarmActiveNC=value;}
        }
        /// <summary>
        /// Digital speed, analog speed, direction and MillIsRunning are four separate values for
        /// the mill. None of them is derived from another.
        /// </summary>
        private MILL_SPEED digitalMillSpeed=MILL_SPEED.STOP;
        public MILL_SPEED DigitalMillSpeed
        {
            get {return digitalMillSpeed;}
            set {digitalMillSpeed=value;}
        }
        private int analogMillSpeed=0;
        public int AnalogMillSpeed
        {
            get {return analogMillSpeed;}
            set {analogMillSpeed=value;}
        }
        private MILL_DIRECTION millDirection=MILL_DIRECTION.STOP;
        public MILL_DIRECTION MillDirection
        {
            get {return millDirection;}
            set {millDirection=value;}
        }
        private bool relaySoftAlarmActiveNO=false;
        public bool RelaySoftAlarmActiveNO
        {
            get {return relaySoftAlarmActiveNO;}
            set {relaySoftAlarmActiveNO=value;}
        }
        private bool relayHardAlarmActiveNO=false;
        public bool RelayHardAlarmActiveNO
        {
            get {return relayHardAlarmActiveNO;}
            set {relayHardAlarmActiveNO=value;}
        }
        /// <summary>
        /// Eight flags, central and decentral, flow and recirculation, for mix 1 and mix 2. Each is
        /// set on its own, with no rule that a central and a decentral valve exclude each other.
        /// </summary>
        private bool centralFlowValveMix1=false;
        public bool CentralFlowValveMix1
        {
            get {return centralFlowValveMix1;}
            set{centralFlowValveMix1=value;}
        }
        private bool decentralFlowValveMix1=false;
        public bool DecentralFlowValveMix1
        {
            get {return decentralFlowValveMix1;}
            set {decentralFlowValveMix1=value;}
        }
        private bool centralFlowValveMix2=false;
        public bool CentralFlowValveMix2
        {
            get {return centralFlowValveMix2;}
            set{centralFlowValveMix2=value;}
        }
        private bool decentralFlowValveMix2=false;
        public bool DecentralFlowValveMix2
        {
            get {return decentralFlowValveMix2;}
            set {decentralFlowValveMix2=value;}
        }
        private bool centralRecirculationValveMix1=false;
        public bool CentralRecirculationValveMix1
        {
            get {return centralRecirculationValveMix1;}
            set {centralRecirculationValveMix1=value;}
        }
        private bool decentralRecirculationValveMix1=false;
        public bool DecentralRecirculationValveMix1
        {
            get {return decentralRecirculationValveMix1;}
            set {decentralRecirculationValveMix1=value;}
        }
        private bool centralRecirculationValveMix2=false;
        public bool CentralRecirculationValveMix2
        {
            get {return centralRecirculationValveMix2;}
            set {centralRecirculationValveMix2=value;}
        }
        private bool decentralRecirculationValveMix2=false;
        public bool DecentralRecirculationValveMix2
        {
            get {return decentralRecirculationValveMix2;}
            set {decentralRecirculationValveMix2=value;}
        }
        /// <summary>
        /// Stored apart from DigitalMillSpeed and MillDirection, so it can read true while those
        /// are still STOP.
        /// </summary>
        private bool millIsRunning = false;
        public bool MillIsRunning
        {
            get { return millIsRunning; }
            set { millIsRunning = value; }
        }
        /// <summary>
        /// The LM_ members form one group of flags plus LM_RemoteScaleId. Each flag defaults to
        /// false and is set without side effects.
        /// </summary>
        private bool lm_scaleDrainValveOpened = false;
        public bool LM_ScaleDrainValveOpened
        {
            get { return lm_scaleDrainValveOpened; }
            set { lm_scaleDrainValveOpened = value; }
        }
        private bool lm_scaleRinseValveOpened = false;
        public bool LM_ScaleRinseValveOpened
        {
          get { return lm_scaleRinseValveOpened; }
          set { lm_scaleRinseValveOpened = value; }
        }
        private bool lm_tankRinseValveOpened = false;
        public bool LM_TankRinseValveOpened
        {
          get { return lm_tankRinseValveOpened; }
          set { lm_tankRinseValveOpened = value; }
        }
        private bool lm_componentIntakeInOperation = false;
        public bool LM_ComponentIntakeInOperation
        {
          get { return lm_componentIntakeInOperation; }
          set { lm_componentIntakeInOperation = value; }
        }
        private bool lm_transferPumpRunning = false;
        public bool LM_TransferPumpRunning
        {
          get { return lm_transferPumpRunning; }
          set { lm_transferPumpRunning = value; }
        }
        private bool lm_valveOverRemoteTankOpened = false;
        public bool LM_ValveOverRemoteTankOpened
        {
          get { return lm_valveOverRemoteTankOpened; }
          set { lm_valveOverRemoteTankOpened = value; }
        }
        /// <summary>
        /// Starts at 1, while ScaleNo starts at -1. Code that treats -1 as unset cannot apply that
        /// rule to this id.
        /// </summary>
        private int lm_remoteScaleId = 1;
        public int LM_RemoteScaleId
        {
          get { return lm_remoteScaleId; }
          set { lm_remoteScaleId = value; }
        }
        private bool recirculationActiveValveOpened = false;
        public bool RecirculationActiveValveOpened
        {
          get { return recirculationActiveValveOpened; }
          set { recirculationActiveValveOpened = value; }
        }
        private bool intakeValveOverMixingTankOpened = false;
        public bool IntakeValveOverMixingTankOpened
        {
          get { return intakeValveOverMixingTankOpened; }
          set { intakeValveOverMixingTankOpened = value; }
        }
       
        /// <summary>
        /// ScaleOutletOpen, ScaleOutletOpenIn and ScaleOutletClosedIn are three independent flags.
        /// Nothing keeps ScaleOutletOpenIn and ScaleOutletClosedIn from both being true.
        /// </summary>
        private bool scaleOutletOpen = false;
        public bool ScaleOutletOpen
        {
            get { return scaleOutletOpen; }
            set { scaleOutletOpen = value; }
        }        
        private bool scaleOutletOpenIn= false;
        public bool ScaleOutletOpenIn
        {
            get { return scaleOutletOpenIn; }
            set { scaleOutletOpenIn = value; }
        }      
        private bool scaleOutletClosedIn = false;
        public bool ScaleOutletClosedIn
        {
            get { return scaleOutletClosedIn; }
            set { scaleOutletClosedIn = value; }
        }  

        /// <summary>
        /// OutletId selects which outlet the OutletOpen, OutletOpenIn and OutletClosedIn flags
        /// below refer to. It starts at 1.
        /// </summary>
        private int outletId = 1;
        public int OutletId
        {
            get { return outletId; }
            set { outletId = value; }
        }
        private bool outletOpen = false;
        public bool OutletOpen
        {
            get { return outletOpen; }
            set { outletOpen = value; }
        }        
        private bool outletOpenIn= false;
        public bool OutletOpenIn
        {
            get { return outletOpenIn; }
            set { outletOpenIn = value; }
        }      
        private bool outletClosedIn = false;
        public bool OutletClosedIn
        {
            get { return outletClosedIn; }
            set { outletClosedIn = value; }
        }  

        /// <summary>
        /// Auger and mix silo ids start at 1 and accept any int. AugerActive is a separate flag
        /// that changing the id does not reset.
        /// </summary>
        private int augerId = 1;
        public int AugerId
        {
            get { return augerId; }
            set { augerId = value; }
        }
        private bool augerActive = false;
        public bool AugerActive
        {
            get { return augerActive; }
            set { augerActive = value; }
        }
        private int mixsiloId = 1;
        public int MixsiloId
        {
            get { return mixsiloId; }
            set { mixsiloId = value; }
        }
        /// <summary>
        /// StartingDeliveryPassage and DeliveryPassageActive are separate flags. Setting one does
        /// not clear the other.
        /// </summary>
        private bool startingDeliveryPassage = false;
        public bool StartingDeliveryPassage
        {
            get { return startingDeliveryPassage; }
            set { startingDeliveryPassage = value; }
        }
        private bool deliveryPassageActive = false;
        public bool DeliveryPassageActive
        {
            get { return deliveryPassageActive; }
            set { deliveryPassageActive = value; }
        }
        /// <summary>
        /// A new instance gets its own empty list object rather than null.
        /// </summary>
        private ManualOperationDeliveryPlantLevelList_Adv deliveryplantlevelList = new ManualOperationDeliveryPlantLevelList_Adv();
        /// <summary>
        /// The setter stores whatever value it is given with no check, and clone passes the current
        /// value on to the copy.
        /// </summary>
        public ManualOperationDeliveryPlantLevelList_Adv DeliveryplantlevelList
        {
            get { return deliveryplantlevelList; }
            set { deliveryplantlevelList = value; }
        }
        private int deliveryplantId = 1;
        public int DeliveryplantId
        {
            get { return deliveryplantId; }
            set { deliveryplantId = value; }
        }
        /// <summary>
        /// Starts at 0, unlike DeliveryplantId, which starts at 1.
        /// </summary>
        private int deliveryplantlevelId = 0;
        public int DeliveryplantlevelId
        {
            get { return deliveryplantlevelId; }
            set { deliveryplantlevelId = value; }
        }

        /// <summary>
        /// Backing fields for the DF_ properties below. The properties are named DF_ while the
        /// fields are not.
        /// </summary>
        private int feedhopperId = 1;
        private bool feedhopperActive = false;
        private int analogFeedhopperSpeed = 0;
        /// <summary>
        /// Both the running and the taring run mode start at PRIMARY.
        /// </summary>
        private FEEDHOPPER_RUNNING_AS feedhopperRunningAs = FEEDHOPPER_RUNNING_AS.PRIMARY;
        /// <summary>
        /// The per-round and per-minute amounts are stored independently. Neither is computed from
        /// the other or from any speed field.
        /// </summary>
        private double feedhopperAmountInKgPrRound = 0.0;
        private double feedhopperAmountInKgPrMin = 0.0;

        /// <summary>
        /// Settings for a taring run of a feed hopper, kept apart from the running feed hopper
        /// settings above.
        /// </summary>
        private int feedhopperTaringDeliveryplantId = 1;
        private int feedhopperTaringFeedhopperId = 1;
        private int feedhopperTaringNumberOfRounds = 0;
        private double feedhopperTaringTimeInSec = 0.0;
        private int feedhopperTaringFeedhopperAnalogSpeed = 0;
        private FEEDHOPPER_RUNNING_AS feedhopperTaringRunAs = FEEDHOPPER_RUNNING_AS.PRIMARY;
        private bool taringFeedhopper = false;

        /// <summary>
        /// These two amounts have no DF_ prefix, although their fields are declared with the DF_
        /// backing fields.
        /// </summary>
        public double FeedhopperAmountInKgPrRound
        {
            get { return feedhopperAmountInKgPrRound; }
            set { feedhopperAmountInKgPrRound = value; }
        }


        public double FeedhopperAmountInKgPrMin
        {
            get { return feedhopperAmountInKgPrMin; }
            set { feedhopperAmountInKgPrMin = value; }
        }


      

        /// <summary>
        /// Separate from DeliveryplantId and FeedhopperDeliveryPlantId. A taring run can name a
        /// different delivery plant without changing the running settings.
        /// </summary>
        public int FeedhopperTaringDeliveryplantId
        {
            get { return feedhopperTaringDeliveryplantId; }
            set { feedhopperTaringDeliveryplantId = value; }
        }

        public int FeedhopperTaringFeedhopperId
        {
            get { return feedhopperTaringFeedhopperId; }
            set { feedhopperTaringFeedhopperId = value; }
        }

        /// <summary>
        /// An int starting at 0, while FeedhopperTaringTimeInSec is a double starting at 0.0.
        /// Neither is checked against the other.
        /// </summary>
        public int FeedhopperTaringNumberOfRounds
        {
            get { return feedhopperTaringNumberOfRounds; }
            set { feedhopperTaringNumberOfRounds = value; }
        }

        public double FeedhopperTaringTimeInSec
        {
            get { return feedhopperTaringTimeInSec; }
            set { feedhopperTaringTimeInSec = value; }
        }

        public int FeedhopperTaringFeedhopperAnalogSpeed
        {
            get { return feedhopperTaringFeedhopperAnalogSpeed; }
            set { feedhopperTaringFeedhopperAnalogSpeed = value; }
        }

        public FEEDHOPPER_RUNNING_AS FeedhopperTaringRunAs
        {
            get { return feedhopperTaringRunAs; }
            set { feedhopperTaringRunAs = value; }
        }
        /// <summary>
        /// Only a flag. Setting it true does not copy or reset any of the taring values above.
        /// </summary>
        public bool TaringFeedhopper
        {
            get { return taringFeedhopper; }
            set { taringFeedhopper = value; }
        }

        /// <summary>
        /// Reads and writes feedhopperId. Renaming either the field or the property must keep this
        /// pairing, and clone copies the value through this property.
        /// </summary>
        public int DF_FeedhopperId
        {
            get { return feedhopperId; }
            set { feedhopperId = value; }
        }
        public bool DF_FeedhopperActive
        {
            get { return feedhopperActive; }
            set { feedhopperActive = value; }
        }
        /// <summary>
        /// No range check, unlike AnalogFeedPumpSpeed. Any int is stored.
        /// </summary>
        public int DF_AnalogFeedhopperSpeed
        {
            get { return analogFeedhopperSpeed; }
            set { analogFeedhopperSpeed = value; }
        }
        public FEEDHOPPER_RUNNING_AS DF_FeedhopperRunningAs
        {
            get { return feedhopperRunningAs; }
            set { feedhopperRunningAs = value; }
        }
        /// <summary>
        /// One of several delivery plant ids, together with DeliveryplantId,
        /// FeedhopperTaringDeliveryplantId, MixsiloDeliveryPlantId and OutletDeliveryPlantId. Each
        /// starts at 1 and is set independently of the others.
        /// </summary>
        private int feedhopperDeliveryPlantId = 1;
        public int FeedhopperDeliveryPlantId
        {
            get { return feedhopperDeliveryPlantId; }
            set { feedhopperDeliveryPlantId = value; }
        }
         //SectionSilo
        private int sectionId = 1;
        public int SectionId
        {
            get { return sectionId; }
            set { sectionId = value; }
        }
        /// <summary>
        /// Defaults to STOP. SectionForwardFull and SectionBackwardFull are separate flags that
        /// changing the direction does not update.
        /// </summary>
        private SECTION_DELIVERYPLANT_DIRECTION sectionDirection = SECTION_DELIVERYPLANT_DIRECTION.STOP;
        public SECTION_DELIVERYPLANT_DIRECTION SectionDirection
        {
            get { return sectionDirection; }
            set { sectionDirection = value; }
        }
        private bool sectionForwardFull = false;
        public bool SectionForwardFull
        {
            get { return sectionForwardFull; }
            set { sectionForwardFull = value; }
        }
        private bool sectionBackwardFull = false;
        public bool SectionBackwardFull
        {
            get { return sectionBackwardFull; }
            set { sectionBackwardFull = value; }
        }
        /// <summary>
        /// Starts at 1 like SectionId. The two ids are not linked.
        /// </summary>
        private int sectionsiloId = 1;
        public int SectionsiloId
        {
            get { return sectionsiloId; }
            set { sectionsiloId = value; }
        }
        private bool sectionSiloFeedhopperRunning = false;
        public bool SectionSiloFeedhopperRunning
        {
            get { return sectionSiloFeedhopperRunning; }
            set { sectionSiloFeedhopperRunning = value; }
        }
        //twoWayDistributor
        private TWO_WAY_DISTRIBUTOR_POSITION twoWayDistributorPosition = TWO_WAY_DISTRIBUTOR_POSITION.STOP;
        public TWO_WAY_DISTRIBUTOR_POSITION TwoWayDistributorPosition
        {
            get { return twoWayDistributorPosition; }
            set { twoWayDistributorPosition = value; }
        }
        private bool activateTwoWayDistributor = false;
        public bool ActivateTwoWayDistributor
        {
            get { return activateTwoWayDistributor; }
            set { activateTwoWayDistributor = value; }
        }
        //Bottom bamper
        private bool activateBottomBamper = false;
        public bool ActivateBottomBamper
        {
            get { return activateBottomBamper; }
            set { activateBottomBamper = value; }
        }
        //MachineSilo
        private bool activateMixer = false;
        /// <summary>
        /// ActivateMixer, the two position flags and the two buffer container flags are five
        /// independent booleans, all false on a new instance.
        /// </summary>
        public bool ActivateMixer
        {
            get { return activateMixer; }
            set { activateMixer = value; }
        }
        private bool position1Active = false;
        public bool Position1Active
        {
            get { return position1Active; }
            set { position1Active = value; }
        }
        private bool position2Active = false;
        public bool Position2Active
        {
            get { return position2Active; }
            set { position2Active = value; }
        }
        private bool bufferContainer1EmptyActive = false;
        public bool BufferContainer1EmptyActive
        {
            get { return bufferContainer1EmptyActive; }
            set { bufferContainer1EmptyActive = value; }
        }
        private bool bufferContainer2EmptyActive = false;
        public bool BufferContainer2EmptyActive
        {
            get { return bufferContainer2EmptyActive; }
            set { bufferContainer2EmptyActive = value; }
        }
        private int mixsiloDeliveryPlantId = 1;
        public int MixsiloDeliveryPlantId
        {
            get { return mixsiloDeliveryPlantId; }
            set { mixsiloDeliveryPlantId = value; }
        }
        //ReturnOutlet
        private bool openReturnOutlet = false;
        public bool OpenReturnOutlet
        {
            get { return openReturnOutlet; }
            set { openReturnOutlet = value; }
        }
        private bool returnOutletOpen = false;
        public bool ReturnOutletOpen
        {
            get { return returnOutletOpen; }
            set { returnOutletOpen = value; }
        }
        private bool returnOutletClosed = false;
        public bool ReturnOutletClosed
        {
            get { return returnOutletClosed; }
            set { returnOutletClosed = value; }
        }
        private int outletDeliveryPlantId = 1;
        public int OutletDeliveryPlantId
        {
            get { return outletDeliveryPlantId; }
            set { outletDeliveryPlantId = value; }
        }
        
        /// <summary>
        /// Builds a new ManualOperation and copies settings into it one property at a time.
        /// Properties not assigned here keep the field defaults of a new instance. Any setting
        /// added to the class needs its own line here to be carried over.
        /// </summary>
        public ManualOperation clone()
        {
            // The copy starts with every field at its default, so any property this method does
            // not assign keeps that default rather than the source's value.
            ManualOperation mo = new ManualOperation();
            // The order of these assignments makes no difference. Apart from AnalogFeedPumpSpeed,
            // every setter in the class is a plain field store with no check or side effect.
            mo.ScaleNo = ScaleNo;
            // Reads the field directly. The DigitalAgitatorSpeed getter returns the same value.
            mo.DigitalAgitatorSpeed = digitalAgitatorSpeed;
            mo.AnalogAgitatorSpeed = AnalogAgitatorSpeed;
            mo.ShutOffValve = ShutOffValve;
            mo.ThrottleValve = ThrottleValve;
            mo.PipeCircuitNo = PipeCircuitNo;
            mo.DigitalFeedPumpSpeed = DigitalFeedPumpSpeed;
            // This goes through the validating getter and setter, so cloning throws if the source
            // holds an AnalogFeedPumpSpeed outside 0..100.
            mo.AnalogFeedPumpSpeed = AnalogFeedPumpSpeed;
            mo.StartWhenFeedValveOpens = StartWhenFeedValveOpens;
            // Reads the field directly instead of the PenNo property. The result is the same,
            // because the getter returns the field unchanged.
            mo.PenNo = penNo;
            mo.ValveTroughSensorAct = ValveTroughSensorAct;
            mo.DistributedQuantityKg = DistributedQuantityKg;
            mo.ComponentNo = ComponentNo;
            mo.CoFunctioningEquipmentInOperation = CoFunctioningEquipmentInOperation;
            mo.PreparationInOperation = PreparationInOperation;
            mo.IntakeInOperation = IntakeInOperation;
            mo.LightIsOn = LightIsOn;
            mo.ByPassValveOpened = ByPassValveOpened;
            mo.FeedPumpBypassValveOpened = FeedPumpBypassValveOpened;
            mo.ValveUnderMixingTankOpened = ValveUnderMixingTankOpened;
            mo.PumpDirectionForward = PumpDirectionForward;
            mo.PumpDirectionBackward = PumpDirectionBackward;
            mo.RelaySoftAlarmActiveNC = RelaySoftAlarmActiveNC;
            mo.RelayHardAlarmActiveNC = RelayHardAlarmActiveNC;
            mo.RecirculationValveAboveMixingTankOpened = RecirculationValveAboveMixingTankOpened;
            mo.DigitalMillSpeed = DigitalMillSpeed;
            mo.AnalogMillSpeed = AnalogMillSpeed;
            mo.MillDirection = MillDirection;
            mo.RelaySoftAlarmActiveNO = RelaySoftAlarmActiveNO;
            mo.RelayHardAlarmActiveNO = RelayHardAlarmActiveNO;
            mo.CentralFlowValveMix1 = CentralFlowValveMix1;
            mo.DecentralFlowValveMix1 = DecentralFlowValveMix1;
            mo.CentralFlowValveMix2 = CentralFlowValveMix2;
            mo.DecentralFlowValveMix2 = DecentralFlowValveMix2;
            mo.CentralRecirculationValveMix1 = CentralRecirculationValveMix1;
            mo.DecentralRecirculationValveMix1 = DecentralRecirculationValveMix1;
            mo.CentralRecirculationValveMix2 = CentralRecirculationValveMix2;
            mo.DecentralRecirculationValveMix2 = DecentralRecirculationValveMix2;
            mo.LM_ComponentIntakeInOperation = LM_ComponentIntakeInOperation;
            mo.LM_RemoteScaleId = LM_RemoteScaleId;
            mo.LM_ScaleDrainValveOpened = LM_ScaleDrainValveOpened;
            mo.LM_ScaleRinseValveOpened = LM_ScaleRinseValveOpened;
            mo.LM_TankRinseValveOpened = LM_TankRinseValveOpened;
            mo.LM_TransferPumpRunning = LM_TransferPumpRunning;
            mo.LM_ValveOverRemoteTankOpened = LM_ValveOverRemoteTankOpened;
            mo.RecirculationActiveValveOpened = RecirculationActiveValveOpened;
            mo.IntakeValveOverMixingTankOpened = IntakeValveOverMixingTankOpened;

            mo.MillIsRunning = MillIsRunning;

            mo.ScaleOutletOpen = ScaleOutletOpen;
            mo.ScaleOutletOpenIn = ScaleOutletOpenIn;
            mo.ScaleOutletClosedIn = ScaleOutletClosedIn;

            mo.OutletId = OutletId;
            mo.OutletOpen = OutletOpen;
            mo.OutletOpenIn = OutletOpenIn;
            mo.OutletClosedIn = OutletClosedIn;

            mo.AugerId = AugerId;
            mo.AugerActive = AugerActive;
            mo.MixsiloId = MixsiloId;

            mo.StartingDeliveryPassage = StartingDeliveryPassage;
            mo.DeliveryPassageActive = DeliveryPassageActive;
            // Assigns the DeliveryplantlevelList property value as is. No new list is built here.
            mo.DeliveryplantlevelList = DeliveryplantlevelList;
            // Copied right after the list, so the copy keeps the same list value together with the
            // same selected level id.
            mo.DeliveryplantlevelId = DeliveryplantlevelId;
            
            mo.FeedhopperAmountInKgPrRound = FeedhopperAmountInKgPrRound;

            mo.FeedhopperAmountInKgPrMin = FeedhopperAmountInKgPrMin;

            // The taring flag and the DF_ values are copied through their properties. The DF_
            // properties read the feedhopper fields, so the copy gets the same running feed hopper
            // settings.
            mo.TaringFeedhopper = TaringFeedhopper;
            mo.DF_FeedhopperId = DF_FeedhopperId;
            mo.DF_AnalogFeedhopperSpeed = DF_AnalogFeedhopperSpeed;
            mo.DF_FeedhopperActive = DF_FeedhopperActive;
            mo.DF_FeedhopperRunningAs = DF_FeedhopperRunningAs;

            // DeliveryplantId is copied here, apart from the other running settings above,
            // followed by the taring group.
            mo.DeliveryplantId = DeliveryplantId;
            mo.FeedhopperTaringDeliveryplantId = FeedhopperTaringDeliveryplantId;
            mo.FeedhopperTaringFeedhopperId = FeedhopperTaringFeedhopperId;
            mo.FeedhopperTaringNumberOfRounds = FeedhopperTaringNumberOfRounds;
            mo.FeedhopperTaringTimeInSec = FeedhopperTaringTimeInSec;
            mo.FeedhopperTaringFeedhopperAnalogSpeed = FeedhopperTaringFeedhopperAnalogSpeed;
            mo.FeedhopperTaringRunAs = FeedhopperTaringRunAs;
            mo.FeedhopperDeliveryPlantId = FeedhopperDeliveryPlantId;

            mo.SectionId = SectionId;
            mo.SectionDirection = SectionDirection;
            mo.SectionForwardFull = SectionForwardFull;
            mo.SectionBackwardFull = SectionBackwardFull;
            mo.SectionsiloId = SectionsiloId;
            mo.SectionSiloFeedhopperRunning = SectionSiloFeedhopperRunning;

            mo.TwoWayDistributorPosition = TwoWayDistributorPosition;
            mo.ActivateTwoWayDistributor = ActivateTwoWayDistributor;
            mo.ActivateBottomBamper = ActivateBottomBamper;

            mo.ActivateMixer = ActivateMixer;
            mo.Position1Active = Position1Active;
            mo.Position2Active = Position2Active;
            mo.BufferContainer1EmptyActive = BufferContainer1EmptyActive;
            mo.BufferContainer2EmptyActive = BufferContainer2EmptyActive;
            mo.MixsiloDeliveryPlantId = MixsiloDeliveryPlantId;

            mo.OpenReturnOutlet = OpenReturnOutlet;
            mo.ReturnOutletOpen = ReturnOutletOpen;
            mo.ReturnOutletClosed = ReturnOutletClosed;
            mo.OutletDeliveryPlantId = OutletDeliveryPlantId;

            // The source instance is only read, never changed, so it stays as it was after
            // cloning.
            return mo;
        }

		#region Serialization
		
		/// <summary>
		/// Deserialization constructor required by ISerializable. SerializationHelper fills this
		/// instance from the stored values, so it must stay in step with GetObjectData.
		/// </summary>
		public ManualOperation(SerializationInfo info, StreamingContext context)
		{
            // Field initializers have already run when this body starts. Any member the helper
            // does not restore keeps its class default, for example ScaleNo = -1 or
            // DeliveryplantId = 1.
            SerializationHelper.deserializeObject(info, this);
        }

		/// <summary>
		/// Writes the members through SerializationHelper. The deserialization constructor reads
		/// them back through the same helper.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context) 
		{
			// Called by the formatter during serialization. Whatever the helper writes here is all
			// the deserialization constructor gets back.
			SerializationHelper.serializeObject(info, this);
		}

		#endregion
    }

    #endregion
    #region Task
    /// <summary>
    /// Abstract base for scheduled tasks. It holds the first start time, the repeat interval and
    /// the type tag. It does not implement ISerializable itself, so a subclass handles its own
    /// serialization.
    /// </summary>
    [Serializable]
    public abstract class Task 
    {
        /// <summary>
        /// Only reachable from subclass constructors, because Task is abstract.
        /// </summary>
        public Task()
        {
        }
        /// <summary>
        /// Holds DateTime.MinValue until set, because DateTime is a struct with no null state.
        /// </summary>
        private DateTime startTime;
        public DateTime StartTime
        {
          get { return startTime; }
          set { startTime = value; }
        }
        
        /// <summary>
        /// Time between runs, measured from StartTime.
        /// </summary>
        private TimeSpan startInterval;
        /// <summary>
        /// TimeSpan.Zero until set. This class does not reject zero or negative intervals.
        /// </summary>
        public TimeSpan StartInterval
        {
            get { return startInterval; }
            set { startInterval = value; }
        }
        /// <summary>
        /// Holds the enum's zero value until a subclass constructor assigns it.
        /// </summary>
        private TASK_TYPE taskType;
        public TASK_TYPE TaskType
        {
            get { return taskType; }
            set { taskType = value; }
        }
    }
    /// <summary>
    /// There is no parameterless constructor. An instance is created either with all six settings
    /// or from SerializationInfo during deserialization.
    /// </summary>
    [Serializable]
    public class MidnightCalculationTask : Task, ISerializable
    {
        /// <summary>
        /// Sets TaskType to MIDNIGHT_CALCULATION_TASK. Callers of this constructor never choose the
        /// type, so it stays tied to the class.
        /// </summary>
        public MidnightCalculationTask(DateTime startTime, TimeSpan startInterval, int saveBackupDataForDays, bool automaticBackupEveryMidnight, int eventsMaxAge, int statisticalDataMaxAge)
        {
            // The task type is set before the other values, but the order makes no difference,
            // since each setter only stores its value.
            TaskType = BusinessEntities.TASK_TYPE.MIDNIGHT_CALCULATION_TASK;
            StartTime = startTime;
            StartInterval = startInterval;
            // Zero or negative day counts are stored as given. This class does not check them.
            SaveBackupDataForDays = saveBackupDataForDays;
            AutomaticBackupEveryMidnight = automaticBackupEveryMidnight;
            EventsMaxAge = eventsMaxAge;
            StatisticalDataMaxAge = statisticalDataMaxAge;
        }
        /// <summary>
        /// Number of days that backup data is kept.
        /// </summary>
        private int saveBackupDataForDays;
        public int SaveBackupDataForDays
        {
            get { return saveBackupDataForDays; }
            set { saveBackupDataForDays = value; }
        }
        /// <summary>
        /// Only a flag. This class starts no backup when it is true.
        /// </summary>
        private bool automaticBackupEveryMidnight;
        public bool AutomaticBackupEveryMidnight
        {
            get { return automaticBackupEveryMidnight; }
            set { automaticBackupEveryMidnight = value; }
        }
        /// <summary>
        /// Stored as a plain int. This class applies no range or unit check to it.
        /// </summary>
        private int eventsMaxAge;
        public int EventsMaxAge
        {
            get { return eventsMaxAge; }
            set { eventsMaxAge = value; }
        }
        /// <summary>
        /// Like EventsMaxAge, a plain int with no range or unit check.
        /// </summary>
        private int statisticalDataMaxAge;
        public int StatisticalDataMaxAge
        {
            get { return statisticalDataMaxAge; }
            set { statisticalDataMaxAge = value; }
        }
		#region Serialization
        /// <summary>
        /// Deserialization constructor. It must match GetObjectData, because both use
        /// SerializationHelper on this instance.
        /// </summary>
        public MidnightCalculationTask(SerializationInfo info, StreamingContext context)
		{
            // The six-argument constructor does not run here. TaskType and the other members get
            // only the values that the helper restores from the stream.
            SerializationHelper.deserializeObject(info, this);
		}
		/// <summary>
		/// Writes through SerializationHelper, which the constructor above reads from. Both sides
		/// must cover the same members.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context) 
		{
			SerializationHelper.serializeObject(info, this);
		}
		#endregion
    }
    #endregion
	#region MixesConsistIComparer
    /// <summary>
    /// Non-generic IComparer used to sort MixesConsistOf items, for example with ArrayList.Sort.
    /// </summary>
    public class MixesConsistIComparer : IComparer
    {
        /// <summary>
        /// Has no state, so one instance can be reused across sorts.
        /// </summary>
        public MixesConsistIComparer()
        {
        }
        #region IComparer Members
        /// <summary>
        /// Items with FK_Component_ID 7, 3 and 5 sort to 3, 5, 7. When either argument is not a
        /// MixesConsistOf, including null, the method returns 0, so such an item compares equal to
        /// everything.
        /// </summary>
        public int Compare(object x, object y)
        {
            try
            {
                // The is test is false for null, so a null argument skips the casts and reaches
                // the final return 0.
                if (x is MixesConsistOf && y is MixesConsistOf)
                {
                    // These casts cannot fail, because both types were checked just above.
                    MixesConsistOf mco1 =(MixesConsistOf)x;
                    MixesConsistOf mco2 = (MixesConsistOf)y;

                    // Sorts ascending by FK_Component_ID, so a sorted list orders mix components
                    // by component id. Equal ids compare as 0 and keep no guaranteed relative
                    // order.
                    return mco1.FK_Component_ID.CompareTo(mco2.FK_Component_ID); ;
                }
            }
            catch (Exception)
            {
                // Any exception from the casts or the CompareTo call goes back to the sort caller
                // unchanged.
                throw;
            }
            // Reached only when the type test fails. This case returns equality, not an ordering.
            return 0;
            
        }
        #endregion
    }
    #endregion
	#region MPViewDelivery
	
	/// <summary>
	/// Progress of a transfer from a tank to a mix silo. It holds start contents, transfer rate,
	/// amounts delivered and still to deliver, and timing.
	/// </summary>
	[Serializable]
	public class MPViewDelivery : ISerializable
	{
		/// <summary>
		/// Fields have no initializers except the two mix ids below, so they start at zero, false,
		/// DateTime.MinValue or TimeSpan.Zero.
		/// </summary>
		private int deliveryFromTankNo;
		/// <summary>
		/// A rate in kg per second as a double. No property here derives a time from it.
		/// </summary>
		private double transferRateKgSec;
		private double startTankConstentsKg;
		private bool tankHasLoadCell;
		private bool tankEmpty;
		private int deliveryToMixsiloId;
		private double maxInMixsiloKg;
		private double startMixsiloContentsKg;
		private double actualMixsiloContentsKg;
		/// <summary>
		/// Whole seconds as an int, while the other durations in this class are TimeSpan values.
		/// </summary>
		private int deliveryPassageTransferTimeSec;
		private int mixid;
		/// <summary>
		/// These two mix ids default to 0, while Mixid has no initializer and so also starts at 0.
		/// </summary>
		private int mixId1=0;
		private int mixId2=0;
		private double amountKgAlreadyDelivered;
		private double amountKgToBeDelivered;
		/// <summary>
		/// Until set this holds DateTime.MinValue, which a reader cannot tell apart from a real
		/// start time at that value.
		/// </summary>
		private DateTime startDeliveryTime;
		/// <summary>
		/// RemainingTime, CalcDeliveryTime and DeliveryTimeElapsed are three independent TimeSpan
		/// fields. The class does not compute any one from the other two, so the writer has to keep
		/// them consistent.
		/// </summary>
		private TimeSpan remainingTime;
		private TimeSpan calcDeliveryTime;
		private TimeSpan deliveryTimeElapsed;
		private bool preparingDeliveryPassage;
		/// <summary>
		/// lastUpdateTime and tankEmptyAtTime have no properties here. They are reached only from
		/// inside the class or through serialization.
		/// </summary>
		private DateTime lastUpdateTime;
		private DateTime tankEmptyAtTime;
		#region Properties

		public int DeliveryFromTankNo
		{
			get { return deliveryFromTankNo; }
			set { deliveryFromTankNo = value; }
		}

		public double TransferRateKgSec
		{
			get { return transferRateKgSec; }
			set { transferRateKgSec = value; }
		}

		/// <summary>
		/// The property keeps the field's spelling, StartTankConstentsKg. Serialization through the
		/// helper and any caller using the name depend on it staying as is.
		/// </summary>
		public double StartTankConstentsKg
		{
			get { return startTankConstentsKg; }
			set { startTankConstentsKg = value; }
		}

		public bool TankHasLoadCell
		{
			get { return tankHasLoadCell; }
			set { tankHasLoadCell = value; }
		}

		public bool TankEmpty
		{
			get { return tankEmpty; }
			set { tankEmpty = value; }
		}

		public int DeliveryToMixsiloId
		{
			get { return deliveryToMixsiloId; }
			set { deliveryToMixsiloId = value; }
		}

		public double MaxInMixsiloKg
		{
			get { return maxInMixsiloKg; }
			set { maxInMixsiloKg = value; }
		}

		public double StartMixsiloContentsKg
		{
			get { return startMixsiloContentsKg; }
			set { startMixsiloContentsKg = value; }
		}

		public double ActualMixsiloContentsKg
		{
			get { return actualMixsiloContentsKg; }
			set { actualMixsiloContentsKg = value; }
		}

		public int DeliveryPassageTransferTimeSec
		{
			get { return deliveryPassageTransferTimeSec; }
			set { deliveryPassageTransferTimeSec = value; }
		}

		public int Mixid
		{
			get { return mixid; }
			set { mixid = value; }
		}

		public int Mixid1
		{
			get { return mixId1; }
			set { mixId1 = value; }
		}

		public int Mixid2
		{
			get { return mixId2; }
			set { mixId2 = value; }
		}

		/// <summary>
		/// Delivered and still-to-deliver amounts are stored separately. Updating
		/// AmountKgAlreadyDelivered does not reduce AmountKgToBeDelivered.
		/// </summary>
		public double AmountKgAlreadyDelivered
		{
			get { return amountKgAlreadyDelivered; }
			set { amountKgAlreadyDelivered = value; }
		}

		public double AmountKgToBeDelivered
		{
			get { return amountKgToBeDelivered; }
			set { amountKgToBeDelivered = value; }
		}

		public DateTime StartDeliveryTime
		{
			get { return startDeliveryTime; }
			set { startDeliveryTime = value; }
		}

		public TimeSpan RemainingTime
		{
			get { return remainingTime; }
			set { remainingTime = value; }
		}

		public TimeSpan CalcDeliveryTime
		{
			get { return calcDeliveryTime; }
			set { calcDeliveryTime = value; }
		}

		public TimeSpan DeliveryTimeElapsed
		{
			get { return deliveryTimeElapsed; }
			set { deliveryTimeElapsed = value; }
		}

		public bool PreparingDeliveryPassage
		{
			get { return preparingDeliveryPassage; }
			set { preparingDeliveryPassage = value; }
		}


		#endregion

		#region Serialization
		
		/// <summary>
		/// All members keep their type defaults. Callers set the properties afterwards.
		/// </summary>
		public MPViewDelivery()
		{
		}

		/// <summary>
		/// Deserialization constructor. It reads the members back through SerializationHelper.
		/// </summary>
		public MPViewDelivery(SerializationInfo info, StreamingContext context)
		{
			// Members the helper does not restore keep their type defaults, or 0 for the two mix
			// ids.
			SerializationHelper.deserializeObject(info, this);
		}

		/// <summary>
		/// Writes this object's members through SerializationHelper.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context) 
		{
			// This pairs with the deserialization constructor above. Members written here are what
			// it can restore.
			SerializationHelper.serializeObject(info, this);
		}
		#endregion
    }
	#endregion
}
