/*
 * Provides one process-wide hub of events that lets separate parts of the user interface notify
 * one another without holding references to each other. Code gets the shared object through
 * Instance and adds handlers to the events it needs. Other code raises those events through the
 * matching public call methods, because an event can only be invoked from inside the class that
 * declares it. Each call method takes a snapshot of the event's delegate and returns quietly when
 * nobody is subscribed. Otherwise it runs every handler synchronously on the caller's thread,
 * passing the arguments through unchanged. The only state is the lazily created singleton and the
 * handler lists held in the event fields; callChangedEntityEvent is the one raiser with extra
 * branching.
 */
namespace Lanrarex.Ixvario.UI.Util {
    using System;
    using Lanrarex.Ixvario.PDBServer.BusinessEntities;
    
    
    /// <summary>
    /// The constructor is private, so Instance is the only way to reach an object of this class,
    /// and every subscriber and every raiser works on the same set of event fields.
    /// </summary>
    public class GuiDelegates {
        
        /// <summary>
        /// Holds the single shared object. It stays null until Instance is first read and is never
        /// cleared afterwards, so it lives for the rest of the process. Any handler still
        /// subscribed to one of its events keeps that handler's target object reachable.
        /// </summary>
        private static GuiDelegates instance = null;
        /// <summary>
        /// Private monitor used only by the Instance getter to serialize first-time creation.
        /// Locking a private object rather than the type keeps outside code from taking the same
        /// lock.
        /// </summary>
        private static object lockObject = new object();
        
        /// <summary>
        /// Private, so nothing outside this class can build a second hub whose events would be
        /// invisible to code that subscribed through Instance.
        /// </summary>
        private GuiDelegates() {
        }
        
        /// <summary>
        /// Returns the one shared hub, creating it on first use. Every caller in the process gets
        /// the same reference back.
        /// </summary>
        public static GuiDelegates Instance {
            get {
                // Every read takes the lock, not just the first. Two threads reading at once
                // therefore cannot both see null and each build an object; the price is one lock
                // acquisition per access.
                lock (lockObject) {
                    if ((instance == null)) {
                        instance = new GuiDelegates();
                    }
                }
                // Returning outside the lock still gives every caller the same object, because
                // instance is assigned once inside the lock and is never set back to null.
                return instance;
            }
        }
        
        /// <summary>
        /// Each event here pairs with the delegate type declared right after it and with one public
        /// call method further down. Subscribers add handlers with += on Instance and should remove
        /// them with -= when they go away; otherwise the handler keeps running on later raises and
        /// keeps its target alive.
        /// </summary>
        public event GuiDelegates.CommitAnyActiveControlDelegate commitAnyActiveControlEvent;
        
        public delegate void CommitAnyActiveControlDelegate(Lanrarex.Ixvario.UI.Util.COMMIT_ANY_ACTIVE_CONTROL_TYPE type);
        
        public event GuiDelegates.ScaleSettingsDelegate scaleSettingsEvent;
        
        public delegate void ScaleSettingsDelegate(int scaleID);
        
        public event GuiDelegates.GoToSectionDelegate goToSectionEvent;
        
        public delegate void GoToSectionDelegate(int sectionNo);
        
        public event GuiDelegates.TaskScheduleDelegate taskScheduleEvent;
        
        public delegate void TaskScheduleDelegate();
        
        public event GuiDelegates.LM_TankValueChangedDelegate lm_TankValueChangedEvent;
        
        public delegate void LM_TankValueChangedDelegate(string val);
        
        public event GuiDelegates.IOViewLogicPhysicIOUpdateDelegate ioViewLogicPhysicIOUpdateEvent;
        
        public delegate void IOViewLogicPhysicIOUpdateDelegate(Lanrarex.Ixvario.PDBServer.BusinessEntities.ViewLogicPhysicIOs entity);
        
        public event GuiDelegates.ReloadLogEntityObjectFromServerDelegate reloadLogEntityObjectFromServerEvent;
        
        public delegate void ReloadLogEntityObjectFromServerDelegate();
        
        public event GuiDelegates.LM_containerBatchDelegate lm_containerBatchEvent;
        
        public delegate void LM_containerBatchDelegate();
        
