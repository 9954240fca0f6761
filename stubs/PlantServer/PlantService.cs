// Stands in for the plant ("PDB") server's remote interface (ComInterfaces.IGuiServiceInterface at
// gtcp://host:port/ClientTCP). It answers from the plant held in PlantData and stores what the
// client sends there, telling every attached client through IGuiCallback.pushEntityChanged; its
// clock and program clock run on the PC's clock and go to the attached clients each minute. What
// the real server measures on or computes from the machines (weights, alarms, taring) is not
// rebuilt: those calls answer with what is held, or the plainest valid answer. A
// backup writes the plant held to a file on the server PC's drive C:\, which is a folder of the
// stand-in. detach() drops the callbacks of the calling client's host; a callback is also dropped
// when it can no longer be reached.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Threading;
using Belikov.GenuineChannels;
using ComInterfaces;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;

namespace PlantServer
{
	public class PlantService : MarshalByRefObject, IGuiServiceInterface
	{
		private readonly PlantData data;
		/// <summary>The process controller this server is; every callback names it.</summary>
		private readonly int pcId;
		private readonly ArrayList callbacks = new ArrayList();
		/// <summary>The program clock runs on from where it was set, held as an offset to the PC's clock.</summary>
		private TimeSpan programClockOffset = TimeSpan.Zero;
		private TimeSpan clockOffset = TimeSpan.Zero;
		/// <summary>Tells the attached clients both clocks as the plant's clock turns a minute, as a running plant does.</summary>
		private readonly Timer clocks;
		private OperationMode operationMode = OperationMode.AUTO;
		private int setpoint;
		/// <summary>The language the translator last opened for editing.</summary>
		private string editLanguage = "";
		/// <summary>The folder that stands for the server PC's drive C:\.</summary>
		private readonly string disk;

		public PlantService(PlantData data, int pcId, string disk)
		{
			this.data = data;
			this.pcId = pcId;
			this.disk = disk;
			clocks = new Timer(delegate { sendClocks(); clocks.Change(nextMinute(), Timeout.InfiniteTimeSpan); }, null, nextMinute(), Timeout.InfiniteTimeSpan);
		}

		public override object InitializeLifetimeService()
		{
			return null;
		}

		#region answers

		private static Result ok(object entity)
		{
			Result result = new Result();
			result.setResult(true, entity);
			return result;
		}

		/// <summary>A success that carries nothing.</summary>
		private static Result done()
		{
			Result result = new Result();
			result.Succeed = true;
			return result;
		}

		/// <summary>The entity, or a failed Result when nothing is held.</summary>
		private static Result found(object entity)
		{
			return entity != null ? ok(entity) : new Result();
		}

		/// <summary>A new TList (an _Adv collection or a holder with a List) filled with items.</summary>
		private static TList list<TList>(IEnumerable items) where TList : new()
		{
			TList list = new TList();
			System.Reflection.PropertyInfo inner = typeof(TList).GetProperty("List", typeof(ArrayList));
			IList target = inner != null ? (IList)inner.GetValue(list, null) : (IList)list;
			foreach (object item in items)
				target.Add(item);
			return list;
		}

		private Result all<TList>(Type element) where TList : new()
		{
			return ok(list<TList>(data.Items(element)));
		}

		private ArrayList range(Type element, string idProperty, int from, int to)
		{
			ArrayList items = new ArrayList();
			foreach (object entity in data.Items(element))
			{
				int id = Convert.ToInt32(PlantData.Get(entity, idProperty));
				if (id >= from && id <= to)
					items.Add(entity);
			}
			return items;
		}

		private object first(Type type)
		{
			ArrayList items = data.Items(type);
			return items.Count > 0 ? items[0] : null;
		}

		/// <summary>Stores the entity and tells the attached clients.</summary>
		private Result store(object entity, string idProperty, EntityType entityType)
		{
			if (entity == null)
				return new Result();
			data.Put(entity, idProperty);
			push(entityType, entity, Status.UPDATED);
			return ok(entity);
		}

		/// <summary>Puts a child into the table of its parent (found by parentId) and stores the parent.</summary>
		private Result storeIn(object child, object childKey, Type parentType, string parentIdProperty, object parentId, string table, EntityType entityType)
		{
			object parent = data.Find(parentType, parentIdProperty, parentId);
			if (parent == null)
				return new Result();
			((Hashtable)PlantData.Get(parent, table))[childKey] = child;
			push(entityType, child, Status.UPDATED);
			return ok(child);
		}

		/// <summary>Tells every attached client of a change.</summary>
		private void push(EntityType entityType, object entity, Status changeType)
		{
			send(delegate(IGuiCallback target) { target.pushEntityChanged(entityType, entity, changeType, pcId); });
		}

		/// <summary>
		/// Makes the call on every attached client, on a pool thread each so the caller's own call is
		/// not held up by the callbacks; a client that can no longer be reached is dropped.
		/// </summary>
		private void send(Action<IGuiCallback> call)
		{
			foreach (IGuiCallback callback in attached())
			{
				IGuiCallback target = callback;
				ThreadPool.QueueUserWorkItem(delegate
				{
					try
					{
						call(target);
					}
					catch (Exception e)
					{
						if (e is System.Net.Sockets.SocketException || e is System.Runtime.Remoting.RemotingException)
							drop(target);
					}
				});
			}
		}

		/// <summary>The time until a second into the next minute of the plant's clock.</summary>
		private TimeSpan nextMinute()
		{
			return TimeSpan.FromTicks(TimeSpan.TicksPerMinute - getActualTime().Ticks % TimeSpan.TicksPerMinute) + TimeSpan.FromSeconds(1);
		}

		/// <summary>Tells every attached client the plant's clock and program clock.</summary>
		private void sendClocks()
		{
			DateTime actual = getActualTime(), program = getProgramClockTime();
			send(delegate(IGuiCallback target)
			{
				target.clockChanged(actual, pcId);
				target.programClockChanged(program, pcId);
			});
		}

		private ArrayList attached()
		{
			lock (callbacks)
				return new ArrayList(callbacks);
		}

		/// <summary>
		/// Drops the callback, found by reference: ArrayList.Remove would call Equals on the proxy,
		/// a call to a client that may be gone.
		/// </summary>
		private void drop(IGuiCallback callback)
		{
			lock (callbacks)
			{
				for (int i = callbacks.Count - 1; i >= 0; i--)
				{
					if (ReferenceEquals(callbacks[i], callback))
						callbacks.RemoveAt(i);
				}
			}
		}

		/// <summary>True when the callback lives on the host that listens at gtcp://host:port.</summary>
		private static bool livesOn(IGuiCallback callback, string host)
		{
			if (!RemotingServices.IsTransparentProxy(callback))
				return false;
			foreach (object channelData in RemotingServices.GetObjRefForProxy((MarshalByRefObject)callback).ChannelInfo.ChannelData)
			{
				ChannelDataStore store = channelData as ChannelDataStore;
				if (store != null && Array.IndexOf(store.ChannelUris, host) >= 0)
					return true;
			}
			return false;
		}

		#endregion

		#region session

		public void connectionCheck()
		{
		}

		/// <summary>
		/// The user whose name and password match, or a failed Result. A client built on other
		/// business entities than this server is refused with VersionCompatibilityException.
		/// </summary>
		public Result login(ClientLogin clientLogin, string businessEntitiesDLLVersion)
		{
			string version = typeof(UserData).Assembly.GetName().Version.ToString();
			if (businessEntitiesDLLVersion != version)
				throw new VersionCompatibilityException("The client's business entities " + businessEntitiesDLLVersion + " do not match the server's " + version + ".", "login");
			Result result = new Result(clientLogin);
			foreach (UserData user in data.Items(typeof(UserData)))
			{
				if (user.IsActive == 1 && user.UserName == clientLogin.Username && user.UserPassword == clientLogin.Password)
				{
					clientLogin.UserId = user.UserId;
					result.setResult(true, user);
					return result;
				}
			}
			return result;
		}

