/*
 * Sets up and localizes the main plant window, which exists as one lazily created instance guarded
 * by lockObject; static alarm and running flags are read and written under that same lock. The
 * private constructor builds the designer controls, configures the paint, alarm-icon, memory,
 * keep-alive and ventilation timers, and subscribes to GuiDelegates and ClientObjectHolder events.
 * init is then called for each session: it forces a window handle, stores plant, PC and farm
 * identity in ClientObjectHolder, resets entity state, applies language and permissions, builds
 * and draws the plant view and starts the timers. Localization loads a key-to-text table for the
 * user's language and applies it to controls by Name, and to menu items and toolbar tool tips by
 * Key. For menus and tools, a key with the plant type appended is tried before the bare key.
 */
using System;
using System.Drawing;
using Pen = System.Drawing.Pen;
using System.Windows.Forms;
using System.Collections;
using System.Diagnostics;
using System.Timers;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.MenuBar;
using Xceed.SmartUI.Util;
using Xceed.SmartUI.Util.Glyphs;
using Lanrarex.Ixvario.UI.Util;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Xceed.Grid;
using System.Threading;
using System.Runtime.InteropServices;


namespace Lanrarex.Ixvario.UI.Data
{
	public partial class StartForm : System.Windows.Forms.Form
	{
		Random random = new Random();
        bool mill_status = true;
        bool horizontal_mixer_status = true;
        bool diagonal_mixer_status = true;

        string oldTitle = "";
        string contextMenuBtnCloseText = "";
        string gridSettings = "";

        /// <summary>
        /// Taken from the singleton when the field is initialized; init either re-initializes this
        /// holder or fetches the singleton again if the field is null.
        /// </summary>
        EntityHolder entityHolder = EntityHolder.Instance;
        /// <summary>
        /// Maps control names and menu or tool keys to display text. updateLanguage replaces the
        /// whole table, and setupLanguage, setupMenuItemsLanguage and setupToolBarLanguage only
        /// read it.
        /// </summary>
        Hashtable hashLanguage = new Hashtable();
        GuiDelegates guiDelegate = GuiDelegates.Instance;
        string kg = "kg.";
        string sec = "sec.";
        string kgSec = "kg/sec.";

        System.Drawing.Pen penBlackWidth1 = new Pen(Color.Black, 1);
        /// <summary>
        /// The SystemBrushes members are SolidBrush instances shared by the framework, so these
        /// casts succeed, and these brushes must not be disposed by this form.
        /// </summary>
        SolidBrush controlBrush = (SolidBrush)SystemBrushes.Control;
        SolidBrush controlLightBrush = (SolidBrush) SystemBrushes.ControlLight;
        SolidBrush blackBrush = (SolidBrush) SystemBrushes.WindowText;
        SolidBrush backgroundBrush = new SolidBrush(Color.FromArgb(201, 241, 218));
        Pen penControlWidth2 = new Pen(SystemColors.Control, 2);
        Pen penBlackWidth2 = new Pen(System.Drawing.Color.Black, 2);
        Pen penBlackWidth3 = new Pen(System.Drawing.Color.Black, 3);
        Pen penLightGrayWidth1 = new Pen(System.Drawing.Color.LightGray, 1);
        Pen penLightGrayWidth2 = new Pen(System.Drawing.Color.LightGray, 2);
        /// <summary>
        /// Despite its name, this pen draws 5 pixels wide.
        /// </summary>
        Pen penRedWidth2 = new Pen(System.Drawing.Color.Red, 5);
        Pen penLigthGrayWidth2 = new Pen(System.Drawing.Color.LightGray, 2);
        Pen penGreenWidth4 = new Pen(System.Drawing.Color.Green, 4);
        SolidBrush grayBrush = new SolidBrush(System.Drawing.Color.Gray);
        SolidBrush lightGrayBrush = new SolidBrush(System.Drawing.Color.LightGray);
        Brush brushPlantEquipmentActive = Brushes.Lime;
        Brush brushRunning = Brushes.Green;
        Brush brushWarning = Brushes.Yellow;
        Brush brushError = Brushes.Red;
        Font dualpipeScaleFont = new Font("Microsoft Sans", 8.25f);
        string dualPipeScaleNoStr = "";
        string dualPipeScaleNo = "";
        string dualPipeMixNoStr = "";
        string dualPipeMixNo = "";
        string dualPipeActual = "";
        string dualPipeDualPipeScaleActualContentKg = "";
        /// <summary>
        /// Starts as Lime; the constructor then overrides the colour to ARGB (0, 255, 6).
        /// </summary>
        Pen penPlantEquipmentActiveWidth2 = new Pen(Color.Lime, 2);
        Pen penScaleAlarmActive = new Pen(Color.Red, 4);

