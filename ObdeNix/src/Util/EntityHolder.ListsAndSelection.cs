/*
 * Part of a Windows Forms control that holds the client's cached entity lists and the currently
 * selected entity of several kinds. Most of the code is plain get/set properties over fields, with
 * no checks or events. DeliveryPlantNumbers fills itself on first read, using hasTwoDeliveryPlants
 * and setDeliveryPlants. The set... methods search a list under a lock on that list, linear and
 * first match wins, and store the match as the current item. setMixes and setCurve then run a
 * merge through Control.Invoke that copies the selected item's hashtable into a sortable list.
 * Each method with a catch logs the exception message and stack trace, then rethrows it.
 */
using System;
using System.Collections;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Grid;

namespace Lanrarex.Ixvario.UI.Util
{
	public partial class EntityHolder : System.Windows.Forms.Control
	{
        #region Properties
        /// <summary>
        /// These properties, like all up to the Methods region, only read or replace the field
        /// reference, so a caller that sets one replaces the shared list object that other readers
        /// get.
        /// </summary>
        public ViewLogicPhysicIOsList_Adv M_IO_DF_MixSilo
        {
            get { return m_IO_DF_MixSilo; }
            set { m_IO_DF_MixSilo = value; }
        }
        public ViewLogicPhysicIOsList_Adv M_IO_DF_DeliveryPlant_One
        {
            get { return m_IO_DF_DeliveryPlant_One; }
            set { m_IO_DF_DeliveryPlant_One = value; }
        }
        public ViewLogicPhysicIOsList_Adv M_IO_DF_DeliveryPlant_Two
        {
            get { return m_IO_DF_DeliveryPlant_Two; }
            set { m_IO_DF_DeliveryPlant_Two = value; }
        }
        public ViewLogicPhysicIOsList_Adv M_IO_DF_Section
        {
            get { return m_IO_DF_Section; }
            set { m_IO_DF_Section = value; }
        }
        public ViewLogicPhysicIOsList_Adv M_IO_DF_SectionSilo
        {
            get { return m_IO_DF_SectionSilo; }
            set { m_IO_DF_SectionSilo = value; }
        }
        public ViewLogicPhysicIOsList_Adv M_IO_DF_DeliveryOutlet
        {
            get { return m_IO_DF_DeliveryOutlet; }
            set { m_IO_DF_DeliveryOutlet = value; }
        }
        
        public BatchConsistOfList_Adv M_TankContainerBatchList
        {
            get { return m_TankContainerBatchList; }
            set { m_TankContainerBatchList = value; }
        }
        public BatchConsistOfList_Adv M_ScaleContainerBatchList
        {
            get { return m_ScaleContainerBatchList; }
            set { m_ScaleContainerBatchList = value; }
        }

