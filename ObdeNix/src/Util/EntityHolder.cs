using System;
using System.Collections;
using System.Windows.Forms;

using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Grid;
using Lanrarex.Ixvario.UI.Util;



namespace Lanrarex.Ixvario.UI.Util
{
    public partial class EntityHolder : Control
    {
        #region Private Methods
        /// <summary>
        /// Make sure that the MixConsistOf and Mixes Entity are Synchronized
        /// </summary>
        private MethodInvoker synchronizeMixConsistOfAndMixesInvoker;
        /// <summary>
        /// Make sure that the CurvePoint and Curves Entity are Synchronized
        /// </summary>
        private MethodInvoker synchronizeCurvePointAndCurvesInvoker;
        #endregion Private Methods 

        // GeneralSettings and AutomationlSettings
        private ProgramProcess m_programProcess = new ProgramProcess();
        /// <summary>
        /// These settings objects are created once with the instance. init does not replace or
        /// reset them.
        /// </summary>
        private TaskSchedule   m_taskSchedule   = new TaskSchedule();
        private ScaleSettings  m_scaleSettings  = new ScaleSettings();      

        #region Singleton
        /// <summary>
        /// The (private) constructor of this class
        /// </summary>
        private EntityHolder()
        {
            // Creating the control here gives it a window handle. Windows Forms needs that handle
            // before Invoke or BeginInvoke can be called on this control, so the synchronize
            // invokers below depend on it.
            CreateControl();
            // These delegates are built once per instance and then reused, so no new delegate is
            // allocated on each synchronization.
            synchronizeMixConsistOfAndMixesInvoker = new MethodInvoker(synchronizeMixConsistOfAndMixes);
            synchronizeCurvePointAndCurvesInvoker = new MethodInvoker(synchronizeCurvePointAndCurves);
        }
        /// <summary>
        /// The Destructor of this class
        /// </summary>
        ~EntityHolder()
        {

        }        
        /// <summary>
        /// The instance of this Singleton
        /// </summary>
        private static EntityHolder instance = null;
        /// <summary>
        /// Lock used when creating the instance
        /// </summary>
        private static Object lockObject = new Object();

        /// <summary>
        /// (Getter) to return the (Singleton) instance of this class
        /// </summary>
        public static EntityHolder Instance
        {           
            get
            {
                // The lock makes the null check and the construction one step. Without it, two
                // threads calling Instance at the same time could each build their own
                // EntityHolder.
                lock (lockObject)
                {
                    // The instance is created on first access and is never set back to null here,
                    // so every later caller gets the same object.
                    if (instance == null)
                        instance = new EntityHolder();                
                }
                // Reading outside the lock is fine once the instance exists, because the field is
                // only written while the lock is held.
                return instance;
            }
        }

        #endregion Singleton Constructor

        /// <summary>
        /// Inits the EntityHolders all EntityLists that will be actualized in the
        /// EntityType; Could be gets by the static Method - getEntityType(string name)
        /// </summary>
        public void init()
        {
            try
            {
                // This makes sure the handle exists again when init runs. If it already exists,
                // the call does nothing.
                CreateControl();
                // entityTypes is cleared first so that calling init again rebuilds the list
                // instead of appending duplicate entries.
                entityTypes.Clear();

                // The "last seen" indicators go back to their default of 1 on every init, so a
                // re-init does not keep the section, curve, mix or program process from before.
                lastSeenSection = 1;
                lastSeenCurve = 1;
                lastSeenMix = 1;
                lastSeenProgramprocess = 1;
                // The current scale, section, mix, curve and mix silo and the lists merged from the mix
                // and curve go back to new ones, as at construction, so a screen that chooses none on
                // this plant shows none of the plant logged into before.
                m_scale = new Scale();
                m_section = new Section();
                m_mixes = new Mixes();
                m_curve = new Curve();
                m_Mixsilo = new MP_Mixsilo();
                m_mixesConsistOfList = new MixesConsistOfList_Adv();
                m_curvePointList_Adv = new CurvePointList_Adv();

                // The steps run in this order: startup package, then entity types, then data
                // groups, then event subscriptions. The data group setup relies on all entity
                // lists already being initialized.
                setStartupPackage();

                setupEntityType();

                //All EntityLists are initilized, so setup the ArrayList for 
                // for setting the observed datasource properties
                setupDataGroupsToBackup();

                // The handlers are attached only after the lists above have been built. Any earlier
                // subscriptions are removed first, so calling init again leaves one per event.
                unsubscribeEvents();
                GuiDelegates.Instance.changedEntityEvent += new GuiDelegates.ChangedEntityDelegate(Instance_changedEntityEvent);
                GuiDelegates.Instance.addSoftAlarmEvent += new GuiDelegates.AddSoftAlarmDelegate(Instance_addSoftAlarmEvent);
                GuiDelegates.Instance.addHardAlarmEvent += new GuiDelegates.AddHardAlarmDelegate(Instance_addHardAlarmEvent);

                // Subscribe to the EntityLists
                subscripeToEntity();
            }
            catch (Exception ex)
            {
                // The message and stack trace are logged before rethrowing, so the failure is
                // recorded even if the caller swallows it.
                GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                // A bare throw rethrows the same exception with its original stack trace. The
                // caller still sees init fail.
                throw;
            }            
        }