        public event GuiDelegates.CloseStartForm closeStartFormEvent;
        
        public delegate void CloseStartForm();
        
        public event GuiDelegates.CloseFdbForm closeFdbFormEvent;
        
        public delegate void CloseFdbForm();
        
        public event GuiDelegates.RunProgressPanelOnStartFormDelegate runProgressPanelOnStartFormEvent;
        
        public delegate void RunProgressPanelOnStartFormDelegate(int i);
        
        public event GuiDelegates.ComponentUpdateDelegate componentUpdateEvent;
        
        public delegate void ComponentUpdateDelegate(int listIndex);
        
        public event GuiDelegates.CurveUpdateDelegate curveUpdateEvent;
        
        public delegate void CurveUpdateDelegate(int curveId);
        
        public event GuiDelegates.FeedingValveGroupsUpdateDelegate feedingValveGroupsUpdateEvent;
        
        public delegate void FeedingValveGroupsUpdateDelegate(int listIndex);
        
        public event GuiDelegates.LogEventUpdateDelegate logEventUpdateEvent;
        
        public delegate void LogEventUpdateDelegate(Lanrarex.Ixvario.PDBServer.BusinessEntities.LOGEVENT_LOG_GROUP group);
        
        public event GuiDelegates.LogOrderUpdateDelegate logOrderUpdateEvent;
        
        public delegate void LogOrderUpdateDelegate();
        
        public event GuiDelegates.LogProgramProcessUpdateDelegate logProgramProcessUpdateEvent;
        
        public delegate void LogProgramProcessUpdateDelegate();
        
        public event GuiDelegates.MixesUpdateDelegate mixesUpdateEvent;
        
        public delegate void MixesUpdateDelegate(int mixId);
        
        public event GuiDelegates.PenUpdateDelegate penUpdateEvent;
        
        public delegate void PenUpdateDelegate();
        
        public event GuiDelegates.PipeUpdateDelegate pipeUpdateEvent;
        
        public delegate void PipeUpdateDelegate();
        
        public event GuiDelegates.ReferenceUpdateDelegate referenceUpdateEvent;
        
        public delegate void ReferenceUpdateDelegate();
        
        public event GuiDelegates.SectionUpdateDelegate sectionUpdateEvent;
        
        public delegate void SectionUpdateDelegate(int sectionId);
        
        public event GuiDelegates.MixSiloUpdateDelegate mixSiloUpdateEvent;
        
        public delegate void MixSiloUpdateDelegate(int mixSiloId);
        
        public event GuiDelegates.SiloUpdateDelegate siloUpdateEvent;
        
        public delegate void SiloUpdateDelegate(int listIndex);
        
        public event GuiDelegates.MP_OutletUpdateDelegate mp_outletUpdateEvent;
        
        public delegate void MP_OutletUpdateDelegate();
        
        public event GuiDelegates.ProgramProcessUpdateDelegate programProcessUpdateEvent;
        
        public delegate void ProgramProcessUpdateDelegate(int programProcessNo);
        
        public event GuiDelegates.ScaleUpdateDelegate scaleUpdateEvent;
        
        public delegate void ScaleUpdateDelegate();
        
        public event GuiDelegates.ViewScaleContensUpdateDelegate viewScaleContensUpdateEvent;
        
        public delegate void ViewScaleContensUpdateDelegate();
        
        public event GuiDelegates.UserUpdateDelegate userUpdateEvent;
        
        public delegate void UserUpdateDelegate();
        
        public event GuiDelegates.WaitProcessPanelDelegate waitProcessPanelEvent;
        
        public delegate void WaitProcessPanelDelegate(int i);
        
        public event GuiDelegates.StartStopProgressBar startStopProgressBarEvent;
        
        public delegate void StartStopProgressBar(int i);
        
        public event GuiDelegates.ForceGarbageCollectionOnClientsDelegate forceGarbageCollectionOnClientsEvent;
        
        public delegate void ForceGarbageCollectionOnClientsDelegate();
        
        public event GuiDelegates.NumberOfScalesChagedDelegate numberOfScalesChagedEvent;
        
        public delegate void NumberOfScalesChagedDelegate(int scaleNo);
        