		public void attach(IGuiCallback callback)
		{
			lock (callbacks)
				callbacks.Add(callback);
		}

		/// <summary>Drops the callbacks the calling client attached.</summary>
		public void detach()
		{
			string caller = GenuineUtility.CurrentRemoteUri;
			foreach (IGuiCallback callback in attached())
			{
				if (caller != null && livesOn(callback, caller))
					drop(callback);
			}
		}

		public void subscribeEntity(EntityType entity)
		{
		}

		public void unSubscribeEntity(EntityType entity)
		{
		}

		public void subscribeEntity(ArrayList entity)
		{
		}

		public void unSubscribeEntity(ArrayList entity)
		{
		}

		/// <summary>The plant's clocks and alarms as they stand go to the attached clients.</summary>
		public void sendServerSession()
		{
			sendClocks();
			foreach (HardAlarm alarm in data.Items(typeof(HardAlarm)))
				alarmed(alarm);
			foreach (SoftAlarm alarm in data.Items(typeof(SoftAlarm)))
				alarmed(alarm);
		}

		/// <summary>Tells the attached clients of a hard or soft alarm (a cleared one drops out of their lists).</summary>
		private void alarmed(object alarm)
		{
			foreach (IGuiCallback callback in attached())
			{
				IGuiCallback target = callback;
				ThreadPool.QueueUserWorkItem(delegate
				{
					try
					{
						if (alarm is HardAlarm)
							target.addHardAlarm((HardAlarm)alarm, pcId);
						else
							target.addSoftAlarm((SoftAlarm)alarm, pcId);
					}
					catch (Exception)
					{
					}
				});
			}
		}

		public void manualOperationKeepAlive(ClientLogin clientLogin)
		{
		}

		public Result getServerVersionInfo()
		{
			return ok("PlantServer stand-in " + GetType().Assembly.GetName().Version);
		}

		public Result getProcessController(int processControllerIp)
		{
			return found(data.Find(typeof(ProcessController), "Id", processControllerIp));
		}

		public Result getAllProcessControllers()
		{
			return all<ProcessControllerList>(typeof(ProcessController));
		}

		#endregion

		#region startup package

		/// <summary>The group keys of the startup package's I/O lists (EntityHolder.setStartupPackage).</summary>
		private static readonly string[] ioGroups = { "lm_all", "comp_prep", "comp_intake", "comp_equip", "pipe_light", "pipes", "feedingValvesIO", "silo",
			"comp_IOForSectionWater", "comp_IOForSectionTemperature", "outlet", "auger", "scales", "mixsilo", "df_mixsilo", "df_delivery_plant_one",
			"df_delivery_plant_two", "df_section", "df_section_silo", "df_outlet" };

		/// <summary>
		/// The lists the client keeps (EntityHolder.setStartupPackage), and the I/O lists in one
		/// Hashtable under their group keys ("all_io" holds every one), each group there, empty where
		/// the plant has none, so that no list of the plant logged into before stays.
		/// </summary>
		public ArrayList getStartupPackage(PLANT_TYPE type)
		{
			ArrayList package = new ArrayList();
			package.Add(list<ComponentList_Adv>(data.Items(typeof(Component))));
			package.Add(list<MP_MixsiloList_Adv>(data.Items(typeof(MP_Mixsilo))));
			package.Add(list<CurveList>(data.Items(typeof(Curve))));
			package.Add(list<FeedingValveGroupsList>(data.Items(typeof(FeedingValveGroups))));
			package.Add(list<LogOrderList_Adv>(data.Items(typeof(LogOrder))));
			package.Add(list<LogProgramProcessList_Adv>(data.Items(typeof(LogProgramProcess))));
			package.Add(list<MixesList>(data.Items(typeof(Mixes))));
			package.Add(list<PenList_Adv>(data.Items(typeof(Pen))));
			package.Add(list<PipeList_Adv>(data.Items(typeof(Pipe))));
			package.Add(list<ReferenceList_Adv>(data.Items(typeof(Reference))));
			package.Add(list<SectionList>(data.Items(typeof(Section))));
			package.Add(list<SiloList_Adv>(data.Items(typeof(Silo))));
			package.Add(list<ProgramProcessList>(data.Items(typeof(ProgramProcess))));
			package.Add(list<ScaleList>(data.Items(typeof(Scale))));
			package.Add(list<ScaleSettingsList>(data.Items(typeof(ScaleSettings))));
			package.Add(list<MP_OutletList_Adv>(data.Items(typeof(MP_Outlet))));
			package.Add(list<DF_SectionSiloList_Adv>(data.Items(typeof(DF_SectionSilo))));
			package.Add(list<DF_FeedhopperList_Adv>(data.Items(typeof(DF_Feedhopper))));
			package.Add(list<BackgroundRefillParamsList_Adv>(data.Items(typeof(BackgroundRefillParams))));
			package.Add(list<DF_DeliveryPlantOutletList_Adv>(data.Items(typeof(DF_DeliveryPlantOutlet))));
			package.Add(list<DF_ActiveDelivery_Adv>(data.Items(typeof(DF_ActiveDelivery))));
			object setting = first(typeof(PlantDefinitionSetting));
			if (setting != null)
				package.Add(setting);
			Hashtable io = new Hashtable();
			io["all_io"] = list<ViewLogicPhysicIOsList_Adv>(data.Items(typeof(ViewLogicPhysicIOs)));
			foreach (string group in ioGroups)
				io[group] = list<ViewLogicPhysicIOsList_Adv>(data.Items(typeof(ViewLogicPhysicIOs), group));
			package.Add(io);
			return package;
		}

		public Result getPDBSummary()
		{
			PDBSummary summary = new PDBSummary();
			summary.LocalTime = getActualTime();
			summary.ProgramTime = getProgramClockTime();
			ArrayList scales = data.Items(typeof(Scale));
			double[] weights = new double[scales.Count];
			string[] names = new string[scales.Count];
			for (int i = 0; i < scales.Count; i++)
			{
				weights[i] = ((Scale)scales[i]).ActualContentKg;
				names[i] = ((Scale)scales[i]).Name;
			}
			summary.ScaleWeights = weights;
			summary.ScaleNames = names;
			summary.HardAlarm = (HardAlarm)first(typeof(HardAlarm));
			Hashtable softAlarms = new Hashtable();
			foreach (SoftAlarm alarm in data.Items(typeof(SoftAlarm)))
				softAlarms[alarm.Id] = alarm;
			summary.SoftAlarms = softAlarms;
			return ok(summary);
		}

		#endregion

		#region users

		/// <summary>The active users: deleting a user only makes it inactive.</summary>
		public Result getAllUserData()
		{
			ArrayList active = new ArrayList();
			foreach (UserData user in data.Items(typeof(UserData)))
			{
				if (user.IsActive == 1)
					active.Add(user);
			}
			return ok(list<UserList>(active));
		}

		public Result getUserData(int userId)
		{
			return found(data.Find(typeof(UserData), "UserId", userId));
		}

		/// <summary>A new user gets the next free id; a name or id already held is refused.</summary>
		public Result insertUserData(UserData newUserData)
		{
			foreach (UserData user in data.Items(typeof(UserData)))
			{
				if (user.UserName == newUserData.UserName || user.UserId == newUserData.UserId)
				{
					Result refused = new Result(newUserData);
					refused.ErrorCode = ERROR_CODE.USERNAME_USER_ID_ALREADY_EXIST;
					return refused;
				}
			}
			if (newUserData.UserId < 0)
				newUserData.UserId = data.NextId(typeof(UserData), "UserId");
			data.Put(newUserData, "UserId");
			push(EntityType.USER_DATA, newUserData, Status.CREATED);
			return ok(newUserData);
		}

		public Result updateUserData(UserData userData)
		{
			return store(userData, "UserId", EntityType.USER_DATA);
		}