        /// <summary>
        /// Filled once by setUpMillDiagonalMouseUpPath from the constructor. Each further call
        /// would add another polygon to the same path.
        /// </summary>
        System.Drawing.Drawing2D.GraphicsPath mill_path = new System.Drawing.Drawing2D.GraphicsPath();
        /// <summary>
        /// Rectangles are x, y, width, height in panel coordinates; for example, the liquid feeding
        /// clip spans x 475 to 605 and y 220 to 370, which encloses the liquid feeding scale
        /// outline below.
        /// </summary>
        Rectangle dualPipeScaleAndAgigatorRectangle = new Rectangle(640, 220, 130, 150);
        Rectangle liquidFeedingClipRectangle = new Rectangle(475, 220, 130, 150);
        Rectangle liquidMineralsClipRectangle = new Rectangle(475, 120, 130, 350);

        /// <summary>
        /// Seven points whose first and last are equal (475, 220), closing the outline: 120 wide
        /// from y 220 down to y 320, then narrowing to 40 wide (515 to 555) at y 360.
        /// </summary>
        Point liquidFeedingScalePoint1 = new Point(475, 220);
        Point liquidFeedingScalePoint2 = new Point(595, 220);
        Point liquidFeedingScalePoint3 = new Point(595, 320);
        Point liquidFeedingScalePoint4 = new Point(555, 360);
        Point liquidFeedingScalePoint5 = new Point(515, 360);
        Point liquidFeedingScalePoint6 = new Point(475, 320);
        Point liquidFeedingScalePoint7 = new Point(475, 220);

        /// <summary>
        /// Same closed form for the minerals scale: 120 wide down to y 160, then narrowing to 10
        /// wide (530 to 540) at y 220.
        /// </summary>
        Point liquidMineralsScalePoint1 = new Point(475, 120);
        Point liquidMineralsScalePoint2 = new Point(595, 120);
        Point liquidMineralsScalePoint3 = new Point(595, 160);
        Point liquidMineralsScalePoint4 = new Point(540, 220);
        Point liquidMineralsScalePoint5 = new Point(530, 220);
        Point liquidMineralsScalePoint6 = new Point(475, 160);
        Point liquidMineralsScalePoint7 = new Point(475, 120);

        /// <summary>
        /// Minerals tank outline: 120 wide from y 244 to y 304, then narrowing to 20 wide (525 to
        /// 545) at y 394; the first and last points again close it.
        /// </summary>
        Point liquidMineralsTankPoint1 = new Point(475, 244);
        Point liquidMineralsTankPoint2 = new Point(595, 244);
        Point liquidMineralsTankPoint3 = new Point(595, 304);
        Point liquidMineralsTankPoint4 = new Point(545, 394);
        Point liquidMineralsTankPoint5 = new Point(525, 394);
        Point liquidMineralsTankPoint6 = new Point(475, 304);
        Point liquidMineralsTankPoint7 = new Point(475, 244);

        bool toolTipOff = true;