        public event GuiDelegates.AlarmStatusIconDelegate alarmStatusIconEvent;
        
        public delegate void AlarmStatusIconDelegate(Lanrarex.Ixvario.UI.Util.ALARM_STATUS_ICON type);
        
        public event GuiDelegates.ActualClockDelegate actualClockEvent;
        
        public delegate void ActualClockDelegate(System.DateTime time);
        
        public event GuiDelegates.ProgramClockDelegate programClockEvent;
        
        public delegate void ProgramClockDelegate(System.DateTime time);
        
        public event GuiDelegates.ChangedEntityDelegate changedEntityEvent;
        
        /// <summary>
        /// entity is typed object, so handlers get it without a static type and have to use
        /// entityType to decide what to cast it to. changeType is a Status value passed along
        /// unchanged.
        /// </summary>
        public delegate void ChangedEntityDelegate(Lanrarex.Ixvario.PDBServer.BusinessEntities.EntityType entityType, object entity, Lanrarex.Ixvario.PDBServer.BusinessEntities.Status changeType);
        
        public event GuiDelegates.LoginInStatusDisplayDelegate loginInStatusDisplayEvent;
        
        public delegate void LoginInStatusDisplayDelegate(string UserName);
        
        public event GuiDelegates.LoginStatusDelegate loginStatusEvent;
        
        public delegate void LoginStatusDelegate(bool isLoggedIn);
        
        public event GuiDelegates.SetupUserPermissionsDelegate setupUserPermissionsEvent;
        
        public delegate void SetupUserPermissionsDelegate();
        
        public event GuiDelegates.SetupUserLanguageDelegate setupUserLanguageEvent;
        
        public delegate void SetupUserLanguageDelegate();
        
        public event GuiDelegates.CloseMdiChildrenDelegate closeMdiChildrenEvent;
        
        public delegate void CloseMdiChildrenDelegate();
        
        public event GuiDelegates.PlantOverviewChangedDelegate plantOverviewChangedEvent;
        
        public delegate void PlantOverviewChangedDelegate(string scaleNo);
        
        public event GuiDelegates.AddHardAlarmDelegate addHardAlarmEvent;
        
        public delegate void AddHardAlarmDelegate(Lanrarex.Ixvario.PDBServer.BusinessEntities.HardAlarm hardAlarm);
        
        public event GuiDelegates.AddSoftAlarmDelegate addSoftAlarmEvent;
        
        public delegate void AddSoftAlarmDelegate(Lanrarex.Ixvario.PDBServer.BusinessEntities.SoftAlarm softAlarm);
        
        public event GuiDelegates.PushNewScaleWeightDelegate pushNewScaleWeightEvent;
        
        /// <summary>
        /// All four values are positional. scaleId and i are both int, and weight and
        /// feedDistributionSpeed are both double, so a call site that swaps two values of the same
        /// type still compiles and the mix-up reaches the handlers unnoticed.
        /// </summary>
        public delegate void PushNewScaleWeightDelegate(int scaleId, double weight, int i, double feedDistributionSpeed);
        
        public event GuiDelegates.PushNewScaleWeightRealScaleObjDelegate pushNewScaleWeightRealScaleObjEvent;
        
        public delegate void PushNewScaleWeightRealScaleObjDelegate(Lanrarex.Ixvario.PDBServer.BusinessEntities.Scale scale);
        
        public event GuiDelegates.OperationModeChangedDelegate operationModeChangedEvent;
        
        public delegate void OperationModeChangedDelegate(Lanrarex.Ixvario.PDBServer.BusinessEntities.OperationMode operationMode);
        
        public event GuiDelegates.ProgramLineStatusDelegate programLineStatusEvent;
        
        public delegate void ProgramLineStatusDelegate(Lanrarex.Ixvario.PDBServer.BusinessEntities.OperationMessage operationMessage);
        
        public event GuiDelegates.AgigatorStatusDelegate agigatorStatusEvent;
        
        public delegate void AgigatorStatusDelegate(Lanrarex.Ixvario.UI.Util.AGITATOR_STATUS status);
        
        public event GuiDelegates.AlarmTextDelegate updatedAlarmTextEvent;
        