		#endregion

		#region languages

		public Hashtable getHashLanguages()
		{
			return data.Texts();
		}

		/// <summary>
		/// Every text of refLang as a LanguageObj, with the editLang text of the same form and field
		/// as its NewText ("" when there is none).
		/// </summary>
		public ArrayList getLanguagesForChanging(string refLang, string editLang)
		{
			editLanguage = editLang;
			Hashtable texts = data.Texts();
			Hashtable reference = texts[refLang] as Hashtable ?? new Hashtable();
			Hashtable edit = texts[editLang] as Hashtable ?? new Hashtable();
			ArrayList objects = new ArrayList();
			foreach (DictionaryEntry form in reference)
			{
				Hashtable editForm = edit[form.Key] as Hashtable ?? new Hashtable();
				foreach (DictionaryEntry field in (Hashtable)form.Value)
				{
					LanguageObj entry = new LanguageObj();
					entry.FormName = (string)form.Key;
					entry.FieldName = (string)field.Key;
					entry.CurrentText = (string)field.Value;
					entry.NewText = editForm[field.Key] as string ?? "";
					objects.Add(entry);
				}
			}
			return objects;
		}

		public Result createNewLanguageFile(string languageName)
		{
			return data.AddLanguage(languageName.ToUpper()) ? ok(languageName.ToUpper()) : new Result();
		}

		public Result updateLanguage(ArrayList al, string editLanguage)
		{
			foreach (LanguageObj entry in al)
				data.SetText(editLanguage, entry.FormName, entry.FieldName, entry.NewText);
			return ok(al);
		}

		/// <summary>One text of the language last opened for editing (getLanguagesForChanging).</summary>
		public Result updateLanguage(LanguageObj languageObj)
		{
			data.SetText(editLanguage, languageObj.FormName, languageObj.FieldName, languageObj.NewText);
			return ok(languageObj);
		}

		public void reloadLanguageOnServer()
		{
		}

		#endregion

		#region plant definition and settings

		public Result updatePlantDefinition(PlantDefinition plantDefinition)
		{
			return store(plantDefinition, "Id", EntityType.PLANT_DEFINITION);
		}

		public Result updatePlantDefinitionSetting(PlantDefinitionSetting plantDefinitionSetting)
		{
			data.Replace(typeof(PlantDefinitionSetting), "", new object[] { plantDefinitionSetting });
			push(EntityType.PLANT_DEFINITION_SETTING, plantDefinitionSetting, Status.UPDATED);
			return ok(plantDefinitionSetting);
		}

		public Result getPlantDefinitionSetting()
		{
			return found(first(typeof(PlantDefinitionSetting)));
		}

		public Result getAllPlantDefinition()
		{
			return all<PlantDefinitionList>(typeof(PlantDefinition));
		}

		/// <summary>
		/// The plant definitions of scale (or delivery plant) number plantId; a caller that passes a plant
		/// type (ScalesCC.buildScaleComboBox, ScaleContentsCC) gets the definitions of that plant type.
		/// </summary>
		public Result getPlantDefinition(int plantId)
		{
			ArrayList definitions = range(typeof(PlantDefinition), "ScaleNo", plantId, plantId);
			foreach (PlantDefinition definition in data.Items(typeof(PlantDefinition)))
				if ((int)definition.PlantType == plantId && !definitions.Contains(definition))
					definitions.Add(definition);
			return ok(list<PlantDefinitionList>(definitions));
		}

		public Result getAllSystemSetting()
		{
			return ok(data.Items(typeof(SystemSettings)));
		}

		public Result getSystemSetting(LIQUID_SYSTEM_SETTINGS id)
		{
			return found(data.Find(typeof(SystemSettings), "Id", id));
		}

		public Result updateSystemSetting(SystemSettings newSystemSetting)
		{
			return store(newSystemSetting, "Id", EntityType.SYSTEM_SETTING);
		}

		public Result updateHardAlarmMode(int newValue)
		{
			return done();
		}

		public Result getLanrarexSys()
		{
			return found(first(typeof(LanrarexSys)));
		}

		public Result updateLanrarexSys(LanrarexSys newLanrarexSys)
		{
			data.Replace(typeof(LanrarexSys), "", new object[] { newLanrarexSys });
			return ok(newLanrarexSys);
		}

		public Result getAllFarmLists()
		{
			return ok(data.Items(typeof(FarmList)));
		}

		public Result getFarmList(int farmId)
		{
			return found(data.Find(typeof(FarmList), "Id", farmId));
		}

		public Result updateFarmList(FarmList newFarmList)
		{
			return store(newFarmList, "Id", EntityType.FARMLIST);
		}

		public Result getTaskScheduler()
		{
			return found(first(typeof(TaskSchedule)));
		}

		public Result updateTaskScheduler(Result inResult)
		{
			data.Replace(typeof(TaskSchedule), "", new object[] { inResult.EntityObject });
			return ok(inResult.EntityObject);
		}

		public Result getDualPipeSettings()
		{
			return found(first(typeof(DualPipeSettings)));
		}

		public Result updateDualPipeSettings(Result inResult)
		{
			data.Replace(typeof(DualPipeSettings), "", new object[] { inResult.EntityObject });
			return ok(inResult.EntityObject);
		}

		public Result getAllSMSGateWays()
		{
			return all<SMSGateWayList>(typeof(SMSGateWay));
		}

		public Result updateSMSGateWay(SMSGateWay newSMSGateWay)
		{
			data.Put(newSMSGateWay, "Tid");
			return ok(newSMSGateWay);
		}

		public Result getAllThrottleValveTablePoint()
		{
			return all<ThrottleValveTablePointList>(typeof(ThrottleValveTablePoint));
		}

		public Result updateThrottleValveTablePoint(ThrottleValveTablePoint newThrottleValveTablePoint)
		{
			data.Put(newThrottleValveTablePoint, "Id");
			return ok(newThrottleValveTablePoint);
		}

		public ArrayList getDatabaseTableNames()
		{
			return data.TypeNames();
		}

		#endregion

		#region components, mixes, curves, references, batches

		public Result getAllComponentsDefinitions()
		{
			return getAllComponents();
		}

		public Result getAllComponents()
		{
			return all<ComponentList_Adv>(typeof(Component));
		}

		public Result getComponent(int id)
		{
			return found(data.Find(typeof(Component), "Id", id));
		}

		public Result getComponentRange(int fromComponentID, int toComponentID)
		{
			return ok(list<ComponentList>(range(typeof(Component), "Id", fromComponentID, toComponentID)));
		}

		public Result updateComponent(Component component)
		{
			return store(component, "Id", EntityType.COMPONENT_DEFINITION);
		}

		public Result getAllEquipmentLists(int componentId)
		{
			ArrayList lists = new ArrayList();
			foreach (EquipmentList equipment in data.Items(typeof(EquipmentList)))
			{
				if (equipment.FK_Component_ID == componentId)
					lists.Add(equipment);
			}
			return ok(lists);
		}

		/// <summary>Puts the row into its component's own equipment list, which the Components screen shows.</summary>
		public Result updateEquipmentList(EquipmentList equipmentList)
		{
			return storeIn(equipmentList, equipmentList.Id, typeof(Component), "Id", equipmentList.FK_Component_ID, "EquipmentListHT", EntityType.EQUIPMENTLIST_DEFINITION);
		}

		public Result updateHaveEquipmentCode(HaveEquipment haveEquipment)
		{
			object equipment = data.Find(typeof(EquipmentList), "Id", haveEquipment.FK_EquipmentList_ID);
			if (equipment == null)
				return new Result();
			((EquipmentList)equipment).HaveEquipmentHT[haveEquipment.Id] = haveEquipment;
			return ok(haveEquipment);
		}

		public Result getAllMixesDefinitions()
		{
			return getAllMixes();
		}