        bool showMixDesignationAndMixName = true;
        bool showPrimaryComp = true;
        bool showAlternativeComp = true;
        bool showValveUnderMixingTank = true;
        bool showFeedPump = true;
        bool showFeedDistributionRate = true;
        bool showPipeCircuitForFeeding = true;
        bool showPipeCircuitForFeedingDualPipe = true;
        bool showTroughSensor = true;
        bool showIntaketank = true;
        bool showFeedPumpOnIntakeTank = true;
        bool showFlowValveOnIntakeTank = true;
        bool showFeedValveOnIntakeTank = true;
        bool showSatellittank = true;
        bool showFlowValveToSatellitetank = true;
        bool showFeedValveToSatelliteTank = true;
        bool showAgitator = true;
        bool showDiagonalMixer = true;
        bool showHorizontalMixerOvercontainer = true;
        bool showHorizontalMixerUndercontainer = true;
        ToolTip tt = new ToolTip();
        
        int factor_value = 7;
        /// <summary>
        /// HighSpeed favours drawing speed over antialiasing quality.
        /// </summary>
        System.Drawing.Drawing2D.SmoothingMode smoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;
        /// <summary>
        /// Created here but configured in the constructor: a 60-second auto-reset interval,
        /// starting disabled.
        /// </summary>
        System.Timers.Timer memoryTimer = new System.Timers.Timer();

        #region Singleton        
        /// <summary>
        /// The constructor is private, so this getter is the only way to obtain the form. Creation
        /// happens inside lockObject, so concurrent first callers get the same instance.
        /// </summary>
        public static StartForm Instance
		{
			get
			{
                lock (lockObject)
                {
                   
                    if (instance == null)
                    {
                        instance = new StartForm();                        
                    }
                }
				return instance;
			}
		}
        #endregion

        #region Properties
        /// <summary>
        /// Stays empty until updateLanguage fills it with the close-button text for the current
        /// user's language.
        /// </summary>
        public string ContextMenuBtnCloseText
        {
            get
            {
                return contextMenuBtnCloseText;
            }
        }

        /// <summary>
        /// Every get and set takes lockObject, the same lock Instance uses, so the flag can be
        /// shared between timer threads and the UI thread.
        /// </summary>
        public static bool Application_Is_Running
        {
            get
            {
                lock (lockObject)
                {
                    return application_Is_Running;
                }
            }
            set
            {
                lock (lockObject)
                {
                    application_Is_Running = value;
                }
            }
        }

        /// <summary>
        /// init resets this to false at the start of every session.
        /// </summary>
        public static bool AlarmOnPlant
        {
            get
            {
                lock (lockObject)
                {
                    return alarmOnPlant;
                }
            }
            set
            {
                lock (lockObject)
                {
                    alarmOnPlant = value;
                }
            }
        }

        /// <summary>
        /// Uses the same lock pattern as AlarmOnPlant.
        /// </summary>
        public static bool ScaleAlarm
        {
            get
            {
                lock (lockObject)
                {
                    return scaleAlarm;
                }
            }
            set
            {
                lock (lockObject)
                {
                    scaleAlarm = value;
                }
            }
        }
        #endregion