        public ExpectedConsumptionOfCompList_Adv M_expectedConsumptionOfCompList_Adv
        {
            get { return m_expectedConsumptionOfCompList_Adv; }
            set { m_expectedConsumptionOfCompList_Adv = value; }
        }
        public ExpectedConsumptionOfMixList_Adv M_expectedConsumptionOfMixList_Adv
        {
            get { return m_expectedConsumptionOfMixList_Adv; }
            set { m_expectedConsumptionOfMixList_Adv = value; }
        }
        public ExpectedCriticalStockOfCompList_Adv M_expectedCriticalStockOfCompList_Adv
        {
            get { return m_expectedCriticalStockOfCompList_Adv; }
            set { m_expectedCriticalStockOfCompList_Adv = value; }
        }
        public ExpectedCriticalStockOfMixList_Adv M_expectedCriticalStockOfMixList_Adv
        {
            get { return m_expectedCriticalStockOfMixList_Adv; }
            set { m_expectedCriticalStockOfMixList_Adv = value; }
        }
        public DF_SectionSiloList_Adv M_DF_SectionSiloList_Adv
        {
            get { return m_DF_SectionSiloList_Adv; }
            set { m_DF_SectionSiloList_Adv = value; }
        }
        public DF_FeedhopperList_Adv M_DF_FeedhopperList_Adv
        {
            get { return m_DF_FeedhopperList_Adv; }
            set { m_DF_FeedhopperList_Adv = value; }
        }
        public BackgroundRefillParamsList_Adv M_BackgroundRefillParamsList_Adv
        {
            get { return m_BackgroundRefillParamsList_Adv; }
            set { m_BackgroundRefillParamsList_Adv = value; }
        }
        public DF_ActiveDelivery_Adv M_DF_ActiveDeliveryList_Adv
        {
            get { return m_DF_ActiveDeliveryList_Adv; }
            set { m_DF_ActiveDeliveryList_Adv = value; }
        }
        public DF_DeliveryEquipment_Adv M_DF_DeliveryEquipmentList_Adv
        {
            get { return m_DF_DeliveryEquipmentList_Adv; }
            set { m_DF_DeliveryEquipmentList_Adv = value; }
        }
        public DF_DeliveryPlantOutletList_Adv M_DF_DeliveryPlantOutletList_Adv
        {
            get { return m_DF_DeliveryPlantOutletList_Adv; }
            set { m_DF_DeliveryPlantOutletList_Adv = value; }
        }
        /// <summary>
        /// Built lazily: the list is filled only when it is empty, so once filled it is not
        /// recomputed until something empties it or the setter assigns a new list.
        /// </summary>
        public ArrayList DeliveryPlantNumbers
        {
            get
            {
                // Count is read without a null check, so assigning null through the setter makes
                // the next read throw NullReferenceException. Assigning an empty list makes the
                // next read fill it again.
                if (deliveryPlantNumbers.Count == 0)
                {
                    // When the plant definition query fails, hasTwoDeliveryPlants has already
                    // shown an error box and returns false, so the list falls back to the
                    // one-plant entry below.
                    if (hasTwoDeliveryPlants())
                    {
                        setDeliveryPlants(2);
                    }
                    else
                    {
                        // Each entry pairs the enum value as key with its display text, looked up
                        // by the enum member's name, as value. This matches what setDeliveryPlants
                        // adds for any count other than 2.
                        deliveryPlantNumbers.Add(new DictionaryEntry(DELIVERYPLANT_SELECTION.PLANT_1, ClientObjectHolder.Instance.getEnumText(DELIVERYPLANT_SELECTION.PLANT_1.ToString())));
                    }
                }
                return deliveryPlantNumbers;
            }
            // No validation; the getter's lazy fill applies to whatever list is assigned here.
            set { deliveryPlantNumbers = value; }
        }
        public Hashtable DeliveryPlants
        {
            get { return deliveryPlants; }
            set { deliveryPlants = value; }
        }
        // RoomView
        public V_RoomViewList_Adv M_V_RoomViewList_Adv
        {
            get { return m_V_RoomViewList_Adv; }
            set { m_V_RoomViewList_Adv = value; }
        }
        public GridHorizontalViewObjectList_Adv M_GridHorizontalViewObjectRoomView
        {
            get { return m_GridHorizontalViewObjectRoomView; }
            set { m_GridHorizontalViewObjectRoomView = value; }
        }
        // IO
        public V_IOList_Adv M_V_IO_List_Adv
        {
            get { return m_V_IOList_Adv; }
            set { m_V_IOList_Adv = value; }
        }
        public GridHorizontalViewObjectList_Adv M_GridHorizontalViewObjectIO
        {
            get { return m_GridHorizontalViewObjectIO; }
            set { m_GridHorizontalViewObjectIO = value; }
        }
        // SystemParameters
        public ArrayList M_V_SystemParametersList_Adv
        {
            get { return m_V_SystemParametersList_Adv; }
            set { m_V_SystemParametersList_Adv = value; }
        }
        public GridHorizontalViewObjectList_Adv M_GridHorizontalViewObjectSystemParameters
        {
            get { return m_GridHorizontalViewObjectSystemParameters; }
            set { m_GridHorizontalViewObjectSystemParameters = value; }
        }
        // Level
        public V_LevelList_Adv M_V_LevelList_Adv
        {
            get { return m_V_LevelList_Adv; }
            set { m_V_LevelList_Adv = value; }
        }
        // Combination
        public V_CombinationList_Adv M_V_CombinationList_Adv
        {
            get { return m_V_CombinationList_Adv; }
            set { m_V_CombinationList_Adv = value; }
        }
        // AlarmSettings
        public ArrayList M_V_AlarmSettingsList
        {
            get { return m_V_AlarmSettingsList; }
            set { m_V_AlarmSettingsList = value; }
        }
        public GridHorizontalViewObjectList_Adv M_GridHorizontalViewObjectAlarmSettings
        {
            get { return m_GridHorizontalViewObjectAlarmSettings; }
            set { m_GridHorizontalViewObjectAlarmSettings = value; }
        }
        // Services
        public ArrayList M_V_ServiceList
        {
            get { return m_V_ServiceList; }
            set { m_V_ServiceList = value; }
        }
        // ViewControlMode
        public V_ViewControlModeList_Adv M_V_ViewControlModeList
        {
            get { return m_V_ViewControlModeList; }
            set { m_V_ViewControlModeList = value; }
        }
        // Climate
        public V_ClimateList_Adv M_V_ClimateList_Adv
        {
            get { return m_V_ClimateList_Adv; }
            set { m_V_ClimateList_Adv = value; }
        }