		public Result getAllMixes()
		{
			return all<MixesList>(typeof(Mixes));
		}

		public Result getMixes(int id)
		{
			return found(data.Find(typeof(Mixes), "MixId", id));
		}

		public Result updateMixes(Mixes mixes)
		{
			return store(mixes, "MixId", EntityType.MIX_DEFINITION);
		}

		/// <summary>Puts the line into its mix; the answer is the whole mix, which MixesCC takes in place of its own.</summary>
		public Result updateMixesConsistOf(MixesConsistOf mixesConsistOf)
		{
			Result stored = storeIn(mixesConsistOf, mixesConsistOf.FK_Component_ID, typeof(Mixes), "MixId", mixesConsistOf.FK_Mixes_ID, "MixesConsistOfHT", EntityType.MIX_CONSISTOF_DEFINITION);
			return stored.Succeed ? getMixes(mixesConsistOf.FK_Mixes_ID) : stored;
		}

		public Result getAllCurvesDefinitions()
		{
			return getAllCurves();
		}

		public Result getAllCurves()
		{
			return all<CurveList>(typeof(Curve));
		}

		public Result getCurve(int id)
		{
			return found(data.Find(typeof(Curve), "Id", id));
		}

		public Result updateCurve(Curve curve)
		{
			return store(curve, "Id", EntityType.CURVES_DEFINITION);
		}

		/// <summary>Puts the point into its curve; the answer is the whole curve, which CurvesCC takes in place of its own.</summary>
		public Result updateCurvePoint(CurvePoint curvePoint)
		{
			Result stored = storeIn(curvePoint, curvePoint.PointNo, typeof(Curve), "Id", curvePoint.FK_Curve_ID, "CurvePointHT", EntityType.CURVE_POINTS_DEFINITION);
			return stored.Succeed ? getCurve(curvePoint.FK_Curve_ID) : stored;
		}

		/// <summary>
		/// Puts new points into the result curve along a Gompertz growth curve W(t) = A*exp(-b*exp(-c*t))
		/// of t days from the start weight S (t = 0, day 1) to the end weight E (t = D, D = (E-S)/daily
		/// increase rounded to whole days), so the mean daily gain is the daily increase. The one free
		/// choice: the greatest gain (the inflection, W = A/e) lies at the middle weight (S+E)/2, so
		/// A = e*(S+E)/2, b = ln(A/S), c = ln(b/ln(A/E))/D. A point, with a new Id, every
		/// nDaysBetweenPoints days and one at D; its AverageIncreasePrDay is its gain W'(t) = c*W*ln(A/W)
		/// in grams, its KgPerDay and mix fields are read by its weight from the basic curve's points (the
		/// result curve's own with basic curve 0). The new points replace the old; the curve is stored and
		/// sent as updateCurve does.
		/// </summary>
		public Result gompertz(double dStartWeight, double dEndWeight, double dDailyWeightIncrease, int nDaysBetweenPoints, int nBaseCurveId, int nResultCurveId)
		{
			Curve curve = (Curve)data.Find(typeof(Curve), "Id", nResultCurveId);
			Curve basic = (Curve)data.Find(typeof(Curve), "Id", nBaseCurveId != 0 ? nBaseCurveId : nResultCurveId);
			if (curve == null || basic == null || dStartWeight <= 0 || dEndWeight <= dStartWeight || dDailyWeightIncrease <= 0 || nDaysBetweenPoints < 1)
				return new Result();
			List<CurvePoint> from = new List<CurvePoint>(basic.CurvePointHT.Values.Cast<CurvePoint>());
			from.Sort((x, y) => x.Weight.CompareTo(y.Weight));
			int days = Math.Max(1, (int)Math.Round((dEndWeight - dStartWeight) / dDailyWeightIncrease));
			double a = Math.E * (dStartWeight + dEndWeight) / 2, b = Math.Log(a / dStartWeight), c = Math.Log(b / Math.Log(a / dEndWeight)) / days;
			int id = data.Items(typeof(Curve)).Cast<Curve>().SelectMany(held => held.CurvePointHT.Values.Cast<CurvePoint>()).Select(held => held.Id).DefaultIfEmpty(0).Max();
			Hashtable points = new Hashtable();
			for (int t = 0, no = 1; ; t = Math.Min(t + nDaysBetweenPoints, days), no++)
			{
				double weight = a * Math.Exp(-b * Math.Exp(-c * t));
				CurvePoint point = byWeight(from, weight);
				point.Id = ++id;
				point.PointNo = no;
				point.FK_Curve_ID = nResultCurveId;
				point.DayNo = 1 + t;
				point.Weight = Math.Round(weight, 1);
				point.AverageIncreasePrDay = (int)Math.Round(1000 * c * weight * Math.Log(a / weight));
				points[no] = point;
				if (t == days)
					break;
			}
			curve.CurvePointHT = points;
			return store(curve, "Id", EntityType.CURVES_DEFINITION);
		}

		/// <summary>
		/// A point with the values of the weight-ordered points at this weight: KgPerDay, KgPerDayPiglet
		/// and the mix percentages on the straight line between the points on either side (the nearest
		/// point's beyond the ends), the mixes of the point at or below it (the lightest below them all).
		/// </summary>
		private static CurvePoint byWeight(List<CurvePoint> points, double weight)
		{
			if (points.Count == 0)
				return new CurvePoint();
			int over = points.FindIndex(p => p.Weight > weight), under = over < 0 ? points.Count - 1 : Math.Max(over - 1, 0);
			CurvePoint low = points[under], high = points[over < 0 ? under : over];
			double share = high.Weight > low.Weight ? (weight - low.Weight) / (high.Weight - low.Weight) : 0;
			CurvePoint point = low.clone();
			point.KgPerDay = Math.Round(low.KgPerDay + share * (high.KgPerDay - low.KgPerDay), 2);
			point.KgPerDayPiglet = Math.Round(low.KgPerDayPiglet + share * (high.KgPerDayPiglet - low.KgPerDayPiglet), 2);
			point.PercentMix1 = (int)Math.Round(low.PercentMix1 + share * (high.PercentMix1 - low.PercentMix1));
			point.PercentMix2 = (int)Math.Round(low.PercentMix2 + share * (high.PercentMix2 - low.PercentMix2));
			return point;
		}

		public Result getAllReferences()
		{
			return all<ReferenceList_Adv>(typeof(Reference));
		}

		public Result updateReference(Reference reference)
		{
			return store(reference, "ReferenceNo", EntityType.REFERENCE);
		}

		public Result getAllBatches()
		{
			return all<BatchList>(typeof(Batch));
		}

		public Result updateComponentBatch(Batch newBatch)
		{
			return store(newBatch, "BatchNo", EntityType.BATCH);
		}

		/// <summary>A new batch on stock gets the next free batch number.</summary>
		public Result insertComponentBatchOnStock(Batch newBatch, string description, int opretAf)
		{
			foreach (Batch batch in data.Items(typeof(Batch)))
			{
				if (newBatch.SupplierBatchNo != null && newBatch.SupplierBatchNo != "" && batch.SupplierBatchNo == newBatch.SupplierBatchNo)
				{
					Result refused = new Result(newBatch);
					refused.ErrorCode = ERROR_CODE.SUPPLIER_BATCH_ALREADY_IN_DATABASE;
					return refused;
				}
			}
			newBatch.BatchNo = data.NextId(typeof(Batch), "BatchNo");
			data.Put(newBatch, "BatchNo");
			push(EntityType.BATCH, newBatch, Status.CREATED);
			return ok(newBatch);
		}

		/// <summary>Marks the batch active on its silo and answers with the silo.</summary>
		public Result activateComponentBatchOnStock(Batch newBatch)
		{
			object silo = data.Find(typeof(Silo), "Id", newBatch.SiloId);
			if (silo == null)
				return new Result();
			newBatch.ActiveOnSilo = true;
			data.Put(newBatch, "BatchNo");
			push(EntityType.SILO, silo, Status.UPDATED);
			return ok(silo);
		}