		#region Constructors
		/// <summary>
		/// Any exception during setup is logged and swallowed. Instance therefore still returns a
		/// form even if setup stopped part-way.
		/// </summary>
		private StartForm()
		{
            try
            {    
                InitializeComponent();

                // These stay hidden until init shows them; hideMenubarAndToolBarsForLogin hides
                // them again.
                smartToolBar1.Visible = false;
                mainMenu.Visible = false;
                panel1.Visible = false;

                penPlantEquipmentActiveWidth2.Color = Color.FromArgb(0, 255, 6);
                // Repaints once per second while enabled; startTimers, called from init, is where
                // timers are started.
                this.timerPaintScale.Interval = 1000;
                this.timerPaintScale.Enabled = false;
                this.timerPaintScale.AutoReset = true;

                //timerAlarmIcon
                this.timerAlarmIcon.Interval = 500;
                // 500 ms gives two alarm-icon ticks per second.
                this.timerAlarmIcon.Enabled = false;
                this.timerAlarmIcon.AutoReset = true;
                // 60 * 1000 = 60000 ms, so the memory handler runs once a minute once enabled.
                memoryTimer.Interval = 60*1000; //1 minut
                memoryTimer.Enabled = false;
                memoryTimer.AutoReset = true;
                memoryTimer.Elapsed += new ElapsedEventHandler(memoryTimer_Elapsed);
             // With the form as SynchronizingObject, timerPaintScale raises Elapsed on the UI
             // thread, so its handler may touch controls directly. The alarm-icon and memory
             // timers have null here, so their handlers run on thread-pool threads.
             timerPaintScale.SynchronizingObject = this;
                timerAlarmIcon.SynchronizingObject = null;
                memoryTimer.SynchronizingObject = null;
                //Send keepalive to the server
                System.Threading.TimerCallback tcb = new System.Threading.TimerCallback(callTimerManualOperationKeepAlive);
                // A dueTime of 0 and a period of 1000 make the keep-alive callback fire at once
                // and every second from construction onward, on thread-pool threads. This is
                // independent of init and startTimers.
                timerManualOperationKeepAlive = new System.Threading.Timer(tcb, null, 0, 1000);

                // 30000 ms interval. Stop leaves it disabled, and no SynchronizingObject is set,
                // so its handler runs on a thread-pool thread.
                ventilationTimer = new System.Timers.Timer();
                ventilationTimer.Interval = 30000;
                ventilationTimer.Elapsed += new ElapsedEventHandler(ventilationTimer_Elapsed);
                ventilationTimer.Stop();

                // This needs pnlPlantOverview, which exists only after InitializeComponent.
                // Inactive equipment is painted in the panel's background colour, which blends it
                // into the background.
                brushPlantEquipmentNotActive = new SolidBrush(pnlPlantOverview.BackColor);
                penScaleAlarmNotActive = new Pen(pnlPlantOverview.BackColor, 4);

                // Double buffering paints off-screen to reduce flicker, and ResizeRedraw repaints
                // the whole form on every resize.
                SetStyle(ControlStyles.ResizeRedraw, true);
                SetStyle(ControlStyles.DoubleBuffer, true);
                this.smartToolBar1.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.Xceed2007;                
                this.ResizeRedraw = true;
                panel1.Cursor = Cursors.Default;

                setupCustomControls();
                // coh is assigned here, so the calls from this line onward can use it.
                coh = ClientObjectHolder.Instance;
                setupMethodInvokers();
                setupToolTip();
                this.VisibleChanged += new EventHandler(StartForm_VisibleChanged);
                // These handlers attach to process-wide singletons and are added once per
                // instance, because the constructor runs only once.
                guiDelegate.loginStatusEvent += new GuiDelegates.LoginStatusDelegate(guiDelegate_loginStatusEvent);
                guiDelegate.loginInStatusDisplayEvent += new GuiDelegates.LoginInStatusDisplayDelegate(guiDelegate_loginInStatusDisplayEvent);
                guiDelegate.actualClockEvent += new GuiDelegates.ActualClockDelegate(guiDelegate_actualClockEvent);
                guiDelegate.programClockEvent += new GuiDelegates.ProgramClockDelegate(guiDelegate_programClockEvent);
                guiDelegate.plantOverviewChangedEvent += new GuiDelegates.PlantOverviewChangedDelegate(guiDelegate_plantOverviewChangedEvent);
                guiDelegate.numberOfScalesChagedEvent += new GuiDelegates.NumberOfScalesChagedDelegate(guiDelegate_numberOfScalesChagedEvent);
                guiDelegate.setupUserLanguageEvent += new GuiDelegates.SetupUserLanguageDelegate(guiDelegate_setupUserLanguageEvent);
                guiDelegate.setupUserPermissionsEvent += new GuiDelegates.SetupUserPermissionsDelegate(guiDelegate_setupUserPermissionsEvent);
                guiDelegate.pushNewScaleWeightEvent += new GuiDelegates.PushNewScaleWeightDelegate(guiDelegate_pushNewScaleWeightEvent);
                guiDelegate.programLineStatusEvent += new GuiDelegates.ProgramLineStatusDelegate(guiDelegate_programLineStatusEvent);
                guiDelegate.operationModeChangedEvent += new GuiDelegates.OperationModeChangedDelegate(guiDelegate_operationModeChangedEvent);
                guiDelegate.updatedAlarmTextEvent += new GuiDelegates.AlarmTextDelegate(guiDelegate_updatedAlarmText);
                guiDelegate.closeStartFormEvent += new GuiDelegates.CloseStartForm(guiDelegate_closeStartFormEvent);
                guiDelegate.forceGarbageCollectionOnClientsEvent += new GuiDelegates.ForceGarbageCollectionOnClientsDelegate(guiDelegate_forceGarbageCollectionOnClientsEvent);
                guiDelegate.lm_TankValueChangedEvent += new GuiDelegates.LM_TankValueChangedDelegate(guiDelegate_lm_TankValueChangedEvent);
                guiDelegate.goToSectionEvent += new GuiDelegates.GoToSectionDelegate(guiDelegate_goToSectionEvent);
                ClientObjectHolder.Instance.currentVentilationCenterChanged += new ClientObjectHolder.currentVentilationCenterChangedDelegate(Instance_currentVentilationCenterChanged);
                ClientObjectHolder.Instance.ventilationRefreshRateChanged += new ClientObjectHolder.ventilationRefreshRateChangedDelegate(Instance_ventilationRefreshRateChanged);
                
                this.Activated += new EventHandler(StartForm_Activated);
                this.Deactivate += new EventHandler(StartForm_Deactivate);
                // Builds mill_path once; a second call would append a duplicate polygon.
                setUpMillDiagonalMouseUpPath();
                showFarmOverviewCC();
               
            }
            catch (Exception exp)
            {
                GUI_Logger.Instance.logMessage("Message: " + exp.Message + "\nStackTrace: " + exp.StackTrace);
            }
		}
        private void setUpMillDiagonalMouseUpPath()
        {
            // The polygon runs from (450, 380) up to (601, 274), across to (632, 312) and down to
            // (467, 433). It then steps to (465, 432) and returns up the x = 450 edge through
            // (450, 410) to the start.
            mill_point1 = new Point(450, 380);
            mill_point2 = new Point(601, 274);
            mill_point3 = new Point(632, 312);
            mill_point4 = new Point(467, 433);

            mill_point5 = new Point(465, 432);
            mill_point6 = new Point(450, 410);
            mill_point7 = new Point(450, 380);

            mill_curvePoints = new Point[] {mill_point1, mill_point2, mill_point3, mill_point4, mill_point5, mill_point6, mill_point7};
            // AddPolygon closes the figure, and the repeated start point makes the closing edge
            // zero length.
            mill_path.AddPolygon(mill_curvePoints);
        }
        #endregion
       
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {            
            // If components.Dispose throws, the exception is logged and base.Dispose is not
            // reached for that call.
            try
            {
                if (disposing)
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                base.Dispose(disposing);
            }
            catch (Exception exp)
            {
                GUI_Logger.Instance.logMessage("Message: " + exp.Message + "\nStackTrace: " + exp.StackTrace);
            }
        }

