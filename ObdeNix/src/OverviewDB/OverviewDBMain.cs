/*
 * This is the main MDI window of the farm overview. setData loads the translated texts and fills
 * the farm combo box from the navigation data that OverviewDatabaseCommunicator returns. The tree
 * on the left is then built for the chosen farm: process controllers, groupings, sections, groups
 * and scales. Clicking tagged tree nodes toggles them bold and collects their objects in three
 * selection lists, which go to DataOverviewCC as search parameters. When a node of one kind is
 * chosen, any selection of the other kinds is cleared first. The last combo entry swaps in the
 * AlarmsCC control instead. setData must run before any combo or tree event, because it creates
 * coh, alarms, dataOverview and navigation, and closing the form only hides it.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.ComInterface;
using Lanrarex.Ixvario.OverviewDB.SharedClasses;
using Lanrarex.Ixvario.UI.Dialog;
using Lanrarex.Ixvario.UI.Util;
using Lanrarex.Ixvario.UI.Data;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.MenuBar;
using Xceed.SmartUI.Controls.TabStrip;
using Xceed.SmartUI.Controls.TreeView;

namespace Lanrarex.Ixvario.UI.OverviewDB
{
	public class OverviewDBMain : Form
	{
		private Label lblFarmDatabase;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem miClose;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem miAbout;
		private Panel pnlLeft;
		private Panel pnlLeftTop;
		private ImageList imgListTreeView;
		private Label lblFarm;
		private ColorDialog colorDialog1;
		/// <summary>
		/// Static, so the last table loaded by setData is shared by every instance and is read by
		/// name from outside. Keys are control names, menu keys or the fixed strings below, and a
		/// missing key leaves the designer text in place.
		/// </summary>
		public static Hashtable hashLanguage = new Hashtable();
		private System.ComponentModel.IContainer components;
		private Panel pnlMiddleBack;
		private Panel pnlMiddleFront;
		/// <summary>
		/// Suffix added to Name when setTitle looks up the window title.
		/// </summary>
		private string languageAppendToFormName = "";
		public ImageList imageMenuBar;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem miHelpIndex;
		private DataOverviewCC dataOverview;
		private AlarmsCC alarms;
		private ComboBox cbFarm;
		private SmartTreeView treeViewStables;
		private SmartMenuBar mainMenu;
		private MainMenuItem miFile;
		private MainMenuItem miHelp;

		/// <summary>
		/// Stays null until setData runs, so updateLanguage called earlier throws on coh and lands
		/// in its catch block.
		/// </summary>
		private ClientObjectHolder coh;
		private Splitter splitter1;
		
		private FarmOverviewNavigation navigation;
		/// <summary>
		/// Created on first use of Instance; the constructor is public, so other instances can
		/// still be made directly.
		/// </summary>
		private static OverviewDBMain instance = null;
		string contextMenuBtnCloseText = "";
		public string ContextMenuBtnCloseText
		{
			get { return contextMenuBtnCloseText;}
			set { contextMenuBtnCloseText = value;}
		}

		/// <summary>
		/// Setting the suffix reapplies every text at once, not just the title.
		/// </summary>
		public string LanguageAppendToFormName
		{
			get {return languageAppendToFormName;}
			set {
				languageAppendToFormName = value;
				updateLanguage();
			}
		}

		/// <summary>
		/// These lists hold the Tag objects of the nodes currently shown bold, and they are the
		/// lists handed to FarmOverviewSearchParams.
		/// </summary>
		private ArrayList sectionList = new ArrayList();
		private ArrayList groupList = new ArrayList();
		private ArrayList scaleList = new ArrayList();
		private ContextMenu contextMenuTreeView;
		private System.Windows.Forms.MenuItem miUseDates;
		private MainMenuItem miFunction;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem miSettings;
		public HelpProvider helpProvider1;
		/// <summary>
		/// Each field is both a lookup key and the display text. After the first translation it
		/// holds the translated word, so later lookups use that word as the key. miGotoGroup finds
		/// the groups container node by comparing its text with strGroup.
		/// </summary>
		private string strGroup = "Groups", strSection = "Sections", strScale = "Scales";
		private ContextMenu contextGotoGroup;
		private System.Windows.Forms.MenuItem miGotoGroup;
		private string strNoGrouping = "NO GROUPING";


		public static OverviewDBMain Instance 
		{
			get 
			{
				if(instance == null)
				{
					instance = new OverviewDBMain();
				}
				return instance;
			}
		}




		public OverviewDBMain()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		
		/// <summary>
		/// Reads the close-button text for the user's language, then translates controls, menu
		/// items and the two context-menu items, which setupLanguage cannot reach because they are
		/// not in Controls. The title is set last.
		/// </summary>
		public void updateLanguage()
		{
			try 
			{
				contextMenuBtnCloseText = coh.getConstText("CustomizeGridDialogBtnClose", coh.getUser().Language);
				setupLanguage(this, true);
				setupMenuItemsLanguage();
				// Appending "" turns a missing key (null) into an empty string instead of
				// throwing.
				miUseDates.Text = hashLanguage["miUseDates"]+"";
				miGotoGroup.Text = hashLanguage["miGotoGroup"]+"";

				setTitle();
			}
			catch(Exception ex)
			{
				GUI_Logger.Instance.logMessage("Message: "+ex.Message+"\nStackTrace: "+ex.StackTrace);
				MessageBox.Show(ex.StackTrace);
			}
		}

		/// <summary>
		/// Walks the control tree depth-first. Controls are matched by Name; SmartTabStrip tabs are
		/// matched by their Tag, because tabs are items and not child controls.
		/// </summary>
		public void setupLanguage(Control container, bool isFirst)
		{
			try
			{
				lock (container)
				{
					foreach(Control c in container.Controls)
					{
						if(c is SmartTabStrip)
						{
							foreach(Tab t in ((SmartTabStrip)c).Items)
							{
								if (hashLanguage.ContainsKey(t.Tag + ""))
								{
									t.Text = (string) hashLanguage[t.Tag + ""];
								} 
							}
						}

						if(hashLanguage.ContainsKey(c.Name))
						{
							c.Text = (string) hashLanguage[c.Name];
						}

						setupLanguage(c, false);
						
					}
				 }
			}
			catch(Exception ex)
			{
				GUI_Logger.Instance.logMessage("Message: "+ex.Message+"\nStackTrace: "+ex.StackTrace);
				MessageBox.Show(ex.StackTrace);
			}
		}

		/// <summary>
		/// Covers three menu levels: main items, their items, and the items of popup submenus.
		/// Deeper levels are not visited.
		/// </summary>
		public void setupMenuItemsLanguage()
		{
			try
			{
				lock(mainMenu)
				{
					foreach (object o in mainMenu.Items)
					{
						if(o is MainMenuItem)
						{
							if(hashLanguage.ContainsKey(((MainMenuItem) o).Key))
							{
								((MainMenuItem) o).Text = hashLanguage[((MainMenuItem) o).Key]+"";
							}
							foreach(Xceed.SmartUI.Controls.MenuBar.MenuItem mi in ((MainMenuItem) o).Items)
							{
								if(hashLanguage.ContainsKey(mi.Key))
								{
									mi.Text = hashLanguage[mi.Key]+"";
								}

								if(mi is PopupMenuItem)
								{
									foreach(Xceed.SmartUI.Controls.MenuBar.MenuItem mi2 in mi.Items)
									{
										if(hashLanguage.ContainsKey(mi2.Key))
										{
											mi2.Text = hashLanguage[mi2.Key]+"";
										}
									}
								}

							}
						}
					}
				}
			}
			catch(Exception ex)
			{
				GUI_Logger.Instance.logMessage("Message: "+ex.Message+"\nStackTrace: "+ex.StackTrace);
				MessageBox.Show(ex.StackTrace);
			}
		}

		/// <summary>
		/// Builds "ObdeNix v.&lt;ProductVersion&gt; " plus the text stored under Name followed by
		/// the suffix. The check only tests Name itself.
		/// </summary>
		private void setTitle()
		{
			if(hashLanguage.ContainsKey(Name))
			{
				TopLevelControl.Text 
					= "ObdeNix v."+Application.ProductVersion+" "+hashLanguage[Name +
					LanguageAppendToFormName];
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Lanrarex.Ixvario.UI.OverviewDB.OverviewDBMain));
			this.mainMenu = new Xceed.SmartUI.Controls.MenuBar.SmartMenuBar(this.components);
			this.miFile = new Xceed.SmartUI.Controls.MenuBar.MainMenuItem("Filer");
			this.miClose = new Xceed.SmartUI.Controls.MenuBar.MenuItem("Close", 3);
			this.miFunction = new Xceed.SmartUI.Controls.MenuBar.MainMenuItem("Funktioner");
			this.miSettings = new Xceed.SmartUI.Controls.MenuBar.MenuItem("Indstillinger");
			this.miHelp = new Xceed.SmartUI.Controls.MenuBar.MainMenuItem("Hjælp");
			this.miHelpIndex = new Xceed.SmartUI.Controls.MenuBar.MenuItem("Hjælp", 2);
			this.miAbout = new Xceed.SmartUI.Controls.MenuBar.MenuItem("Om", 6);
			this.imageMenuBar = new System.Windows.Forms.ImageList(this.components);
			this.lblFarmDatabase = new System.Windows.Forms.Label();
			this.pnlLeft = new System.Windows.Forms.Panel();
			this.treeViewStables = new Xceed.SmartUI.Controls.TreeView.SmartTreeView(this.components);
			this.imgListTreeView = new System.Windows.Forms.ImageList(this.components);
			this.pnlLeftTop = new System.Windows.Forms.Panel();
			this.cbFarm = new System.Windows.Forms.ComboBox();
			this.lblFarm = new System.Windows.Forms.Label();
			this.colorDialog1 = new System.Windows.Forms.ColorDialog();
			this.pnlMiddleBack = new System.Windows.Forms.Panel();
			this.pnlMiddleFront = new System.Windows.Forms.Panel();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.contextMenuTreeView = new System.Windows.Forms.ContextMenu();
			this.miUseDates = new System.Windows.Forms.MenuItem();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.contextGotoGroup = new System.Windows.Forms.ContextMenu();
			this.miGotoGroup = new System.Windows.Forms.MenuItem();
			((System.ComponentModel.ISupportInitialize)(this.mainMenu)).BeginInit();
			this.pnlLeft.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.treeViewStables)).BeginInit();
			this.pnlLeftTop.SuspendLayout();
			this.pnlMiddleBack.SuspendLayout();
			this.pnlMiddleFront.SuspendLayout();
			this.SuspendLayout();
			// 
			// mainMenu
			// 
			this.mainMenu.BackColor = System.Drawing.Color.MediumSeaGreen;
			this.mainMenu.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mainMenu.BackgroundImage")));
			this.mainMenu.Items.AddRange(new object[] {
														  this.miFile,
														  this.miFunction,
														  this.miHelp});
			this.mainMenu.ItemsImageList = this.imageMenuBar;
			this.mainMenu.Location = new System.Drawing.Point(0, 0);
			this.mainMenu.Name = "mainMenu";
			this.mainMenu.Size = new System.Drawing.Size(1016, 24);
			this.mainMenu.TabIndex = 0;
			this.mainMenu.Text = "mainMenu";
			// 
			// miFile
			// 
			this.miFile.Items.AddRange(new object[] {
														this.miClose});
			this.miFile.Key = "miFile";
			this.miFile.Text = "Filer";
			// 
			// miClose
			// 
			this.miClose.ImageIndex = 3;
			this.miClose.Key = "miClose";
			this.miClose.Shortcut = System.Windows.Forms.Shortcut.AltF4;
			this.miClose.Text = "Close";
			this.miClose.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miClose_Click);
			// 
			// miFunction
			// 
			this.miFunction.Items.AddRange(new object[] {
															this.miSettings});
			this.miFunction.Key = "miFunction";
			this.miFunction.Text = "Funktioner";
			// 
			// miSettings
			// 
			this.miSettings.Key = "miSettings";
			this.miSettings.Text = "Indstillinger";
			this.miSettings.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miSettings_Click);
			// 
			// miHelp
			// 
			this.miHelp.Items.AddRange(new object[] {
														this.miHelpIndex,
														this.miAbout});
			this.miHelp.Key = "miHelp";
			this.miHelp.Text = "Hjælp";
			// 
			// miHelpIndex
			// 
			this.miHelpIndex.ImageIndex = 2;
			this.miHelpIndex.Key = "miHelpIndex";
			this.miHelpIndex.Shortcut = System.Windows.Forms.Shortcut.F1;
			this.miHelpIndex.Text = "Hjælp";
			this.miHelpIndex.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miHelpIndex_Click);
			// 
			// miAbout
			// 
			this.miAbout.ImageIndex = 6;
			this.miAbout.Key = "miAbout";
			this.miAbout.Text = "Om";
			this.miAbout.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miAbout_Click);
			// 
			// imageMenuBar
			// 
			this.imageMenuBar.ImageSize = new System.Drawing.Size(16, 16);
			this.imageMenuBar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageMenuBar.ImageStream")));
			this.imageMenuBar.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// lblFarmDatabase
			// 
			this.lblFarmDatabase.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lblFarmDatabase.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblFarmDatabase.Location = new System.Drawing.Point(128, 24);
			this.lblFarmDatabase.Name = "lblFarmDatabase";
			this.lblFarmDatabase.Size = new System.Drawing.Size(524, 56);
			this.lblFarmDatabase.TabIndex = 2;
			this.lblFarmDatabase.Text = "Gård oversigt";
			this.lblFarmDatabase.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// pnlLeft
			// 
			this.pnlLeft.BackColor = System.Drawing.Color.MediumSeaGreen;
			this.pnlLeft.Controls.Add(this.treeViewStables);
			this.pnlLeft.Controls.Add(this.pnlLeftTop);
			this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.pnlLeft.Location = new System.Drawing.Point(0, 24);
			this.pnlLeft.Name = "pnlLeft";
			this.pnlLeft.Size = new System.Drawing.Size(216, 710);
			this.pnlLeft.TabIndex = 3;
			// 
			// treeViewStables
			// 
			this.treeViewStables.BackColor = System.Drawing.Color.MediumSeaGreen;
			this.treeViewStables.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeViewStables.ItemsImageList = this.imgListTreeView;
			this.treeViewStables.Location = new System.Drawing.Point(0, 48);
			this.treeViewStables.Name = "treeViewStables";
			this.treeViewStables.ShowLines = false;
			this.treeViewStables.ShowPlusMinus = false;
			this.treeViewStables.Size = new System.Drawing.Size(216, 662);
			this.treeViewStables.TabIndex = 1;
			this.treeViewStables.ItemClick += new Xceed.SmartUI.SmartItemClickEventHandler(this.treeViewStables_ItemClick);
			this.treeViewStables.ItemMouseDown += new Xceed.SmartUI.SmartItemMouseEventHandler(this.treeViewStables_ItemMouseDown);
			// 
			// imgListTreeView
			// 
			this.imgListTreeView.ImageSize = new System.Drawing.Size(16, 16);
			this.imgListTreeView.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListTreeView.ImageStream")));
			this.imgListTreeView.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// pnlLeftTop
			// 
			this.pnlLeftTop.Controls.Add(this.cbFarm);
			this.pnlLeftTop.Controls.Add(this.lblFarm);
			this.pnlLeftTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlLeftTop.Location = new System.Drawing.Point(0, 0);
			this.pnlLeftTop.Name = "pnlLeftTop";
			this.pnlLeftTop.Size = new System.Drawing.Size(216, 48);
			this.pnlLeftTop.TabIndex = 0;
			// 
			// cbFarm
			// 
			this.cbFarm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbFarm.Location = new System.Drawing.Point(3, 24);
			this.cbFarm.Name = "cbFarm";
			this.cbFarm.Size = new System.Drawing.Size(213, 21);
			this.cbFarm.TabIndex = 2;
			this.cbFarm.SelectedIndexChanged += new System.EventHandler(this.cbFarm_SelectedIndexChanged);
			// 
			// lblFarm
			// 
			this.lblFarm.Location = new System.Drawing.Point(2, 8);
			this.lblFarm.Name = "lblFarm";
			this.lblFarm.Size = new System.Drawing.Size(100, 16);
			this.lblFarm.TabIndex = 0;
			this.lblFarm.Text = "Gård:";
			// 
			// pnlMiddleBack
			// 
			this.pnlMiddleBack.Controls.Add(this.pnlMiddleFront);
			this.pnlMiddleBack.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlMiddleBack.Location = new System.Drawing.Point(216, 24);
			this.pnlMiddleBack.Name = "pnlMiddleBack";
			this.pnlMiddleBack.Size = new System.Drawing.Size(800, 710);
			this.pnlMiddleBack.TabIndex = 4;
			// 
			// pnlMiddleFront
			// 
			this.pnlMiddleFront.Controls.Add(this.lblFarmDatabase);
			this.pnlMiddleFront.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlMiddleFront.Location = new System.Drawing.Point(0, 0);
			this.pnlMiddleFront.Name = "pnlMiddleFront";
			this.pnlMiddleFront.Size = new System.Drawing.Size(800, 710);
			this.pnlMiddleFront.TabIndex = 3;
			// 
			// splitter1
			// 
			this.splitter1.BackColor = System.Drawing.Color.MediumSeaGreen;
			this.splitter1.Location = new System.Drawing.Point(216, 24);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(3, 710);
			this.splitter1.TabIndex = 5;
			this.splitter1.TabStop = false;
			// 
			// contextMenuTreeView
			// 
			this.contextMenuTreeView.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																								this.miUseDates});
			// 
			// miUseDates
			// 
			this.miUseDates.Index = 0;
			this.miUseDates.Text = "Brug denne gruppes datoer";
			this.miUseDates.Click += new System.EventHandler(this.miUseDates_Click);
			// 
			// contextGotoGroup
			// 
			this.contextGotoGroup.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							 this.miGotoGroup});
			// 
			// miGotoGroup
			// 
			this.miGotoGroup.Index = 0;
			this.miGotoGroup.Text = "Go to group";
			this.miGotoGroup.Click += new System.EventHandler(this.miGotoGroup_Click);
			// 
			// OverviewDBMain
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(201)), ((System.Byte)(241)), ((System.Byte)(218)));
			this.ClientSize = new System.Drawing.Size(1016, 734);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.pnlMiddleBack);
			this.Controls.Add(this.pnlLeft);
			this.Controls.Add(this.mainMenu);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.IsMdiContainer = true;
			this.KeyPreview = true;
			this.Name = "OverviewDBMain";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Gård oversigt";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.OverviewDBMain_Closing);
			this.Load += new System.EventHandler(this.OverviewDBMain_Load);
			((System.ComponentModel.ISupportInitialize)(this.mainMenu)).EndInit();
			this.pnlLeft.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.treeViewStables)).EndInit();
			this.pnlLeftTop.ResumeLayout(false);
			this.pnlMiddleBack.ResumeLayout(false);
			this.pnlMiddleFront.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void OverviewDBMain_Load(object sender, EventArgs e)
		{
	
		}

		/// <summary>
		/// The order matters. The language table is loaded before the panels are added, and
		/// updateLanguage runs after they exist so their controls get translated. dataOverview is
		/// added last and brought to the front, so it covers the alarm list.
		/// </summary>
		public void setData()
		{
			coh = ClientObjectHolder.Instance;
			coh.reloadHashLanguage();
			hashLanguage = ClientObjectHolder.Instance.getLanguage(ClientObjectHolder.Instance.getUser().Language, Name);
			

			alarms = new AlarmsCC();
			alarms.Dock = DockStyle.Fill;
			pnlMiddleFront.Controls.Add(alarms);

			dataOverview = new DataOverviewCC();
			dataOverview.Dock = DockStyle.Fill;
			pnlMiddleFront.Controls.Add(dataOverview);
			dataOverview.BringToFront();
			updateLanguage();


			FarmOverviewInterfaces.IFarmOverviewServiceInterface foi = OverviewDatabaseCommunicator.Instance.getOverviewInstance();

			cbFarm.Items.Clear();
			if(foi != null)
			{
				OverviewDatabaseCommunicator.Instance.setFarmOverviewDatabase(foi);
				navigation = OverviewDatabaseCommunicator.Instance.getFarmOverviewNavigation();
				// The combo ends with a blank entry and then "Alarmliste". The selection handler
				// treats only the last index as the alarm view.
				if(navigation != null)
				{
					foreach(FarmOverviewNavigation.Farm f in navigation.FarmsHt.Values)
					{	
						cbFarm.Items.Add(f);
					}
					cbFarm.Items.Add(" ");
					cbFarm.Items.Add("Alarmliste");
				}
				if(cbFarm.Items.Count > 0)
				{
					// Setting the index fires cbFarm_SelectedIndexChanged, which builds the tree
					// for the first farm. With no navigation the list stays empty and nothing is
					// selected.
					cbFarm.SelectedIndex = 0;
				}
			}
			else
			{
				GUI_Logger.Instance.logMessage("Message: Can't connect to overviewdatabase");
				MessageBox.Show("Can't connect");
			}

			if( ClientObjectHolder.Instance.HelpFileStr != "")		// If this is an empty string, the NameSpace was not even set in the property section, so will then be no help...
			{
				helpProvider1.HelpNamespace = ClientObjectHolder.Instance.HelpFileStr;
				helpProvider1.SetShowHelp(this,true);
				helpProvider1.SetHelpNavigator(this,HelpNavigator.Topic);
				helpProvider1.SetHelpKeyword(this,"Genereltommaster.htm");




			}

		}

		/// <summary>
		/// Also called directly by miSettings_Click with null arguments to rebuild the tree after
		/// the navigation data is reloaded. The blank separator entry matches neither branch, so
		/// choosing it only clears the search parameter lists.
		/// </summary>
		private void cbFarm_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.SuspendLayout();
			// The old farm's scale, section and group selections are emptied so they do not carry
			// over to the next farm.
			if(dataOverview!=null && dataOverview.SearchParams!=null)
			{
				if(dataOverview.SearchParams.Scales!= null)
					dataOverview.SearchParams.Scales.Clear();
				if(dataOverview.SearchParams.Sections!=null)
					dataOverview.SearchParams.Sections.Clear();
				if(dataOverview.SearchParams.Groups!=null)
					dataOverview.SearchParams.Groups.Clear();
			}
			if(cbFarm.SelectedIndex >= 0)
			{
				if(cbFarm.SelectedItem is FarmOverviewNavigation.Farm)
				{
                    treeViewStables.Items.Clear();
					alarms.Hide();
					dataOverview.Show();
					dataOverview.BringToFront();
						
					// The farm is looked up again by Id in the current navigation. After
					// miSettings_Click replaces navigation, the object stored in the combo can be
					// an older copy.
					FarmOverviewNavigation.Farm f = (FarmOverviewNavigation.Farm)navigation.FarmsHt[((FarmOverviewNavigation.Farm)cbFarm.SelectedItem).Id];
					if(hashLanguage.ContainsKey(strGroup))
						strGroup = hashLanguage[strGroup]+"";
					if(hashLanguage.ContainsKey(strSection))
						strSection = hashLanguage[strSection]+"";
					if(hashLanguage.ContainsKey(strScale))
						strScale = hashLanguage[strScale]+"";
					if(hashLanguage.ContainsKey(strNoGrouping))
						strNoGrouping = hashLanguage[strNoGrouping]+"";
					// The result for each controller has this shape: a "<id> - <name>" node, then
					// one node per grouping, then a scales container. A grouping with sections
					// holds a sections container at index 0 and a groups container at index 1.
					foreach(FarmOverviewNavigation.ProcessController pc in f.ProcessControllers)
					{
						Node pcNode = new Node(pc.Id + " - " + pc.PcName, 0);
						pcNode.Tag = pc;
						pcNode.Expanded = false;
						treeViewStables.Items.Add(pcNode);
						
						foreach(Grouping g in pc.Groupings)
						{
							// Grouping Id -1 is shown with the translated no-grouping text.
							if(g.Id == -1)
								g.Name = strNoGrouping;
							Node gN = new Node(g.Name);
							gN.Expanded = false;
							pcNode.Items.Add(gN);
							foreach(FarmOverviewNavigation.Section s in g.Sections)
							{
								if(gN.Items.Count == 0)
								{
									gN.Items.Add(new Node(strSection, 1));
									((Node)gN.Items[0]).Expanded = false;
								}
								Node node = new Node(s.Id + " - " + s.Name, 1);
								node.Tag = s;
								gN.Items[0].Items.Add(node);
							}

							foreach(FarmOverviewNavigation.Group group in g.Groups)
							{
								if(gN.Items.Count==0 || gN.Items.Count == 1)
								{
									gN.Items.Add(new Node(strGroup, 2));
									((Node)gN.Items[gN.Items.Count - 1]).Expanded = false;
								}
								Node node = new Node(group.Id+"", 2);
								node.Tag = group;
								gN.Items[gN.Items.Count - 1].Items.Add(node);
							}
					
						}
						Node sc2ConNode = new Node(strScale, 3);
						pcNode.Items.Add(sc2ConNode);
						sc2ConNode.Expanded = false;
						
						foreach(FarmOverviewNavigation.Scale sc2 in pc.Scales)
						{
							// Scales with ScaleId 0 get no node.
							if(sc2.ScaleId != 0)
							{
								Node sc2Node = new Node(sc2.ScaleId + "", 3);
								sc2Node.Tag = sc2;
								sc2ConNode.Items.Add(sc2Node);
							}
						}
					}
				}
				else if(cbFarm.SelectedIndex == cbFarm.Items.Count-1)
				{
					treeViewStables.Items.Clear();
					dataOverview.Hide();
					alarms.setData();
					alarms.Show();
					alarms.BringToFront();
				}
			}
			this.ResumeLayout();
		}

		/// <summary>
		/// Every click toggles the node's expansion. Section, group and scale nodes also toggle
		/// their selection. For example, clicking a section while two groups are bold first clears
		/// all lists and fonts, then bolds the section and adds it to sectionList.
		/// </summary>
		private void treeViewStables_ItemClick(object sender, SmartItemClickEventArgs e)
		{
			Node node = (Node) e.Item;
            
			if(!node.Expanded)
				node.Expanded = true;
			else
				node.Expanded = false;

			if(node.Tag is FarmOverviewNavigation.Section)
			{
				if(scaleList.Count > 0  ||  groupList.Count > 0)
				{
					clearSelection();
				}
				if(select(node))
				{
					sectionList.Add(node.Tag);
				}
				else
				{
					sectionList.Remove(node.Tag);
				}
			}
			else if(node.Tag is FarmOverviewNavigation.Group)
			{
				if(scaleList.Count > 0 || sectionList.Count > 0)
				{
					clearSelection();
				}

				if(select(node))
				{
					groupList.Add(node.Tag);
				}
				else
				{
					groupList.Remove(node.Tag);
				}
			}
			else if(node.Tag is FarmOverviewNavigation.Scale)
			{
				if(sectionList.Count > 0  ||  groupList.Count > 0)
				{
					clearSelection();
				}
				if(select(node))
				{
					scaleList.Add(node.Tag);
				}
				else
				{
					scaleList.Remove(node.Tag);
				}
			}
			else
			{
				// Untagged nodes (controllers, groupings, containers) clear the view. The check
				// below then shows it again if any selection remains.
				dataOverview.clearContent();
			}

			if(sectionList.Count > 0 || groupList.Count > 0 || scaleList.Count > 0)
			{
				// The query covers the ten days up to now, and the showData flag is true only when
				// scales are selected.
				FarmOverviewSearchParams searchParams = new FarmOverviewSearchParams(DateTime.Now.AddDays(-10), DateTime.Now, sectionList, groupList, scaleList);
				dataOverview.SearchParams = searchParams;
				dataOverview.showData(scaleList.Count > 0);
			}
			else
			{
				dataOverview.clearContent();
			}
		}

		/// <summary>
		/// The bold font is the node's selection state. The method flips it and returns the new
		/// state, true meaning selected.
		/// </summary>
		private bool select(Node node)
		{
			bool isSelected = node.Font.Bold;
			if(isSelected)
			{
				node.Font = new Font(node.Font, FontStyle.Regular);
				return false;
			}
			else
			{
				node.Font = new Font(node.Font, FontStyle.Bold);
				return true;
			}
		}
		/// <summary>
		/// Clears all three lists and unbolds every node in the tree, so lists and fonts stay in
		/// step.
		/// </summary>
		private void clearSelection()
		{
			sectionList.Clear();
			groupList.Clear();
			scaleList.Clear();
			foreach(Node child in treeViewStables.Items)
			{
				clearNode(child);
			}
		}

		private void clearNode(Node node)
		{
			node.Font = new Font(node.Font, FontStyle.Regular);
			foreach(Node child in node.Items)
			{
				clearNode(child);
			}
		}

		/// <summary>
		/// Closing hides the window and brings the start form back (OverviewDBMain_Closing).
		/// </summary>
		private void miClose_Click(object sender, SmartItemClickEventArgs e)
		{
			this.Close();
		}


		private void miAbout_Click(object sender, SmartItemClickEventArgs e)
		{
			AboutForm f = new AboutForm();
			f.ShowDialog();
		}

		/// <summary>
		/// Relies on the right-click handler having selected and bolded the group. Only the dates
		/// change, to the group's StartDate and EndDate, while the current lists stay as they are.
		/// </summary>
		private void miUseDates_Click(object sender, EventArgs e)
		{
			Node n = (Node) treeViewStables.SelectedItem;
			if(n != null && n.Tag != null)
			{
				if(n.Tag is FarmOverviewNavigation.Group)
				{
					FarmOverviewNavigation.Group group = (FarmOverviewNavigation.Group) n.Tag;
					
					if(sectionList.Count > 0 || groupList.Count > 0 || scaleList.Count > 0)
					{						
						FarmOverviewSearchParams searchParams = new FarmOverviewSearchParams(group.StartDate, group.EndDate, sectionList, groupList, scaleList);
						dataOverview.SearchParamsWithNewDates= searchParams;
						dataOverview.showData(scaleList.Count > 0);
					}
				}
			}
		}

		/// <summary>
		/// From a section node, the parent is the sections container and the grandparent is the
		/// grouping. The groups container is found by its text, and the group whose AutoId equals
		/// the section's GroupId is picked.
		/// </summary>
		private void miGotoGroup_Click(object sender, EventArgs e)
		{
			Node n = (Node) treeViewStables.SelectedItem;
			Node group = null;
			if(n != null && n.Tag != null)
			{
				if(n.Tag is FarmOverviewNavigation.Section)
				{
					FarmOverviewNavigation.Section section = (FarmOverviewNavigation.Section) n.Tag;
					Node gN = (Node) n.ParentItem.ParentItem;
					foreach(Node childs in gN.Items)
					{
						if(childs.Text == strGroup)
						{
							foreach(Node child in childs.Items)
							{
								if(child.Tag is FarmOverviewNavigation.Group)
								{
									FarmOverviewNavigation.Group g = (FarmOverviewNavigation.Group)child.Tag;
									if(g.AutoId == section.GroupId)
									{
										group = child;
										break;
									}
								}
							}
							break;
						}
					}
				}
			}

			if(group != null)
			{
				// Only scale or section selections are cleared, so groups already chosen stay
				// selected along with the new one.
				if(scaleList.Count > 0 || sectionList.Count > 0)
				{
					clearSelection();
				}
				((Node)group.ParentItem).Expanded = true;
				group.Selected = true;
				group.Font = new Font(group.Font, FontStyle.Bold);
				if(!groupList.Contains(group.Tag))
					groupList.Add(group.Tag);
				if(sectionList.Count > 0 || groupList.Count > 0 || scaleList.Count > 0)
				{						
					FarmOverviewSearchParams searchParams = new FarmOverviewSearchParams(DateTime.Now.AddDays(-10), DateTime.Now, sectionList, groupList , scaleList);
					dataOverview.SearchParams = searchParams;
					dataOverview.showData(scaleList.Count > 0);
				}
				else
				{
					dataOverview.clearContent();
				}
				
				
				
			}
		}

		/// <summary>
		/// On a right click on a group, the group is selected and bolded before its menu opens.
		/// This lets miUseDates_Click read it from SelectedItem. Section nodes only get the
		/// go-to-group menu.
		/// </summary>
		private void treeViewStables_ItemMouseDown(object sender, SmartItemMouseEventArgs e)
		{
			if(e.Button == MouseButtons.Right && e.Item != null && e.Item.Tag != null)
			{
				if(e.Item.Tag is FarmOverviewNavigation.Group)
				{
					Node n = (Node) e.Item;
					n.Selected = true;
					if(scaleList.Count > 0 || sectionList.Count > 0)
					{
						clearSelection();
					}
					n.Font = new Font(n.Font, FontStyle.Bold);
					if(!groupList.Contains(n.Tag))
						groupList.Add(n.Tag);
					contextMenuTreeView.Show(treeViewStables, new Point(e.X, e.Y));
				}
				if(e.Item.Tag is FarmOverviewNavigation.Section)
				{
					contextGotoGroup.Show(treeViewStables, new Point(e.X, e.Y));
				}
			}
		}

		/// <summary>
		/// The help topic points at the settings page while the dialog is open and is restored
		/// afterwards. The navigation is then reloaded and the tree rebuilt for the current combo
		/// selection.
		/// </summary>
		private void miSettings_Click(object sender, SmartItemClickEventArgs e)
		{
			helpProvider1.SetHelpKeyword(this,"Opsætning.htm");		
			SettingsDialogCC scc = new SettingsDialogCC(hashLanguage);
			scc.ShowDialog(this);
			helpProvider1.SetHelpKeyword(this,"Genereltommaster.htm");					// reset to default
			FarmOverviewInterfaces.IFarmOverviewServiceInterface foi = OverviewDatabaseCommunicator.Instance.getOverviewInstance();

			if(foi != null)
			{
				OverviewDatabaseCommunicator.Instance.setFarmOverviewDatabase(foi);
				navigation = OverviewDatabaseCommunicator.Instance.getFarmOverviewNavigation();

				cbFarm_SelectedIndexChanged(null, null);
			}
		}

		private void miHelpIndex_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				// Help only opens when setData stored a help namespace. F1 then shows whichever
				// topic keyword is current.
				string hothpath = helpProvider1.HelpNamespace;
				string kwperform ="";
    
				kwperform  = helpProvider1.GetHelpKeyword(this);
    

				if(hothpath!=null)
				{
					if(hothpath != "")	// If this is an empty string, no help namespace was set, so there is no help
						Help.ShowHelp(this, hothpath,HelpNavigator.Topic,kwperform);
				}
			}
			catch(Exception ex)
			{
				GUI_Logger.Instance.logMessage("Message: "+ex.Message+"\nStackTrace: "+ex.StackTrace);
				MessageBox.Show(ex.StackTrace);
			}

		}

		/// <summary>
		/// The close is cancelled, so the form and its state survive to be shown again from
		/// StartForm.
		/// </summary>
		private void OverviewDBMain_Closing(object sender, CancelEventArgs e)
		{
				
			e.Cancel = true;
			Hide();
			StartForm.Instance.Show();

		}

		/// <summary>
		/// Returns six translated grid context texts in a fixed order. If one lookup fails, the
		/// list holds only the texts read before it.
		/// </summary>
		public static ArrayList getGridContextLanguage()
		{
			ArrayList ret = new ArrayList();
			try
			{
				ret.Add(ClientObjectHolder.Instance.getConstText(CLIENT_LANGUAGE.A0646, ClientObjectHolder.Instance.getUser().Language).ToString());
				ret.Add(ClientObjectHolder.Instance.getConstText(CLIENT_LANGUAGE.A0647, ClientObjectHolder.Instance.getUser().Language).ToString());
				ret.Add(ClientObjectHolder.Instance.getConstText(CLIENT_LANGUAGE.A0648, ClientObjectHolder.Instance.getUser().Language).ToString());
				ret.Add(ClientObjectHolder.Instance.getConstText(CLIENT_LANGUAGE.A0649, ClientObjectHolder.Instance.getUser().Language).ToString());
				ret.Add(ClientObjectHolder.Instance.getConstText(CLIENT_LANGUAGE.A0650, ClientObjectHolder.Instance.getUser().Language).ToString());
				ret.Add(ClientObjectHolder.Instance.getConstText(CLIENT_LANGUAGE.A0653, ClientObjectHolder.Instance.getUser().Language).ToString());
			}
			catch(Exception ex)
			{
				//This exception gives a bigger errormessage if its a DataValidatingException
				if(ex!=null && ex is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else if(ex!=null && ex.InnerException!=null && ex.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else
				{
					//default
					GUI_Logger.Instance.logMessage("Message: "+ex.Message+"\nStackTrace: "+ex.StackTrace);
					MessageBox.Show(ex.Message, "Error",
						MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			return ret;
		}
	}
}