		public ExpectedConsumptionOfCompList_Adv getExpectedConsumptionOfComp()
		{
			return list<ExpectedConsumptionOfCompList_Adv>(data.Items(typeof(ExpectedConsumptionOfComp)));
		}

		public ExpectedConsumptionOfMixList_Adv getExpectedConsumptionOfMix()
		{
			return list<ExpectedConsumptionOfMixList_Adv>(data.Items(typeof(ExpectedConsumptionOfMix)));
		}

		public ExpectedCriticalStockOfCompList_Adv getExpectedCriticalStockOfComp()
		{
			return list<ExpectedCriticalStockOfCompList_Adv>(data.Items(typeof(ExpectedCriticalStockOfComp)));
		}

		public ExpectedCriticalStockOfMixList_Adv getExpectedCriticalStockOfMix()
		{
			return list<ExpectedCriticalStockOfMixList_Adv>(data.Items(typeof(ExpectedCriticalStockOfMix)));
		}

		#endregion

		#region scales, silos, pipes, sections, pens, feeding valves

		public Result getAllScalesDefinitions()
		{
			return getAllScales();
		}

		public Result getAllScales()
		{
			return all<ScaleList>(typeof(Scale));
		}

		public Result getScale(int id)
		{
			return found(data.Find(typeof(Scale), "Id", id));
		}

		public Result updateScale(Scale newScale)
		{
			return store(newScale, "Id", EntityType.SCALE);
		}

		public Result viewAllScaleComponents(int scaleId)
		{
			object scale = data.Find(typeof(Scale), "Id", scaleId);
			return scale != null ? ok(new ArrayList(((Scale)scale).ScaleComponentsHT.Values)) : new Result();
		}

		public Result getScaleSettings(int scaleId)
		{
			return found(data.Find(typeof(ScaleSettings), "ScaleId", scaleId));
		}

		public Result getAllScaleSettingsHT()
		{
			Hashtable settings = new Hashtable();
			foreach (ScaleSettings setting in data.Items(typeof(ScaleSettings)))
				settings[setting.ScaleId] = setting;
			return ok(settings);
		}

		public Result updateScaleSettings(Result result)
		{
			data.Put(result.EntityObject, "ScaleId");
			return ok(result.EntityObject);
		}

		public Result getAllRemoteScales()
		{
			return all<RemoteScaleList>(typeof(RemoteScale));
		}

		public Result updateRemoteScale(RemoteScale newRemoteScale)
		{
			return store(newRemoteScale, "Id", EntityType.REMOTESCALE);
		}

		public Result getAllSilosDefinitions()
		{
			return getAllSilos();
		}

		public Result getAllSilos()
		{
			return all<SiloList>(typeof(Silo));
		}

		public Result getSilo(int id)
		{
			return found(data.Find(typeof(Silo), "Id", id));
		}

		public Result getSiloRange(int fromSiloID, int toSiloID)
		{
			return ok(list<SiloList_Adv>(range(typeof(Silo), "Id", fromSiloID, toSiloID)));
		}

		public Result updateSilo(Silo silo)
		{
			return store(silo, "Id", EntityType.SILO);
		}

		/// <summary>The silos tagged "mineral" in the data file.</summary>
		public Result getAllMineralSilos()
		{
			return ok(list<SiloList>(data.Items(typeof(Silo), "mineral")));
		}

		public Result getALLMixsilo()
		{
			return all<MP_MixsiloList_Adv>(typeof(MP_Mixsilo));
		}

		public Result getMixsilo(int mixsiloId)
		{
			return found(data.Find(typeof(MP_Mixsilo), "MixsiloId", mixsiloId));
		}

		public Result updateMixsilo(Result inResult)
		{
			return store(inResult.EntityObject, "MixsiloId", EntityType.MIXSILO);
		}

		public Result getAllPrimaryPipes()
		{
			return all<PipeList_Adv>(typeof(Pipe));
		}

		public Result getPipeRange(int fromPipeID, int toPipeID)
		{
			return ok(list<PipeList_Adv>(range(typeof(Pipe), "Id", fromPipeID, toPipeID)));
		}

		public Result updatePipe(Pipe pipe)
		{
			return store(pipe, "Id", EntityType.PIPE);
		}

		public Result getAllSectionsDefinitions()
		{
			return getAllSections();
		}

		public Result getAllSections()
		{
			return all<SectionList>(typeof(Section));
		}

		public Result getSection(int id)
		{
			return found(data.Find(typeof(Section), "Id", id));
		}

		public Result updateSection(Section newSection, bool withLog)
		{
			return store(newSection, "Id", EntityType.SECTION);
		}

		public Result getComponentPerSection(int sectionId)
		{
			object section = data.Find(typeof(Section), "Id", sectionId);
			return section != null ? ok(list<ComponentPerSectionList_Adv>(((Section)section).ComponentPerSectionHT.Values)) : new Result();
		}

		public Result updateComponentPerSection(ComponentPerSection componentPerSection)
		{
			return storeIn(componentPerSection, componentPerSection.Id, typeof(Section), "Id", componentPerSection.FK_Section_ID, "ComponentPerSectionHT", EntityType.COMPONENT_PER_SECTION);
		}

		public Result getAllPens()
		{
			return all<PenList_Adv>(typeof(Pen));
		}

		public Result getPenRange(int fromPenID, int toPenID)
		{
			return ok(list<PenList_Adv>(range(typeof(Pen), "Id", fromPenID, toPenID)));
		}

		public Result updatePen(Pen newPen, bool withLog)
		{
			return store(newPen, "Id", EntityType.PEN);
		}

		public Result insertSow(Pen pen, string sowId)
		{
			object held = data.Find(typeof(Pen), "Id", pen.Id);
			if (held == null)
				return new Result();
			Sow sow = new Sow();
			sow.SowId = sowId;
			sow.PenId = pen.Id;
			sow.PcId = pcId;
			putSow((Pen)held, sow);
			push(EntityType.PEN, held, Status.UPDATED);
			return ok(held);
		}

		/// <summary>Puts the sow into the pen, which counts its sows; its own range check refuses a sow too many.</summary>
		private static void putSow(Pen pen, Sow sow)
		{
			pen.NoOfSows = pen.SowHT.Count + (pen.SowHT.ContainsKey(sow.SowId) ? 0 : 1);
			pen.SowHT[sow.SowId] = sow;
		}

		public Result updateSow(Sow newSow)
		{
			object held = data.Find(typeof(Pen), "Id", newSow.PenId);
			if (held == null)
				return new Result();
			// A sow given another pen (the pens' move dialog) leaves the pen it was in.
			foreach (Pen pen in data.Items(typeof(Pen)))
			{
				if (pen != held && pen.SowHT.ContainsKey(newSow.SowId))
				{
					pen.SowHT.Remove(newSow.SowId);
					pen.NoOfSows = pen.SowHT.Count;
					push(EntityType.PEN, pen, Status.UPDATED);
				}
			}
			putSow((Pen)held, newSow);
			push(EntityType.PEN, held, Status.UPDATED);
			return ok(held);
		}

		public Result deleteSow(Sow newSow)
		{
			object held = data.Find(typeof(Pen), "Id", newSow.PenId);
			if (held == null)
				return new Result();
			((Pen)held).SowHT.Remove(newSow.SowId);
			((Pen)held).NoOfSows = ((Pen)held).SowHT.Count;
			push(EntityType.PEN, held, Status.UPDATED);
			return ok(held);
		}

		public Result getAllFeedingValves()
		{
			ArrayList valves = new ArrayList();
			foreach (FeedingValveGroups group in data.Items(typeof(FeedingValveGroups)))
				valves.AddRange(group.FeedingValvesHT.Values);
			return ok(valves);
		}