        /// <summary>
        /// Returns true on success. On any exception it logs and rethrows, so callers see either
        /// true or an exception, never false.
        /// </summary>
        public bool init(PLANT_TYPE type, int PC_id, int farmId, string pcName, string farmName)
        {
            try
            {
                // CreateControl makes no handle for a form not yet shown; reading Handle forces it
                // to exist, so Invoke and BeginInvoke on this form work before it is ever shown.
                this.CreateControl();
                IntPtr windowHandle = this.Handle;
                // Identity is stored in coh first, because the language, permission and
                // plant-building steps below read coh.Plant_type and related values.
                coh.Plant_type = type;
                
                coh.PC_ID = PC_id;
                coh.FARM_ID = farmId;
                coh.PcName = pcName;
                coh.FarmName = farmName;
                AlarmOnPlant = false;

                // On a repeated call the existing holder has its events unsubscribed and is
                // re-initialized rather than replaced. Only a null field triggers a fresh fetch of
                // the singleton, and that path skips init.
                if (entityHolder != null)
                {

                    entityHolder.unsubscribeEvents();
                    entityHolder.init();
                }
                else
                {
                    entityHolder = EntityHolder.Instance;
                }
                hideAllLabels();
                initLabels();

                // These undo the hiding done in the constructor or in
                // hideMenubarAndToolBarsForLogin.
                this.smartToolBar1.Visible = true;
                this.mainMenu.Visible = true;
                panel1.Visible = true;

                // Language tables are requested from coh before updateLanguage reads text through
                // coh.getLanguage and coh.getConstText.
                coh.getHashLanguages();
               

                updateLanguage();
               
                showAllToolBarAndMenuBars();
                // Menu and toolbar permissions are applied after the bars are shown, and after
                // language text so that text is already in place.
                setupMenuItemPermissions();

                //Always enabled:
                toolLeftArrow.Enabled = true;
                toolRightArrow.Enabled = true;

                // These lines come after setupMenuItemPermissions, so permissions cannot leave the
                // arrow tools or the five process buttons disabled.
                btnProcess1.Enabled = true;
                btnProcess2.Enabled = true;
                btnProcess3.Enabled = true;
                btnProcess4.Enabled = true;
                btnProcess5.Enabled = true;

                // Custom controls are hidden before setupPCType, so only what the PC type and
                // plant view turn back on ends up visible.
                hideAllCustomControls();
                setupPCType();
              
                buildPlantView();
                setupLoginStatusText();
                setupOperationMode();
                
                // A configuration plant skips both the static drawing here and the dynamic
                // painting below.
                if (coh.Plant_type != PLANT_TYPE.CONFIGURATION_PLANT) drawPlant();

                
                startTimers();
                // The server session is sent only after the timers are running.
                coh.sendServerSession();//Define the server session
                if (coh.Plant_type != PLANT_TYPE.CONFIGURATION_PLANT)
                paintDynamicPlant();
            }
            catch (Exception exp)
            {
                GUI_Logger.Instance.logMessage("Message: " + exp.Message + "\nStackTrace: " + exp.StackTrace);
                
                // A bare throw keeps the original stack trace for the caller.
                throw;
            }
            return true;
        }