        /// <summary>
        /// This detaches the three handlers attached in init. It does not touch the subscriptions
        /// made by subscripeToEntity.
        /// </summary>
        public void unsubscribeEvents()
        {
            try
            {
                // Removing with a new delegate works because delegates compare equal when target
                // and method match. Each -= removes one subscription, and init keeps at most one
                // per event.
                GuiDelegates.Instance.changedEntityEvent -= new GuiDelegates.ChangedEntityDelegate(Instance_changedEntityEvent);
                GuiDelegates.Instance.addSoftAlarmEvent -= new GuiDelegates.AddSoftAlarmDelegate(Instance_addSoftAlarmEvent);
                GuiDelegates.Instance.addHardAlarmEvent -= new GuiDelegates.AddHardAlarmDelegate(Instance_addHardAlarmEvent);
            }
            catch (Exception ex)
            {
                GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                throw;
            }
        }

        #region Entity Lists Private members



        /// <summary>
        /// This list is filled during init and cleared at its start.
        /// </summary>
        private ArrayList entityTypes = new ArrayList();

        #region Basic Setup
        /// <summary>
        /// Liste mit der Logik-I/Os u.s.w.
        /// </summary>
        private ComponentList_Adv m_componentList_Adv = new ComponentList_Adv();
        /// <summary>
        /// Liste mit Curve-EntityObjekten, welche der Registry abgefragt wird
        /// </summary>
        private CurveList m_curveList = new CurveList();
        /// <summary>
        /// Liste mit FeedingValveGroup-EntityObjekten, welche der Registry abgefragt wird
        /// </summary>
        private FeedingValveGroupsList m_feedingValveGroupsList = new FeedingValveGroupsList();
        #endregion

        /// <summary>
        /// All of these lists are created empty when the singleton is constructed. They stay the
        /// same objects for the lifetime of the instance, so references handed out to other code
        /// remain valid; init starts the mix components and curve points anew.
        /// </summary>
        private LogOrderList_Adv m_logOrderList_Adv = new LogOrderList_Adv();
        private LogProgramProcessList_Adv m_logProgramProcessList = new LogProgramProcessList_Adv();
        /// <summary>
        /// Liste mit Mixes-EntityObjekten, welche der Registry abgefragt wird
        /// </summary>
        private MixesList m_mixesList = new MixesList();
        /// <summary>
        /// Liste mit MixesConsistOf-EntityObjekten, welche der Registry abgefragt wird
        /// </summary>
        private MixesConsistOfList_Adv m_mixesConsistOfList = new MixesConsistOfList_Adv();
        /// <summary>
        /// Liste mit CurvePoint-EntityObjekten, welche der Registry abgefragt wird
        /// </summary>
        private CurvePointList_Adv m_curvePointList_Adv = new CurvePointList_Adv();
        /// <summary>
        /// Liste mit Pen EntityObjekte
        /// </summary>
        private PenList_Adv m_penList_Adv = new PenList_Adv();
        /// <summary>
        /// Liste der Expedition
        /// </summary>
        private MP_OutletList_Adv m_mp_outlet_Adv = new MP_OutletList_Adv();