		public Result getFeedingValve(int valveId)
		{
			foreach (FeedingValveGroups group in data.Items(typeof(FeedingValveGroups)))
			{
				if (group.FeedingValvesHT[valveId] != null)
					return ok(group.FeedingValvesHT[valveId]);
			}
			return new Result();
		}

		public Result getAllFeedingValveGroups()
		{
			return all<FeedingValveGroupsList>(typeof(FeedingValveGroups));
		}

		public Result getFeedingValveGroups(int groupId)
		{
			return found(data.Find(typeof(FeedingValveGroups), "Id", groupId));
		}

		/// <summary>Stores the group and answers with every group.</summary>
		public Result updateFeedingValveGroup(FeedingValveGroups newFeedingValveGroup)
		{
			data.Put(newFeedingValveGroup, "Id");
			push(EntityType.FEEDINGVALVEGROUP, newFeedingValveGroup, Status.UPDATED);
			return getAllFeedingValveGroups();
		}

		/// <summary>Stores the feeding valve carried in inResult in its group.</summary>
		public Result updateFeedingValveReturnGroup(Result inResult)
		{
			FeedingValve valve = (FeedingValve)inResult.EntityObject;
			return storeIn(valve, valve.Id, typeof(FeedingValveGroups), "Id", valve.FeedingValveGroup_ID, "FeedingValvesHT", EntityType.FEEDINGVALVE);
		}

		public Result updateMPOutlet(Result result)
		{
			return store(result.EntityObject, "OutletId", EntityType.MP_OUTLET);
		}

		public Result updateDeliveryPlant(Result result)
		{
			return store(result.EntityObject, "Id", EntityType.DF_DELIVERY_PLANT);
		}

		public Result updateDeliveryPlantOutlet(Result result)
		{
			return store(result.EntityObject, "Id", EntityType.DELIVERY_PLANT);
		}

		public Result updateSectionSilo(Result result)
		{
			return store(result.EntityObject, "SectionSiloId", EntityType.SECTIONSILO);
		}

		public Result updateFeedHopper(Result result)
		{
			return store(result.EntityObject, "Id", EntityType.FEED_HOPPER);
		}

		public Result insertBackgroundRefillParams(Result result)
		{
			BackgroundRefillParams refill = (BackgroundRefillParams)result.EntityObject;
			refill.Id = data.NextId(typeof(BackgroundRefillParams), "Id");
			data.Put(refill, "Id");
			push(EntityType.BackgroundRefillParams, refill, Status.CREATED);
			return ok(refill);
		}

		public Result updateBackgroundRefillParams(BackgroundRefillParams backgroundRefillParams)
		{
			return store(backgroundRefillParams, "Id", EntityType.BackgroundRefillParams);
		}

		public Result deleteBackgroundRefillParams(Result result)
		{
			if (!data.Remove(result.EntityObject, "Id"))
				return new Result();
			push(EntityType.BackgroundRefillParams, result.EntityObject, Status.DELETED);
			return ok(result.EntityObject);
		}

		public Result shortenPowerline(int deliveryplantId, int deliveryplantLevelId, int discsRemovedFromPowerline)
		{
			return done();
		}

		#endregion

		#region program processes, orders, logs, contents

		public Result getAllProgramProcessesDefinitions()
		{
			return getAllProgramProcesses();
		}

		public Result getAllProgramProcesses()
		{
			return all<ProgramProcessList>(typeof(ProgramProcess));
		}

		public Result getProgramProcess(int id)
		{
			return found(data.Find(typeof(ProgramProcess), "ProgramProcessNumber", id));
		}

		public Result updateProgramProcess(ProgramProcess programProcess)
		{
			return store(programProcess, "ProgramProcessNumber", EntityType.PROGRAM_PROCESS_DEFINITION);
		}

		/// <summary>Name, start and duration of the process; its lines stay as held.</summary>
		public Result updateProgramProcessParameters(ProgramProcess programProcess)
		{
			object held = data.Find(typeof(ProgramProcess), "ProgramProcessNumber", programProcess.ProgramProcessNumber);
			if (held != null)
				programProcess.ProgramLineHT = ((ProgramProcess)held).ProgramLineHT;
			return store(programProcess, "ProgramProcessNumber", EntityType.PROGRAM_PROCESS_DEFINITION_PARAMETERS);
		}

		/// <summary>Puts the line into its process; the answer is the whole process, which the screens take in place of theirs.</summary>
		public Result updateProgramLine(ProgramLine programLine)
		{
			Result stored = storeIn(programLine, programLine.StepNumber, typeof(ProgramProcess), "ProgramProcessNumber", programLine.FK_ProgramProcess_Number, "ProgramLineHT", EntityType.PROGRAM_LINE_DEFINITION);
			return stored.Succeed ? getProgramProcess(programLine.FK_ProgramProcess_Number) : stored;
		}

		/// <summary>No process runs here: the program clock does not run.</summary>
		public Result getAllActiveProgramProcesses()
		{
			return ok(new ProgramProcessList());
		}

		public ProgramProcess getActiveProgramProcess()
		{
			return null;
		}

		public Result getActuaelExecutionTime()
		{
			return all<LogProgramProcessList_Adv>(typeof(LogProgramProcess));
		}

		public Result getAllLogProgramProcesses()
		{
			return all<LogProgramProcessList_Adv>(typeof(LogProgramProcess));
		}

		public Result getAllLogOrders()
		{
			return all<LogOrderList_Adv>(typeof(LogOrder));
		}

		public Result updateLogOrder(LogOrder newLogOrder)
		{
			return store(newLogOrder, "Id", EntityType.LOG_ORDER);
		}

		public Result getAllLogEvents()
		{
			return all<LogEventList_Adv>(typeof(LogEvent));
		}

		/// <summary>The events of the days fromDate to toDate, toDate's whole day included (the Events screen asks by days).</summary>
		public Result getLogEvents(DateTime fromDate, DateTime toDate)
		{
			return getLogEvents(fromDate, toDate.Date.AddDays(1).AddTicks(-1), -1);
		}

		public Result getLogEvents(DateTime fromDate, DateTime toDate, int interval)
		{
			ArrayList events = new ArrayList();
			foreach (LogEvent logEvent in data.Items(typeof(LogEvent)))
			{
				if (logEvent.DatoTid >= fromDate && logEvent.DatoTid <= toDate)
					events.Add(logEvent);
			}
			return ok(list<LogEventList_Adv>(events));
		}

		public Result getContentOfScalesAndPipes()
		{
			return all<ContentBatchList_Adv>(typeof(ContentBatch));
		}

		public Result getDFContentOfScale(SCALE_CONTAINER container)
		{
			return ok(list<ContentBatchList_Adv>(data.Items(typeof(ContentBatch), container.ToString())));
		}

		public Result getAllLogorderContentBatches()
		{
			return ok(list<ContentBatchList_Adv>(data.Items(typeof(ContentBatch), "logorder")));
		}

		#endregion

		#region I/O

		public Result getAllCANBus()
		{
			return all<CANBusList>(typeof(CANBus));
		}

		public Result getAllIOModules()
		{
			return ok(data.Items(typeof(IOModule)));
		}

		public Result viewIOModulesLogicPhysicIOs()
		{
			return all<ViewLogicPhysicIOsList_Adv>(typeof(ViewLogicPhysicIOs));
		}

		public Result updateSingleLogicPhysicIOs(ViewLogicPhysicIOs newViewLogicPhysicIOs)
		{
			return store(newViewLogicPhysicIOs, "LogicIOId", EntityType.INPUTOUTPUT);
		}

		/// <summary>Saves (IsHardwired true) or resets (IsHardwired false) the allocation: the I/O is stored as sent.</summary>
		public Result createHardwiredAllocationForPhysicIO(ViewLogicPhysicIOs newViewLogicPhysicIOs)
		{
			return store(newViewLogicPhysicIOs, "LogicIOId", EntityType.INPUTOUTPUT);
		}