        /// <summary>
        /// Disables the six top-level menus and every toolbar item that is a Tool, then hides the
        /// bars and panel1. Toolbar items of other types keep their state, and errors here go only
        /// to the console, not to GUI_Logger.
        /// </summary>
        private void hideMenubarAndToolBarsForLogin()
        {
            try
            {
                miFile.Enabled = false;
                miData.Enabled = false;
                miPrint.Enabled = false;
                miFunction.Enabled = false;
                miHelp.Enabled = false;
                miBack.Enabled = false;

                // setupToolBarLanguage locks the same toolbar object, so the two enumerations of
                // its Items do not run at once.
                lock (smartToolBar1)
                {
                    foreach (object tool in smartToolBar1.Items)
                    {

                        if (tool is Xceed.SmartUI.Controls.ToolBar.Tool)
                        {
                            ((Xceed.SmartUI.Controls.ToolBar.Tool)tool).Enabled = false;
                        }
                    }
                }
                
                smartToolBar1.Visible = false;
                mainMenu.Visible = false;
                panel1.Visible = false;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message + "-" + e.StackTrace);
            }
        }

        #region Localization
        /// <summary>
        /// Order matters: the table is loaded first, then labels, controls, menu items and tool
        /// tips read it. setupLanguage also switches the mill-specific menu keys before
        /// setupMenuItemsLanguage looks them up.
        /// </summary>
        public void updateLanguage()
        {
            try
            {
                
                contextMenuBtnCloseText = coh.getConstText("CustomizeGridDialogBtnClose", coh.getUser().Language);
                
                // The table is fetched for this form's Name in the user's language and replaces
                // any previous table entirely.
                hashLanguage = Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getLanguage(Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language, this.Name);
                // For a configuration plant, V_SuperCC entries are merged in only for keys the
                // form table lacks, so the form's own text wins. For example, a key present in
                // both keeps the form's value, while a key only in V_SuperCC is added. The
                // ventilation grid then receives the merged table.
                if (Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.Plant_type == PLANT_TYPE.CONFIGURATION_PLANT)
                {
                    Hashtable hashSuperCCLanguage = Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getLanguage(Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language, "V_SuperCC");
                    foreach (string key in hashSuperCCLanguage.Keys)
                    {
                        if (!hashLanguage.ContainsKey(key))
                        {
                            hashLanguage[key] = hashSuperCCLanguage[key];
                        }
                    }
                    gridVentilation._setupLanguageOnGrid(hashLanguage);
                }

                setupLanguageOnLabels();

                setupLanguage(this, true);


                setupMenuItemsLanguage();
                
                setupToolBarLanguage();
            }
            catch (Exception e)
            {
                // Failures are logged and the stack trace is also shown to the user in a message
                // box.
                GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                MessageBox.Show(e.StackTrace);
            }
        }