        /// <summary>
        /// Liste of log-events
        /// </summary>
        private LogEventList_Adv m_LogEventList_Adv = new LogEventList_Adv();

        /// <summary>
        /// ManualOperationDeliveryPlantLevel
        /// </summary>
        private ManualOperationDeliveryPlantLevelList_Adv m_manualOperationDeliveryPlantLeveList_Adv = new ManualOperationDeliveryPlantLevelList_Adv();

        // Zuweisung Entsorgungsmischung: Siilo->Silo
        private SiloList_Adv m_siloList_Adv = new SiloList_Adv();
        /// <summary>
        /// Liste that has the length of visible Silo | Drop holes belonging to a pipe.
        /// </summary>
        private PipeList_Adv m_pipeList_Adv = new PipeList_Adv();
        /// <summary>
        /// Liste with all the pipes that correspond to pipeshowings-label which the User assign. Could be shared between different pipes.
        /// </summary>
        private ReferenceList_Adv m_referenceList = new ReferenceList_Adv();
        /// <summary>
        /// Liste mit Sections-EntityObjekten, die z.Z. intern verwaltet wird
        /// </summary>
        private SectionList m_sectionList = new SectionList();
        /// <summary>
        /// The mix silo entity
        /// </summary>
        private MP_MixsiloList_Adv m_MixsiloList = new MP_MixsiloList_Adv();
        /// <summary>
        /// Liste with ProgramProcess entitys
        /// </summary>
        private ProgramProcessList m_programProcessList = new ProgramProcessList();

        #region Basic Setup
        /// <summary>
        /// The scale lists are also created empty here and are not recreated by init.
        /// </summary>
        private ScaleList m_scaleList = new ScaleList();
        private ScaleSettingsList m_scaleSettingsList = new ScaleSettingsList();
        #endregion

        private ComponentPerSectionList_Adv m_componentPerSectionList_Adv = new ComponentPerSectionList_Adv();

        /// <summary>
        /// such as Modus Waagung - Mix, Klima- und Fütterungsmodus
        /// </summary>
        private ContentBatchList_Adv m_contentBatchList_Adv = new ContentBatchList_Adv();

        /// <summary>
        /// list of all sliders( thermometer, clock, light, text etc..)
        /// </summary>
        private ViewObjectCollectionList_Adv m_viewObjectCollectionList_Adv = new ViewObjectCollectionList_Adv();

        /// <summary>
        /// V_Alarm DB-View <AlarmStatus(Fraud_Alarm; Fire_Alarm; Fire_Alarm_Equipment; Fire_Alarm2; 
        /// Fire_Alarm_Siren; Hardware_Alarm; Open_Gate
        /// This list is used to contain all Alarm ViewObject
        /// </summary>
        private System.Collections.ArrayList m_alarmList = new System.Collections.ArrayList();

        /// <summary>
        /// Each I/O group has its own list instance, even though they share a type, so filling one
        /// group never changes another.
        /// </summary>
        private ViewLogicPhysicIOsList_Adv m_IO_intake = new ViewLogicPhysicIOsList_Adv();
        private ViewLogicPhysicIOsList_Adv m_IO_prep = new ViewLogicPhysicIOsList_Adv();
        private ViewLogicPhysicIOsList_Adv m_IO_equip = new ViewLogicPhysicIOsList_Adv();
        private ViewLogicPhysicIOsList_Adv m_IO_pipe = new ViewLogicPhysicIOsList_Adv();
        private ViewLogicPhysicIOsList_Adv m_IO_feedingvalves = new ViewLogicPhysicIOsList_Adv();
        private ViewLogicPhysicIOsList_Adv m_IO_light = new ViewLogicPhysicIOsList_Adv();
        private ViewLogicPhysicIOsList_Adv m_IO_silo = new ViewLogicPhysicIOsList_Adv();
        /// <summary>
        /// m_IO_all is its own list, separate from the more specific groups above.
        /// </summary>
        private ViewLogicPhysicIOsList_Adv m_IO_all = new ViewLogicPhysicIOsList_Adv();
        private ViewLogicPhysicIOsList_Adv m_IO_liquidMinerals_all = new ViewLogicPhysicIOsList_Adv();
        private ViewLogicPhysicIOsList_Adv m_IO_scales = new ViewLogicPhysicIOsList_Adv();