        public delegate void AlarmTextDelegate(string alarmText);
        
        public event GuiDelegates.DF_ActiveDeliveryUpdateDelegate df_ActiveDeliveryUpdateEvent;
        
        public delegate void DF_ActiveDeliveryUpdateDelegate(int listIndex);
        
        public event GuiDelegates.DF_DeliveryEquipmentUpdateDelegate df_DeliveryEquipmentUpdateEvent;
        
        /// <summary>
        /// Unlike DF_ActiveDeliveryUpdateDelegate, which passes only an int, this signature hands
        /// handlers the entity object together with the int listIndex.
        /// </summary>
        public delegate void DF_DeliveryEquipmentUpdateDelegate(Lanrarex.Ixvario.PDBServer.BusinessEntities.DF_DeliveryEquipment entity, int listIndex);
        
        public delegate void AddedAlarmDelegate(object alarm);
        
        public delegate void GoToProgramProcessDelegate(int programProcessNo);
        
        public delegate void FormShortcutDelegate(Lanrarex.Ixvario.PDBServer.BusinessEntities.EntityType type, int id);
        
        public void callReloadLogEntityObjectFromServerEvent() {
            // Copies the event field into a local before testing it. Delegates are immutable, so
            // if another thread removes the last handler between the null test and the call, the
            // local still holds the old list and the call cannot throw NullReferenceException. All
            // the call methods below use this same copy-then-test pattern.
            GuiDelegates.ReloadLogEntityObjectFromServerDelegate handler = this.reloadLogEntityObjectFromServerEvent;
            if ((handler != null)) {
                // Handlers run one after another on this thread, in the order they were added. If
                // one throws, the exception goes back to the caller of this method and the
                // handlers after it do not run for this raise.
                handler();
            }
        }
        
        /// <summary>
        /// The parameter is named sectionId here and sectionNo in the delegate; the value reaches
        /// handlers unchanged either way.
        /// </summary>
        public void callGoToSectionEvent(int sectionId) {
            GuiDelegates.GoToSectionDelegate handler = this.goToSectionEvent;
            if ((handler != null)) {
                handler(sectionId);
            }
        }
        
        /// <summary>
        /// entity itself is not checked; a null reference is forwarded to the handlers as it is.
        /// </summary>
        public void callIOViewLogicPhysicIOUpdateEvent(Lanrarex.Ixvario.PDBServer.BusinessEntities.ViewLogicPhysicIOs entity) {
            GuiDelegates.IOViewLogicPhysicIOUpdateDelegate handler = this.ioViewLogicPhysicIOUpdateEvent;
            if ((handler != null)) {
                handler(entity);
            }
        }
        
        /// <summary>
        /// val is forwarded exactly as given, so handlers must cope with null or empty strings
        /// themselves.
        /// </summary>
        public void call_LM_tankValueChangedEvent(string val) {
            GuiDelegates.LM_TankValueChangedDelegate handler = this.lm_TankValueChangedEvent;
            if ((handler != null)) {
                handler(val);
            }
        }
        
        public void call_scaleSettingsEvent(int scaleID) {
            GuiDelegates.ScaleSettingsDelegate handler = this.scaleSettingsEvent;
            if ((handler != null)) {
                handler(scaleID);
            }
        }
        
        /// <summary>
        /// type is an enumeration value that is forwarded without any check that it is a defined
        /// member.
        /// </summary>
        public void call_commitAnyActiveControlEvent(Lanrarex.Ixvario.UI.Util.COMMIT_ANY_ACTIVE_CONTROL_TYPE type) {
            GuiDelegates.CommitAnyActiveControlDelegate handler = this.commitAnyActiveControlEvent;
            if ((handler != null)) {
                handler(type);
            }
        }
        
        public void call_LM_containerBatchEvent() {
            GuiDelegates.LM_containerBatchDelegate handler = this.lm_containerBatchEvent;
            if ((handler != null)) {
                handler();
            }
        }
        
        /// <summary>
        /// The int is passed through without a range check, so any value, negative included,
        /// reaches the handlers.
        /// </summary>
        public void callRunProgressPanelOnStartFormEvent(int i) {
            GuiDelegates.RunProgressPanelOnStartFormDelegate handler = this.runProgressPanelOnStartFormEvent;
            if ((handler != null)) {
                handler(i);
            }
        }
        