        /// <summary>
        /// Walks the control tree depth first, starting from the form. A control whose Name is
        /// missing from the table keeps its current text, but its children are still visited, so
        /// controls nested inside panels are also translated.
        /// </summary>
        public void setupLanguage(Control container, bool isFirst)
        {
            try
            {
                // The menu keys switch between mill and non-mill forms here, before
                // setupMenuItemsLanguage builds lookups from them. This switch runs again on every
                // recursive call.
                if (Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.Plant_type == PLANT_TYPE.MILL)//Mill language support from server
                {
                    this.miPens.Key = "miPens_Mill";
                    this.miPensPrint.Key = "miPensPrint_Mill";
                    this.miPipeCircuitsPrint.Key = "miPipeCircuitsPrint_MILL";
                }
                else
                {
                    this.miPens.Key = "miPens"; //just in case we switch back to client mode after running as mill
                    this.miPensPrint.Key = "miPensPrint";
                    this.miPipeCircuitsPrint.Key = "miPipeCircuitsPrint";
                }
                // While recursing, the parent stays locked as each child is locked in turn.
                // Monitor locks are reentrant, so the same thread never blocks on itself.
                lock (container)
                {
                    foreach (Control c in container.Controls)
                    {

                        if (hashLanguage.ContainsKey(c.Name))
                        {
                            // The cast requires a string value. Any other value type throws, which
                            // is caught below and stops translation at that level of the tree.
                            c.Text = (String)hashLanguage[c.Name];
                        }
                        setupLanguage(c, false);
                    }
                }
            }
            catch (Exception e)
            {
                GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                MessageBox.Show(e.StackTrace);
            }
        }