        /// <summary>
        /// Section Water Input 001
        /// </summary>
        private ViewLogicPhysicIOsList_Adv m_IO_SectionWater = new ViewLogicPhysicIOsList_Adv();
        /// <summary>
        /// Section Temperature Input 001
        /// </summary>
        private ViewLogicPhysicIOsList_Adv m_IO_SectionTemperature = new ViewLogicPhysicIOsList_Adv();

        /// <summary>
        /// Outlet, auger and mix silo I/O groups are kept apart from the delivery facility groups
        /// that follow.
        /// </summary>
        private ViewLogicPhysicIOsList_Adv m_IO_Outlet = new ViewLogicPhysicIOsList_Adv();
        private ViewLogicPhysicIOsList_Adv m_IO_Auger = new ViewLogicPhysicIOsList_Adv();
        private ViewLogicPhysicIOsList_Adv m_IO_MixSilo = new ViewLogicPhysicIOsList_Adv();

        /// <summary>
        /// The delivery facility’s logic I/O group (MixSilo) where also has its belonging to a delivery facility.
        /// </summary>
        private ViewLogicPhysicIOsList_Adv m_IO_DF_MixSilo = new ViewLogicPhysicIOsList_Adv();
        /// <summary>
        /// DeliveryPlant One.
        /// </summary>
        private ViewLogicPhysicIOsList_Adv m_IO_DF_DeliveryPlant_One = new ViewLogicPhysicIOsList_Adv();
        /// <summary>
        /// DeliveryPlant Two.
        /// </summary>
        private ViewLogicPhysicIOsList_Adv m_IO_DF_DeliveryPlant_Two = new ViewLogicPhysicIOsList_Adv();
        /// <summary>
        /// The delivery facility’s logic I/O group (Section) where also has its belonging to a delivery facility.
        /// </summary>
        private ViewLogicPhysicIOsList_Adv m_IO_DF_Section = new ViewLogicPhysicIOsList_Adv();
        /// <summary>
        /// The delivery facility’s logic I/O group (silo) where also has its belonging to a delivery facility.
        /// </summary>
        private ViewLogicPhysicIOsList_Adv m_IO_DF_SectionSilo = new ViewLogicPhysicIOsList_Adv();
        /// <summary>
        /// The delivery facility’s logic I/O group (DeliveryOutlet) where also has its belonging to a delivery facility.
        /// </summary>
        private ViewLogicPhysicIOsList_Adv m_IO_DF_DeliveryOutlet = new ViewLogicPhysicIOsList_Adv();

        /// <summary>
        /// ExpectedConsumptionOfComp
        /// </summary>
        private ExpectedConsumptionOfCompList_Adv m_expectedConsumptionOfCompList_Adv = new ExpectedConsumptionOfCompList_Adv();

        /// <summary>
        ///ExpectedConsumptionOfMix
        /// </summary>
        private ExpectedConsumptionOfMixList_Adv m_expectedConsumptionOfMixList_Adv = new ExpectedConsumptionOfMixList_Adv();

        /// <summary>
        ///ExpectedCriticalStockOfComp
        /// </summary>
        private ExpectedCriticalStockOfCompList_Adv m_expectedCriticalStockOfCompList_Adv = new ExpectedCriticalStockOfCompList_Adv();

        /// <summary>
        ///ExpectedCriticalStockOfMix
        /// </summary>
        private ExpectedCriticalStockOfMixList_Adv m_expectedCriticalStockOfMixList_Adv = new ExpectedCriticalStockOfMixList_Adv();

        /// <summary>
        /// DF_SectionSilo
        /// </summary>
        private DF_SectionSiloList_Adv m_DF_SectionSiloList_Adv = new DF_SectionSiloList_Adv();

        /// <summary>
        /// The feed hopper list is created empty along with the other delivery facility lists.
        /// </summary>
        private DF_FeedhopperList_Adv m_DF_FeedhopperList_Adv = new DF_FeedhopperList_Adv();

        /// <summary>
        /// BackgroundRefillParams
        /// </summary>
        private BackgroundRefillParamsList_Adv m_BackgroundRefillParamsList_Adv = new BackgroundRefillParamsList_Adv();