        /// <summary>
        /// Takes no arguments, so handlers learn only that the event fired and must fetch any data
        /// they need themselves.
        /// </summary>
        public void callUserUpdateEvent() {
            GuiDelegates.UserUpdateDelegate handler = this.userUpdateEvent;
            if ((handler != null)) {
                handler();
            }
        }
        
        public void callViewScaleContensUpdateEvent() {
            GuiDelegates.ViewScaleContensUpdateDelegate handler = this.viewScaleContensUpdateEvent;
            if ((handler != null)) {
                handler();
            }
        }
        
        public void callScaleUpdateEvent() {
            GuiDelegates.ScaleUpdateDelegate handler = this.scaleUpdateEvent;
            if ((handler != null)) {
                handler();
            }
        }
        
        public void callProgramProcessUpdateEvent(int programProcessNo) {
            GuiDelegates.ProgramProcessUpdateDelegate handler = this.programProcessUpdateEvent;
            if ((handler != null)) {
                handler(programProcessNo);
            }
        }
        
        /// <summary>
        /// listIndex is forwarded as it is and is not compared against any list here. A handler
        /// that indexes a collection with it has to do its own bounds check.
        /// </summary>
        public void callSiloUpdateEvent(int listIndex) {
            GuiDelegates.SiloUpdateDelegate handler = this.siloUpdateEvent;
            if ((handler != null)) {
                handler(listIndex);
            }
        }
        
        public void callMP_OutletUpdateEvent() {
            GuiDelegates.MP_OutletUpdateDelegate handler = this.mp_outletUpdateEvent;
            if ((handler != null)) {
                handler();
            }
        }
        
        /// <summary>
        /// sectionId goes to sectionUpdateEvent. That event's subscriber list is separate from
        /// goToSectionEvent's, which callGoToSectionEvent raises with a parameter of the same name.
        /// </summary>
        public void callSectionUpdateEvent(int sectionId) {
            GuiDelegates.SectionUpdateDelegate handler = this.sectionUpdateEvent;
            if ((handler != null)) {
                handler(sectionId);
            }
        }
        
        public void callMixSiloUpdateEvent(int mixSiloId) {
            GuiDelegates.MixSiloUpdateDelegate handler = this.mixSiloUpdateEvent;
            if ((handler != null)) {
                handler(mixSiloId);
            }
        }
        
        public void callReferenceUpdateEvent() {
            GuiDelegates.ReferenceUpdateDelegate handler = this.referenceUpdateEvent;
            if ((handler != null)) {
                handler();
            }
        }
        
        public void callPipeUpdateEvent() {
            GuiDelegates.PipeUpdateDelegate handler = this.pipeUpdateEvent;
            if ((handler != null)) {
                handler();
            }
        }
        
        public void callPenUpdateEvent() {
            GuiDelegates.PenUpdateDelegate handler = this.penUpdateEvent;
            if ((handler != null)) {
                handler();
            }
        }
        
        /// <summary>
        /// mixId is handed over unchanged; zero or negative ids are not filtered out.
        /// </summary>
        public void callMixesUpdateEvent(int mixId) {
            GuiDelegates.MixesUpdateDelegate handler = this.mixesUpdateEvent;
            if ((handler != null)) {
                handler(mixId);
            }
        }
        
        public void callLogProgramProcessUpdateEvent() {
            GuiDelegates.LogProgramProcessUpdateDelegate handler = this.logProgramProcessUpdateEvent;
            if ((handler != null)) {
                handler();
            }
        }
        
        public void callLogOrderUpdateEvent() {
            GuiDelegates.LogOrderUpdateDelegate handler = this.logOrderUpdateEvent;
            if ((handler != null)) {
                handler();
            }
        }
        
        /// <summary>
        /// group is forwarded as given, so each handler decides for itself which LOGEVENT_LOG_GROUP
        /// values it reacts to.
        /// </summary>
        public void callLogEventUpdateEvent(Lanrarex.Ixvario.PDBServer.BusinessEntities.LOGEVENT_LOG_GROUP group) {
            GuiDelegates.LogEventUpdateDelegate handler = this.logEventUpdateEvent;
            if ((handler != null)) {
                handler(group);
            }
        }
        
