/*
 * Part of the EntityHolder control that keeps the client's shared entity lists, fetched from the
 * server through ClientObjectHolder, alongside a "current" item for several of them. Each
 * current-item property and each definition builder locks the list object it belongs to, so reads,
 * write-backs and rebuilds of one list run one at a time. Setting a current item also replaces the
 * matching entry in its list, so both hold the same object. The get…Def methods turn those lists
 * into (id, name) DictionaryEntry lists with zero ids left out. The
 * fillGridHorizontalViewObjectList overloads use reflection to build one grid row object per
 * property of the items in a list.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Grid;
using System.Reflection;


namespace Lanrarex.Ixvario.UI.Util
{
	public partial class EntityHolder : System.Windows.Forms.Control
	{
		#region need to func
        #region Get All
        /// <summary>
        /// Loads every mineral silo from the server into M_siloList_Adv. If the result is null or
        /// did not succeed, the list is left as it was. On success it is cleared and refilled
        /// inside a lock on the same object that getSiloDef locks, so a definition rebuild never
        /// sees the list half filled.
        /// </summary>
        public void retriveLMSilo()
		{
			Result resultObject1;
			SiloList siloList;
			resultObject1 = ClientObjectHolder.Instance.getAllMineralSilos();
			if ((resultObject1 != null) && (resultObject1.Succeed))
			{
				lock (M_siloList_Adv)
				{
                    this.M_siloList_Adv.Clear();
                    siloList = new SiloList();
					// The cast throws if EntityObject is not a SiloList, and nothing here catches
					// it.
					siloList = (SiloList)resultObject1.EntityObject;
					foreach (Silo silo in siloList.List)
					{
                        M_siloList_Adv.Add(silo);
					}
				}
			}
		}
		#endregion
		#region  Data Source

		#region holders
		#region scale
		/// <summary>
		/// The getter locks M_ScaleList so it is serialized with the setter. The setter stores the
		/// value, then replaces the first list entry with the same Id, so the list and M_Scale
		/// share one object. If no Id matches, the list is unchanged. A null value is accepted only
		/// when the list is empty; otherwise value.Id throws, and the error is logged and rethrown.
		/// </summary>
		public Scale M_Scale 
		{ 
			get
			{
				lock (M_ScaleList)
				return m_scale;
			} 
			set
			{
				try
				{
					lock (M_ScaleList)
					{
						m_scale = value;
						for (int i =0 ; i<M_ScaleList.List.Count ; i++)
						{
							if (((Scale)M_ScaleList.List[i]).Id == value.Id)
							{
								M_ScaleList.List[i] = value;
								break;
							}
						}
					}
				}
				catch (Exception ex)
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					throw;
				}
			}
		}
		#endregion
		#region section
		/// <summary>
		/// Same pattern as M_Scale: stores the value and replaces the first M_SectionList entry
		/// whose Id matches, under a lock on M_SectionList.
		/// </summary>
		public Section M_Section 
		{ 
			get
			{
				lock (M_SectionList)
				return m_section;
			} 
			set
			{
				try
				{
					lock (M_SectionList)
					{
						m_section = value;
						for (int i =0 ; i<M_SectionList.List.Count ; i++)
						{
							if (((Section)M_SectionList.List[i]).Id == value.Id)
							{
								M_SectionList.List[i] = value;
								break;
							}
						}
					}
				}
				catch (Exception ex)
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					throw;
				}
			}
		}
		#endregion
		#region silo Mixer
        /// <summary>
        /// Same pattern, matched on MixsiloId. M_MixsiloList is indexed directly rather than
        /// through a List member.
        /// </summary>
        public MP_Mixsilo M_Mixsilo
        { 
            get
            {
                lock (M_MixsiloList)
                    return m_Mixsilo;
            } 
            set
            {
                try
                {
                    lock (M_MixsiloList)
                    {
                        m_Mixsilo = value;
                        for (int i = 0; i < M_MixsiloList.Count; i++)
                        {
                            if (M_MixsiloList[i].MixsiloId == value.MixsiloId)
                            {
                                M_MixsiloList[i] = value;
                                break;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    throw;
                }
            }
        }
		#endregion
		#region curve
		/// <summary>
		/// Same pattern as M_Scale, matched on Id. Only when a matching curve is replaced, the
		/// synchronize delegate then runs on the control's thread.
		/// </summary>
		public Curve M_Curve 
		{ 
			get
			{
				lock (M_CurveList)
				return m_curve;
			} 
			set
			{
				try
				{
					lock (M_CurveList)
					{
						m_curve = value;
						for (int i =0 ; i<M_CurveList.List.Count ; i++)
						{
							if (((Curve)M_CurveList.List[i]).Id == value.Id)
							{
								M_CurveList.List[i] = value;
								
                                    // Control.Invoke blocks until the delegate has run, and the
                                    // M_CurveList lock is still held during that call.
                                    Invoke(synchronizeCurvePointAndCurvesInvoker);
                                break;
							}
						}
					}
				}
				catch (Exception ex)
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					throw;
				}
			}
		}
		#endregion
		#region programProcess
		/// <summary>
		/// Entries are matched on ProgramProcessNumber, not an Id. Otherwise the locking and
		/// write-back are the same as the other current-item properties.
		/// </summary>
		public ProgramProcess M_ProgramProcess 
		{ 
			get
			{
				lock (M_ProgramProcessList)
				return m_programProcess;
			} 
			set
			{
				try
				{
					lock (M_ProgramProcessList)
					{
						m_programProcess = value;
						for (int i =0 ; i<M_ProgramProcessList.List.Count ; i++)
						{
							if (((ProgramProcess)M_ProgramProcessList.List[i]).ProgramProcessNumber == value.ProgramProcessNumber)
							{
								M_ProgramProcessList.List[i] = value;
                                break;

							}
						}
					}
				}
				catch (Exception ex)
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					throw;
				}
			}
		}
		#endregion
		#region mixes
		/// <summary>
		/// Same pattern, matched on MixId, under a lock on M_MixesList.
		/// </summary>
		public Mixes M_Mixes 
		{ 
			get
			{
				lock (M_MixesList)
				return m_mixes;
			} 
			set
			{
				try
				{
					lock (M_MixesList)
					{
						m_mixes = value;
						for (int i =0 ; i<M_MixesList.List.Count ; i++)
						{
							if (((Mixes)M_MixesList.List[i]).MixId == value.MixId)
							{
								M_MixesList.List[i] = value;
								break;
							}
						}
					}
				}
				catch (Exception ex)
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					throw;
				}
			}
		}
		#endregion
		#region taskSchedule
		/// <summary>
		/// Unlike the other current items, this one takes no lock and has no list to keep in step.
		/// </summary>
		public TaskSchedule M_TaskSchedule 
		{ 
			get{return m_taskSchedule;} 
			set{m_taskSchedule = value;}
		}
		#endregion
		#region scaleSettings
		/// <summary>
		/// Same pattern, matched on ScaleId, so there is at most one settings entry per scale in
		/// the list.
		/// </summary>
		public ScaleSettings M_ScaleSettings 
		{ 
			get
			{
				lock (M_ScaleSettingsList)
					return m_scaleSettings;
			} 
			set
			{
				try
				{
					lock (M_ScaleSettingsList)
					{
						m_scaleSettings = value;
						for (int i =0 ; i<M_ScaleSettingsList.List.Count ; i++)
						{
							if (((ScaleSettings)M_ScaleSettingsList.List[i]).ScaleId == value.ScaleId)
							{
								M_ScaleSettingsList.List[i] = value;
								break;
							}
						}
					}
				}
				catch (Exception ex)
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					throw;
				}
			}
		}
		#endregion
		#endregion


		/// <summary>
		/// Rebuilds m_curvesDefinition from M_CurveList as (Id, Name) pairs, skipping Id 0.
		/// Example: curves with Ids 0, 3, 5 give two entries, keyed 3 and 5. The returned object is
		/// the shared field, so the next call clears and refills the same ArrayList a caller may
		/// still hold.
		/// </summary>
		public ArrayList getCurveDef()
		{
			lock (M_CurveList)
			{
				try
				{
					m_curvesDefinition.Clear();
					foreach (Curve curve in M_CurveList.List)
					{
						if (curve.Id != 0)
							m_curvesDefinition.Add(new DictionaryEntry(curve.Id,curve.Name));

					}
				}
				catch (Exception ex)
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					throw;
				}
				return m_curvesDefinition;
			}
			
		}

		/// <summary>
		/// Same as getCurveDef, but read from M_siloList_Adv, which retriveLMSilo fills. The result
		/// is the reused m_siloDefinition instance.
		/// </summary>
		public ArrayList getSiloDef()
		{
			lock (this.M_siloList_Adv)
			{
				try
				{
					this.m_siloDefinition.Clear();
					foreach (Silo silo in this.M_siloList_Adv)
					{
						if (silo.Id != 0)
                            m_siloDefinition.Add(new DictionaryEntry(silo.Id, silo.Name));
					}
				}
				catch (Exception ex)
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					throw;
				}
				return m_siloDefinition;
			}
		}

		/// <summary>
		/// Builds (MixId, Name) pairs from M_MixesList, leaving out MixId 0, into the reused
		/// m_mixesDefinition.
		/// </summary>
		public ArrayList getMixesDef()
		{
			lock (M_MixesList)
			{
				try
				{
					m_mixesDefinition.Clear();
					foreach (Mixes mixes in M_MixesList.List)
					{
						if (mixes.MixId != 0)
							m_mixesDefinition.Add(new DictionaryEntry(mixes.MixId,mixes.Name));

					}
				}
				catch (Exception ex)
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					throw;
				}
				return m_mixesDefinition;
			}
		}

		/// <summary>
		/// Builds (Id, Name) pairs from M_SectionList, leaving out Id 0, into the reused
		/// m_sectionDefinition.
		/// </summary>
		public ArrayList getSectionDef()
		{
			lock (M_SectionList)
			{
				try
				{
					m_sectionDefinition.Clear();
					foreach (Section section in M_SectionList.List)
					{
						if (section.Id != 0)
							m_sectionDefinition.Add(new DictionaryEntry(section.Id,section.Name));

					}
				}
				catch (Exception ex)
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					throw;
				}
				return m_sectionDefinition;
			}
		}

		/// <summary>
		/// Unlike the other builders, this one returns a new ArrayList on each call. Later calls
		/// therefore never change a list already handed out.
		/// </summary>
		public ArrayList getSectionSiloDef()
		{
            lock (M_DF_SectionSiloList_Adv)
			{
                ArrayList sectionSiloDef = new ArrayList();
				try
				{
                    foreach (DF_SectionSilo sectionSilo in this.M_DF_SectionSiloList_Adv)
					{
						if (sectionSilo.SectionSiloId != 0)
                            sectionSiloDef.Add(new DictionaryEntry(sectionSilo.SectionSiloId, sectionSilo.Name));
					}
				}
				catch (Exception ex)
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					throw;
				}
                return sectionSiloDef;
			}
		}

		/// <summary>
		/// Builds (MixsiloId as string, Name) pairs ordered by MixsiloId into the reused
		/// m_MixSiloDefinition. Example: ids 7, 2, 0 give ("2", …), ("7", …). The id 0 entry is
		/// dropped after sorting.
		/// </summary>
		public ArrayList getMixSiloDef()
		{
			lock (M_MixsiloList)
			{

				try
				{
					m_MixSiloDefinition.Clear();
					SortedList sortList = new SortedList();

					//We sort the data by mix silo id

					foreach (MP_Mixsilo mixsilo in this.M_MixsiloList)
					{
						// SortedList.Add throws on a duplicate MixsiloId. The definition list has
						// already been cleared by then, so after the rethrow it is left partly
						// built.
						sortList.Add(mixsilo.MixsiloId, mixsilo);
					}

					foreach (DictionaryEntry dEntry in sortList)
					{
						// The zero check compares the key's string form. This is also why keys are
						// stored as strings here, while the curve, silo, mixes and section
						// definitions keep numeric keys.
						if (dEntry.Key.ToString() != "0")
						{
							m_MixSiloDefinition.Add(new DictionaryEntry(dEntry.Key.ToString(), ((MP_Mixsilo)dEntry.Value).Name));
						}
					}
				}
				catch (Exception ex)
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					throw;
				}
				return m_MixSiloDefinition;
			}		
		}

		/// <summary>
		/// Keys are ProgramProcessNumber converted to string, and number 0 is left out. Entries are
		/// added into the reused m_programProcessDefinition.
		/// </summary>
		public ArrayList getProgramProcessDef()
		{
			lock (M_ProgramProcessList)
			{
				try
				{
					m_programProcessDefinition.Clear();
					foreach (ProgramProcess programProcess in M_ProgramProcessList.List)
					{
						if (programProcess.ProgramProcessNumber != 0)
							m_programProcessDefinition.Add(new DictionaryEntry(programProcess.ProgramProcessNumber.ToString(),programProcess.Name));

					}
				}
				catch (Exception ex)
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					throw;
				}
				return m_programProcessDefinition;
			}
		}

		#region fill with dynamic properties
		/// <summary>
		/// Passes the number of items as propCount and takes every eligible property of the item
		/// type.
		/// </summary>
		public GridHorizontalViewObjectList_Adv fillGridHorizontalViewObjectList(IList list)
		{
			return fillGridHorizontalViewObjectList(list.Count, list);
		}
		/// <summary>
		/// Passes the number of items as propCount and limits the rows to the names in rowOrder.
		/// </summary>
		public GridHorizontalViewObjectList_Adv fillGridHorizontalViewObjectList(IList list, string[] rowOrder)
		{
			return fillGridHorizontalViewObjectList(list.Count, list, rowOrder);
		}

		/// <summary>
		/// Builds one row object per name in rowOrder that matches a public property of the first
		/// item's type, in rowOrder's order. Names with no such property are skipped. An empty list
		/// still creates the assembly but returns an empty list.
		/// </summary>
		public GridHorizontalViewObjectList_Adv fillGridHorizontalViewObjectList(int propCount, IList list, string[] rowOrder)
		{
			Assembly dynamicAssembly = GridHorizontalViewObject.createAssembly(propCount, "Room");
			GridHorizontalViewObjectList_Adv gridHorizontalViewObjectList = new GridHorizontalViewObjectList_Adv();
			
			Type objType = null;
			PropertyInfo stringProperty = null;
			
			if(list.Count > 0)
			{
                //Get Type
				objType = list[0].GetType();
                //Get properties
				foreach(string p in rowOrder)
				{
					// Properties are looked up only on list[0]'s type, so every item is expected
					// to expose the same properties.
					stringProperty = objType.GetProperty(p);

					if(stringProperty != null)
					{
						Object gridHorizontalViewObject = GridHorizontalViewObject.makeDynamicGridHorizontalObject(dynamicAssembly);
						((GridHorizontalViewObject)gridHorizontalViewObject).init(list, stringProperty.Name);

						gridHorizontalViewObjectList.Add((GridHorizontalViewObject)gridHorizontalViewObject);
					}
				}
			}			
			return gridHorizontalViewObjectList;
		}
		/// <summary>
		/// Builds a row for each public property of the first item's type. A dynamic object is
		/// created per row and initialised with the whole list and the property name. Row order
		/// follows Type.GetProperties, which does not promise any fixed order.
		/// </summary>
		public GridHorizontalViewObjectList_Adv fillGridHorizontalViewObjectList(int propCount, IList list)
		{
			Assembly dynamicAssembly = GridHorizontalViewObject.createAssembly(propCount, "Room");
			GridHorizontalViewObjectList_Adv gridHorizontalViewObjectList = new GridHorizontalViewObjectList_Adv();
			
			Type objType = null;
			PropertyInfo[] stringProperty = null;
			
			if(list.Count > 0)
			{
				objType = list[0].GetType();
				stringProperty = objType.GetProperties();
	
				foreach(PropertyInfo s in stringProperty)
				{
					// A property is left out if its value on the first item is a CollectionBase,
					// if its declared type is ArrayList or Hashtable, or if it is named "Changed".
					// Reading each value calls the property getter on list[0].
					if (!(s.GetValue(list[0], null) is CollectionBase) && (s.PropertyType != typeof(ArrayList)) &&(s.PropertyType != typeof(Hashtable)) && (s.Name != "Changed"))
					{
						Object gridHorizontalViewObject = GridHorizontalViewObject.makeDynamicGridHorizontalObject(dynamicAssembly);
						((GridHorizontalViewObject)gridHorizontalViewObject).init(list, s.Name);
						
						gridHorizontalViewObjectList.Add((GridHorizontalViewObject)gridHorizontalViewObject);
					}
				}
			}
			
			return gridHorizontalViewObjectList;
		}
		/// <summary>
		/// Fills an existing row list instead of a new one; a null oldList becomes a new list.
		/// Every property except "Changed" gets a row, with no collection filter. propCount is the
		/// number of items, as in the first overload.
		/// </summary>
		public GridHorizontalViewObjectList_Adv fillGridHorizontalViewObjectList(GridHorizontalViewObjectList_Adv oldList,IList list)
		{
			if (oldList == null)
				oldList = new GridHorizontalViewObjectList_Adv();
			
			Assembly dynamicAssembly = GridHorizontalViewObject.createAssembly(list.Count, "Room");
			
			Type objType = null;
			PropertyInfo[] stringProperty = null;
			int i = 0;
			if(list.Count > 0)
			{
				objType = list[0].GetType();
				stringProperty = objType.GetProperties();
	
				foreach(PropertyInfo s in stringProperty)
				{
					if (s.Name != "Changed")
					{
						Object gridHorizontalViewObject = GridHorizontalViewObject.makeDynamicGridHorizontalObject(dynamicAssembly);
						((GridHorizontalViewObject)gridHorizontalViewObject).init(list, s.Name);
						
						// The Count check is evaluated again on each pass, so what AddAt does to
						// Count decides how many later rows also go through AddAt. i counts only
						// the rows that were kept.
						if (oldList.Count > i)
						{
							oldList.AddAt(i, (GridHorizontalViewObject)gridHorizontalViewObject);

						}
						else
						{
							oldList.Add((GridHorizontalViewObject)gridHorizontalViewObject);
						}
						i++;
					}
				}
			}
			
			return oldList;
		}

		#endregion
		#endregion

		#region lists
		/// <summary>
		/// These list properties are plain field accessors with no locking. Assigning a new list
		/// through a setter changes the object that the lock statements above lock on.
		/// </summary>
		public ComponentList_Adv M_componentList_Adv
		{
			get { return m_componentList_Adv; }
			set { m_componentList_Adv = value; }
		}

		public CurveList M_CurveList
		{
			get { return m_curveList; }
			set { m_curveList = value; }
		}

		public FeedingValveGroupsList M_FeedingValveGroupsList
		{
			get { return m_feedingValveGroupsList; }
			set { m_feedingValveGroupsList = value; }
		}

		public LogOrderList_Adv M_LogOrderList_Adv
		{
			get { return m_logOrderList_Adv; }
			set { m_logOrderList_Adv = value; }
		}

		public LogProgramProcessList_Adv M_LogProgramProcessList
		{
			get { return m_logProgramProcessList; }
			set { m_logProgramProcessList = value; }
		}
	
		public MixesList M_MixesList
		{
			get { return m_mixesList; }
			set { m_mixesList = value; }
		}

		public ScaleSettingsList M_ScaleSettingsList
		{
			get { return m_scaleSettingsList; }
			set { m_scaleSettingsList = value; }
		}

		public MixesConsistOfList_Adv M_MixesConsistOfList_Adv
		{
			get { return m_mixesConsistOfList; }
			set { m_mixesConsistOfList = value; }
		}

		public CurvePointList_Adv M_CurvePointList_Adv
		{
			get { return m_curvePointList_Adv; }
			set { m_curvePointList_Adv = value; }
		}

		public PenList_Adv M_PenList_Adv
		{
			get { return m_penList_Adv; }
			set { m_penList_Adv = value; }
		}

        public MP_OutletList_Adv M_MP_OutletList_Adv
		{
            get { return m_mp_outlet_Adv; }
            set { m_mp_outlet_Adv = value; }
        }

		public LogEventList_Adv M_LogEventList_Adv
		{
			get { return m_LogEventList_Adv; }
			set { m_LogEventList_Adv = value; }
		}
	
		public ManualOperationDeliveryPlantLevelList_Adv M_ManualOperationDeliveryPlantLeveList_Adv
		{
			get { return m_manualOperationDeliveryPlantLeveList_Adv; }
			set { m_manualOperationDeliveryPlantLeveList_Adv = value; }
		}

        /// <summary>
        /// retriveLMSilo and getSiloDef both lock on the object this property returns.
        /// </summary>
        public SiloList_Adv M_siloList_Adv
		{
            get { return m_siloList_Adv; }
            set { m_siloList_Adv = value; }
        }

		public PipeList_Adv M_PipeList_Adv
		{
			get { return m_pipeList_Adv; }
			set { m_pipeList_Adv = value; }
		}
	
		public ReferenceList_Adv M_ReferenceList
		{
			get { return m_referenceList; }
			set { m_referenceList = value; }
		}
			
		public SectionList M_SectionList
		{
			get { return m_sectionList; }
			set { m_sectionList = value; }
		}
		
		/// <summary>
		/// A setter is provided, like the other lists; M_Mixsilo and getMixSiloDef lock on whatever
		/// object it holds.
		/// </summary>
		public MP_MixsiloList_Adv M_MixsiloList
		{
            get { return m_MixsiloList; }
            set { m_MixsiloList = value; }
        }

		public ProgramProcessList M_ProgramProcessList
		{
			get { return m_programProcessList; }
			set { m_programProcessList = value; }
		}
	
		public ContentBatchList_Adv M_ContentBatchList_Adv
		{
			get { return m_contentBatchList_Adv; }
			set { m_contentBatchList_Adv = value; }
		}
	
		public ViewObjectCollectionList_Adv M_ViewObjectCollectionList_Adv
		{
			get { return m_viewObjectCollectionList_Adv; }
			set { m_viewObjectCollectionList_Adv = value; }
		}

		public ScaleList M_ScaleList
		{
			get { return m_scaleList; }
			set { m_scaleList = value; }
		}

		public ComponentPerSectionList_Adv M_ComponentPerSectionList_Adv
		{
			get { return m_componentPerSectionList_Adv; }
			set { m_componentPerSectionList_Adv = value; }
		}

		/// <summary>
		/// Untyped ArrayList; element types are not checked here.
		/// </summary>
		public ArrayList M_AlarmList
		{
			get { return m_alarmList; }
			set { m_alarmList = value; }
		}

		#region I/Os
		                                  
		/// <summary>
		/// I/O views, one field per group; all share the ViewLogicPhysicIOsList_Adv type and take
		/// no locks.
		/// </summary>
		public ViewLogicPhysicIOsList_Adv M_IO_all
		{
			get { return m_IO_all; }
			set { m_IO_all = value; }
		}

		public ViewLogicPhysicIOsList_Adv M_IO_equip        
		{
			get { return m_IO_equip; }
			set { m_IO_equip = value; }
		}

		public ViewLogicPhysicIOsList_Adv M_IO_intake       
		{
			get { return m_IO_intake; }
			set { m_IO_intake = value; }
		}

		public ViewLogicPhysicIOsList_Adv M_IO_pipe         
		{
			get { return m_IO_pipe; }
			set { m_IO_pipe = value; }
		}

		public ViewLogicPhysicIOsList_Adv M_IO_feedingvalves
		{
			get { return m_IO_feedingvalves; }
			set { m_IO_feedingvalves = value; }
		}

		public ViewLogicPhysicIOsList_Adv M_IO_prep         
		{
			get { return m_IO_prep; }
			set { m_IO_prep = value; }
		}

		public ViewLogicPhysicIOsList_Adv M_IO_scales       
		{
			get { return m_IO_scales; }
			set { m_IO_scales = value; }
		}

		public ViewLogicPhysicIOsList_Adv M_IO_silo         
		{
			get { return m_IO_silo; }
			set { m_IO_silo = value; }
		}

		public ViewLogicPhysicIOsList_Adv M_IO_light        
		{
			get { return m_IO_light; }
			set { m_IO_light = value; }
		}

		public ViewLogicPhysicIOsList_Adv M_IO_liquidMinerals_all 
		{
			get { return m_IO_liquidMinerals_all; }
			set { m_IO_liquidMinerals_all = value; }
		}

		public ViewLogicPhysicIOsList_Adv M_IO_SectionWater      
		{
			get { return m_IO_SectionWater; }
			set { m_IO_SectionWater = value; }
		}

		public ViewLogicPhysicIOsList_Adv M_IO_SectionTemperature
		{
			get { return m_IO_SectionTemperature; }
			set { m_IO_SectionTemperature = value; }
		}

		public ViewLogicPhysicIOsList_Adv M_IO_Outlet       
		{
			get { return m_IO_Outlet; }
			set { m_IO_Outlet = value; }
		}

		public ViewLogicPhysicIOsList_Adv M_IO_Auger        
		{
			get { return m_IO_Auger; }
			set { m_IO_Auger = value; }
		}

		public ViewLogicPhysicIOsList_Adv M_IO_MixSilo      
		{
			get { return m_IO_MixSilo; }
			set { m_IO_MixSilo = value; }
		}
		#endregion
		#endregion
		#endregion
	}
}