        /// <summary>
        /// DF_ActiveDelivery
        /// </summary>
        private DF_ActiveDelivery_Adv m_DF_ActiveDeliveryList_Adv = new DF_ActiveDelivery_Adv();

        /// <summary>
        /// DF_DeliveryEquipment
        /// </summary>
        private DF_DeliveryEquipment_Adv m_DF_DeliveryEquipmentList_Adv = new DF_DeliveryEquipment_Adv();

        /// <summary>
        /// DF_DeliveryPlantOutlets
        /// </summary>
        private DF_DeliveryPlantOutletList_Adv m_DF_DeliveryPlantOutletList_Adv = new DF_DeliveryPlantOutletList_Adv();

        /// <summary>
        /// V_RoomView DB-View
        /// </summary>
        private V_RoomViewList_Adv m_V_RoomViewList_Adv = new V_RoomViewList_Adv();
        /// <summary>
        /// The room view has its own grid view object list, separate from the lists used for I/O,
        /// system parameters, alarm settings, service, animal and mode settings.
        /// </summary>
        private GridHorizontalViewObjectList_Adv m_GridHorizontalViewObjectRoomView = new GridHorizontalViewObjectList_Adv();

        // V_Alarms
        private V_AlarmList_Adv m_V_Alarms = new V_AlarmList_Adv();

        // V_IO
        private V_IOList_Adv m_V_IOList_Adv = new V_IOList_Adv();
        /// <summary>
        /// This grid object list belongs to the V_IO data only.
        /// </summary>
        private GridHorizontalViewObjectList_Adv m_GridHorizontalViewObjectIO = new GridHorizontalViewObjectList_Adv();

        // V_SystemParameters
        private ArrayList m_V_SystemParametersList_Adv = new ArrayList();
        /// <summary>
        /// This grid object list belongs to the system parameters.
        /// </summary>
        private GridHorizontalViewObjectList_Adv m_GridHorizontalViewObjectSystemParameters = new GridHorizontalViewObjectList_Adv();

        // V_Combination
        private V_CombinationList_Adv m_V_CombinationList_Adv = new V_CombinationList_Adv();

        // V_Level
        private V_LevelList_Adv m_V_LevelList_Adv = new V_LevelList_Adv();

        // alarms and settings
        private ArrayList m_V_AlarmSettingsList = new ArrayList();
        /// <summary>
        /// This grid object list belongs to the alarm settings.
        /// </summary>
        private GridHorizontalViewObjectList_Adv m_GridHorizontalViewObjectAlarmSettings = new GridHorizontalViewObjectList_Adv();

        // V_Service
        private ArrayList m_V_ServiceList = new ArrayList();
        /// <summary>
        /// The view control mode and climate lists are typed lists, while the service list next to
        /// them is a plain ArrayList.
        /// </summary>
        private V_ViewControlModeList_Adv m_V_ViewControlModeList = new V_ViewControlModeList_Adv();
        private V_ClimateList_Adv m_V_ClimateList_Adv = new V_ClimateList_Adv();
        /// <summary>
        /// This grid object list belongs to the service view.
        /// </summary>
        private GridHorizontalViewObjectList_Adv m_GridHorizontalViewObjectService = new GridHorizontalViewObjectList_Adv();

        // V_TemperatureCalculation DB-View
        private V_TemperatureCurveList_Adv m_V_TemperatureCurveList_Adv = new V_TemperatureCurveList_Adv();

        // V_TemperatureCalculation_History
        private V_HumidityCurveList_Adv m_V_HumidityCurveList_Adv = new V_HumidityCurveList_Adv();

        // V_MinimumVent_History
        private V_MinimumVentList_Adv m_V_MinimumVentList_Adv = new V_MinimumVentList_Adv();

        // V_Sprinkling_History
        private V_SprinklingList_Adv m_V_SprinklingList_Adv = new V_SprinklingList_Adv();

        // V_Cooling_History
        private V_CoolingList_Adv m_V_CoolingListList_Adv = new V_CoolingList_Adv();

        // V_Cooling_History
        private V_PressureList_Adv m_V_PressureList_Adv = new V_PressureList_Adv();

        // V_PressureHistory DB-View
        private V_ExtraSystemList_Adv m_V_ExtraSystemList_Adv = new V_ExtraSystemList_Adv();