        public void callFeedingValveGroupsUpdateEvent(int listIndex) {
            GuiDelegates.FeedingValveGroupsUpdateDelegate handler = this.feedingValveGroupsUpdateEvent;
            if ((handler != null)) {
                handler(listIndex);
            }
        }
        
        /// <summary>
        /// curveId is passed straight through; this method does no lookup of its own.
        /// </summary>
        public void callCurveUpdateEvent(int curveId) {
            GuiDelegates.CurveUpdateDelegate handler = this.curveUpdateEvent;
            if ((handler != null)) {
                handler(curveId);
            }
        }
        
        public void callComponentUpdateEvent(int listIndex) {
            GuiDelegates.ComponentUpdateDelegate handler = this.componentUpdateEvent;
            if ((handler != null)) {
                handler(listIndex);
            }
        }
        
        /// <summary>
        /// Only runs whatever handlers are subscribed; this method itself makes no call to the
        /// garbage collector.
        /// </summary>
        public void callForceGarbageCollectionOnClientsEvent() {
            GuiDelegates.ForceGarbageCollectionOnClientsDelegate handler = this.forceGarbageCollectionOnClientsEvent;
            if ((handler != null)) {
                handler();
            }
        }
        
        /// <summary>
        /// i is passed through unchanged; what each value means is decided entirely by the
        /// handlers.
        /// </summary>
        public void callStartStopProgressBarEvent(int i) {
            GuiDelegates.StartStopProgressBar handler = this.startStopProgressBarEvent;
            if ((handler != null)) {
                handler(i);
            }
        }
        
        /// <summary>
        /// Same shape as callStartStopProgressBarEvent but with a separate event, so handlers added
        /// to one are not run by the other.
        /// </summary>
        public void callWaitProcessPanelEvent(int i) {
            GuiDelegates.WaitProcessPanelDelegate handler = this.waitProcessPanelEvent;
            if ((handler != null)) {
                handler(i);
            }
        }
        
        /// <summary>
        /// The parameter is named scales here and scaleNo in the delegate; the same int reaches the
        /// handlers.
        /// </summary>
        public void callNumberOfScalesChagedEvent(int scales) {
            GuiDelegates.NumberOfScalesChagedDelegate handler = this.numberOfScalesChagedEvent;
            if ((handler != null)) {
                handler(scales);
            }
        }
        
        public void callAgigatorStatusEvent(Lanrarex.Ixvario.UI.Util.AGITATOR_STATUS status) {
            GuiDelegates.AgigatorStatusDelegate handler = this.agigatorStatusEvent;
            if ((handler != null)) {
                handler(status);
            }
        }
        
        /// <summary>
        /// The DateTime comes from the caller and is not read from the system clock here. Being a
        /// struct, it reaches each handler as its own copy.
        /// </summary>
        public void callActualClockEvent(System.DateTime time) {
            GuiDelegates.ActualClockDelegate handler = this.actualClockEvent;
            if ((handler != null)) {
                handler(time);
            }
        }
        
        /// <summary>
        /// A plain signal with no data; each raise runs every subscribed handler once.
        /// </summary>
        public void callTaskScheduleEvent() {
            GuiDelegates.TaskScheduleDelegate handler = this.taskScheduleEvent;
            if ((handler != null)) {
                handler();
            }
        }
        
        /// <summary>
        /// Same pattern as callActualClockEvent, but with a separate event, so the two times go to
        /// separate handler lists.
        /// </summary>
        public void callProgramClockEvent(System.DateTime time) {
            GuiDelegates.ProgramClockDelegate handler = this.programClockEvent;
            if ((handler != null)) {
                handler(time);
            }
        }
        
