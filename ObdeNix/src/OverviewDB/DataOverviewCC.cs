/*
 * Displays a from/to date range and a tab strip that switches between chart controls for feed,
 * water, temperature, dead animals and pH inside a shared fill panel. A caller stores a
 * FarmOverviewSearchParams through SearchParams or SearchParamsWithNewDates, then calls
 * showData(bool). That call toggles tab visibility, queries the database through retrieveData, and
 * shows one chart control, recording it in lastDataControl. Changing either date picker writes the
 * date into searchParams, queries again and refreshes lastDataControl. Picker changes are ignored
 * until searchParams is set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Lanrarex.Ixvario.OverviewDB.SharedClasses;
using Lanrarex.Ixvario.UI.ComInterface;


namespace Lanrarex.Ixvario.UI.OverviewDB
{
	#region DataOverviewCC class
	/// <summary>
	/// This UserControl display the mainview of the OverviewDB with DateTime and all the charts.
	/// It has properties to only fetch data from the database once.
	/// </summary>
	public class DataOverviewCC : System.Windows.Forms.UserControl
	{
        #region Members
		#region Controls
       
        private System.Windows.Forms.Panel pnlFill;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblFromDate;
        private System.Windows.Forms.Label lblToDate;
        private Xceed.Editors.WinDatePicker datePickerFrom;
        private Xceed.Editors.WinButton dropDownButton1;
        private Xceed.Editors.WinDatePicker datePickerTo;
        private Xceed.SmartUI.Controls.TabStrip.SmartTabStrip smartTabStrip1;
        private Xceed.SmartUI.Controls.TabStrip.Tab tabFeed;
        private Xceed.SmartUI.Controls.TabStrip.Tab tabWater;
        private Xceed.SmartUI.Controls.TabStrip.Tab tabTemperature;
        private Xceed.SmartUI.Controls.TabStrip.Tab tabPH;
        private Xceed.SmartUI.Controls.TabStrip.Tab tabDead;
		#endregion


		#region Miscellaneous

		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Shared query state read by retrieveData and written by the picker handlers; null until a
		/// SearchParams setter runs.
		/// </summary>
		private FarmOverviewSearchParams searchParams;

		/// <summary>
		/// Each chart control is created once and reused; it is added to pnlFill the first time it
		/// is shown.
		/// </summary>
		private DataFeedCC dataFeedCC = new DataFeedCC();
		private DataWaterCC dataWaterCC = new DataWaterCC();
		private DataTemperatureCC dataTemperatureCC = new DataTemperatureCC();
		private DataDeadCC dataDeadCC = new DataDeadCC();
		private DataPHCC dataPHCC = new DataPHCC();
        private Xceed.Editors.WinButton winButton1;
		/// <summary>
		/// The chart currently shown, and the one the picker handlers refresh.
		/// </summary>
		private DataSuperCC lastDataControl =  null;
		#endregion

		#endregion
		#region Constructors
		public DataOverviewCC()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
            // Default range is ten days ending now, e.g. now the 20th gives from the 10th. These
            // assignments raise ValueChanged, but searchParams is still null, so the handlers do
            // nothing.
            datePickerTo.Value = DateTime.Now;
            datePickerFrom.Value = DateTime.Now.AddDays(-10.0);
            //Remove unwanted buttons
            datePickerTo.DropDownControl.NoneButton.Visible = false;
            datePickerTo.DropDownControl.TodayButton.Visible = false;
            datePickerFrom.DropDownControl.NoneButton.Visible = false;
            datePickerFrom.DropDownControl.TodayButton.Visible = false;
            // Start on the feed chart, so the picker handlers always have a control to refresh.
            lastDataControl = dataFeedCC;
		}

        #endregion
		#region Methods
        #region Proprties

        #region Setting searchparams + rettrieveing data from database
        /// <summary>
        /// Sets and gets the Search Parameters. Setting takes the dates from the date pickers.
        /// </summary>
        public FarmOverviewSearchParams SearchParams
        {
            get
            {
                return searchParams;
            }
            set
            {
                searchParams = value;
                // The passed object is changed in place: any dates it carried are replaced by the
                // pickers' current dates.
                searchParams.From = datePickerFrom.Value; 
                searchParams.To = datePickerTo.Value;
            }
        }

        /// <summary>
        /// Sets and gets the search Params - setting updates the date pickers with their dates.
        /// </summary>
        public FarmOverviewSearchParams SearchParamsWithNewDates
        {
            get
            {
                return searchParams;
            }
            // Each picker assignment raises its ValueChanged handler. Because searchParams is
            // already set, the handler copies the date back and may refetch data. When the new
            // from-date lies after the current to-date, To is assigned first so neither clamp fires.
            set
            {
                searchParams = value;
                // Example: pickers show 1–10 January and new params hold 15–20 January. To becomes
                // 20 first, then From 15 is not after 20, so it is kept.
                if (searchParams.From > datePickerTo.Value)
                    datePickerTo.Value = searchParams.To;
                datePickerFrom.Value = searchParams.From;
                datePickerTo.Value = searchParams.To;
            }
        }

        #endregion

        /// <summary>
        /// Gets and sets the lastdatacontrol
        /// </summary>
        public DataSuperCC LastDataControl
        {
            get
            {
                return lastDataControl;
            }
            set
            {
                // Setting this only changes which chart showData(false) reopens and which one the
                // pickers refresh; it does not display it.
                lastDataControl = value;
            }
        }

        #endregion
		#region Dispose


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Managed components are released only on an explicit Dispose, not from a finalizer.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
		#endregion
		#region Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.smartTabStrip1 = new Xceed.SmartUI.Controls.TabStrip.SmartTabStrip(this.components);
            this.tabFeed = new Xceed.SmartUI.Controls.TabStrip.Tab("Foder");
            this.tabWater = new Xceed.SmartUI.Controls.TabStrip.Tab("Vandforbrug");
            this.tabTemperature = new Xceed.SmartUI.Controls.TabStrip.Tab("Temperatur");
            this.tabDead = new Xceed.SmartUI.Controls.TabStrip.Tab("Døde grise");
            this.tabPH = new Xceed.SmartUI.Controls.TabStrip.Tab("PH");
            this.pnlFill = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.datePickerTo = new Xceed.Editors.WinDatePicker();
            this.winButton1 = new Xceed.Editors.WinButton();
            this.datePickerFrom = new Xceed.Editors.WinDatePicker();
            this.dropDownButton1 = new Xceed.Editors.WinButton();
            this.lblToDate = new System.Windows.Forms.Label();
            this.lblFromDate = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.smartTabStrip1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.datePickerTo)).BeginInit();
            this.datePickerTo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.datePickerFrom)).BeginInit();
            this.datePickerFrom.SuspendLayout();
            this.SuspendLayout();
            // 
            // smartTabStrip1
            // 
            this.smartTabStrip1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.smartTabStrip1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.smartTabStrip1.Items.AddRange(new object[] {
            this.tabFeed,
            this.tabWater,
            this.tabTemperature,
            this.tabDead,
            this.tabPH});
            this.smartTabStrip1.Location = new System.Drawing.Point(0, 427);
            this.smartTabStrip1.Name = "smartTabStrip1";
            this.smartTabStrip1.Size = new System.Drawing.Size(752, 21);
            this.smartTabStrip1.TabIndex = 0;
            this.smartTabStrip1.Text = "smartTabStrip1";
            // 
            // tabFeed
            // 
            this.tabFeed.Tag = "tabFeed";
            this.tabFeed.Text = "Foder";
            this.tabFeed.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.tabFeed_Click);
            // 
            // tabWater
            // 
            this.tabWater.Tag = "tabWater";
            this.tabWater.Text = "Vandforbrug";
            this.tabWater.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.tabWater_Click);
            // 
            // tabTemperature
            // 
            this.tabTemperature.Tag = "tabTemperature";
            this.tabTemperature.Text = "Temperatur";
            this.tabTemperature.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.tabTemperatur_Click);
            // 
            // tabDead
            // 
            this.tabDead.Tag = "tabDead";
            this.tabDead.Text = "Døde grise";
            this.tabDead.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.tabDead_Click);
            // 
            // tabPH
            // 
            this.tabPH.Tag = "tabPH";
            this.tabPH.Text = "PH";
            this.tabPH.Visible = false;
            this.tabPH.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.tabPH_Click);
            // 
            // pnlFill
            // 
            this.pnlFill.BackColor = System.Drawing.SystemColors.Control;
            this.pnlFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFill.Location = new System.Drawing.Point(0, 48);
            this.pnlFill.Name = "pnlFill";
            this.pnlFill.Size = new System.Drawing.Size(752, 379);
            this.pnlFill.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.MediumSeaGreen;
            this.panel1.Controls.Add(this.datePickerTo);
            this.panel1.Controls.Add(this.datePickerFrom);
            this.panel1.Controls.Add(this.lblToDate);
            this.panel1.Controls.Add(this.lblFromDate);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(752, 48);
            this.panel1.TabIndex = 0;
            // 
            // datePickerTo
            // 
            this.datePickerTo.Controls.Add(this.datePickerTo.TextBoxArea);
            this.datePickerTo.Controls.Add(this.winButton1);
            this.datePickerTo.DropDownButton = this.winButton1;
            // 
            // datePickerTo.DropDownControl
            // 
            this.datePickerTo.DropDownControl.Controls.Add(this.datePickerTo.DropDownControl.MonthHeader.PreviousButton);
            this.datePickerTo.DropDownControl.Controls.Add(this.datePickerTo.DropDownControl.MonthHeader.NextButton);
            this.datePickerTo.DropDownControl.Controls.Add(this.datePickerTo.DropDownControl.MonthHeader.TitleButton);
            this.datePickerTo.DropDownControl.FirstMonth = new System.DateTime(2005, 12, 1, 0, 0, 0, 0);
            this.datePickerTo.DropDownControl.Margins = new Xceed.Editors.Margins(1, 1, 1, 17);
            this.datePickerTo.DropDownControl.MonthHeader.Height = 17;
            this.datePickerTo.DropDownControl.MonthHeader.NextButton.BackColor = System.Drawing.SystemColors.Control;
            this.datePickerTo.DropDownControl.MonthHeader.NextButton.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.Transparent8, Xceed.Editors.ButtonImageType.FrameBlackLineRight);
            this.datePickerTo.DropDownControl.MonthHeader.NextButton.CanSelect = false;
            this.datePickerTo.DropDownControl.MonthHeader.NextButton.Location = new System.Drawing.Point(0, 0);
            this.datePickerTo.DropDownControl.MonthHeader.NextButton.Name = "";
            this.datePickerTo.DropDownControl.MonthHeader.NextButton.Size = new System.Drawing.Size(11, 23);
            this.datePickerTo.DropDownControl.MonthHeader.NextButton.TabIndex = 1;
            this.datePickerTo.DropDownControl.MonthHeader.NextButton.Visible = false;
            this.datePickerTo.DropDownControl.MonthHeader.PreviousButton.BackColor = System.Drawing.SystemColors.Control;
            this.datePickerTo.DropDownControl.MonthHeader.PreviousButton.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.Transparent7, Xceed.Editors.ButtonImageType.FrameBlackLineLeft);
            this.datePickerTo.DropDownControl.MonthHeader.PreviousButton.CanSelect = false;
            this.datePickerTo.DropDownControl.MonthHeader.PreviousButton.Location = new System.Drawing.Point(0, 0);
            this.datePickerTo.DropDownControl.MonthHeader.PreviousButton.Name = "";
            this.datePickerTo.DropDownControl.MonthHeader.PreviousButton.Size = new System.Drawing.Size(11, 23);
            this.datePickerTo.DropDownControl.MonthHeader.PreviousButton.TabIndex = 2;
            this.datePickerTo.DropDownControl.MonthHeader.PreviousButton.Visible = false;
            this.datePickerTo.DropDownControl.MonthHeader.TitleButton.BackColor = System.Drawing.SystemColors.Control;
            this.datePickerTo.DropDownControl.MonthHeader.TitleButton.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.Transparent2, Xceed.Editors.ButtonImageType.None);
            this.datePickerTo.DropDownControl.MonthHeader.TitleButton.CanSelect = false;
            this.datePickerTo.DropDownControl.MonthHeader.TitleButton.Location = new System.Drawing.Point(0, 0);
            this.datePickerTo.DropDownControl.MonthHeader.TitleButton.Name = "";
            this.datePickerTo.DropDownControl.MonthHeader.TitleButton.TabIndex = 0;
            this.datePickerTo.DropDownControl.MonthHeader.TitleButton.Visible = false;
            this.datePickerTo.DropDownControl.SelectedDate = new System.DateTime(2005, 12, 14, 0, 0, 0, 0);
            this.datePickerTo.DropDownControl.TabIndex = 0;
            this.datePickerTo.DropDownControl.Visible = false;
            this.datePickerTo.DropDownControl.WeekDaysHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.datePickerTo.Location = new System.Drawing.Point(96, 24);
            this.datePickerTo.Name = "datePickerTo";
            this.datePickerTo.SideButtons.Add(this.winButton1);
            this.datePickerTo.TabIndex = 3;
            this.datePickerTo.TextBoxArea.Name = "";
            this.datePickerTo.TextBoxArea.SelectOnFocus = false;
            this.datePickerTo.TextBoxArea.TabIndex = 0;
            this.datePickerTo.TextBoxArea.Text = "14-12-2005";
            this.datePickerTo.Value = new System.DateTime(2005, 12, 14, 0, 0, 0, 0);
            this.datePickerTo.ValueChanged += new System.EventHandler(this.datePickerTo_ValueChanged);
            // 
            // winButton1
            // 
            this.winButton1.BackColor = System.Drawing.SystemColors.Control;
            this.winButton1.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.Transparent2, Xceed.Editors.ButtonImageType.PopupArrow3Down);
            this.winButton1.CanSelect = false;
            this.winButton1.CausesValidation = false;
            this.winButton1.Dock = System.Windows.Forms.DockStyle.Right;
            this.winButton1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.winButton1.Location = new System.Drawing.Point(61, 0);
            this.winButton1.Name = "winButton1";
            this.winButton1.Size = new System.Drawing.Size(17, 18);
            this.winButton1.TabIndex = 1;
            // 
            // datePickerFrom
            // 
            this.datePickerFrom.Controls.Add(this.datePickerFrom.TextBoxArea);
            this.datePickerFrom.Controls.Add(this.dropDownButton1);
            this.datePickerFrom.DropDownButton = this.dropDownButton1;
            // 
            // datePickerFrom.DropDownControl
            // 
            this.datePickerFrom.DropDownControl.Controls.Add(this.datePickerFrom.DropDownControl.MonthHeader.PreviousButton);
            this.datePickerFrom.DropDownControl.Controls.Add(this.datePickerFrom.DropDownControl.MonthHeader.NextButton);
            this.datePickerFrom.DropDownControl.Controls.Add(this.datePickerFrom.DropDownControl.MonthHeader.TitleButton);
            this.datePickerFrom.DropDownControl.FirstMonth = new System.DateTime(2005, 12, 1, 0, 0, 0, 0);
            this.datePickerFrom.DropDownControl.Margins = new Xceed.Editors.Margins(1, 1, 1, 17);
            this.datePickerFrom.DropDownControl.MonthHeader.Height = 17;
            this.datePickerFrom.DropDownControl.MonthHeader.NextButton.BackColor = System.Drawing.SystemColors.Control;
            this.datePickerFrom.DropDownControl.MonthHeader.NextButton.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.Transparent8, Xceed.Editors.ButtonImageType.FrameBlackLineRight);
            this.datePickerFrom.DropDownControl.MonthHeader.NextButton.CanSelect = false;
            this.datePickerFrom.DropDownControl.MonthHeader.NextButton.Location = new System.Drawing.Point(0, 0);
            this.datePickerFrom.DropDownControl.MonthHeader.NextButton.Name = "";
            this.datePickerFrom.DropDownControl.MonthHeader.NextButton.Size = new System.Drawing.Size(11, 23);
            this.datePickerFrom.DropDownControl.MonthHeader.NextButton.TabIndex = 1;
            this.datePickerFrom.DropDownControl.MonthHeader.NextButton.Visible = false;
            this.datePickerFrom.DropDownControl.MonthHeader.PreviousButton.BackColor = System.Drawing.SystemColors.Control;
            this.datePickerFrom.DropDownControl.MonthHeader.PreviousButton.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.Transparent7, Xceed.Editors.ButtonImageType.FrameBlackLineLeft);
            this.datePickerFrom.DropDownControl.MonthHeader.PreviousButton.CanSelect = false;
            this.datePickerFrom.DropDownControl.MonthHeader.PreviousButton.Location = new System.Drawing.Point(0, 0);
            this.datePickerFrom.DropDownControl.MonthHeader.PreviousButton.Name = "";
            this.datePickerFrom.DropDownControl.MonthHeader.PreviousButton.Size = new System.Drawing.Size(11, 23);
            this.datePickerFrom.DropDownControl.MonthHeader.PreviousButton.TabIndex = 2;
            this.datePickerFrom.DropDownControl.MonthHeader.PreviousButton.Visible = false;
            this.datePickerFrom.DropDownControl.MonthHeader.TitleButton.BackColor = System.Drawing.SystemColors.Control;
            this.datePickerFrom.DropDownControl.MonthHeader.TitleButton.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.Transparent2, Xceed.Editors.ButtonImageType.None);
            this.datePickerFrom.DropDownControl.MonthHeader.TitleButton.CanSelect = false;
            this.datePickerFrom.DropDownControl.MonthHeader.TitleButton.Location = new System.Drawing.Point(0, 0);
            this.datePickerFrom.DropDownControl.MonthHeader.TitleButton.Name = "";
            this.datePickerFrom.DropDownControl.MonthHeader.TitleButton.TabIndex = 0;
            this.datePickerFrom.DropDownControl.MonthHeader.TitleButton.Visible = false;
            this.datePickerFrom.DropDownControl.SelectedDate = new System.DateTime(2005, 12, 14, 0, 0, 0, 0);
            this.datePickerFrom.DropDownControl.TabIndex = 0;
            this.datePickerFrom.DropDownControl.WeekDaysHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.datePickerFrom.Location = new System.Drawing.Point(3, 24);
            this.datePickerFrom.Name = "datePickerFrom";
            this.datePickerFrom.SideButtons.Add(this.dropDownButton1);
            this.datePickerFrom.TabIndex = 2;
            this.datePickerFrom.TextBoxArea.Name = "";
            this.datePickerFrom.TextBoxArea.SelectOnFocus = false;
            this.datePickerFrom.TextBoxArea.TabIndex = 0;
            this.datePickerFrom.TextBoxArea.Text = "14-12-2005";
            this.datePickerFrom.Value = new System.DateTime(2005, 12, 14, 0, 0, 0, 0);
            this.datePickerFrom.ValueChanged += new System.EventHandler(this.datePickerFrom_ValueChanged);
            // 
            // dropDownButton1
            // 
            this.dropDownButton1.BackColor = System.Drawing.SystemColors.Control;
            this.dropDownButton1.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.Transparent2, Xceed.Editors.ButtonImageType.PopupArrow3Down);
            this.dropDownButton1.CanSelect = false;
            this.dropDownButton1.CausesValidation = false;
            this.dropDownButton1.Dock = System.Windows.Forms.DockStyle.Right;
            this.dropDownButton1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dropDownButton1.Location = new System.Drawing.Point(61, 0);
            this.dropDownButton1.Name = "dropDownButton1";
            this.dropDownButton1.Size = new System.Drawing.Size(17, 18);
            this.dropDownButton1.TabIndex = 1;
            // 
            // lblToDate
            // 
            this.lblToDate.Location = new System.Drawing.Point(96, 8);
            this.lblToDate.Name = "lblToDate";
            this.lblToDate.Size = new System.Drawing.Size(70, 23);
            this.lblToDate.TabIndex = 1;
            this.lblToDate.Text = "To:";
            // 
            // lblFromDate
            // 
            this.lblFromDate.Location = new System.Drawing.Point(3, 8);
            this.lblFromDate.Name = "lblFromDate";
            this.lblFromDate.Size = new System.Drawing.Size(70, 23);
            this.lblFromDate.TabIndex = 0;
            this.lblFromDate.Text = "From:";
            // 
            // DataOverviewCC
            // 
            this.Controls.Add(this.pnlFill);
            this.Controls.Add(this.smartTabStrip1);
            this.Controls.Add(this.panel1);
            this.Name = "DataOverviewCC";
            this.Size = new System.Drawing.Size(752, 448);
            ((System.ComponentModel.ISupportInitialize)(this.smartTabStrip1)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.datePickerTo)).EndInit();
            this.datePickerTo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.datePickerFrom)).EndInit();
            this.datePickerFrom.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
		#region Private methods
		/// <summary>
		/// Shows data by inserting the dataControl into the controlPanel.
		/// </summary>
		/// <param name="dataControl">the user conttrol which will be shown</param>
		private void showData(DataSuperCC dataControl)
		{
			// A null control leaves the display unchanged.
			if (dataControl != null)
			{
				hideTabs(dataControl is DataPHCC);  // only the pH tab is shown for the pH control

				// Hide every other user control in the panel, so only one chart is visible at a
				// time.
				foreach(Control c in pnlFill.Controls)
				{
					if(c is UserControl && c!=dataControl)
						c.Hide();	
				}

				// setData runs on every show, so switching back to a tab refreshes a chart that
				// was shown before.
				dataControl.setData();
				dataControl.Dock = DockStyle.Fill;
					
				// Add the control only once; later shows reuse the same instance.
				if(!pnlFill.Controls.Contains(dataControl)) 
				{
					pnlFill.Controls.Add(dataControl);
				}
				dataControl.Show();
				lastDataControl = dataControl;

				// Visible is false while any parent is hidden, so the help keyword changes only
				// when the chart is actually on screen.
				if(lastDataControl!=null && lastDataControl.Visible)    // set HelpProvider on topctrol
				{
					if(lastDataControl is DataDeadCC)
					{
                        // The keyword is set on the top-level window, so help requested anywhere
                        // in it opens the page for the current chart.
                        OverviewDBMain.Instance.helpProvider1.SetHelpKeyword(this.TopLevelControl, "Dødegrise.htm");
					}
					else if(lastDataControl is DataFeedCC)
					{
                        OverviewDBMain.Instance.helpProvider1.SetHelpKeyword(this.TopLevelControl, "Foderforbrug.htm");
					}
					else if(lastDataControl is DataWaterCC)
					{             
                        OverviewDBMain.Instance.helpProvider1.SetHelpKeyword(this.TopLevelControl, "Vandforbrug.htm");
					}
					else if(lastDataControl is DataTemperatureCC)
					{
                        OverviewDBMain.Instance.helpProvider1.SetHelpKeyword(this.TopLevelControl, "Temperatur.htm");
					}
					else if(lastDataControl is DataPHCC)
					{
                        OverviewDBMain.Instance.helpProvider1.SetHelpKeyword(this.TopLevelControl, "PH.htm");
					}
				}
			}
		}

		/// <summary>
		/// Retrieves data from the database for the current search parameters.
		/// Shows a message and closes the parent form if the connection is lost.
		/// </summary>
		private void retrieveData()
		{
            // A null result is taken as a lost database connection.
            FarmOverviewResult results =  OverviewDatabaseCommunicator.Instance.getResults(searchParams);
            if (results == null)
            {
                // Concatenating with "" turns a null lookup into an empty string, so the built-in
                // fallback text below applies.
                string message = "" + OverviewDBMain.hashLanguage["ERROR_LOSTCONNECTION"];
                if (message == "")
                    message = "Connection lost - closing ObdeNix Master";
                // After the message, the direct parent is cast to Form and closed, so this control
                // must sit directly in a Form.
                MessageBox.Show(message);
                ((Form)this.Parent).Close();
            }
		}

        #endregion
        #region Public methods
        /// <summary>
        /// Shows data in the UserControl streched full screen.
        /// </summary>
        /// <param name="scale">True if scale data (pH) is to be shown.</param>
		public void showData(bool scale)
		{
			// Hide or show tabs first, so the tab selected below is visible.
			hideTabs(scale);
			retrieveData();
			
			if(scale)
			{
				// Mark the pH tab as selected, then display the pH chart.
				tabPH.Selected = true;
				showData(dataPHCC);
			}
			else
			{
				// The pH tab is hidden in this mode, so when the last chart was pH or none was
				// shown, fall back to feed; otherwise reopen the previous chart.
				if(lastDataControl==null || (lastDataControl != null && lastDataControl is DataPHCC))		// open on feed
				{
					tabFeed.Selected = true;
					showData(dataFeedCC);
				}
				else
					showData(lastDataControl);
			}
		}

        /// <summary>
        /// hides or shows tabs with controls
        /// </summary>
        /// <param name="isScale">if scale tabs feed, wahter, temperatur, dead hides else tab pH hides
        /// </param>
		private void hideTabs(bool isScale)
		{
			// Exactly one group of tabs is visible: pH alone, or the other four.
			tabPH.Visible = isScale;
			tabFeed.Visible = !isScale;
			tabDead.Visible = !isScale;
			tabTemperature.Visible = !isScale;
			tabWater.Visible = !isScale;
		}

        /// <summary>
        /// Hides content (if not shown) - and sets master help
        /// </summary>
		public void clearContent()
		{
			// Every child of the panel is hidden, including non-chart controls; the next showData
			// makes one chart visible again.
			foreach(Control c in pnlFill.Controls)
				c.Visible=false;
            // With no chart shown, the window falls back to the general help page.
            OverviewDBMain.Instance.helpProvider1.SetHelpKeyword(this.TopLevelControl, "Genereltommaster.htm");
		}

        #endregion
		#region Eventhandling methods
		#region Tabclick methods
		/// <summary>
		/// Tab clicks show a chart using setData only; they do not query the database again.
		/// </summary>
		private void tabFeed_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			showData(dataFeedCC);
		}

		private void tabWater_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			showData(dataWaterCC);
		}

		private void tabTemperatur_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			showData(dataTemperatureCC);
		}

		private void tabPH_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			showData(dataPHCC);
		}

		private void tabDead_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			showData(dataDeadCC);
		}
        #endregion

		#region Datepickerclick methods
        /// <summary>
        /// Eventhandler when from-date is selected.
        /// </summary>
        private void datePickerFrom_ValueChanged(object sender, EventArgs e)
        {
            // Changes made before search parameters exist, such as the constructor's defaults, are
            // ignored.
            if (searchParams != null)
            {
                if (datePickerFrom.Value > datePickerTo.Value && SearchParams != null)
                {
                    // Clamp: a from-date of the 15th with a to-date of the 10th becomes the 10th.
                    // This assignment raises this handler again. The nested call stores and
                    // fetches, then this call continues and fetches again with the same date.
                    datePickerFrom.Value = datePickerTo.Value;
                }
                // Dates whose year has fewer than four digits, e.g. 205, are neither stored nor
                // queried.
                if (searchParams != null && datePickerFrom.Value.Year.ToString().Length == 4)
                {	// only when the year is fully entered

                    searchParams.From = datePickerFrom.Value;
                    retrieveData();
                    // Only the chart currently shown is refreshed; other charts get new data
                    // through showData when their tab is next clicked.
                    lastDataControl.setData();
                }
                
            }
        }

        /// <summary>
        /// Evenethandles when dates toDate is dates is changed.
        /// </summary>
		private void datePickerTo_ValueChanged(object sender, EventArgs e)
		{
            if (searchParams != null)
            {
                // Mirrors the from-date handler: a to-date of the 5th with a from-date of the 10th
                // becomes the 10th, and the assignment re-enters this handler.
                if (datePickerTo.Value < datePickerFrom.Value && SearchParams != null)
                {
                    datePickerTo.Value = datePickerFrom.Value;
                }
                if (searchParams != null && datePickerTo.Value.Year.ToString().Length == 4)
                {	// only when the year is fully entered
                    // Store the to-date, query again, and refresh the current chart, in the same
                    // order as the from-date handler.
                    searchParams.To = datePickerTo.Value;
                    retrieveData();
                    lastDataControl.setData();
                }
            }
		}
		#endregion

		#endregion

		#endregion
	}
	#endregion
}