		#endregion

		#region clocks, operation, manual operation, alarms

		public void setProgramClockTime(DateTime newProgramTime)
		{
			programClockOffset = newProgramTime - DateTime.Now;
			foreach (IGuiCallback callback in attached())
				ThreadPool.QueueUserWorkItem(delegate { try { callback.programClockChanged(newProgramTime, pcId); } catch (Exception) { } });
		}

		public DateTime getProgramClockTime()
		{
			return DateTime.Now + programClockOffset;
		}

		/// <summary>The server PC's clock is not set; the new time is held as an offset to it.</summary>
		public Result setActualTime(DateTime newSystemTime)
		{
			clockOffset = newSystemTime - DateTime.Now;
			return ok(newSystemTime);
		}

		public DateTime getActualTime()
		{
			return DateTime.Now + clockOffset;
		}

		public OperationMode getOperationMode()
		{
			return operationMode;
		}

		public void setOperationMode(OperationMode mode)
		{
			operationMode = mode;
			foreach (IGuiCallback callback in attached())
				ThreadPool.QueueUserWorkItem(delegate { try { callback.operationModeChanged(mode, pcId); } catch (Exception) { } });
		}

		public Result operationReset()
		{
			return done();
		}

		public void setpointChanged(int newSetpoint)
		{
			setpoint = newSetpoint;
		}

		public int getSetpoint()
		{
			return setpoint;
		}

		public Result getManualOperation(int scaleNo)
		{
			object held = data.Find(typeof(ManualOperation), "ScaleNo", scaleNo);
			if (held == null)
			{
				ManualOperation operation = new ManualOperation();
				operation.ScaleNo = scaleNo;
				held = operation;
			}
			return ok(held);
		}

		public Result updateManualOperation(ManualOperation manualOperation, MANUAL_OPERATION_CHANGED changed)
		{
			return store(manualOperation, "ScaleNo", EntityType.MANUAL_OPERATION);
		}

		public Result resetHardAlarm(HardAlarm alarm)
		{
			data.Remove(alarm, "Id");
			alarm.AlarmStatus = HARD_ALARM_STATUS.CLEAR;
			alarmed(alarm);
			return done();
		}

		public Result resetSoftAlarm(SoftAlarm alarm)
		{
			data.Remove(alarm, "Id");
			alarm.AlarmStatus = SOFT_ALARM_STATUS.CLEAR;
			alarmed(alarm);
			return done();
		}

		#endregion

		#region taring and polling (measured on the machines: answered with what is held)

		private Result heldScale(int scaleId)
		{
			return found(data.Find(typeof(Scale), "Id", scaleId));
		}

		private Result heldSection(int sectionId)
		{
			return found(data.Find(typeof(Section), "Id", sectionId));
		}

		public Result zeroBalancing(int scaleId)
		{
			return heldScale(scaleId);
		}

		public Result zeroBalancingMill(int scaleId)
		{
			return heldScale(scaleId);
		}

		public Result zeroBalancingMill(int scaleId, int zeroValue)
		{
			return heldScale(scaleId);
		}

		public Result ZeroBalancingScalePh(int scaleId, int scalePHAd)
		{
			return heldScale(scaleId);
		}

		public Result maxTaring(int scaleId, int val)
		{
			return heldScale(scaleId);
		}

		public Result maxTaringMill(int scaleId, double val)
		{
			return heldScale(scaleId);
		}

		public Result maxTaringScalePh(int scaleId, double val)
		{
			return heldScale(scaleId);
		}

		public Result ZeroBalancingSectionTemperature(int sectionId, int sectionTempAD)
		{
			return heldSection(sectionId);
		}

		public Result maxTaringSectionTemperature(int sectionId, double val)
		{
			return heldSection(sectionId);
		}

		/// <summary>A setting, not measured on the machines: kept for the section.</summary>
		public Result waterPulsePerLiter(int sectionId, int val)
		{
			Section section = (Section)data.Find(typeof(Section), "Id", sectionId);
			if (section != null)
				section.WaterPulsePerLiter = val;
			return store(section, "Id", EntityType.SECTION);
		}

		public void pollMillAnalogIn(int scaleId)
		{
		}

		public void pollScalesPh(int scaleId)
		{
		}

		public void pollSectionsTemp(int sectionId)
		{
		}

		public void pollSectionsWaterUsage(bool resetLevelShiftCounters, int sectionId)
		{
		}

		#endregion

		#region backup (the server PC's drive C:\ is the folder disk)

		private const string Drive = "C:\\";

		/// <summary>The file or folder of disk that stands for a path on C:\, or null for another drive.</summary>
		private string onDisk(string path)
		{
			if (path == null || !path.Trim().StartsWith(Drive, StringComparison.OrdinalIgnoreCase))
				return null;
			string rest = path.Trim().Substring(Drive.Length).Replace('\\', Path.DirectorySeparatorChar);
			return rest.Length == 0 ? disk : Path.Combine(disk, rest);
		}

		/// <summary>The path on C:\ of a file or folder of disk.</summary>
		private string onServer(string file)
		{
			return Drive + file.Substring(disk.Length).TrimStart(Path.DirectorySeparatorChar).Replace(Path.DirectorySeparatorChar, '\\');
		}

		private string[] onServer(string[] files)
		{
			Array.Sort(files);
			for (int i = 0; i < files.Length; i++)
				files[i] = onServer(files[i]);
			return files;
		}

		/// <summary>The files (of the pattern) in the folder of the path on C:\; none when there is no such folder.</summary>
		private string[] files(string path, string pattern)
		{
			string folder = onDisk(path);
			return folder != null && Directory.Exists(folder) ? onServer(Directory.GetFiles(folder, pattern)) : new string[0];
		}

		public string[] getAutoBackupFilesToRestore()
		{
			LanrarexSys sys = (LanrarexSys)first(typeof(LanrarexSys));
			return sys != null ? files(sys.DbBackupPathAuto, "*") : new string[0];
		}

		public string[] getManualBackupFilesToRestore()
		{
			LanrarexSys sys = (LanrarexSys)first(typeof(LanrarexSys));
			return sys != null ? files(sys.DbBackupPathManual, "*") : new string[0];
		}

		/// <summary>
		/// Writes the plant held, all data groups in one file, to backupName_yyyyMMdd_HHmmss.bak in
		/// the folder backupLocation (made when missing); the answer is the file's path.
		/// </summary>
		public Result backupDatabase(string backupLocation, string backupName, bool oneFilePerDataGroup, ArrayList datagroupsAL)
		{
			string folder = onDisk(backupLocation);
			if (folder == null)
				return new Result();
			Directory.CreateDirectory(folder);
			string file = Path.Combine(folder, backupName + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".bak");
			data.Backup(file);
			return ok(onServer(file));
		}

		/// <summary>Puts the plant written to the backup file in place of the plant held.</summary>
		public Result restoreDatabase(string restoreLocation)
		{
			string file = onDisk(restoreLocation);
			if (file == null || !File.Exists(file))
				return new Result();
			data.Restore(file);
			return done();
		}

		public string[] getBackupDirectorys(string path)
		{
			string folder = onDisk(path);
			return folder != null && Directory.Exists(folder) ? onServer(Directory.GetDirectories(folder)) : new string[0];
		}

		public DictionaryEntry getBackupDirectoryAndFiles(string path)
		{
			return getBackupDirectoryAndFiles(path, "*");
		}

		public DictionaryEntry getBackupDirectoryAndFiles(string path, string filesSearchPattern)
		{
			return new DictionaryEntry(getBackupDirectorys(path), files(path, filesSearchPattern));
		}

		/// <summary>The one drive, C:\ (its folder is made when missing).</summary>
		public string[] getLogicalDrives()
		{
			Directory.CreateDirectory(disk);
			return new string[] { Drive };
		}

		#endregion

		#region ventilation (held per centre "c" and per room "c.r")