        /// <summary>
        /// Raises changedEntityEvent for every entity type; the branching below only decides
        /// whether a line is written to the console first.
        /// </summary>
        public void callChangedEntityEvent(Lanrarex.Ixvario.PDBServer.BusinessEntities.EntityType entityType, object entity, Lanrarex.Ixvario.PDBServer.BusinessEntities.Status changeType) {
            GuiDelegates.ChangedEntityDelegate handler = this.changedEntityEvent;
            // Tracing the branches: for EntityType.Source or WaitingSource, the handlers run
            // directly. For EntityType.HM_Process with at least one handler, one empty line goes
            // to standard output and then the handlers run. For any other type, the handlers run
            // directly. With no subscribers nothing happens at all.
            if ((entityType == EntityType.Source || entityType == EntityType.WaitingSource)) {
                if ((handler != null)) {
                    handler(entityType, entity, changeType);
                }
            }
            else {
                if ((handler != null)) {
                    // This test sits inside the null check, so the console line is written only
                    // when at least one handler is subscribed.
                    if ((entityType == EntityType.HM_Process)) {
                        System.Console.WriteLine();
                    }
                    handler(entityType, entity, changeType);
                }
            }
        }
        
        /// <summary>
        /// UserName is forwarded as given, including null or an empty string.
        /// </summary>
        public void callLoginInStatusDisplayEvent(string UserName) {
            GuiDelegates.LoginInStatusDisplayDelegate handler = this.loginInStatusDisplayEvent;
            if ((handler != null)) {
                handler(UserName);
            }
        }
        
        /// <summary>
        /// Passes a single bool. Every subscriber gets the same value, and nothing here remembers
        /// the last state for handlers added later.
        /// </summary>
        public void callLoginStatusEvent(bool isLoggedIn) {
            GuiDelegates.LoginStatusDelegate handler = this.loginStatusEvent;
            if ((handler != null)) {
                handler(isLoggedIn);
            }
        }
        
        /// <summary>
        /// A plain signal; handlers get no user data and must read whatever they need from
        /// elsewhere.
        /// </summary>
        public void callSetupUserPermissionsEvent() {
            GuiDelegates.SetupUserPermissionsDelegate handler = this.setupUserPermissionsEvent;
            if ((handler != null)) {
                handler();
            }
        }
        
        public void callSetupUserLanguageEvent() {
            GuiDelegates.SetupUserLanguageDelegate handler = this.setupUserLanguageEvent;
            if ((handler != null)) {
                handler();
            }
        }
        
        /// <summary>
        /// Only raises the event; this method itself closes nothing.
        /// </summary>
        public void callCloseMdiChildrenEvent() {
            GuiDelegates.CloseMdiChildrenDelegate handler = this.closeMdiChildrenEvent;
            if ((handler != null)) {
                handler();
            }
        }
        
        /// <summary>
        /// scaleNo is a string here, whereas other scale-related events pass an int. It is
        /// forwarded exactly as the caller formatted it, with no parsing.
        /// </summary>
        public void callPlantOverviewChangedEvent(string scaleNo) {
            GuiDelegates.PlantOverviewChangedDelegate handler = this.plantOverviewChangedEvent;
            if ((handler != null)) {
                handler(scaleNo);
            }
        }
        
        /// <summary>
        /// For example, callPushNewScaleWeightEvent(2, 150.5, 0, 1.25) gives each handler scaleId
        /// 2, weight 150.5, i 0 and feedDistributionSpeed 1.25, with no rounding or conversion in
        /// between.
        /// </summary>
        public void callPushNewScaleWeightEvent(int scaleId, double weight, int i, double feedDistributionSpeed) {
            GuiDelegates.PushNewScaleWeightDelegate handler = this.pushNewScaleWeightEvent;
            if ((handler != null)) {
                handler(scaleId, weight, i, feedDistributionSpeed);
            }
        }
        
        /// <summary>
        /// Hands over a Scale rather than separate numbers. It has its own subscriber list,
        /// separate from pushNewScaleWeightEvent's, so raising one does not reach the other's
        /// handlers.
        /// </summary>
        public void callPushNewScaleWeightEventRealScaleObj(Lanrarex.Ixvario.PDBServer.BusinessEntities.Scale scale) {
            GuiDelegates.PushNewScaleWeightRealScaleObjDelegate handler = this.pushNewScaleWeightRealScaleObjEvent;
            if ((handler != null)) {
                handler(scale);
            }
        }
        