        // V_AO DB-View
        private V_AOList_Adv m_V_AOList_Adv = new V_AOList_Adv();
       

        // V_Animal DB-View
        private ArrayList m_V_AnimalList = new ArrayList();

        // V_HistoryTemerature DB-View
        private Hashtable m_V_HistoryTemerature = new Hashtable();

        // V_HistoryHumidity DB-View
        private Hashtable m_V_HistoryHumidity= new Hashtable();

        // V_HistoryAlarmEvent DB-View
        private Hashtable m_V_HistoryAlarmEvent = new Hashtable();
        
        // Animal
        private GridHorizontalViewObjectList_Adv m_GridHorizontalViewObjectAnimal = new GridHorizontalViewObjectList_Adv();

        // ModeSettings
        private GridHorizontalViewObjectList_Adv m_GridHorizontalViewObjectModeSettings = new GridHorizontalViewObjectList_Adv();       

        // V_CenterSetup
        private ArrayList m_V_CenterSetupList = new ArrayList();

        /// <summary>
        /// All delivery plants numbers pore delivery center as Integers in an ArrayList
        /// </summary>
        private ArrayList deliveryPlantNumbers = new ArrayList();

        /// <summary>
        /// All delivery plants as ...EntityObjekt in a ..EntityListe in a Hashtable
        /// </summary>
        private Hashtable deliveryPlants = new Hashtable();
        #endregion

        #region Entity Lists Private database members
        /// <summary>
        /// These definition lists are plain ArrayLists, so anything can be added to them and
        /// callers must cast each element back.
        /// </summary>
        private ArrayList m_mixesDefinition = new ArrayList();
        private ArrayList m_curvesDefinition = new ArrayList();
        private ArrayList m_siloDefinition = new ArrayList();
        private ArrayList m_mixSiloDefinition = new ArrayList();
        private ArrayList m_sectionDefinition = new ArrayList();
        /// <summary>
        /// m_MixSiloDefinition and m_mixSiloDefinition differ only in case. They are two separate
        /// fields, not one.
        /// </summary>
        private ArrayList m_MixSiloDefinition = new ArrayList();
        private ArrayList m_programProcessDefinition = new ArrayList();

        #endregion Entity Lists Private database members

        #region Scale

        /// <summary>
        /// Contains all the scales. Each scale has a view object, that is shown in the Block chart application.
        /// </summary>
        private Scale m_scale = new Scale();
        #endregion

        #region Silage

        /// <summary>
        /// A MP-Object consist of many section, the value cannot be null.
        /// </summary>       
        private Section m_section = new Section();

        #endregion

        #region Expedition
        /// <summary>
        /// Like m_scale and m_section, this single entity object is created at construction and is
        /// not null afterwards unless it is reassigned.
        /// </summary>
        private MP_Mixsilo m_Mixsilo = new MP_Mixsilo();
        #endregion

        #region Curves
        /// <summary>
        /// The curve object is created with the instance and replaced by init.
        /// </summary>
        private Curve m_curve = new Curve();
        #endregion

        /// <summary>
        /// The tank and scale batch lists below are separate instances of the same list type.
        /// </summary>
        private Mixes m_mixes = new Mixes();
        private BatchConsistOfList_Adv m_TankContainerBatchList = new BatchConsistOfList_Adv();
        private BatchConsistOfList_Adv m_ScaleContainerBatchList = new BatchConsistOfList_Adv();
        #region update datasources
        /// <summary>
        /// Used to hold all the observed dataGroupsSmartItem so that they can be updated on an event.
        /// </summary>
        public object[] dataGroupsSmartItems = new object[500];
        #endregion

        #region Indicators

        /// <summary>
        /// Used to know which is the last section string being  seen. Default is 1
        /// </summary>
        public int lastSeenSection = 1;
        /// <summary>
        /// lastSeenCurve starts at 1, like lastSeenSection, and init sets it back to 1.
        /// </summary>
        public int lastSeenCurve = 1;
        /// <summary>
        /// lastSeenMix starts at 1 and init sets it back to 1.
        /// </summary>
        public int lastSeenMix = 1;
        /// <summary>
        /// lastSeenProgramprocess starts at 1 and init sets it back to 1.
        /// </summary>
        public int lastSeenProgramprocess = 1;

        #endregion
     } 
}