        public GridHorizontalViewObjectList_Adv M_GridHorizontalViewObjectService
        {
            get { return m_GridHorizontalViewObjectService; }
            set { m_GridHorizontalViewObjectService = value; }
        }
        // TemperatureCurve
        public V_TemperatureCurveList_Adv M_V_TemperatureCurveList_Adv
        {
            get { return m_V_TemperatureCurveList_Adv; }
            set { m_V_TemperatureCurveList_Adv = value; }
        }
        // HumidityCurve
        public V_HumidityCurveList_Adv M_V_HumidityCurveList_Adv
        {
            get { return m_V_HumidityCurveList_Adv; }
            set { m_V_HumidityCurveList_Adv = value; }
        }
        // MinimumVent
        public V_MinimumVentList_Adv M_V_MinimumVentList_Adv
        {
            get { return m_V_MinimumVentList_Adv; }
            set { m_V_MinimumVentList_Adv = value; }
        }
        // Sprinkling
        public V_SprinklingList_Adv M_V_SprinklingList_Adv
        {
            get { return m_V_SprinklingList_Adv; }
            set { m_V_SprinklingList_Adv = value; }
        }
        // Cooling
        public V_CoolingList_Adv M_V_CoolingListList_Adv
        {
            get { return m_V_CoolingListList_Adv; }
            set { m_V_CoolingListList_Adv = value; }
        }
        // Pressure
        public V_PressureList_Adv M_V_PressureList_Adv
        {
            get { return m_V_PressureList_Adv; }
            set { m_V_PressureList_Adv = value; }
        }
        // ExtraSystem
        public V_ExtraSystemList_Adv M_V_ExtraSystemList_Adv
        {
            get { return m_V_ExtraSystemList_Adv; }
            set { m_V_ExtraSystemList_Adv = value; }
        }
        // Animal
        public ArrayList M_V_AnimalList
        {
            get { return m_V_AnimalList; }
            set { m_V_AnimalList = value; }
        }

        public GridHorizontalViewObjectList_Adv M_GridHorizontalViewObjectAnimal
        {
            get { return m_GridHorizontalViewObjectAnimal; }
            set { m_GridHorizontalViewObjectAnimal = value; }
        }
        // ModeSettings
        public GridHorizontalViewObjectList_Adv M_GridHorizontalViewObjectModeSettings
        {
            get { return m_GridHorizontalViewObjectModeSettings; }
            set { m_GridHorizontalViewObjectModeSettings = value; }
        }

        // Center              
        public ArrayList M_V_CenterSetupList
        {
            get { return m_V_CenterSetupList; }
            set { m_V_CenterSetupList = value; }
        }

        //History 
        public Hashtable M_V_HistoryTemperature
        {
            get { return m_V_HistoryTemerature; }
            set { m_V_HistoryTemerature = value; }
        }

        public Hashtable M_V_HistoryHumidity
        {
            get { return m_V_HistoryHumidity; }
            set { m_V_HistoryHumidity = value; }
            
        }