        /// <summary>
        /// Translates three levels: main menu items, their items, and the items of any popup among
        /// those; deeper items are not visited. Items with a null Key are skipped, and items with
        /// no matching entry keep their text.
        /// </summary>
        public void setupMenuItemsLanguage()
        {
            try
            {
                string key;
                lock (mainMenu)
                {
                    foreach (object childItem in mainMenu.Items)
                    {

                        if (childItem is Xceed.SmartUI.Controls.MenuBar.MainMenuItem)
                        {
                            if (((Xceed.SmartUI.Controls.MenuBar.MainMenuItem)childItem).Key != null)
                            {

                                // The plant type's enum name is appended. For example, key miData
                                // on a MILL plant looks up miData_MILL first and falls back to
                                // miData; miPens, already switched to miPens_Mill, tries
                                // miPens_Mill_MILL and then miPens_Mill.
                                key = ((Xceed.SmartUI.Controls.MenuBar.MainMenuItem)childItem).Key +"_"+ coh.Plant_type.ToString();
                                if (hashLanguage.ContainsKey(key))
                                {
                                   ((Xceed.SmartUI.Controls.MenuBar.MainMenuItem)childItem).Text = (String)hashLanguage[key];

                                }
                                else if (hashLanguage.ContainsKey(((Xceed.SmartUI.Controls.MenuBar.MainMenuItem)childItem).Key))
                                {
                                   ((Xceed.SmartUI.Controls.MenuBar.MainMenuItem)childItem).Text = (String)hashLanguage[((Xceed.SmartUI.Controls.MenuBar.MainMenuItem)childItem).Key];
                                }
                            }


                            // The typed foreach casts each child to MenuItem, so any child of
                            // another type throws and ends the whole pass through the catch.
                            foreach (Xceed.SmartUI.Controls.MenuBar.MenuItem childMenuItem in ((Xceed.SmartUI.Controls.MenuBar.MainMenuItem)childItem).Items)
                            {

                                if (childMenuItem.Key != null)
                                {

                                    key = childMenuItem.Key + "_" + coh.Plant_type.ToString();
                                    if (hashLanguage.ContainsKey(key))
                                    {
                                        childMenuItem.Text = (String)hashLanguage[key];

                                    }
                                    else if (hashLanguage.ContainsKey(childMenuItem.Key))
                                    {
                                        childMenuItem.Text = (String)hashLanguage[childMenuItem.Key];
                                    }
                                }

                                // Only popup items are descended into, and only one level further.
                                if (childMenuItem is Xceed.SmartUI.Controls.MenuBar.PopupMenuItem)
                                {
                                    foreach (Xceed.SmartUI.Controls.MenuBar.MenuItem cmi in ((Xceed.SmartUI.Controls.MenuBar.PopupMenuItem)childMenuItem).Items)
                                    {
                                        if (cmi.Key != null)
                                        {
                                            key = cmi.Key + "_" + coh.Plant_type.ToString();
                                            if (hashLanguage.ContainsKey(key))
                                            {
                                                cmi.Text = (String)hashLanguage[key];

                                            }
                                            else if (hashLanguage.ContainsKey(cmi.Key))
                                            {
                                                cmi.Text = (String)hashLanguage[cmi.Key];
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                MessageBox.Show(e.StackTrace);
            }
        }

        /// <summary>
        /// Sets ToolTipText rather than Text. toolPen's key is switched first, so on a MILL plant
        /// it tries toolPen_Mill_MILL, then toolPen_Mill. Only items that are Tools are translated.
        /// </summary>
        public void setupToolBarLanguage()
        {
            try
            {
                if (ClientObjectHolder.Instance.Plant_type == PLANT_TYPE.MILL)
                {
                    this.toolPen.Key = "toolPen_Mill";
                }
                else
                {
                    this.toolPen.Key = "toolPen";                    
                }

                lock (smartToolBar1)
                {
                    foreach (object tool in smartToolBar1.Items)
                    {
                        if (tool is Xceed.SmartUI.Controls.ToolBar.Tool)
                        {
                            if (((Xceed.SmartUI.Controls.ToolBar.Tool)tool).Key != null)
                            {

                                // Like the menus, the plant-specific key is tried before the bare
                                // key; a tool with neither keeps its current tool tip.
                                string key = ((Xceed.SmartUI.Controls.ToolBar.Tool)tool).Key.ToString() + "_" + coh.Plant_type.ToString();
                                if (hashLanguage.ContainsKey(key))
                                {
                                    ((Xceed.SmartUI.Controls.ToolBar.Tool)tool).ToolTipText = (String)hashLanguage[key];

                                }
                                else if (hashLanguage.ContainsKey(((Xceed.SmartUI.Controls.ToolBar.Tool)tool).Key))
                                {
                                    ((Xceed.SmartUI.Controls.ToolBar.Tool)tool).ToolTipText = (String)hashLanguage[((Xceed.SmartUI.Controls.ToolBar.Tool)tool).Key];
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception e)
            {
                GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                MessageBox.Show(e.StackTrace);
            }
        }
        
        #endregion
    }
}