        /// <summary>
        /// operationMode is forwarded unchanged; nothing here stores it, so a handler subscribed
        /// later does not learn the current mode until the next raise.
        /// </summary>
        public void callOperationModeChangedEvent(Lanrarex.Ixvario.PDBServer.BusinessEntities.OperationMode operationMode) {
            GuiDelegates.OperationModeChangedDelegate handler = this.operationModeChangedEvent;
            if ((handler != null)) {
                handler(operationMode);
            }
        }
        
        /// <summary>
        /// operationMessage is passed through as given; a null message is not filtered out.
        /// </summary>
        public void callProgramLineStatusEvent(Lanrarex.Ixvario.PDBServer.BusinessEntities.OperationMessage operationMessage) {
            GuiDelegates.ProgramLineStatusDelegate handler = this.programLineStatusEvent;
            if ((handler != null)) {
                handler(operationMessage);
            }
        }
        
        /// <summary>
        /// type is forwarded without checking that it is a defined ALARM_STATUS_ICON member.
        /// </summary>
        public void callAlarmStatusIconEvent(Lanrarex.Ixvario.UI.Util.ALARM_STATUS_ICON type) {
            GuiDelegates.AlarmStatusIconDelegate handler = this.alarmStatusIconEvent;
            if ((handler != null)) {
                handler(type);
            }
        }
        
        /// <summary>
        /// Hard alarms and soft alarms travel on separate events, so a handler added to one never
        /// receives the other's alarms.
        /// </summary>
        public void callAddHardAlarmEvent(Lanrarex.Ixvario.PDBServer.BusinessEntities.HardAlarm hardAlarm) {
            GuiDelegates.AddHardAlarmDelegate handler = this.addHardAlarmEvent;
            if ((handler != null)) {
                handler(hardAlarm);
            }
        }
        
        /// <summary>
        /// softAlarm is forwarded as given, with no null check and no deduplication if the same
        /// alarm is raised twice.
        /// </summary>
        public void callAddSoftAlarmEvent(Lanrarex.Ixvario.PDBServer.BusinessEntities.SoftAlarm softAlarm) {
            GuiDelegates.AddSoftAlarmDelegate handler = this.addSoftAlarmEvent;
            if ((handler != null)) {
                handler(softAlarm);
            }
        }
        
        /// <summary>
        /// Only raises the event; any closing is up to the subscribed handlers.
        /// </summary>
        public void callCloseStartForm() {
            GuiDelegates.CloseStartForm handler = this.closeStartFormEvent;
            if ((handler != null)) {
                handler();
            }
        }
        
        public void callCloseFdbForm() {
            GuiDelegates.CloseFdbForm handler = this.closeFdbFormEvent;
            if ((handler != null)) {
                handler();
            }
        }
        
        /// <summary>
        /// alarmText goes to updatedAlarmTextEvent, which is declared with the AlarmTextDelegate
        /// type; the string is not trimmed or checked.
        /// </summary>
        public void callUpdatedAlarmText(string alarmText) {
            GuiDelegates.AlarmTextDelegate handler = this.updatedAlarmTextEvent;
            if ((handler != null)) {
                handler(alarmText);
            }
        }
        
        /// <summary>
        /// listIndex is passed through without a bounds check, so handlers must validate it against
        /// their own list.
        /// </summary>
        public void callDF_ActiveDeliveryUpdateEvent(int listIndex) {
            GuiDelegates.DF_ActiveDeliveryUpdateDelegate handler = this.df_ActiveDeliveryUpdateEvent;
            if ((handler != null)) {
                handler(listIndex);
            }
        }
        
        /// <summary>
        /// Both arguments go to every handler in one call, so each handler sees the entity and the
        /// listIndex the caller paired together.
        /// </summary>
        public void callDF_DeliveryEquipmentUpdateEvent(Lanrarex.Ixvario.PDBServer.BusinessEntities.DF_DeliveryEquipment entity, int listIndex) {
            GuiDelegates.DF_DeliveryEquipmentUpdateDelegate handler = this.df_DeliveryEquipmentUpdateEvent;
            if ((handler != null)) {
                handler(entity, listIndex);
            }
        }
    }
}