		private ArrayList held(Type type, byte center)
		{
			return data.Items(type, center.ToString());
		}

		private ArrayList held(Type type, byte center, byte room)
		{
			return data.Items(type, center + "." + room);
		}

		/// <summary>Holds the items sent in place of the ones held there; the answer is what was sent, now held.</summary>
		private Result set(IEnumerable items, Type type, string place)
		{
			data.Replace(type, place, items);
			return ok(items);
		}

		/// <summary>Room number (byte) -> the room's list, for the rooms held under (prefix)centre.</summary>
		private Result history<TList>(Type type, string prefix, byte center) where TList : new()
		{
			Hashtable rooms = new Hashtable();
			for (byte room = 1; room < byte.MaxValue; room++)
			{
				ArrayList items = data.Items(type, prefix + center + "." + room);
				if (items.Count == 0)
					break;
				rooms[room] = list<TList>(items);
			}
			return ok(rooms);
		}

		public Result getAnimalTableList(byte center)
		{
			return ok(held(typeof(V_Animal), center));
		}

		public Result getTemperatureCurveList(byte center, byte room)
		{
			return ok(list<V_TemperatureCurveList_Adv>(held(typeof(V_TemperatureCurve), center, room)));
		}

		public Result getHumidityCurveList(byte center, byte room)
		{
			return ok(list<V_HumidityCurveList_Adv>(held(typeof(V_HumidityCurve), center, room)));
		}

		public Result getMinimumVentList(byte center, byte room)
		{
			return ok(list<V_MinimumVentList_Adv>(held(typeof(V_MinimumVent), center, room)));
		}

		public Result getSprinklingList(byte center, byte room)
		{
			return ok(list<V_SprinklingList_Adv>(held(typeof(V_Sprinkling), center, room)));
		}

		public Result getCoolingList(byte center, byte room)
		{
			return ok(list<V_CoolingList_Adv>(held(typeof(V_Cooling), center, room)));
		}

		public Result getPressureList(byte center, byte roomCount)
		{
			return ok(list<V_PressureList_Adv>(held(typeof(V_Pressure), center)));
		}

		public Result getExtraSystemList(byte center, byte room)
		{
			return ok(list<V_ExtraSystemList_Adv>(held(typeof(V_ExtraSystem), center, room)));
		}

		public Result getRoomViewList(byte center)
		{
			return ok(list<V_RoomViewList_Adv>(held(typeof(V_RoomView), center)));
		}

		/// <summary>A centre no controller answers for: the controller's error.</summary>
		private static Result unknownCentre()
		{
			Result refused = new Result();
			refused.ErrorCode = ERROR_CODE.CONTROL_ERROR;
			return refused;
		}

		/// <summary>The centre's one setup (the client puts it in a list itself).</summary>
		public Result getCenterSetup(byte center)
		{
			ArrayList setups = held(typeof(V_CenterSetup), center);
			return setups.Count > 0 ? ok(setups[0]) : unknownCentre();
		}

		public Result getIOList(byte center)
		{
			return ok(list<V_IOList_Adv>(held(typeof(V_IO), center)));
		}

		public Result getAlarmSettingsList(byte center)
		{
			return ok(held(typeof(V_AlarmSettings), center));
		}

		public Result getSystemParametersList(byte center)
		{
			return ok(held(typeof(V_SystemParameters), center));
		}

		public Result getViewControlModeList(byte center)
		{
			return ok(list<V_ViewControlModeList_Adv>(held(typeof(V_ViewControlMode), center)));
		}

		/// <summary>The climate of every room of the centre (it is sent back per centre).</summary>
		public Result getClimateList(byte center, byte room)
		{
			return ok(list<V_ClimateList_Adv>(held(typeof(V_Climate), center)));
		}

		public Result getCombinationList(byte center, byte room)
		{
			return ok(list<V_CombinationList_Adv>(held(typeof(V_Combination), center, room)));
		}

		public Result getLevelList(byte center, byte room)
		{
			return ok(list<V_LevelList_Adv>(held(typeof(V_Level), center, room)));
		}

		public Result getServiceList(byte center)
		{
			return ok(held(typeof(V_Service), center));
		}

		public Result getHistoryHumidityList(byte center)
		{
			return history<V_HistoryTemperatureHumidityList_Adv>(typeof(V_HistoryTemperatureHumidity), "humidity.", center);
		}

		public Result getHistoryTemperatureList(byte center)
		{
			return history<V_HistoryTemperatureHumidityList_Adv>(typeof(V_HistoryTemperatureHumidity), "", center);
		}

		public Result getHistoryAlarmEventList(byte center)
		{
			return history<V_HistoryAlarmEventList_Adv>(typeof(V_HistoryAlarmEvent), "", center);
		}

		public Result getCenterVersion(byte center)
		{
			ArrayList versions = held(typeof(V_CenterVersion), center);
			return versions.Count > 0 ? ok(versions[0]) : unknownCentre();
		}

		public Result getAOList(byte center, byte room)
		{
			return ok(list<V_AOList_Adv>(held(typeof(V_AO), center, room)));
		}

		public Result resetAlarm(byte center, byte room)
		{
			return done();
		}

		public Result setAnimalTable(ArrayList list, byte center)
		{
			return set(list, typeof(V_Animal), center.ToString());
		}

		public Result setTemperatureCurve(V_TemperatureCurveList_Adv list, byte center, byte room)
		{
			return set(list, typeof(V_TemperatureCurve), center + "." + room);
		}

		public Result setHumidityCurve(V_HumidityCurveList_Adv list, byte center, byte room)
		{
			return set(list, typeof(V_HumidityCurve), center + "." + room);
		}

		public Result setMiniumVent(V_MinimumVentList_Adv list, byte center, byte room)
		{
			return set(list, typeof(V_MinimumVent), center + "." + room);
		}

		public Result setSprinkling(V_SprinklingList_Adv list, byte center, byte room)
		{
			return set(list, typeof(V_Sprinkling), center + "." + room);
		}

		public Result setCooling(V_CoolingList_Adv list, byte center, byte room)
		{
			return set(list, typeof(V_Cooling), center + "." + room);
		}

		public Result setPressureList(V_PressureList_Adv list, byte center)
		{
			return set(list, typeof(V_Pressure), center.ToString());
		}

		public Result setClimate(V_ClimateList_Adv list, byte center)
		{
			return set(list, typeof(V_Climate), center.ToString());
		}

		public Result setExtraSystem(V_ExtraSystemList_Adv list, byte center, byte room)
		{
			return set(list, typeof(V_ExtraSystem), center + "." + room);
		}

		public Result setCenterSetup(V_CenterSetup v_CenterSetup, byte center)
		{
			set(new object[] { v_CenterSetup }, typeof(V_CenterSetup), center.ToString());
			return ok(v_CenterSetup);
		}

		public Result setIO(V_IOList_Adv list, byte center)
		{
			return set(list, typeof(V_IO), center.ToString());
		}

		public Result setAlarmSettings(ArrayList list, byte center)
		{
			return set(list, typeof(V_AlarmSettings), center.ToString());
		}

		public Result setSystemParameters(ArrayList list, byte center)
		{
			return set(list, typeof(V_SystemParameters), center.ToString());
		}

		public Result setCombination(V_CombinationList_Adv list, byte center, byte room)
		{
			return set(list, typeof(V_Combination), center + "." + room);
		}

		public Result setLevel(V_LevelList_Adv list, byte center, byte room)
		{
			return set(list, typeof(V_Level), center + "." + room);
		}

		public Result setViewControlMode(V_ViewControlModeList_Adv list, byte center, byte exhaust)
		{
			return set(list, typeof(V_ViewControlMode), center.ToString());
		}

		public Result setAO(V_AOList_Adv list, byte center, byte room)
		{
			return set(list, typeof(V_AO), center + "." + room);
		}

		#endregion
	}
}
