/*
 * Runs the main window of the farm database view and swaps one full-window page at a time in and
 * out of it. Instance builds a single form, and its constructor calls InitializeComponent and then
 * setData. setData loads the shared client state and the language table, docks every page control,
 * hides them all and starts a timer. A Data menu click first cancels grid edits on the visible
 * page, then hides every page, reloads the chosen page and shows it. printCurrentPage takes the
 * grid, chart, header and totals from the visible page and passes them to the report generator's
 * preview. Closing only hides this form, and a thread-pool timer animates the footer through
 * reflection-based Invoke helpers.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Xceed.SmartUI;
using System.IO;

using Lanrarex.Ixvario.UI.Data;
using Lanrarex.Ixvario.UI.Util;
using SoftwareFX.ChartFX;
using PureComponents.NicePanel;
using System.Reflection;
using Xceed.SmartUI.Controls.MenuBar;
using NineRays.Reporting.View;
using NineRays.Reporting.Components;

using Lanrarex.Ixvario.PDBServer.BusinessEntities;

using MenuItem = Xceed.SmartUI.Controls.MenuBar.MenuItem;


namespace Lanrarex.Ixvario.UI.FarmDatabase {
	[NineRays.Reporting.RegisterKey("REPORTING_LICENSE_KEY")]
	public class FarmMain : System.Windows.Forms.Form {
		#region Variables

		/// <summary>
		/// setupMenuItemsLanguage uses the Key strings given to these items in InitializeComponent
		/// as lookup keys into hashLanguage. Every Print entry except the group report is created
		/// with Visible set to false.
		/// </summary>
		private global::Xceed.SmartUI.Controls.MenuBar.SmartMenuBar mainMenu;
		private global::Xceed.SmartUI.Controls.MenuBar.MainMenuItem miFile;
		private global::Xceed.SmartUI.Controls.MenuBar.MenuItem miClose;
		private global::Xceed.SmartUI.Controls.MenuBar.MainMenuItem miHelp;
		private global::Xceed.SmartUI.Controls.MenuBar.MenuItem miHelpIndex;
		private global::Xceed.SmartUI.Controls.MenuBar.MainMenuItem miData;
		private global::Xceed.SmartUI.Controls.MenuBar.MenuItem miConsumptionOfComponent;
		private global::Xceed.SmartUI.Controls.MenuBar.MenuItem miConsumptionOfMixes;
		private global::Xceed.SmartUI.Controls.MenuBar.MenuItem miConsumptionOfComponentTime;
		private global::Xceed.SmartUI.Controls.MenuBar.MenuItem miConsumptionOfMixesTime;
		private global::Xceed.SmartUI.Controls.MenuBar.MainMenuItem miPrint;
		private global::Xceed.SmartUI.Controls.MenuBar.MenuItem miGroupPeriod;
		private global::Xceed.SmartUI.Controls.MenuBar.MenuItem miConsumptionOfComponentPrint;
		private global::Xceed.SmartUI.Controls.MenuBar.MenuItem miConsumptionOfComponentTimePrint;
		private global::Xceed.SmartUI.Controls.MenuBar.MenuItem miConsumptionOfMixesPrint;
		private global::Xceed.SmartUI.Controls.MenuBar.MenuItem miConsumptionOfMixesTimePrint;
		private global::Xceed.SmartUI.Controls.MenuBar.MenuItem miGroupPeriodPrint;
		private global::Xceed.SmartUI.Controls.MenuBar.MenuItem miConsumptionOfNutrient;
		private global::Xceed.SmartUI.Controls.MenuBar.MenuItem miConsumptionOfNutrientPrint;
		private global::Xceed.SmartUI.Controls.MenuBar.MenuItem miBatchPeriod;
		private global::Xceed.SmartUI.Controls.MenuBar.MenuItem miBatchPeriodPrint;
		private IContainer components;
		public HelpProvider helpProvider1;
		public ImageList imageMenuBar;
		/// <summary>
		/// Backing field for UI_timer_is_running. Each timer tick adds a dot to the footer only
		/// while this is true.
		/// </summary>
		public bool m_UI_timer_is_running=false;

		/// <summary>
		/// Stays null until setData runs, which is why OnVisibleChanged checks it before use.
		/// </summary>
		ClientObjectHolder coh=null;

		private PureComponents.NicePanel.NicePanel nicePanelUserinfo;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label lblUserName;
		private System.Windows.Forms.Label lblLanguage;
		private System.Windows.Forms.TextBox txtUserName;
		private System.Windows.Forms.TextBox txtLanguage;
		/// <summary>
		/// A System.Timers.Timer rather than a Forms timer. setData clears its SynchronizingObject,
		/// so Elapsed runs off the UI thread.
		/// </summary>
		public System.Timers.Timer timer1;
		/// <summary>
		/// Holds the one form that Instance hands out. Closing hides the form without disposing it,
		/// so this reference stays usable.
		/// </summary>
		private static FarmMain instance = null;
		/// <summary>
		/// The page controls are built by field initializers, which run before the constructor
		/// body, so they exist when addCustomControlsToMainForm adds them.
		/// </summary>
		private BatchPeriodCC batchPeriodCC = new BatchPeriodCC();
		private ConsumptionOfComponentCC consumptionOfComponentCC = new ConsumptionOfComponentCC();
		private ConsumptionOfComponentTimeCC consumptionOfComponentTimeCC = new ConsumptionOfComponentTimeCC();
		private ConsumptionOfMixesCC consumptionOfMixesCC = new ConsumptionOfMixesCC();
		private ConsumptionOfMixesTimeCC consumptionOfMixesTimeCC = new ConsumptionOfMixesTimeCC();
		private ConsumptionOfNutrientCC consumptionOfNutrientCC = new ConsumptionOfNutrientCC();
		private GroupPeriodCC groupPeriodCC = new GroupPeriodCC();
		private DeadPigsCC deadPigsCC = new DeadPigsCC();
		private PrintGroupReportCC printGroupReportCC = new PrintGroupReportCC();
		private AdministrationCC admin = new AdministrationCC();

		private SeparatorMenuItem separatorMenuItem1;
		private SeparatorMenuItem separatorMenuItem2;
		private SeparatorMenuItem separatorMenuItem3;
		/// <summary>
		/// Maps control names and menu keys to translated text. updateLanguage replaces the whole
		/// table each time it runs.
		/// </summary>
		public Hashtable hashLanguage = new Hashtable();
		/// <summary>
		/// Shared event hub. The constructor subscribes to its close event.
		/// </summary>
		GuiDelegates guiDelegate = GuiDelegates.Instance;
		private SeparatorMenuItem separatorMenuItem4;
		private SeparatorMenuItem separatorMenuItem5;
		private SeparatorMenuItem separatorMenuItem6;
		private MenuItem miAdministration;
		private MenuItem miDeadPigs;
		private NineRays.Reporting.Components.ReportGenerator reportGenerator1;
		private MenuItem miGroupReport;

		/// <summary>
		/// Counts timer ticks since the footer was last cleared. It goes back to 0 after passing
		/// 150, or when UI_timer_is_running is set to false.
		/// </summary>
		int counter = 0;
		#endregion

		/// <summary>
		/// Creates the form on first access and returns that same form on every later call. There
		/// is no lock here.
		/// </summary>
		public static FarmMain Instance {
			get {
				if (instance == null) {
					instance = new FarmMain();
				}
				return instance;
			}
		}

		#region constructors
		/// <summary>
		/// InitializeComponent must run first, because setData reads nicePanelUserinfo, timer1,
		/// helpProvider1 and the text boxes that it creates.
		/// </summary>
		private FarmMain() {
			InitializeComponent();

			setData();

			guiDelegate.closeFdbFormEvent += new GuiDelegates.CloseFdbForm(guiDelegate_closeFdbFormEvent);
		}
		#endregion
		#region Initial setup for gui
		// Henter data til det grafiske interface.
		public void setData() {
			// Henter et singleton objekt der holder alt der er brugsbart ved programmet.
			coh = ClientObjectHolder.Instance;

			// The language cache is reloaded before any translated text is read below.
			coh.reloadHashLanguage();
			// Sends F1 help requests on the form to the same handler as the Help menu item.
			this.HelpRequested += new HelpEventHandler(FarmMain_HelpRequested);
			// Sætter informationer i infotexten og på statuslinien.
			nicePanelUserinfo.HeaderText = ClientObjectHolder.Instance.getConstText(CLIENT_LANGUAGE.INFO_TEXT_IXVARIO_2, coh.getUser().Language);
			// Every page is added to the form and then hidden, so no page shows until a menu item
			// picks one. Until then getActiveUserControl returns null.
			addCustomControlsToMainForm();
			hideAllCustomControls();

			// InitializeComponent had set this to the form. With null, Elapsed fires on a
			// thread-pool thread, so timer1_Elapsed must reach the footer through the Invoke
			// helpers.
			timer1.SynchronizingObject = null;

			// Henter det sprog der skal bruges til at visualisere informationerne i det.
			updateLanguage();
			// Shows the current user's language and user name in the read-only boxes of the bottom
			// panel.
			txtLanguage.Text = coh.getUser().Language.ToString();
			txtUserName.Text = coh.getUser().UserName;

			// The interval is never set, so the default 100 ms applies. Ticks do nothing while
			// UI_timer_is_running is false.
			timer1.Start();



			// An empty help path leaves the help provider unconfigured, and miHelpIndex_Click then
			// does nothing.
			string helpFile = ClientObjectHolder.Instance.HelpFileStr;
			if (helpFile != "") {
				this.helpProvider1.HelpNamespace = helpFile;
				this.helpProvider1.SetShowHelp(this, true);
				this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
				this.helpProvider1.SetHelpKeyword(this, "Genereltomfarmdatabasen.htm");

			}
		}

		/// <summary>
		/// Both accessors lock on the form. Setting the value to false also clears the footer and
		/// resets counter, so the next run starts from an empty footer.
		/// </summary>
		public bool UI_timer_is_running {
			get {
				lock (this) {
					return m_UI_timer_is_running;
				}
			}
			set {
				lock (this) {
					if (!value) {
						nicePanelUserinfo.FooterText = "";
						counter = 0;
					}
					m_UI_timer_is_running = value;
				}
			}
		}

		/// <summary>
		/// Disposes the designer container, which owns the menu bar, the image list and the report
		/// generator.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		// Denne metode tilføjer sprogegenskaber til applikationen, således at sprog kan ændres.
		public void updateLanguage() {
			// Getting the table with the form's Name means every key belongs to this form.
			// Controls, menus and the panel header are then translated in that order.
			try {
				hashLanguage = ClientObjectHolder.Instance.getLanguage(ClientObjectHolder.Instance.getUser().Language, this.Name);
				setupLanguage(this, true);
				setupMenuItemsLanguage();
				updateNicePanelText();
			}
			catch (Exception e) {
				// Errors are logged and their stack trace is shown in a message box. They are not
				// rethrown, so the UI keeps whatever texts it already had.
				GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
				MessageBox.Show(e.StackTrace);
			}
		}

		// Denne metode bruges til at sætte sprogbaseret tekst for alle de kontroller som der iterereres gennem.
		public void setupLanguage(Control container, bool isFirst) {
			// Walks the control tree depth first. Any control whose Name is a key in hashLanguage
			// gets that text, and any other control keeps its current text.
			try {
				lock (container) {
					foreach (Control control in container.Controls) {
						if (hashLanguage.ContainsKey(control.Name)) {
							control.Text = (string)hashLanguage[control.Name];
						}

						setupLanguage(control, false);
					}
				}
			}
			catch (Exception e) {
				GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
				MessageBox.Show(e.StackTrace);
			}
		}

		/// <summary>
		/// Translates three menu levels: the main items, their entries, and the children of popup
		/// entries. Adding the value to an empty string turns a null translation into an empty
		/// label instead of failing.
		/// </summary>
		public void setupMenuItemsLanguage() {
			try {
				lock (mainMenu) {
					foreach (object obj in mainMenu.Items) {
						if (obj is MainMenuItem) {
							if (hashLanguage.ContainsKey(((MainMenuItem)obj).Key)) {
								((MainMenuItem)obj).Text = "" + hashLanguage[((MainMenuItem)obj).Key];
							}

							foreach (MenuItem menuItem in ((MainMenuItem)obj).Items) {
								if (hashLanguage.ContainsKey(menuItem.Key)) {
									menuItem.Text = "" + hashLanguage[menuItem.Key];
								}
								if (menuItem is PopupMenuItem) {
									foreach (Xceed.SmartUI.Controls.MenuBar.MenuItem subMenuItem in menuItem.Items) {
										if (hashLanguage.ContainsKey(subMenuItem.Key)) {
											subMenuItem.Text = "" + hashLanguage[subMenuItem.Key];
										}
									}
								}
							}
						}
					}
				}
			}
			catch (Exception e) {
				GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
				MessageBox.Show(e.StackTrace);
			}
		}

		/// <summary>
		/// Uses the panel's Name as the key. If the key is missing, the header keeps the text
		/// setData gave it.
		/// </summary>
		public void updateNicePanelText() {
			lock (nicePanelUserinfo) {
				if (hashLanguage.ContainsKey(nicePanelUserinfo.Name)) {
					nicePanelUserinfo.HeaderText = (string)hashLanguage[nicePanelUserinfo.Name];
				}
			}

		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FarmMain));
			PureComponents.NicePanel.ContainerImage containerImage1 = new PureComponents.NicePanel.ContainerImage();
			PureComponents.NicePanel.HeaderImage headerImage1 = new PureComponents.NicePanel.HeaderImage();
			PureComponents.NicePanel.HeaderImage headerImage2 = new PureComponents.NicePanel.HeaderImage();
			PureComponents.NicePanel.PanelStyle panelStyle1 = new PureComponents.NicePanel.PanelStyle();
			PureComponents.NicePanel.ContainerStyle containerStyle1 = new PureComponents.NicePanel.ContainerStyle();
			PureComponents.NicePanel.PanelHeaderStyle panelHeaderStyle1 = new PureComponents.NicePanel.PanelHeaderStyle();
			PureComponents.NicePanel.PanelHeaderStyle panelHeaderStyle2 = new PureComponents.NicePanel.PanelHeaderStyle();
			this.mainMenu = new Xceed.SmartUI.Controls.MenuBar.SmartMenuBar(this.components);
			this.miFile = new Xceed.SmartUI.Controls.MenuBar.MainMenuItem("&File");
			this.miClose = new Xceed.SmartUI.Controls.MenuBar.MenuItem("&Close", 2);
			this.miData = new Xceed.SmartUI.Controls.MenuBar.MainMenuItem("Data");
			this.miConsumptionOfComponent = new Xceed.SmartUI.Controls.MenuBar.MenuItem("Consumption of component");
			this.miConsumptionOfNutrient = new Xceed.SmartUI.Controls.MenuBar.MenuItem("Consumption of nutrient");
			this.miConsumptionOfMixes = new Xceed.SmartUI.Controls.MenuBar.MenuItem("Consumption of mixes");
			this.separatorMenuItem1 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.miConsumptionOfMixesTime = new Xceed.SmartUI.Controls.MenuBar.MenuItem("Consumption of mixes - time");
			this.miConsumptionOfComponentTime = new Xceed.SmartUI.Controls.MenuBar.MenuItem("Consumption of component - time");
			this.separatorMenuItem2 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.miBatchPeriod = new Xceed.SmartUI.Controls.MenuBar.MenuItem("Batch period");
			this.miGroupPeriod = new Xceed.SmartUI.Controls.MenuBar.MenuItem("Group period");
			this.miDeadPigs = new Xceed.SmartUI.Controls.MenuBar.MenuItem("Number of dead pigs");
			this.separatorMenuItem3 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.miAdministration = new Xceed.SmartUI.Controls.MenuBar.MenuItem("Administration");
			this.miPrint = new Xceed.SmartUI.Controls.MenuBar.MainMenuItem("Print");
			this.miConsumptionOfComponentPrint = new Xceed.SmartUI.Controls.MenuBar.MenuItem("Consumption of component", 0);
			this.miConsumptionOfNutrientPrint = new Xceed.SmartUI.Controls.MenuBar.MenuItem("Consumption of nutrient", 0);
			this.miConsumptionOfMixesPrint = new Xceed.SmartUI.Controls.MenuBar.MenuItem("Consumption of mixes", 0);
			this.separatorMenuItem4 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.miConsumptionOfMixesTimePrint = new Xceed.SmartUI.Controls.MenuBar.MenuItem("Consumption of mixes - time", 0);
			this.miConsumptionOfComponentTimePrint = new Xceed.SmartUI.Controls.MenuBar.MenuItem("Consumption of component - time", 0);
			this.separatorMenuItem5 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.miBatchPeriodPrint = new Xceed.SmartUI.Controls.MenuBar.MenuItem("Batch period", 0);
			this.miGroupPeriodPrint = new Xceed.SmartUI.Controls.MenuBar.MenuItem("Group period", 0);
			this.separatorMenuItem6 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.miGroupReport = new Xceed.SmartUI.Controls.MenuBar.MenuItem("Group report ");
			this.miHelp = new Xceed.SmartUI.Controls.MenuBar.MainMenuItem("&Help");
			this.miHelpIndex = new Xceed.SmartUI.Controls.MenuBar.MenuItem("Help", 1);
			this.imageMenuBar = new System.Windows.Forms.ImageList(this.components);
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.panel1 = new System.Windows.Forms.Panel();
			this.nicePanelUserinfo = new PureComponents.NicePanel.NicePanel();
			this.txtLanguage = new System.Windows.Forms.TextBox();
			this.txtUserName = new System.Windows.Forms.TextBox();
			this.lblLanguage = new System.Windows.Forms.Label();
			this.lblUserName = new System.Windows.Forms.Label();
			this.timer1 = new System.Timers.Timer();
			this.reportGenerator1 = new NineRays.Reporting.Components.ReportGenerator(this.components);
			((System.ComponentModel.ISupportInitialize)(this.mainMenu)).BeginInit();
			this.panel1.SuspendLayout();
			this.nicePanelUserinfo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.timer1)).BeginInit();
			this.SuspendLayout();
			// 
			// mainMenu
			// 
			this.mainMenu.Items.AddRange(new object[] {
            this.miFile,
            this.miData,
            this.miPrint,
            this.miHelp});
			this.mainMenu.ItemsImageList = this.imageMenuBar;
			this.mainMenu.Location = new System.Drawing.Point(0, 0);
			this.mainMenu.Name = "mainMenu";
			this.mainMenu.Size = new System.Drawing.Size(1002, 24);
			this.mainMenu.TabIndex = 0;
			// 
			// miFile
			// 
			this.miFile.Items.AddRange(new object[] {
            this.miClose});
			this.miFile.Key = "miFile";
			this.miFile.Text = "&File";
			// 
			// miClose
			// 
			this.miClose.ImageIndex = 2;
			this.miClose.Key = "miClose";
			this.miClose.Shortcut = System.Windows.Forms.Shortcut.AltF4;
			this.miClose.Text = "&Close";
			this.miClose.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miClose_Click);
			// 
			// miData
			// 
			this.miData.Items.AddRange(new object[] {
            this.miConsumptionOfComponent,
            this.miConsumptionOfNutrient,
            this.miConsumptionOfMixes,
            this.separatorMenuItem1,
            this.miConsumptionOfMixesTime,
            this.miConsumptionOfComponentTime,
            this.separatorMenuItem2,
            this.miBatchPeriod,
            this.miGroupPeriod,
            this.miDeadPigs,
            this.separatorMenuItem3,
            this.miAdministration});
			this.miData.Key = "miData";
			this.miData.Text = "Data";
			// 
			// miConsumptionOfComponent
			// 
			this.miConsumptionOfComponent.Key = "miConsumptionOfComponent";
			this.miConsumptionOfComponent.Text = "Consumption of component";
			this.miConsumptionOfComponent.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miConsumptionOfComponent_Click);
			// 
			// miConsumptionOfNutrient
			// 
			this.miConsumptionOfNutrient.Key = "miConsumptionOfNutrient";
			this.miConsumptionOfNutrient.Text = "Consumption of nutrient";
			this.miConsumptionOfNutrient.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miConsumptionOfNutrient_Click);
			// 
			// miConsumptionOfMixes
			// 
			this.miConsumptionOfMixes.Key = "miConsumptionOfMixes";
			this.miConsumptionOfMixes.Text = "Consumption of mixes";
			this.miConsumptionOfMixes.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miConsumptionOfMixes_Click);
			// 
			// miConsumptionOfMixesTime
			// 
			this.miConsumptionOfMixesTime.Key = "miConsumptionOfMixesTime";
			this.miConsumptionOfMixesTime.Text = "Consumption of mixes - time";
			this.miConsumptionOfMixesTime.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miConsumptionOfMixesTime_Click);
			// 
			// miConsumptionOfComponentTime
			// 
			this.miConsumptionOfComponentTime.Key = "miConsumptionOfComponentTime";
			this.miConsumptionOfComponentTime.Text = "Consumption of component - time";
			this.miConsumptionOfComponentTime.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miConsumptionOfComponentTime_Click);
			// 
			// miBatchPeriod
			// 
			this.miBatchPeriod.Key = "miBatchPeriod";
			this.miBatchPeriod.Text = "Batch period";
			this.miBatchPeriod.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miBatchPeriod_Click);
			// 
			// miGroupPeriod
			// 
			this.miGroupPeriod.Key = "miGroupPeriod";
			this.miGroupPeriod.Text = "Group period";
			this.miGroupPeriod.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miGroupPeriod_Click);
			// 
			// miDeadPigs
			// 
			this.miDeadPigs.Key = "miDeadPigs";
			this.miDeadPigs.Text = "Number of dead pigs";
			this.miDeadPigs.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miDeadPigs_Click);
			// 
			// miAdministration
			// 
			this.miAdministration.Key = "miAdministration";
			this.miAdministration.Text = "Administration";
			this.miAdministration.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miAdministration_Click);
			// 
			// miPrint
			// 
			this.miPrint.Items.AddRange(new object[] {
            this.miConsumptionOfComponentPrint,
            this.miConsumptionOfNutrientPrint,
            this.miConsumptionOfMixesPrint,
            this.separatorMenuItem4,
            this.miConsumptionOfMixesTimePrint,
            this.miConsumptionOfComponentTimePrint,
            this.separatorMenuItem5,
            this.miBatchPeriodPrint,
            this.miGroupPeriodPrint,
            this.separatorMenuItem6,
            this.miGroupReport});
			this.miPrint.Key = "miPrint";
			this.miPrint.Text = "Print";
			// 
			// miConsumptionOfComponentPrint
			// 
			this.miConsumptionOfComponentPrint.ImageIndex = 0;
			this.miConsumptionOfComponentPrint.Key = "miConsumptionOfComponentPrint";
			this.miConsumptionOfComponentPrint.Text = "Consumption of component";
			this.miConsumptionOfComponentPrint.Visible = false;
			this.miConsumptionOfComponentPrint.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miConsumptionOfComponentPrint_Click);
			// 
			// miConsumptionOfNutrientPrint
			// 
			this.miConsumptionOfNutrientPrint.ImageIndex = 0;
			this.miConsumptionOfNutrientPrint.Key = "miConsumptionOfNutrientPrint";
			this.miConsumptionOfNutrientPrint.Text = "Consumption of nutrient";
			this.miConsumptionOfNutrientPrint.Visible = false;
			this.miConsumptionOfNutrientPrint.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miConsumptionOfNutrientPrint_Click);
			// 
			// miConsumptionOfMixesPrint
			// 
			this.miConsumptionOfMixesPrint.ImageIndex = 0;
			this.miConsumptionOfMixesPrint.Key = "miConsumptionOfMixesPrint";
			this.miConsumptionOfMixesPrint.Text = "Consumption of mixes";
			this.miConsumptionOfMixesPrint.Visible = false;
			this.miConsumptionOfMixesPrint.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miConsumptionOfMixesPrint_Click);
			// 
			// separatorMenuItem4
			// 
			this.separatorMenuItem4.Visible = false;
			// 
			// miConsumptionOfMixesTimePrint
			// 
			this.miConsumptionOfMixesTimePrint.ImageIndex = 0;
			this.miConsumptionOfMixesTimePrint.Key = "miConsumptionOfMixesTimePrint";
			this.miConsumptionOfMixesTimePrint.Text = "Consumption of mixes - time";
			this.miConsumptionOfMixesTimePrint.Visible = false;
			this.miConsumptionOfMixesTimePrint.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miConsumptionOfMixesTimePrint_Click);
			// 
			// miConsumptionOfComponentTimePrint
			// 
			this.miConsumptionOfComponentTimePrint.ImageIndex = 0;
			this.miConsumptionOfComponentTimePrint.Key = "miConsumptionOfComponentTimePrint";
			this.miConsumptionOfComponentTimePrint.Text = "Consumption of component - time";
			this.miConsumptionOfComponentTimePrint.Visible = false;
			this.miConsumptionOfComponentTimePrint.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miConsumptionOfComponentTimePrint_Click);
			// 
			// separatorMenuItem5
			// 
			this.separatorMenuItem5.Visible = false;
			// 
			// miBatchPeriodPrint
			// 
			this.miBatchPeriodPrint.ImageIndex = 0;
			this.miBatchPeriodPrint.Key = "miBatchPeriodPrint";
			this.miBatchPeriodPrint.Text = "Batch period";
			this.miBatchPeriodPrint.Visible = false;
			this.miBatchPeriodPrint.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miBatchPeriodPrint_Click);
			// 
			// miGroupPeriodPrint
			// 
			this.miGroupPeriodPrint.ImageIndex = 0;
			this.miGroupPeriodPrint.Key = "miGroupPeriodPrint";
			this.miGroupPeriodPrint.Text = "Group period";
			this.miGroupPeriodPrint.Visible = false;
			this.miGroupPeriodPrint.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miGroupPeriodPrint_Click);
			// 
			// separatorMenuItem6
			// 
			this.separatorMenuItem6.Visible = false;
			// 
			// miGroupReport
			// 
			this.miGroupReport.Key = "miGroupReport";
			this.miGroupReport.Tag = "miGroupReport";
			this.miGroupReport.Text = "Group report ";
			this.miGroupReport.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miGroupReport_Click);
			// 
			// miHelp
			// 
			this.miHelp.Items.AddRange(new object[] {
            this.miHelpIndex});
			this.miHelp.Key = "miHelp";
			this.miHelp.Text = "&Help";
			this.miHelp.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miHelp_Click);
			// 
			// miHelpIndex
			// 
			this.miHelpIndex.ImageIndex = 1;
			this.miHelpIndex.Key = "miHelpIndex";
			this.miHelpIndex.Shortcut = System.Windows.Forms.Shortcut.F1;
			this.miHelpIndex.Text = "Help";
			this.miHelpIndex.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miHelpIndex_Click);
			// 
			// imageMenuBar
			// 
			this.imageMenuBar.ImageSize = new System.Drawing.Size(16, 16);
			this.imageMenuBar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageMenuBar.ImageStream")));
			this.imageMenuBar.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.nicePanelUserinfo);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 620);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(1002, 104);
			this.panel1.TabIndex = 2;
			// 
			// nicePanelUserinfo
			// 
			this.nicePanelUserinfo.BackColor = System.Drawing.Color.Transparent;
			this.nicePanelUserinfo.CollapseButton = false;
			containerImage1.Alignment = System.Drawing.ContentAlignment.BottomRight;
			containerImage1.ClipArt = PureComponents.NicePanel.ImageClipArt.None;
			containerImage1.Image = null;
			containerImage1.Size = PureComponents.NicePanel.ContainerImageSize.Original;
			containerImage1.Transparency = 50;
			this.nicePanelUserinfo.ContainerImage = containerImage1;
			this.nicePanelUserinfo.Controls.Add(this.txtLanguage);
			this.nicePanelUserinfo.Controls.Add(this.txtUserName);
			this.nicePanelUserinfo.Controls.Add(this.lblLanguage);
			this.nicePanelUserinfo.Controls.Add(this.lblUserName);
			this.nicePanelUserinfo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.nicePanelUserinfo.Enabled = false;
			headerImage1.ClipArt = PureComponents.NicePanel.ImageClipArt.None;
			headerImage1.Image = null;
			this.nicePanelUserinfo.FooterImage = headerImage1;
			this.nicePanelUserinfo.FooterText = "";
			this.nicePanelUserinfo.ForeColor = System.Drawing.Color.Black;
			headerImage2.ClipArt = PureComponents.NicePanel.ImageClipArt.Genome;
			headerImage2.Image = null;
			this.nicePanelUserinfo.HeaderImage = headerImage2;
			this.nicePanelUserinfo.HeaderText = "Bruger info";
			this.nicePanelUserinfo.IsExpanded = true;
			this.nicePanelUserinfo.Location = new System.Drawing.Point(0, 0);
			this.nicePanelUserinfo.Name = "nicePanelUserinfo";
			this.nicePanelUserinfo.OriginalFooterVisible = true;
			this.nicePanelUserinfo.OriginalHeight = 0;
			this.nicePanelUserinfo.Size = new System.Drawing.Size(1002, 104);
			containerStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
			containerStyle1.BaseColor = System.Drawing.Color.Transparent;
			containerStyle1.BorderColor = System.Drawing.Color.Gray;
			containerStyle1.BorderStyle = PureComponents.NicePanel.BorderStyle.Rounded;
			containerStyle1.CaptionAlign = PureComponents.NicePanel.CaptionAlign.Left;
			containerStyle1.FadeColor = System.Drawing.Color.Gainsboro;
			containerStyle1.FillStyle = PureComponents.NicePanel.FillStyle.Solid;
			containerStyle1.FlashItemBackColor = System.Drawing.Color.Red;
			containerStyle1.FocusItemBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
			containerStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			containerStyle1.ForeColor = System.Drawing.Color.Black;
			containerStyle1.Shape = PureComponents.NicePanel.Shape.Normal;
			panelStyle1.ContainerStyle = containerStyle1;
			panelHeaderStyle1.BackColor = System.Drawing.Color.Gray;
			panelHeaderStyle1.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(191)))), ((int)(((byte)(227)))));
			panelHeaderStyle1.FadeColor = System.Drawing.Color.LightGray;
			panelHeaderStyle1.FillStyle = PureComponents.NicePanel.FillStyle.Color;
			panelHeaderStyle1.FlashBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(122)))), ((int)(((byte)(1)))));
			panelHeaderStyle1.FlashFadeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(215)))), ((int)(((byte)(159)))));
			panelHeaderStyle1.FlashForeColor = System.Drawing.Color.White;
			panelHeaderStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold);
			panelHeaderStyle1.ForeColor = System.Drawing.Color.Gainsboro;
			panelHeaderStyle1.Size = PureComponents.NicePanel.PanelHeaderSize.Small;
			panelStyle1.FooterStyle = panelHeaderStyle1;
			panelHeaderStyle2.BackColor = System.Drawing.Color.Silver;
			panelHeaderStyle2.ButtonColor = System.Drawing.Color.Gainsboro;
			panelHeaderStyle2.FadeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
			panelHeaderStyle2.FillStyle = PureComponents.NicePanel.FillStyle.Solid;
			panelHeaderStyle2.FlashBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(122)))), ((int)(((byte)(1)))));
			panelHeaderStyle2.FlashFadeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(215)))), ((int)(((byte)(159)))));
			panelHeaderStyle2.FlashForeColor = System.Drawing.Color.White;
			panelHeaderStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
			panelHeaderStyle2.ForeColor = System.Drawing.Color.WhiteSmoke;
			panelHeaderStyle2.Size = PureComponents.NicePanel.PanelHeaderSize.Medium;
			panelStyle1.HeaderStyle = panelHeaderStyle2;
			this.nicePanelUserinfo.Style = panelStyle1;
			this.nicePanelUserinfo.TabIndex = 0;
			// 
			// txtLanguage
			// 
			this.txtLanguage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtLanguage.Cursor = System.Windows.Forms.Cursors.No;
			this.txtLanguage.Location = new System.Drawing.Point(88, 59);
			this.txtLanguage.Name = "txtLanguage";
			this.txtLanguage.ReadOnly = true;
			this.txtLanguage.Size = new System.Drawing.Size(168, 20);
			this.txtLanguage.TabIndex = 3;
			this.txtLanguage.Text = "";
			// 
			// txtUserName
			// 
			this.txtUserName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtUserName.Cursor = System.Windows.Forms.Cursors.No;
			this.txtUserName.Location = new System.Drawing.Point(88, 35);
			this.txtUserName.Name = "txtUserName";
			this.txtUserName.ReadOnly = true;
			this.txtUserName.Size = new System.Drawing.Size(168, 20);
			this.txtUserName.TabIndex = 2;
			this.txtUserName.Text = "";
			// 
			// lblLanguage
			// 
			this.lblLanguage.AutoSize = true;
			this.lblLanguage.Location = new System.Drawing.Point(16, 59);
			this.lblLanguage.Name = "lblLanguage";
			this.lblLanguage.Size = new System.Drawing.Size(58, 16);
			this.lblLanguage.TabIndex = 1;
			this.lblLanguage.Text = "Language:";
			// 
			// lblUserName
			// 
			this.lblUserName.AutoSize = true;
			this.lblUserName.Location = new System.Drawing.Point(16, 35);
			this.lblUserName.Name = "lblUserName";
			this.lblUserName.Size = new System.Drawing.Size(60, 16);
			this.lblUserName.TabIndex = 0;
			this.lblUserName.Text = "Username:";
			// 
			// timer1
			// 
			this.timer1.Enabled = true;
			this.timer1.SynchronizingObject = this;
			this.timer1.Elapsed += new System.Timers.ElapsedEventHandler(this.timer1_Elapsed);
			// 
			// reportGenerator1
			// 
			this.reportGenerator1.DataSources = new NineRays.Reporting.Components.ObjectPointerCollection(new string[0], new object[0]);
			this.reportGenerator1.Template = ((NineRays.Reporting.DOM.Document)(resources.GetObject("reportGenerator1.Template")));
			// 
			// FarmMain
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ClientSize = new System.Drawing.Size(1002, 724);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.mainMenu);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.IsMdiContainer = true;
			this.KeyPreview = true;
			this.Name = "FarmMain";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "ObdeNix";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FarmMain_Closing);
			((System.ComponentModel.ISupportInitialize)(this.mainMenu)).EndInit();
			this.panel1.ResumeLayout(false);
			this.nicePanelUserinfo.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.timer1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region GUI events

		// Tilføj de kontroller der repræsenterer hovedsiderne i applikationen til vinduet.
		private void addCustomControlsToMainForm() {
			// The menu bar and bottom panel are taken out and added back after the pages. Docking
			// works from the end of the Controls collection, so they claim the top and bottom
			// strips first and the Fill pages only get the space between them.
			this.Controls.Remove(panel1);
			this.Controls.Remove(mainMenu);
			this.Controls.Add(batchPeriodCC);
			this.Controls.Add(consumptionOfComponentCC);
			this.Controls.Add(consumptionOfComponentTimeCC);
			this.Controls.Add(consumptionOfMixesCC);
			this.Controls.Add(consumptionOfMixesTimeCC);
			this.Controls.Add(consumptionOfNutrientCC);
			this.Controls.Add(groupPeriodCC);
			this.Controls.Add(admin);
			this.Controls.Add(deadPigsCC);
			this.Controls.Add(printGroupReportCC);
			// Angiv at de skal fylde hele containeren.
			batchPeriodCC.Dock = DockStyle.Fill;
			consumptionOfComponentCC.Dock = DockStyle.Fill;
			consumptionOfComponentTimeCC.Dock = DockStyle.Fill;
			consumptionOfMixesCC.Dock = DockStyle.Fill;
			consumptionOfMixesTimeCC.Dock = DockStyle.Fill;
			consumptionOfNutrientCC.Dock = DockStyle.Fill;
			groupPeriodCC.Dock = DockStyle.Fill;
			admin.Dock = DockStyle.Fill;
			deadPigsCC.Dock = DockStyle.Fill;
			printGroupReportCC.Dock = DockStyle.Fill;
			this.Controls.Add(panel1);
			this.Controls.Add(mainMenu);
		}

		// Skjuler alle brugerkontroller fra den aktuelle side.
		private void hideAllCustomControls() {
			// Switching pages always calls this first, which keeps at most one page visible.
			batchPeriodCC.Visible = false;
			consumptionOfComponentCC.Visible = false;
			consumptionOfComponentTimeCC.Visible = false;
			consumptionOfMixesCC.Visible = false;
			consumptionOfMixesTimeCC.Visible = false;
			consumptionOfNutrientCC.Visible = false;
			groupPeriodCC.Visible = false;
			admin.Visible = false;
			deadPigsCC.Visible = false;
			printGroupReportCC.Visible = false;
		}

		// Hent aktive brugerkontrol.
		private UserControl getActiveUserControl() {
			// Returns the first visible page in this fixed order, or null if no page has been
			// opened yet.
			if (batchPeriodCC.Visible) {
				return batchPeriodCC;
			}
			if (consumptionOfComponentCC.Visible) {
				return consumptionOfComponentCC;
			}
			if (consumptionOfComponentTimeCC.Visible) {
				return consumptionOfComponentTimeCC;
			}
			if (consumptionOfMixesCC.Visible) {
				return consumptionOfMixesCC;
			}
			if (consumptionOfMixesTimeCC.Visible) {
				return consumptionOfMixesTimeCC;
			}
			if (consumptionOfNutrientCC.Visible) {
				return consumptionOfNutrientCC;
			}
			if (groupPeriodCC.Visible) {
				return groupPeriodCC;
			}
			if (admin.Visible) {
				return admin;
			}
			if (deadPigsCC.Visible) {
				return deadPigsCC;
			}
			if (printGroupReportCC.Visible) {
				return printGroupReportCC;
			}
			return null;
		}


		#endregion

		#region Data GUI - Events
		/// <summary>
		/// Close raises Closing, and FarmMain_Closing cancels it and hides the form instead.
		/// </summary>
		private void miClose_Click(object sender, SmartItemClickEventArgs e) {
			this.Close();
		}

		// Aktivér brugerkontrollen for fodertilførsel - Fælles for mixHistory, mixConsumption og componentConsumption
		private void miConsumptionOfComponent_Click(object sender, SmartItemClickEventArgs e) {
			// Edits on the old page are cancelled so that uncommitted cell changes are not left
			// pending on a hidden page. setData reloads the new page before Show, so it always
			// opens with fresh data.
			UserControl control = getActiveUserControl();
			// Annuller alle edits i møddingen.
			if (control != null) {
				cancelAllEditOnGrids(control);
			}

			hideAllCustomControls();
			consumptionOfComponentCC.setData();
			consumptionOfComponentCC.Show();
		}

		/// <summary>
		/// Same page switch as above, for the component time page.
		/// </summary>
		private void miConsumptionOfComponentTime_Click(object sender, SmartItemClickEventArgs e) {
			UserControl control = getActiveUserControl();
			// Annuller alle edits i møddingen.
			if (control != null) {
				cancelAllEditOnGrids(control);
			}

			hideAllCustomControls();
			consumptionOfComponentTimeCC.setData();
			consumptionOfComponentTimeCC.Show();
		}

		// Aktivér brugerkontrollen for tilførsel af blanding
		private void miConsumptionOfMixes_Click(object sender, SmartItemClickEventArgs e) {
			// Same page switch as above, for the mixes page.
			UserControl control = getActiveUserControl();
			// Annuller alle edits i møddingen.
			if (control != null) {
				cancelAllEditOnGrids(control);
			}

			hideAllCustomControls();
			consumptionOfMixesCC.setData();
			consumptionOfMixesCC.Show();
		}

		/// <summary>
		/// Same page switch as above, for the mixes time page.
		/// </summary>
		private void miConsumptionOfMixesTime_Click(object sender, SmartItemClickEventArgs e) {
			UserControl control = getActiveUserControl();
			// Annuller alle edits i møddingen.
			if (control != null) {
				cancelAllEditOnGrids(control);
			}

			hideAllCustomControls();
			consumptionOfMixesTimeCC.setData();
			consumptionOfMixesTimeCC.Show();
		}

		/// <summary>
		/// Same page switch as above, for the nutrient page.
		/// </summary>
		private void miConsumptionOfNutrient_Click(object sender, SmartItemClickEventArgs e) {
			UserControl control = getActiveUserControl();
			// Annuller alle edits i møddingen.
			if (control != null) {
				cancelAllEditOnGrids(control);
			}

			hideAllCustomControls();
			consumptionOfNutrientCC.setData();
			consumptionOfNutrientCC.Show();
		}

		// Aktivér brugerkontrollen for perioder (dage, uger, måneder)
		private void miGroupPeriod_Click(object sender, SmartItemClickEventArgs e) {
			// Same page switch as above, for the group period page.
			UserControl control = getActiveUserControl();
			// Annuller alle edits i møddingen.
			if (control != null) {
				cancelAllEditOnGrids(control);
			}

			hideAllCustomControls();
			groupPeriodCC.setData();
			groupPeriodCC.Show();
		}

		// Aktivér brugerkontrollen for perioder (batch)
		private void miBatchPeriod_Click(object sender, SmartItemClickEventArgs e) {
			// Same page switch as above, for the batch period page.
			UserControl control = getActiveUserControl();
			// Annuller alle edits i møddingen.
			if (control != null) {
				cancelAllEditOnGrids(control);
			}
			hideAllCustomControls();
			batchPeriodCC.setData();
			batchPeriodCC.Show();
		}

		// Aktivér brugerkontrolller for administration, strampegridden
		private void miAdministration_Click(object sender, SmartItemClickEventArgs e) {
			// Same page switch as above, for the administration page.
			UserControl control = getActiveUserControl();
			// Annuller alle edits i møddingen.
			if (control != null) {
				cancelAllEditOnGrids(control);
			}
			hideAllCustomControls();
			admin.setData();
			admin.Show();
		}

		/// <summary>
		/// Same page switch as above, for the dead pigs page.
		/// </summary>
		private void miDeadPigs_Click(object sender, SmartItemClickEventArgs e) {
			UserControl control = getActiveUserControl();
			// Annuller alle edits i møddingen.
			if (control != null) {
				cancelAllEditOnGrids(control);
			}
			hideAllCustomControls();
			deadPigsCC.setData();
			deadPigsCC.Show();
		}

		/// <summary>
		/// Same page switch as above, for the group report page.
		/// </summary>
		private void miGroupReport_Click(object sender, SmartItemClickEventArgs e) {
			UserControl control = getActiveUserControl();
			// Annuller alle edits i møddingen.
			if (control != null) {
				cancelAllEditOnGrids(control);
			}
			hideAllCustomControls();
			printGroupReportCC.setData();
			printGroupReportCC.Show();
		}
		#endregion

		#region Print GUI - Events

		private void miConsumptionOfComponentPrint_Click(object sender, SmartItemClickEventArgs e) {
		}

		private void miConsumptionOfComponentTimePrint_Click(object sender, SmartItemClickEventArgs e) {
		}

		private void miConsumptionOfMixesPrint_Click(object sender, SmartItemClickEventArgs e) {
		}

		private void miConsumptionOfMixesTimePrint_Click(object sender, SmartItemClickEventArgs e) {
		}

		private void miConsumptionOfNutrientPrint_Click(object sender, SmartItemClickEventArgs e) {
		}

		private void miSummaryOverTimePrint_Click(object sender, SmartItemClickEventArgs e) {
		}

		private void miGroupPeriodPrint_Click(object sender, SmartItemClickEventArgs e) {
		}

		private void miBatchPeriodPrint_Click(object sender, SmartItemClickEventArgs e) {
		}

		// Udskriver en aktuel side.
		public void printCurrentPage() {
			// Does nothing when no page is visible. The administration and group report pages
			// match no branch in fillPrintDataForCC, so their grid stays null and the method
			// returns at the null check below.
			UserControl control = getActiveUserControl();
			if (control != null) {
				Xceed.Grid.GridControl grid = null;
				FarmDatabaseHeader header = null;
				SoftwareFX.ChartFX.Chart chart = null;
				ArrayList totals = new ArrayList();
				String title = "";
				fillPrintDataForCC(out grid, out chart, out header, totals, control);
				// All three parts are needed for the report, so a page type that lacks any of them
				// is not printed.
				if (grid == null || chart == null || header == null) {
					return;
				}
				// The page's ToString() is used both as the form name for the language table and
				// as the key within it. Adding the result to an empty string turns a missing title
				// into an empty one.
				title = ClientObjectHolder.Instance.getLanguage(ClientObjectHolder.Instance.getUser().Language,control.ToString())[control.ToString()]+"";
				// Keying on VisibleIndex puts the field names in on-screen column order and leaves
				// out hidden columns. SortedList.Add throws on a duplicate key.
				SortedList shownColumnNamesSortedList = new SortedList();
				foreach(Xceed.Grid.Column col in grid.Columns){
					if(col.Visible){
						shownColumnNamesSortedList.Add(col.VisibleIndex, col.FieldName);
					}
				}

				// The chart is undocked and set to 330 by 330 so that the exported image has the
				// same size whatever the window size. Group period labels are tilted to 45 degrees
				// only for the export.
				control.SuspendLayout();
				chart.Dock = DockStyle.None;
				chart.Size = new Size(330, 330);
				if (control is GroupPeriodCC) {
					chart.AxisY.LabelAngle = 45;
				}
				chart.Refresh();
				MemoryStream stream = new MemoryStream();
				// The chart is exported as EMF into memory. Position goes back to 0 so that
				// Image.FromStream reads from the start, and the stream stays open because the
				// image depends on it.
				chart.Export(FileFormat.Emf,stream);
				stream.Position = 0;
				Image image = Image.FromStream(stream);
				// Restores the on-screen layout, including the 0 degree label angle for group
				// period.
				chart.Dock = DockStyle.Fill;
				if (control is GroupPeriodCC) {
					chart.AxisY.LabelAngle = 0;
				}	
				control.ResumeLayout();
				String searchCriteria = header.SearchCriteria;
				// These data source names are the ones the report template reads. Totals is a list
				// of DictionaryEntry pairs, each a label and its value.
				reportGenerator1.DataSources["Totals"] = totals;
				reportGenerator1.DataSources["ColumnNames"] = new ArrayList(shownColumnNamesSortedList.Values);
				reportGenerator1.DataSources["Rows"] = grid.DataRows;
				string type = ClientObjectHolder.Instance.getConstText(CLIENT_LANGUAGE.REPORT_TYPE_FARM_REPORT, coh.getUser().Language);
				reportGenerator1.DataSources["Header"] = new PrintHeader(title, searchCriteria, type,image);
				// Prepare builds the report before the modal preview opens, maximised and fitted
				// to the page. The using block disposes the preview once it is closed.
				if (this.reportGenerator1.Template != null) {
					try {
						this.reportGenerator1.Prepare();
						using (PreviewForm preview = new PreviewForm(this.reportGenerator1)) {
							preview.WindowState = FormWindowState.Maximized;
							preview.ReportViewer.Zoom = new Zoom(ZoomMode.FitPage);
							preview.ShowDialog(this);
						}
					} catch (Exception) {
					}
				}
			}
		}

		//fetches information from the active user control necessary for the print job.
		public void fillPrintDataForCC(out Xceed.Grid.GridControl grid, out SoftwareFX.ChartFX.Chart chart, out FarmDatabaseHeader header, ArrayList totals, UserControl cc) {
			// The outputs are set to null first, so a page type that matches no branch gives three
			// nulls. Each total is added to the caller's list as a label text paired with its text
			// box value, and the nutrient and dead pigs pages add none.
			grid = null;
			chart = null;
			header = null;
			if (cc is ConsumptionOfComponentCC) {
				grid = ((ConsumptionOfComponentCC)cc).grid1.gridControl1;
				chart = ((ConsumptionOfComponentCC)cc).chart1.chartfx;
				header = ((ConsumptionOfComponentCC)cc).farmDatabaseHeader1;
				totals.Add(new DictionaryEntry(((ConsumptionOfComponentCC)cc).lblTotalKg.Text, ((ConsumptionOfComponentCC)cc).txtTotalKg.Text));
				totals.Add(new DictionaryEntry(((ConsumptionOfComponentCC)cc).lblTotalFEsv.Text, ((ConsumptionOfComponentCC)cc).txtTotalFEsv.Text));
				totals.Add(new DictionaryEntry(((ConsumptionOfComponentCC)cc).lblTotalFEdr.Text, ((ConsumptionOfComponentCC)cc).txtTotalFEdr.Text));
				totals.Add(new DictionaryEntry(((ConsumptionOfComponentCC)cc).lblTotalPrice.Text, ((ConsumptionOfComponentCC)cc).txtTotalPrice.Text));
			}
			else if (cc is BatchPeriodCC) {
				grid = ((BatchPeriodCC)cc).grid1.gridControl1;
				chart = ((BatchPeriodCC)cc).chart1.chartfx;
				header = ((BatchPeriodCC)cc).farmDatabaseHeader1;
				totals.Add(new DictionaryEntry(((BatchPeriodCC)cc).lblAverageWeight.Text, ((BatchPeriodCC)cc).txtAverageWeight.Text));
				totals.Add(new DictionaryEntry(((BatchPeriodCC)cc).lblAveragePigCount.Text, ((BatchPeriodCC)cc).txtAveragePigCount.Text));
				totals.Add(new DictionaryEntry(((BatchPeriodCC)cc).lblFeedingDays.Text, ((BatchPeriodCC)cc).txtFeedingDays.Text));
			}
			else if (cc is ConsumptionOfComponentTimeCC) {
				grid = ((ConsumptionOfComponentTimeCC)cc).grid1.gridControl1;
				chart = ((ConsumptionOfComponentTimeCC)cc).chart1.chartfx;
				header = ((ConsumptionOfComponentTimeCC)cc).farmDatabaseHeader1;
				totals.Add(new DictionaryEntry(((ConsumptionOfComponentTimeCC)cc).lblTotalKg.Text, ((ConsumptionOfComponentTimeCC)cc).txtTotalKg.Text));
				totals.Add(new DictionaryEntry(((ConsumptionOfComponentTimeCC)cc).lblTotalFEsv.Text, ((ConsumptionOfComponentTimeCC)cc).txtTotalFEsv.Text));
				totals.Add(new DictionaryEntry(((ConsumptionOfComponentTimeCC)cc).lblTotalFEdr.Text, ((ConsumptionOfComponentTimeCC)cc).txtTotalFEdr.Text));
				totals.Add(new DictionaryEntry(((ConsumptionOfComponentTimeCC)cc).lblTotalPrice.Text, ((ConsumptionOfComponentTimeCC)cc).txtTotalPrice.Text));
			}
			else if (cc is ConsumptionOfMixesCC) {
				grid = ((ConsumptionOfMixesCC)cc).grid1.gridControl1;
				chart = ((ConsumptionOfMixesCC)cc).chart1.chartfx;
				header = ((ConsumptionOfMixesCC)cc).farmDatabaseHeader1;
				totals.Add(new DictionaryEntry(((ConsumptionOfMixesCC)cc).lblTotalKg.Text, ((ConsumptionOfMixesCC)cc).txtTotalKg.Text));
				totals.Add(new DictionaryEntry(((ConsumptionOfMixesCC)cc).lblTotalFEsv.Text, ((ConsumptionOfMixesCC)cc).txtTotalFEsv.Text));
				totals.Add(new DictionaryEntry(((ConsumptionOfMixesCC)cc).lblTotalFEdr.Text, ((ConsumptionOfMixesCC)cc).txtTotalFEdr.Text));
				totals.Add(new DictionaryEntry(((ConsumptionOfMixesCC)cc).lblTotalPrice.Text, ((ConsumptionOfMixesCC)cc).txtTotalPrice.Text));
			}
			else if (cc is ConsumptionOfMixesTimeCC) {
				grid = ((ConsumptionOfMixesTimeCC)cc).grid1.gridControl1;
				chart = ((ConsumptionOfMixesTimeCC)cc).chart1.chartfx;
				header = ((ConsumptionOfMixesTimeCC)cc).farmDatabaseHeader1;
				totals.Add(new DictionaryEntry(((ConsumptionOfMixesTimeCC)cc).lblTotalKg.Text, ((ConsumptionOfMixesTimeCC)cc).txtTotalKg.Text));
				totals.Add(new DictionaryEntry(((ConsumptionOfMixesTimeCC)cc).lblTotalFEsv.Text, ((ConsumptionOfMixesTimeCC)cc).txtTotalFEsv.Text));
				totals.Add(new DictionaryEntry(((ConsumptionOfMixesTimeCC)cc).lblTotalFEdr.Text, ((ConsumptionOfMixesTimeCC)cc).txtTotalFEdr.Text));
				totals.Add(new DictionaryEntry(((ConsumptionOfMixesTimeCC)cc).lblTotalPrice.Text, ((ConsumptionOfMixesTimeCC)cc).txtTotalPrice.Text));
			}
			else if (cc is ConsumptionOfNutrientCC) {
				grid = ((ConsumptionOfNutrientCC)cc).grid1.gridControl1;
				chart = ((ConsumptionOfNutrientCC)cc).chart1.chartfx;
				header = ((ConsumptionOfNutrientCC)cc).farmDatabaseHeader1;
			}
			else if (cc is DeadPigsCC) {
				grid = ((DeadPigsCC)cc).grid1.gridControl1;
				chart = ((DeadPigsCC)cc).chart1.chartfx;
				header = ((DeadPigsCC)cc).farmDatabaseHeader1;
			}
			else if (cc is GroupPeriodCC) {
				grid = ((GroupPeriodCC)cc).grid1.gridControl1;
				chart = ((GroupPeriodCC)cc).chart1.chartfx;
				header = ((GroupPeriodCC)cc).farmDatabaseHeader1;
				totals.Add(new DictionaryEntry(((GroupPeriodCC)cc).lblAverageWeight.Text, ((GroupPeriodCC)cc).txtAverageWeight.Text));
				totals.Add(new DictionaryEntry(((GroupPeriodCC)cc).lblAveragePigCount.Text, ((GroupPeriodCC)cc).txtAveragePigCount.Text));
				totals.Add(new DictionaryEntry(((GroupPeriodCC)cc).lblFeedingDays.Text, ((GroupPeriodCC)cc).txtFeedingDays.Text));
			}
		}

		#endregion

		// Metode som iterereres igennem for at annullere alle edits i møddingen.
		private void cancelAllEditOnGrids(Control container) {
			// Recurses through every child control. For each grid found, it cancels the current
			// row's edit if that row is being edited, and does nothing when there is no current
			// row.
			try {
				lock (container) {
					foreach (Control control in container.Controls) {
						if (control is Lanrarex.Ixvario.UI.Grid.Grid) {
							if (((Lanrarex.Ixvario.UI.Grid.Grid)control).gridControl1.CurrentRow != null) {
								if (((Xceed.Grid.CellRow)((Lanrarex.Ixvario.UI.Grid.Grid)control).gridControl1.CurrentRow).IsBeingEdited) {
									((Xceed.Grid.CellRow)((Lanrarex.Ixvario.UI.Grid.Grid)control).gridControl1.CurrentRow).CancelEdit();
								}
							}
						}
						// The recursion also goes into the grids themselves, so grids nested
						// inside other controls are reached too.
						cancelAllEditOnGrids(control);
					}
				}
			}
			catch (Exception ex) {
				GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
				MessageBox.Show(ex.Message + " " + ex.StackTrace);
			}
		}

		/// <summary>
		/// Each time the form becomes visible, the window title is rebuilt from the product
		/// version, the translated current-farm label and the farm id, and a progress bar event is
		/// raised. Errors go only to the console.
		/// </summary>
		protected override void OnVisibleChanged(EventArgs e) {
			try {
				base.OnVisibleChanged(e);
				if (Visible && coh != null && coh.getUser() != null) {
					this.TopLevelControl.Text = "ObdeNix v." + Application.ProductVersion + " - " + coh.getConstText(CLIENT_LANGUAGE.APPLICATION_CURRENT_FARM, coh.getUser().Language) + " - (" + coh.FARM_ID + ")";
					guiDelegate.callStartStopProgressBarEvent(1);
				}
			}
			catch (Exception ex) {
				System.Console.WriteLine(ex.StackTrace);
			}
		}

		#region Help
		/// <summary>
		/// Help opens only when a help file was set up in setData. The keyword is reset to the
		/// general topic before every call, so the same page always opens.
		/// </summary>
		private void miHelpIndex_Click(object sender, SmartItemClickEventArgs e) {
			try {
			if (helpProvider1.HelpNamespace != null && helpProvider1.HelpNamespace != "") {
				UserControl control = getActiveUserControl();
				helpProvider1.SetHelpKeyword(this, "Genereltomfarmdatabasen.htm");
				System.Windows.Forms.Help.ShowHelp(this, helpProvider1.HelpNamespace, System.Windows.Forms.HelpNavigator.Topic, helpProvider1.GetHelpKeyword(this));
			}
			} catch (Exception ex) {
				GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
				MessageBox.Show(ex.StackTrace);
			}
		}

		private void FarmMain_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent) {
			// Passes nulls because the menu handler reads neither argument.
			this.miHelpIndex_Click(null, null);
		}

		private void miHelp_Click(object sender, SmartItemClickEventArgs e) {
		}

		#endregion

		#region timer1_Elapsed, adds a "." to the footer text while the system is working.
		/// <summary>
		/// Runs on a thread-pool thread, so every footer access goes through Invoke. For example,
		/// on the first run 150 ticks give 150 dots; the next tick pushes counter to 151, which
		/// resets it to 0, clears the footer and appends one dot.
		/// </summary>
		private void timer1_Elapsed(object sender, System.Timers.ElapsedEventArgs e) {
			if (UI_timer_is_running) {
				counter++;
				if (counter > 150) {
					counter = 0;
					SetControlPropertyThreadSafe(nicePanelUserinfo, "FooterText", "");
				}

				// Tilføj et "." til footerteksten i nicePanelUserinfo for at vise, at systemet stadig arbejder.
				SetControlPropertyThreadSafe(nicePanelUserinfo, "FooterText", (string)GetControlPropertyThreadSafe(nicePanelUserinfo, "FooterText") + ".");
				// Forces the footer to repaint on the UI thread at once, instead of waiting for a
				// later paint.
				nicePanelUserinfo.Invoke(new UpdateControlPropertyThreadSafeDelegate(UpdateControlPropertyThreadSafe), new object[] { nicePanelUserinfo });
			}
		}

		// Set property safe delegate.
		private delegate void SetControlPropertyThreadSafeDelegate(Control control, string propertyName, object propertyValue);
		/// <summary>
		/// When the call comes from another thread, it runs itself again synchronously on the
		/// control's thread. The property is then set by name through reflection, so a misspelt
		/// name only fails at runtime.
		/// </summary>
		public static void SetControlPropertyThreadSafe(Control control, string propertyName, object propertyValue) {
			if (control.InvokeRequired) {
				control.Invoke(new SetControlPropertyThreadSafeDelegate(SetControlPropertyThreadSafe), new object[] { control, propertyName, propertyValue });
			}
			else {
				control.GetType().InvokeMember(propertyName, BindingFlags.SetProperty, null, control, new object[] { propertyValue });
			}
		}

		// Get property safe delegate.
		private delegate object GetControlPropertyThreadSafeDelegate(Control control, string propertyName);
		/// <summary>
		/// Works like the setter: the call is moved to the control's thread when needed, and the
		/// value is read by name through reflection and returned as an object.
		/// </summary>
		public static object GetControlPropertyThreadSafe(Control control, string propertyName) {
			if (control.InvokeRequired) {
				return control.Invoke(new GetControlPropertyThreadSafeDelegate(GetControlPropertyThreadSafe), new object[] { control, propertyName });
			}
			else {
				return control.GetType().InvokeMember(propertyName, BindingFlags.GetProperty, null, control, null);
			}
		}

		// Update control safe delegate.
		private delegate void UpdateControlPropertyThreadSafeDelegate(Control control);
		/// <summary>
		/// Control.Update paints any invalidated areas straight away.
		/// </summary>
		public void UpdateControlPropertyThreadSafe(Control control) {
			control.Update();
		}



		#endregion
		#region Opheining

		/// <summary>
		/// Cancelling the close keeps the singleton form alive. The timer is stopped and the start
		/// form is shown in its place, and nothing here starts the timer again.
		/// </summary>
		private void FarmMain_Closing(object sender, System.ComponentModel.CancelEventArgs e) {
			e.Cancel = true;
			timer1.Stop();
			this.Hide();
			StartForm.Instance.Show();
		}

		/// <summary>
		/// Raised through GuiDelegates from elsewhere. Unlike FarmMain_Closing, it leaves the timer
		/// running.
		/// </summary>
		private void guiDelegate_closeFdbFormEvent() {
			this.Hide();
			StartForm.Instance.Show();
		}

		#endregion
	}
}