        public Hashtable M_V_HistoryAlarmEvent
        {
            get { return m_V_HistoryAlarmEvent; }
            set { m_V_HistoryAlarmEvent = value; }
        }

        //Alarms 
        public V_AlarmList_Adv M_V_Alarms
        {
            get { return m_V_Alarms; }
            set { m_V_Alarms = value; }
        }

        // AO 
        public V_AOList_Adv M_V_AOList_Adv
        {
            get { return m_V_AOList_Adv; }
            set { m_V_AOList_Adv = value; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Returns true only when the query succeeds and at least one returned PlantDefinition has
        /// the client's Plant_type and Visible equal to 1. Both a failed query and a successful one
        /// with no such row give false, so callers cannot tell them apart.
        /// </summary>
        public bool hasTwoDeliveryPlants()
        {
            // The argument 2 is passed as is. Result.EntityObject is expected to hold a
            // PlantDefinitionList when Succeed is true; any other type makes the cast below throw
            // InvalidCastException.
            Result result = ClientObjectHolder.Instance.getPlantDefinition(2);
            if (result.Succeed)
            {

                PlantDefinitionList defList = null;
                defList = (PlantDefinitionList)result.EntityObject;
                bool twoDelPlantFound = false;
                // Linear scan that stops at the first matching row. An empty list leaves
                // twoDelPlantFound false.
                for (int i = 0; i < defList.List.Count; i++)
                {
                    PlantDefinition pdef = (PlantDefinition)defList.List[i];
                    if (pdef.PlantType == ClientObjectHolder.Instance.Plant_type && pdef.Visible==1)
                    {
                         twoDelPlantFound=true;
                         break;
                    }
                }
                if (twoDelPlantFound)
                {
                    return true; 
                }
                else
                {
                    return false; 
                }
                
            }
            else
            {
                // Shows a modal error box on the calling thread before returning false, so this
                // getter path can block until the user confirms the message.
                System.Windows.Forms.MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return false; 
            }
        }



        /// <summary>
        /// count selects between the full enum list (exactly 2) and a single PLANT_1 entry (any
        /// other value, including 0, 1 or negative).
        /// </summary>
        public void setDeliveryPlants(int count)
        {
            // The current list object is cleared first. In the count 2 branch the field is then
            // pointed at whatever buildDictionaryEntryListWithEnums returns, so code still holding
            // the previous list object sees it empty.
            deliveryPlantNumbers.Clear();
            if (count == 2)
            {
                // One DictionaryEntry per member of DELIVERYPLANT_SELECTION, as built by that
                // helper.
                deliveryPlantNumbers = ClientObjectHolder.Instance.buildDictionaryEntryListWithEnums(typeof(DELIVERYPLANT_SELECTION));
            }
            else
            {
                // In this branch the same cleared list object is reused and gets exactly one
                // entry.
                deliveryPlantNumbers.Add(new DictionaryEntry(DELIVERYPLANT_SELECTION.PLANT_1, ClientObjectHolder.Instance.getEnumText(DELIVERYPLANT_SELECTION.PLANT_1.ToString())));
            }
        }

        /// <summary>
        /// Merges the values of M_Mixes.MixesConsistOfHT into M_MixesConsistOfList_Adv, keyed by
        /// FK_Component_ID. Matching entries are replaced, new ones are appended, and entries the
        /// hashtable lacks stay in the list. Example: list components 3 and 5, hashtable 5 and 7,
        /// gives 3, the new 5 and 7, then sorted.
        /// </summary>
        public void synchronizeMixConsistOfAndMixes()
        {
            try
            {
                // Lock order here is the list first, then M_Mixes. If M_MixesConsistOfList_Adv is
                // null, lock throws ArgumentNullException, which the catch logs and rethrows.
                lock (M_MixesConsistOfList_Adv)
                {
                    // With no selected mix, or a mix without a component hashtable, the list is
                    // left exactly as it was.
                    if (null != M_Mixes && M_Mixes.MixesConsistOfHT != null)
                    {
                        lock (M_Mixes)
                        {
                            // Hashtable enumeration order is not defined, so entries are appended
                            // in arbitrary order. The sort after the loop restores a fixed order.
                            foreach (MixesConsistOf mixesConsistOf in M_Mixes.MixesConsistOfHT.Values)
                            {
                                // The empty-list branch gives the same result as the search below
                                // finding nothing. Once the first value is added, later values go
                                // through the search.
                                if (M_MixesConsistOfList_Adv.Count == 0)
                                {
                                    M_MixesConsistOfList_Adv.Add(mixesConsistOf);
                                }
                                else
                                {
                                    bool exist = false;
                                    for (int i = 0; i < M_MixesConsistOfList_Adv.Count; i++)
                                    {
                                        // Only the first list entry with this component id is
                                        // replaced. If the list already holds duplicates of an id,
                                        // the later ones keep their old objects.
                                        if (M_MixesConsistOfList_Adv[i].FK_Component_ID == mixesConsistOf.FK_Component_ID)
                                        {
                                            M_MixesConsistOfList_Adv[i] = mixesConsistOf;
                                            exist = true;
                                            break;
                                        }
                                    }
                                    if (!exist)
                                    {
                                        M_MixesConsistOfList_Adv.Add(mixesConsistOf);
                                    }
                                }
                            }
                            // Sorts once after all replacements and appends. The whole merge costs
                            // list size times hashtable size comparisons.
                            M_MixesConsistOfList_Adv.sort();
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                // Logs message and stack trace in one text. The bare throw below rethrows the same
                // exception with its original stack trace, so the caller still sees the failure.
                GUI_Logger.Instance.logMessage("Message: " + exp.Message + "\nStackTrace: " + exp.StackTrace);
                throw;
            }
        }

        /// <summary>
        /// Same merge as for mix components, but for the points of M_Curve, keyed by PointNo.
        /// Points the curve no longer has (fewer points calculated, a curve with fewer points)
        /// leave the list.
        /// </summary>
        public void synchronizeCurvePointAndCurves()
        {
            try
            {
                // Same lock order as the mix merge: the target list first, then the selected
                // curve.
                lock (M_CurvePointList_Adv)
                {
                    // A null curve or a curve without a point hashtable leaves the list unchanged,
                    // including points that no longer belong to any curve.
                    if (null != M_Curve && M_Curve.CurvePointHT != null)
                    {
                        lock (M_Curve)
                        {
                            // Walks backward so that RemoveAt only shifts entries already checked.
                            // Example: PointNo 1, 2, 3, 4 with hashtable keys 1 and 2 removes
                            // index 3, then index 2.
                            for (int i = M_CurvePointList_Adv.Count - 1; i >= 0; i--)
                            {
                                // Removal tests the hashtable's keys against PointNo, while the
                                // merge below compares the PointNo of values. The two agree only
                                // if the hashtable is keyed by the same point numbers.
                                if (!M_Curve.CurvePointHT.ContainsKey(M_CurvePointList_Adv[i].PointNo))
                                    M_CurvePointList_Adv.RemoveAt(i);
                            }
                            // After the removal pass every remaining entry has a key in the
                            // hashtable, so this loop only replaces entries or appends missing
                            // ones.
                            foreach (CurvePoint curvePoint in M_Curve.CurvePointHT.Values)
                            {
                                if (M_CurvePointList_Adv.Count == 0)
                                {
                                    M_CurvePointList_Adv.Add(curvePoint);
                                }
                                else
                                {
                                    bool exist = false;
                                    for (int i = 0; i < M_CurvePointList_Adv.Count; i++)
                                    {
                                        if (M_CurvePointList_Adv[i].PointNo == curvePoint.PointNo)
                                        {
                                            M_CurvePointList_Adv[i] = curvePoint;
                                            exist = true;
                                            break;
                                        }
                                    }
                                    if (!exist)
                                    {
                                        M_CurvePointList_Adv.Add(curvePoint);
                                    }
                                }
                            }
                            // Restores a fixed order, since values are appended in hashtable
                            // enumeration order.
                            M_CurvePointList_Adv.sort();
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                GUI_Logger.Instance.logMessage("Message: " + exp.Message + "\nStackTrace: " + exp.StackTrace);
                throw;
            }
        }

        /// <summary>
        /// Selects the first mix whose MixId equals mixesId and merges its components into
        /// M_MixesConsistOfList_Adv. With no match, M_Mixes keeps its previous value and no merge
        /// runs.
        /// </summary>
        public void setMixes(int mixesId)
        {
            // The lock is taken outside the try, so a null M_MixesList throws without being logged
            // here. The lock stays held until Invoke returns.
            lock (M_MixesList)
            {
                try
                {
                    foreach (Mixes mixes in M_MixesList.List)
                    {
                        if (mixes.MixId == mixesId)
                        {
                            M_Mixes = mixes;
                            // Control.Invoke runs the stored delegate on the thread that owns the
                            // control's handle and waits for it to finish. Called from that
                            // thread, it runs directly. Its exceptions reach the catch below and
                            // are logged and rethrown.
                            Invoke(synchronizeMixConsistOfAndMixesInvoker);
                            break;
                        }
                    }
                }
                catch (Exception exp)
                {
                    GUI_Logger.Instance.logMessage("Message: " + exp.Message + "\nStackTrace: " + exp.StackTrace);
                    throw;
                }
            }
        }

        /// <summary>
        /// Same selection as setMixes for curves, matched by Id, followed by the point merge
        /// through Invoke. Here the try encloses the lock, so a null M_CurveList is logged before
        /// it is rethrown.
        /// </summary>
        public void setCurve(int curveId)
        {
            try
            {
                // Held while Invoke waits for the point merge to finish.
                lock (M_CurveList)
                {
                    foreach (Curve curve in M_CurveList.List)
                    {
                        if (curve.Id == curveId)
                        {
                            M_Curve = curve;
                            Invoke(synchronizeCurvePointAndCurvesInvoker);
                            break;
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                GUI_Logger.Instance.logMessage("Message: " + exp.Message + "\nStackTrace: " + exp.StackTrace);
                throw;
            }
        }
        /// <summary>
        /// Sets M_ProgramProcess to the first process with this number. No match leaves the
        /// previous selection in place, and no merge follows.
        /// </summary>
        public void setProgramProcess(int programProcessNumber)
        {
            try
            {
                lock (M_ProgramProcessList)
                {
                    foreach (ProgramProcess programProcess in M_ProgramProcessList.List)
                    {
                        if (programProcess.ProgramProcessNumber == programProcessNumber)
                        {
                            M_ProgramProcess = programProcess;
                            break;
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                GUI_Logger.Instance.logMessage("Message: " + exp.Message + "\nStackTrace: " + exp.StackTrace);
                throw;
            }
        }

        /// <summary>
        /// Sets M_Section to the first section with this Id. An unknown id keeps the previous
        /// section.
        /// </summary>
        public void setSection(int sectionId)
        {
            try
            {
                lock (M_SectionList)
                {
                    foreach (Section section in M_SectionList.List)
                    {
                        if (section.Id == sectionId)
                        {
                            M_Section = section;
                            break;
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                GUI_Logger.Instance.logMessage("Message: " + exp.Message + "\nStackTrace: " + exp.StackTrace);
                throw;
            }
        }

        /// <summary>
        /// Sets M_Mixsilo to the first entry whose MixsiloId equals mixsiloNo. An unknown number
        /// leaves the current silo selected.
        /// </summary>
        public void setMixsilo(int mixsiloNo)
        {
            try
            {
                lock (M_MixsiloList)
                {
                    // Enumerates M_MixsiloList itself, not a .List property. foreach casts every
                    // element it visits to MP_Mixsilo, and an element of another type throws
                    // InvalidCastException, which is logged and rethrown.
                    foreach (MP_Mixsilo mixsilo in M_MixsiloList)
                    {
                        if (mixsilo.MixsiloId == mixsiloNo)
                        {
                            M_Mixsilo = mixsilo;
                            break;
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                GUI_Logger.Instance.logMessage("Message: " + exp.Message + "\nStackTrace: " + exp.StackTrace);
                throw;
            }
        }

        /// <summary>
        /// Sets M_Scale to the first scale with this Id, under a lock taken outside the try. No
        /// match keeps the previous scale.
        /// </summary>
        public void setScale(int scaleId)
        {
            lock (M_ScaleList)
            {
                try
                {
                    foreach (Scale scale in M_ScaleList.List)
                    {
                        if (scale.Id == scaleId)
                        {
                            M_Scale = scale;
                            break;
                        }
                    }
                }
                catch (Exception exp)
                {
                    GUI_Logger.Instance.logMessage("Message: " + exp.Message + "\nStackTrace: " + exp.StackTrace);
                    throw;
                }
            }
        }

        /// <summary>
        /// Looks settings up by the scale they belong to, not by their own id. The first settings
        /// entry for scaleId becomes M_ScaleSettings.
        /// </summary>
        public void setScaleSettings(int scaleId)
        {
            lock (M_ScaleSettingsList)
            {
                try
                {
                    foreach (ScaleSettings scaleSettings in M_ScaleSettingsList.List)
                    {
                        // If several settings rows share a ScaleId, only the first in list order
                        // can ever be selected by this method.
                        if (scaleSettings.ScaleId == scaleId)
                        {
                            M_ScaleSettings = scaleSettings;
                            break;
                        }
                    }
                }
                catch (Exception exp)
                {
                    GUI_Logger.Instance.logMessage("Message: " + exp.Message + "\nStackTrace: " + exp.StackTrace);
                    throw;
                }
            }
        }

        /// <summary>
        /// Read-only counterpart of setProgramProcess: returns the first process with this number
        /// without changing M_ProgramProcess.
        /// </summary>
        public ProgramProcess getProgramProcess(int programProcessNumber)
        {
            lock (M_ProgramProcessList)
            {
                try
                {
                    foreach (ProgramProcess programProcess in M_ProgramProcessList.List)
                    {
                        if (programProcess.ProgramProcessNumber == programProcessNumber)
                        {
                            return programProcess;
                        }
                    }
                }
                catch (Exception exp)
                {
                    GUI_Logger.Instance.logMessage("Message: " + exp.Message + "\nStackTrace: " + exp.StackTrace);
                    throw;
                }
                // Reached only when no process matches, including an empty list. Callers must
                // handle null.
                return null;
            }
        }

        /// <summary>
        /// Returns the first scale with this Id, or null when none matches. M_Scale is not changed.
        /// </summary>
        public Scale getScale(int scaleId)
        {
            lock (M_ScaleList)
            {
                try
                {
                    foreach (Scale scale in M_ScaleList.List)
                    {
                        if (scale.Id == scaleId)
                        {
                            return scale;
                        }
                    }
                }
                catch (Exception exp)
                {
                    GUI_Logger.Instance.logMessage("Message: " + exp.Message + "\nStackTrace: " + exp.StackTrace);
                    throw;
                }
            }
            return null;
        }

        /// <summary>
        /// Searches M_siloList_Adv directly and returns the first silo with this Id, or null. No
        /// current-silo field is changed.
        /// </summary>
        public Silo getSilo(int siloId)
        {
            lock (M_siloList_Adv)
            {
                try
                {
                    foreach (Silo silo in M_siloList_Adv)
                    {
                        if (silo.Id == siloId)
                        {
                            return silo;
                        }
                    }
                }
                catch (Exception exp)
                {
                    GUI_Logger.Instance.logMessage("Message: " + exp.Message + "\nStackTrace: " + exp.StackTrace);
                    throw;
                }
            }
            return null;
        }

        /// <summary>
        /// Searches the same M_MixsiloList that setMixsilo uses, matching Id against siloId.
        /// Returns the first match, or null when none matches.
        /// </summary>
        public Silo getMixSilo(int siloId)
        {
            lock (M_MixsiloList)
            {
                try
                {
                    foreach (Silo silo in M_MixsiloList)
                    {
                        if (silo.Id == siloId)
                        {
                            return silo;
                        }
                    }
                }
                catch (Exception exp)
                {
                    GUI_Logger.Instance.logMessage("Message: " + exp.Message + "\nStackTrace: " + exp.StackTrace);
                    throw;
                }
            }
            return null;
        }

        #endregion
    }
}
