/*
 * Shows how much of each component one section uses, as an editable grid beside a bar chart, for
 * the section picked in a combo. setData builds the combo from the section definitions, copies the
 * chosen section's component entries into the shared EntityHolder list, and then builds the grid
 * and draws the chart from that list. Picking another section, an outside section-update event or
 * a saved Amount edit all reload or redraw from the same list. The isEditing flag stops those
 * reloads from re-entering one another, and Monitor locks on the list and the grid guard the reads
 * and writes.
 */
namespace Lanrarex.Ixvario.UI.Data
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Reflection;
	using Lanrarex.Ixvario.PDBServer.BusinessEntities;
	using SoftwareFX.ChartFX;
    using System.Threading;
	using Lanrarex.Ixvario.UI.Chart;
    using Lanrarex.Ixvario.UI.Grid;
    using Lanrarex.Ixvario.UI.Util;
    using Xceed.Grid;

	/// <summary>
	/// Shows the component consumption per section in a grid and a chart.
	/// </summary>
	public class ComponentPerSectionCC : SuperCC
    {
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Panel pnlTop;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label lblSection;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel pnlChart;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel4;
		private Lanrarex.Ixvario.UI.Grid.Grid grid1;
		public Janus.Windows.GridEX.EditControls.MultiColumnCombo cbSection;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
       
        /// <summary>
        /// Bar chart that shares its data with the grid; its points carry component ids so a click
        /// on a bar can select the matching grid row.
        /// </summary>
        Lanrarex.Ixvario.UI.Chart.Chart chart1;

        /// <summary>
        /// True while a load or rebuild runs. cbSection_TextChanged does nothing while it is set,
        /// so code that sets the combo value here does not start a second load.
        /// </summary>
        private bool isEditing = false;
		
        /// <summary>
        /// Last column layout read from the grid; it is also stored on the user as
        /// Guisettings_comp_per_section.
        /// </summary>
        string gridSettings = "";

        /// <summary>
        /// Runs buildGridInvokerDef for updates to a section other than the one shown. Assigned in
        /// setData before the section-update handler is subscribed.
        /// </summary>
        private MethodInvoker methodInvokerOnlyDef;
        /// <summary>
        /// Runs buildGridInvoker for updates to the section currently shown. Assigned in setData
        /// before the section-update handler is subscribed.
        /// </summary>
        private MethodInvoker methodInvoker;
       

		public ComponentPerSectionCC()
        {
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			this.Tag = "P_componentpersectionCC";

           
            // A click on a bar selects the grid row for the same component.
            chart1.chartfx.MouseDown += new MouseEventHandlerX(chartfx_MouseDown);

            //grid events
            grid1.cellValidationErrorEvent += new Lanrarex.Ixvario.UI.Grid.Grid.CellValidationErrorDelegate(grid1_cellValidationErrorEvent);
            grid1.rowValidationErrorEvent += new Lanrarex.Ixvario.UI.Grid.Grid.RowValidationErrorDelegate(grid1_rowValidationErrorEvent);
            // An edited cell is written back to its ComponentPerSection entity and sent to the
            // server.
            grid1.cellValueChangedEvent += new Lanrarex.Ixvario.UI.Grid.Grid.CellValueChangedDelegate(grid1_cellValueChangedEvent);
		}


		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            Janus.Windows.GridEX.GridEXLayout cbSection_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblSection = new System.Windows.Forms.Label();
            this.cbSection = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.grid1 = new Lanrarex.Ixvario.UI.Grid.Grid();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.pnlChart = new System.Windows.Forms.Panel();
            this.chart1 = new Lanrarex.Ixvario.UI.Chart.Chart();
            this.panel1.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.pnlChart.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 504);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1000, 48);
            this.panel1.TabIndex = 7;
            this.panel1.TabStop = true;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnClose.Location = new System.Drawing.Point(16, 13);
            this.btnClose.Name = "btnClose";
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.groupBox1);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(1000, 48);
            this.pnlTop.TabIndex = 8;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.groupBox1.Controls.Add(this.lblSection);
            this.groupBox1.Controls.Add(this.cbSection);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1000, 48);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // lblSection
            // 
            this.lblSection.AutoSize = true;
            this.lblSection.Location = new System.Drawing.Point(8, 18);
            this.lblSection.Name = "lblSection";
            this.lblSection.Size = new System.Drawing.Size(61, 16);
            this.lblSection.TabIndex = 0;
            this.lblSection.Text = "Section no.";
            // 
            // cbSection
            // 
            this.cbSection.BackColor = System.Drawing.SystemColors.Window;
            this.cbSection.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.cbSection.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            cbSection_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage /><GridLineColor>ControlText</GridLineColor><GridLineStyle>Solid</GridLineStyle><AllowEdit>False</AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection><ScrollBars>Vertical</ScrollBars></GridEXLayoutData>";
            this.cbSection.DesignTimeLayout = cbSection_DesignTimeLayout;
            this.cbSection.DisplayMember = "";
            this.cbSection.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbSection.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Top;
            this.cbSection.Location = new System.Drawing.Point(128, 16);
            this.cbSection.Name = "cbSection";
            this.cbSection.Size = new System.Drawing.Size(64, 20);
            this.cbSection.TabIndex = 0;
            this.cbSection.ValueMember = "";
            this.cbSection.TextChanged += new System.EventHandler(this.cbSection_TextChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Controls.Add(this.splitter1);
            this.panel2.Controls.Add(this.pnlChart);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 48);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1000, 456);
            this.panel2.TabIndex = 9;
            this.panel2.TabStop = true;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(508, 456);
            this.panel3.TabIndex = 2;
            this.panel3.TabStop = true;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.grid1);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(508, 456);
            this.panel4.TabIndex = 0;
            this.panel4.TabStop = true;
            // 
            // grid1
            // 
            this.grid1._AllowColumnnOrder = true;
            this.grid1._AllowColumnnSort = true;
            this.grid1._AllowColumnResize = true;
            this.grid1._InsertRowVisible = false;
            this.grid1._MayDeleteRow = true;
            this.grid1._RowHeight = 16;
            this.grid1._SetGridBackColor = System.Drawing.SystemColors.Window;
            this.grid1._SetGridFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grid1._SetGridForeColor = System.Drawing.SystemColors.WindowText;
            this.grid1._SetGridHeight = 456;
            this.grid1._SetGridLeft = 0;
            this.grid1._SetGridReadOnly = false;
            this.grid1._SetGridTop = 0;
            this.grid1._SetGridVisible = true;
            this.grid1._SetGridWidth = 508;
            this.grid1._SetGridWordWrap = true;
            this.grid1._SetRowMaxHeight = -1;
            this.grid1._SetRowMinHeight = 0;
            this.grid1._ShowColumnRowGroupBox = false;
            this.grid1._ShowContextmenu = true;
            this.grid1._ShowLogControls = false;
            this.grid1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.grid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid1.Location = new System.Drawing.Point(0, 0);
            this.grid1.Name = "grid1";
            this.grid1.ScroolGridToLeftWhenLostFocus = false;
            this.grid1.Size = new System.Drawing.Size(508, 456);
            this.grid1.TabIndex = 0;
            this.grid1.Tag = "";
            // 
            // splitter1
            // 
            this.splitter1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitter1.Location = new System.Drawing.Point(508, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(12, 456);
            this.splitter1.TabIndex = 1;
            this.splitter1.TabStop = false;
            // 
            // pnlChart
            // 
            this.pnlChart.Controls.Add(this.chart1);
            this.pnlChart.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlChart.Location = new System.Drawing.Point(520, 0);
            this.pnlChart.Name = "pnlChart";
            this.pnlChart.Size = new System.Drawing.Size(480, 456);
            this.pnlChart.TabIndex = 0;
            // 
            // chart1
            // 
            this.chart1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.chart1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chart1.Location = new System.Drawing.Point(0, 0);
            this.chart1.Name = "chart1";
            this.chart1.Size = new System.Drawing.Size(480, 456);
            this.chart1.TabIndex = 1;
            this.chart1.TabStop = false;
            // 
            // ComponentPerSectionCC
            // 
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.pnlTop);
            this.Controls.Add(this.panel1);
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetShowHelp(this, true);
            this.Name = "ComponentPerSectionCC";
            this.Size = new System.Drawing.Size(1000, 552);
            this.panel1.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.pnlChart.ResumeLayout(false);
            this.ResumeLayout(false);

		}
        #endregion

        /// <summary>
        /// Reads the grid's current column layout, stores it on the user entity and reports the
        /// user as changed. Nothing happens when the grid, coh or the user is null.
        /// </summary>
        private void saveGridSettings()
        {
            try
            {
                if (grid1 != null && coh != null && coh.getUser() != null)
                {
                    // Kept in the field as well as on the user, so the layout read here is the one
                    // that was stored.
                    gridSettings = grid1._getAllColumnSettings();
                    this.coh.getUser().Guisettings_comp_per_section = gridSettings;
                    // Sends the user entity with CHANGED status so the stored layout is reported
                    // outside this control.
                    sendChangedUserData(EntityType.USER, this.coh.getUser(), Status.CHANGED);
                }
            }
            catch (Exception ex)
            {
                // A DataValidatingException, whether thrown directly or as the inner exception, is
                // shown translated. Any other exception is logged with its stack trace and shown
                // in an error box. The other methods here use the same handling.
                if (ex != null && ex is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Entry point that fills the control. The order matters: help setup, the invokers, the
        /// guard flag, the inherited work, the event subscription, the combo, then the data load,
        /// grid and chart.
        /// </summary>
        public void setData()
        {
            try
            {
                setupHelpProvider();

                // Both invokers must exist before the subscription below, because
                // Instance_sectionUpdateEvent calls them without a null check.
                this.methodInvoker = new MethodInvoker(this.buildGridInvoker);
                this.methodInvokerOnlyDef = new MethodInvoker(this.buildGridInvokerDef);

                // buildCombo sets cbSection.Value, which raises TextChanged. With the flag set,
                // that handler skips its own load, and setData does the single load below.
                this.isEditing = true;

                this.doInheritedWork();

                // Subscribed on each call. OnVisibleChanged removes it when the control is hidden.
                GuiDelegates.Instance.sectionUpdateEvent += new GuiDelegates.SectionUpdateDelegate(Instance_sectionUpdateEvent);

                this.buildCombo();

                // Null when buildCombo found no sections, so nothing is loaded and the grid and
                // chart stay as they were.
                if (this.cbSection.Value != null)
                {

                    // The combo value is a section key whose text must parse as an int.
                    Result res = this.getComponentPerSection(int.Parse(this.cbSection.Value.ToString()));

                    if (res.Succeed)
                    {
                        // Replaces the shared list before buildGrid and drawChart, because both
                        // read from the list.
                        this.entityHolder.M_ComponentPerSectionList_Adv = (ComponentPerSectionList_Adv)res.EntityObject;
                        this.buildGrid();

                        this.drawChart();
                    }
                    else
                    {
                        // A failed load shows the translated error and leaves the previous list,
                        // grid and chart in place.
                        MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                if (ex != null && ex is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally
            {
                // Reset even after an exception, or later combo changes would never reload.
                this.isEditing = false;
            }
        }

        /// <summary>
        /// Only acts once the start form is loaded. Hiding the control saves the grid layout and
        /// stops section updates; showing it again moves focus to the combo.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);

            if (this.coh.StartFormIsLoaded)
            {
                if (this.Visible == false)
                {
                    this.saveGridSettings();
                    // Removes the handler, because delegates built from the same method and target
                    // compare equal. It is added again only by the next call to setData.
                    GuiDelegates.Instance.sectionUpdateEvent -= new GuiDelegates.SectionUpdateDelegate(Instance_sectionUpdateEvent);
                }
                else
                {
                    this.cbSection.Focus();
                }
            }
        }

        /// <summary>
        /// Connects the control, the Close button and the section combo to their help topics. Each
        /// keyword is the name of a topic in the help file.
        /// </summary>
        private void setupHelpProvider()
        {
            this.helpProvider1.SetHelpKeyword(this, "Komponentforbrugprsektion.htm");

            this.helpProvider1.SetShowHelp(this.btnClose, true);
            this.helpProvider1.SetHelpKeyword(this.btnClose, "Luk9.htm");
            this.helpProvider1.SetHelpNavigator(this.btnClose, HelpNavigator.Topic);

            this.helpProvider1.SetShowHelp(this.cbSection, true);
            this.helpProvider1.SetHelpKeyword(this.cbSection, "Sektionnr.htm");
            this.helpProvider1.SetHelpNavigator(this.cbSection, HelpNavigator.Topic);
        }

        /// <summary>
        /// Rebuilds the chart from scratch from the shared list, drawing one bar for each entry
        /// whose Amount is above zero. Each bar gets its component id as legend and tag.
        /// </summary>
        private void drawChart()
        {
            try
            {
                this.chart1.chartfx.ClearData(ClearDataFlag.AllData);

                Hashtable hash = new Hashtable();

                TitleDockable titleLeft = new TitleDockable();
                titleLeft.Font = new System.Drawing.Font("Arial", 9.75F, FontStyle.Bold);
                titleLeft.TextColor = Color.Black;
                // ClearData(AllData) above also removed the previous title, so each redraw shows one.
                this.chart1.chartfx.Titles.AddRange(new TitleDockable[]{titleLeft});

                // The title and both axis captions are looked up in the current user's language.
                titleLeft.Text = coh.getConstText(CLIENT_LANGUAGE.Tip_component_chart_title, ClientObjectHolder.Instance.getUser().Language);

                this.chart1.chartfx.AxisX.Title.Text = coh.getConstText(CLIENT_LANGUAGE.Tip_component_chart_title_axisx, ClientObjectHolder.Instance.getUser().Language);
                this.chart1.chartfx.AxisY.Title.Text = coh.getConstText(CLIENT_LANGUAGE.Tip_component_chart_title_axisy, ClientObjectHolder.Instance.getUser().Language);
                                                
                this.chart1.chartfx.Gallery = Gallery.Bar;


                // Entries with an Amount of zero or less get no bar. For example, amounts 5, 0 and
                // 3 give two bars, at point 0 and point 1.
                ArrayList al = new ArrayList();
                bool lockTakenM_ComponentPerSectionList_Adv = false;
                try
                {
                    // Holds the list's lock while copying, so grid1_cellValueChangedEvent, which
                    // locks the same object, cannot change an entry during the copy.
                    Monitor.Enter(EntityHolder.Instance.M_ComponentPerSectionList_Adv, ref lockTakenM_ComponentPerSectionList_Adv);
                    for (int i = 0; i < this.entityHolder.M_ComponentPerSectionList_Adv.Count; i++)
                    {

                        ComponentPerSection ct = (ComponentPerSection)this.entityHolder.M_ComponentPerSectionList_Adv[i];
                        if (ct.Amount > 0)
                        {
                            al.Add(ct);
                        }
                    }
                }
                finally
                {
                    if (lockTakenM_ComponentPerSectionList_Adv) Monitor.Exit(EntityHolder.Instance.M_ComponentPerSectionList_Adv);
                }
                // Values and legend stay open for writing until CloseData below, so every point
                // write has to happen between these calls.
                this.chart1.chartfx.OpenData(COD.Values, 1, -1);
                this.chart1.chartfx.OpenData(COD.Legend, 1, -1);

                int pieCount = 0;

                bool lockTaken = false;
                try
                {
                    Monitor.Enter(al.SyncRoot, ref lockTaken);
                    for (int i = 0; i < al.Count; i++)
                    {
                        ComponentPerSection ct = (ComponentPerSection)al[i];

                        // Bars are numbered by pieCount, not by list position, so skipped entries
                        // leave no gaps.
                        this.chart1.chartfx.Value[1, pieCount] = Convert.ToDouble(ct.Amount);
                        this.chart1.chartfx.Legend[pieCount] = ct.FK_Component_ID.ToString();
                        // Stores the id as an int, which is the exact type chartfx_MouseDown
                        // checks for before it looks up a row.
                        this.chart1.chartfx.Point[pieCount].Tag = ct.FK_Component_ID;

                        pieCount++;
                    }
                }
                finally
                {
                    if (lockTaken) Monitor.Exit(al.SyncRoot);
                }
                // When there are between one and seven bars, point slots pieCount to 7 of series 0
                // are given this fixed value. With 3 bars, slots 3 to 7 are set. With no bars or
                // with eight or more, no slot is set.
                if (pieCount < 8 && pieCount > 0)
                {
                    for (int d = pieCount; d < 8; d++)
                    {
                        this.chart1.chartfx.IniValue[0, d] = 1e+108;
                        this.chart1.chartfx.Value[0, d] = 1e+108;
                    }
                }

                this.chart1.chartfx.Volume = 100;
                this.chart1.chartfx.CloseData(COD.Values);
                this.chart1.chartfx.CloseData(COD.Legend);

                this.chart1.chartfx.Border = true;
                this.chart1.chartfx.BorderEffect = BorderEffect.Rectangular;

                this.chart1.chartfx.Grid = ChartGrid.Horz;

                this.chart1.chartfx.MultipleColors = true;
            }
            catch (Exception ex)
            {
                if (ex != null && ex is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Hiding fires OnVisibleChanged, which saves the grid layout and removes the
        /// section-update handler.
        /// </summary>
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            this.Hide();
        }

        /// <summary>
        /// Fills the section combo from the section definitions and selects the first one. When
        /// there are no definitions, the combo keeps its previous contents and value.
        /// </summary>
        private void buildCombo()
        {
            try
            {
                if (entityHolder != null)
                {
                    // Each item is cast to DictionaryEntry further down, and its Key is used both
                    // as the displayed text and as the value.
                    ArrayList sectionDef = entityHolder.getSectionDef();

                    if (sectionDef != null && sectionDef.Count > 0)
                    {
                        this.cbSection.DropDownList.DataSource = sectionDef;
                        this.cbSection.DropDownList.DisplayMember = "Key";
                        this.cbSection.DropDownList.ValueMember = "Key";

                        // Creates the drop-down columns from the new data source, so the column
                        // count checked below depends on the item type.
                        this.cbSection.DropDownList.RetrieveStructure();

                        // The widths are set only when at least two columns exist, because the
                        // code touches columns 0 and 1.
                        if (this.cbSection.DropDownList.Columns.Count > 1)
                        {
                            this.cbSection.DropDownList.Columns[0].Width = 35;
                            this.cbSection.DropDownList.Columns[1].AutoSize();
                        }


                        if (sectionDef.Count > 0)
                        {
                            // Changing the value raises TextChanged. The callers set isEditing
                            // first, so this does not start a load.
                            this.cbSection.Value = ((DictionaryEntry)((ArrayList)this.cbSection.DataSource)[0]).Key;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (ex != null && ex is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Binds the grid to the shared list and then applies column removal, order, viewers,
        /// language and the user's saved layout. Any pending edit is closed first, and the current
        /// layout is saved first.
        /// </summary>
        private void buildGrid()
        {
            try
            {
                // An open edit is committed before the data source is swapped. If the commit
                // throws, the edit is cancelled instead, so the rebuild can go on.
                if (this.grid1.gridControl1.CurrentRow != null && this.grid1.gridControl1.CurrentRow is CellRow)
                {
                    try
                    {
                        ((CellRow)this.grid1.gridControl1.CurrentRow).EndEdit();
                    }
                    catch
                    {
                        ((CellRow)this.grid1.gridControl1.CurrentRow).CancelEdit();
                    }
                }

                // A grid with no columns yet has no layout of its own to save.
                if (this.grid1.gridControl1.Columns.Count > 0)
                {
                    // Saves the layout of the grid as it was before rebinding, so column changes
                    // the user made are kept for the layout restore below.
                    this.saveGridSettings();
                }

                if (entityHolder != null)
                {
                    // Bracketed by _endInit, so all column changes below are applied together.
                    this.grid1._beginInit();
                    this.grid1._SetDataSource(entityHolder.M_ComponentPerSectionList_Adv);

                    ArrayList al = new ArrayList();
                    // These properties stay in the data source but are not shown as columns.
                    al.AddRange(new string[] { "DatoTid", "Id", "FK_Section_ID", "IsActive" });
                    this.grid1._RemoveColumns(al);

                    ArrayList al2 = new ArrayList();
                    al2.AddRange(new string[] { "FK_Component_ID", "ComponentName", "Amount" });
                    // The remaining columns are placed in this order: component id, name, then
                    // amount.
                    this.grid1._setColumnPosition(al2);

                    this.grid1._SetColumnReadOnly("Id", true);
                    this.grid1._SetIdColumn("Id");
                    this.grid1._SetColumnReadOnly("Amount", false);

                    DecimalCellViewer ccv = new DecimalCellViewer(0);

                    // Guards against a data source that has no Amount column.
                    if (this.grid1.gridControl1.Columns["Amount"] != null)
                    {
                        this.grid1.gridControl1.Columns["Amount"].CellViewer = ccv;
                    }

                    this.grid1.ContextMenuLanguageAL = this.getGridContextLanguage();
                    this.grid1._optimizeColumnWidth();

                    // Applied after _optimizeColumnWidth, so saved widths and order take
                    // precedence over the computed widths.
                    this.grid1._setAllGridSettings(coh.getUser().Guisettings_comp_per_section);
                    this.grid1._setupLanguageOnGrid(this.hashLanguage);

                    // Set after the per-column read-only settings above.
                    this.grid1._SetGridReadOnly = true;
                    this.grid1._endInit();

                    this.grid1.Update();
                    this.grid1.Refresh();
                }
            }
            catch (Exception ex)
            {
                if (ex != null && ex is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Loads the newly chosen section into the shared list, then rebuilds the grid and chart.
        /// It does nothing while isEditing shows another load is already running.
        /// </summary>
        private void cbSection_TextChanged(object sender, System.EventArgs e)
        {
            if (!this.isEditing)
            {
                try
                {
                    // Set before loading so that changes made to the combo during the rebuild do
                    // not call this handler again.
                    this.isEditing = true;

                    // The sender is cbSection, and its data source list is locked during the
                    // reload.
                    ArrayList value = (ArrayList)((Janus.Windows.GridEX.EditControls.MultiColumnCombo)sender).DataSource;
                    bool lockTaken = false;
                    try
                    {
                        Monitor.Enter(value.SyncRoot, ref lockTaken);

                        // A null combo value fails here and is reported by the catch below, with
                        // no load.
                        Result res = this.getComponentPerSection(int.Parse(this.cbSection.Value.ToString()));
                        if (res.Succeed)
                        {
                            this.entityHolder.M_ComponentPerSectionList_Adv = (ComponentPerSectionList_Adv)res.EntityObject;
                            this.buildGrid();

                            this.drawChart();
                        }
                        else
                        {
                            MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    finally
                    {
                        if (lockTaken) Monitor.Exit(value.SyncRoot);
                    }
                }
                catch (Exception ex)
                {
                    if (ex != null && ex is DataValidatingException)
                    {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    }
                    else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
                    {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    }
                    else
                    {
                        GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                finally
                {
                    // Cleared whatever the outcome, so the next user selection is handled.
                    this.isEditing = false;
                }
            }
        }

        /// <summary>
        /// A click on a bar selects the grid row whose FK_Component_ID equals the bar's tag. A
        /// click on anything other than a point clears the grid selection.
        /// </summary>
        private void chartfx_MouseDown(object sender, MouseEventArgsX e)
        {
            try
            {
                if (e.HitType == HitType.Point)
                {
                    // Only points drawn by drawChart carry an int tag, so other points are
                    // ignored.
                    if (this.chart1.chartfx.Point[e.Point].Tag is int)
                    {
                    
                        int tag = (int)this.chart1.chartfx.Point[e.Point].Tag;

                        if (this.grid1 != null)
                        {
                            bool lockTaken = false;
                            try
                            {
                                // Locks the grid control during the scan; buildGridInvoker takes
                                // the same lock when it restores the current cell.
                                Monitor.Enter(this.grid1.gridControl1, ref lockTaken);
                                foreach (DataRow dr in this.grid1.gridControl1.DataRows)
                                {
                                    foreach (Cell c in dr.Cells)
                                    {
                                        if (c.FieldName == "FK_Component_ID" && dr.Cells["FK_Component_ID"] != null)
                                        {
                                            // The cell value is unboxed as int, so the column must
                                            // hold int values.
                                            int fk_component_id = (int)dr.Cells["FK_Component_ID"].Value;

                                            if (fk_component_id == tag)
                                            {
                                                this.grid1.gridControl1.SelectedRows.Clear();
                                                this.grid1.gridControl1.SelectedRows.Add(dr);
                                                // Leaves only the loop over cells. The scan goes on
                                                // through later rows, so if ids are repeated, the
                                                // last matching row ends up selected, because each
                                                // match clears the selection first.
                                                break;
                                            }
                                                
                                        }
                                    }
                                }
                            }
                            finally
                            {
                                if (lockTaken) Monitor.Exit(this.grid1.gridControl1);
                            }
                        }
                    }
                }
                else
                {
                    this.grid1.gridControl1.SelectedRows.Clear();
                }
                

            }
            catch (Exception ex)
            {
                if (ex != null && ex is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// A cell that fails validation is not cancelled by this handler; the user sees the
        /// localized numeric-validation message.
        /// </summary>
        private void grid1_cellValidationErrorEvent(object sender, Xceed.Grid.CellValidationErrorEventArgs e)
        {
            try
            {
                e.CancelEdit = false;

                MessageBox.Show(coh.getConstText(CLIENT_LANGUAGE.Validating_numeric, coh.getUser().Language), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                // A failure while showing the message is shown as the full exception text.
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Same handling as the cell handler, for row-level validation errors.
        /// </summary>
        private void grid1_rowValidationErrorEvent(object sender, Xceed.Grid.RowValidationErrorEventArgs e)
        {
            try
            {
                e.CancelEdit = false;

                MessageBox.Show(coh.getConstText(CLIENT_LANGUAGE.Validating_numeric, coh.getUser().Language), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        
        /// <summary>
        /// Writes an edited cell value into the matching list entry through reflection, sends it to
        /// the server and keeps the section's table and the chart in step. On failure the old value
        /// is put back on both the entity and the edit.
        /// </summary>
        private void grid1_cellValueChangedEvent(object sender, Xceed.Grid.ValueChangingEventArgs e)
        {
            bool notify = true;

            // Read before the try, so both catch paths can put this value back into e.NewValue.
            object currentValue = ((Cell)(Xceed.Grid.DataCell)sender).Value;
            
            try
            {
                string currentFieldName = ((Cell)(Xceed.Grid.DataCell)sender).FieldName.ToString();
                // The edited row's index is used as the index into the shared list.
                int index = this.grid1._getEditedRowIndex();
                ComponentPerSection changed = null;
                object oldValue = null;
                bool lockTakenM_ComponentPerSectionList_Adv = false;
                try
                {
                    // Holds the list's lock for the whole read, write and update, so drawChart
                    // cannot copy a half-changed entry.
                    Monitor.Enter(EntityHolder.Instance.M_ComponentPerSectionList_Adv, ref lockTakenM_ComponentPerSectionList_Adv);
                    ComponentPerSection cps = entityHolder.M_ComponentPerSectionList_Adv[index];

                    String propertyName = ((Cell)(Xceed.Grid.DataCell)sender).FieldName;

                    if (notify)
                    {
                        Type type1 = typeof(ComponentPerSection);
                        // DeclaredOnly limits the lookup to properties declared on
                        // ComponentPerSection itself. A field name that matches only an inherited
                        // property throws here, before any change is made.
                        oldValue = type1.InvokeMember(propertyName, BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.GetProperty, null, cps, null);
                        type1.InvokeMember(propertyName, BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.SetProperty, null, cps, new object[] { e.NewValue });
                        // From here on the entity holds the new value. The catch below uses
                        // changed to know it must undo the change.
                        changed = cps;

                        Result res = this.coh.updateComponentPerSection(cps);
                        if (res != null)
                        {
                            if (res.Succeed)
                            {
                                // The server accepted the change, so a later exception no longer
                                // rolls back the entity.
                                changed = null;
                                foreach (Section sec in this.entityHolder.M_SectionList.List)
                                {
                                    if (sec.Id == cps.FK_Section_ID)
                                    {
                                        // Copies the entry into its section's table under its Id,
                                        // so the next getComponentPerSection call for that section
                                        // returns the edited value.
                                        sec.ComponentPerSectionHT[cps.Id] = cps;
                                    }
                                }

                                if (res.EntityObject is ComponentPerSection)
                                {
                                    bool lockTakenUpdatedList = false;
                                    try
                                    {
                                        // Taking the lock again is allowed, because Monitor locks
                                        // can be re-entered by the thread that holds them.
                                        Monitor.Enter(EntityHolder.Instance.M_ComponentPerSectionList_Adv, ref lockTakenUpdatedList);
                                        // The entity returned by the server replaces the list
                                        // entry, and the chart is redrawn from the updated list.
                                        entityHolder.M_ComponentPerSectionList_Adv[index] = (ComponentPerSection)res.EntityObject;
                                        this.drawChart();
                                    }
                                    finally
                                    {
                                        if (lockTakenUpdatedList) Monitor.Exit(EntityHolder.Instance.M_ComponentPerSectionList_Adv);
                                    }
                                }
                            }
                            else
                            {
                                // Rejected by the server: the entity gets its old value back and
                                // the cell edit is reset to the value read at entry.
                                type1.InvokeMember(propertyName, BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.SetProperty, null, cps, new object[] { oldValue });
                                changed = null;
                                e.NewValue = currentValue;
                                e.Cancel = false;
                                MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                }
                catch
                {
                    // Rolls back only when the entity was changed but the update had not yet
                    // succeeded, then rethrows to the outer handler.
                    if (changed != null)
                    {
                        typeof(ComponentPerSection).InvokeMember(currentFieldName, BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.SetProperty, null, changed, new object[] { oldValue });
                    }
                    throw;
                }
                finally
                {
                    if (lockTakenM_ComponentPerSectionList_Adv) Monitor.Exit(EntityHolder.Instance.M_ComponentPerSectionList_Adv);
                }
            }
            catch (Exception ex)
            {
                // Any failure resets the edit to the cell's value at entry before the error is
                // shown.
                e.NewValue = currentValue;
                e.Cancel = false;

                if (ex != null && ex is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Reacts to a section-update event. The work runs on the UI thread through BeginInvoke,
        /// and only once the window handle exists, because BeginInvoke needs one.
        /// </summary>
        private void Instance_sectionUpdateEvent(int sectionId)
        {
            if (this.IsHandleCreated)
            {
                this.BeginInvoke(new MethodInvoker(delegate
                {
                    // A full rebuild happens only when the updated section is the one shown. Any
                    // other section runs buildGridInvokerDef instead.
                    if (this.cbSection.Value != null && int.Parse(this.cbSection.Value.ToString()) == sectionId)
                    {
                        this.methodInvoker();
                    }
                    else
                    {
                        this.methodInvokerOnlyDef();
                    }
                }));
            }
        }

        /// <summary>
        /// Rebuilds the combo, the list, the grid and the chart while keeping the chosen section
        /// and the current cell.
        /// </summary>
        private void buildGridInvoker()
        {
            if (entityHolder != null)
            {
                try
                {
                    // The current row's position is remembered as an index, because the rows are
                    // created anew by the rebuild. It is -1 when there is no current row.
                    int i = this.grid1.gridControl1.DataRows.IndexOf((DataRow)this.grid1.gridControl1.CurrentRow);
                    string fieldName = this.grid1.gridControl1.CurrentCell != null ? this.grid1.gridControl1.CurrentCell.FieldName : null;
                    Cell c = null;

                    // buildCombo selects the first section, so the previous value is saved here
                    // and put back after the rebuild.
                    object tmpValue = this.cbSection.Value;
                    this.isEditing = true;

                    this.buildCombo();

                    this.cbSection.Value = tmpValue;

                    if (this.cbSection.Value != null)
                    {
                        Result res = this.getComponentPerSection(int.Parse(this.cbSection.Value.ToString()));
                        if (res.Succeed)
                        {
                            this.entityHolder.M_ComponentPerSectionList_Adv = (ComponentPerSectionList_Adv)res.EntityObject;
                            this.buildGrid();

                            this.drawChart();

                            bool lockTaken = false;
                            try
                            {
                                Monitor.Enter(this.grid1.gridControl1, ref lockTaken);
                                // The current cell is restored only when the old row index still
                                // exists. For example, if row 5 was current and the section now
                                // has 3 entries, no cell is restored.
                                if (fieldName != null && i >= 0 && i < this.grid1.gridControl1.DataRows.Count)
                                {
                                    c = ((CellRow)this.grid1.gridControl1.DataRows[i]).Cells[fieldName];
                                }
                            }
                            finally
                            {
                                if (lockTaken) Monitor.Exit(this.grid1.gridControl1);
                            }

                            if (c != null)
                            {
                                this.grid1.gridControl1.CurrentCell = c;
                            }
                        }
                        else
                        {
                            MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
                catch (Exception ex)
                {
                    if (ex != null && ex is DataValidatingException)
                    {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    }
                    else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
                    {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    }
                    else
                    {
                        
                        GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                finally
                {
                    this.isEditing = false;
                }
            }
        }

        /// <summary>
        /// Target of methodInvokerOnlyDef for updates to other sections. It leaves the grid and
        /// chart as they are and clears isEditing when entityHolder exists.
        /// </summary>
        private void buildGridInvokerDef()
        {
            if (entityHolder != null)
            {
                try
                {



                }
                finally
                {
                    this.isEditing = false;
                }
            }
        }

        //SectionId = FK_Section_ID
        private Result getComponentPerSection(int sectionId)
        {
            // Builds a new list of the given section's component entries, sorted by their table
            // key. Any exception is swallowed and the Result is returned as it was when created,
            // as it also is when no section has that id.
            Result res = new Result();
            try
            {
                // The first section with a matching id is used; the loop stops there.
                foreach (Section section in this.entityHolder.M_SectionList.List)
                {
                    if (section.Id == sectionId)
                    {
                        System.Collections.IDictionaryEnumerator d = section.ComponentPerSectionHT.GetEnumerator();
                        ComponentPerSectionList_Adv cpsl = new ComponentPerSectionList_Adv();

                        // The SortedList orders the entries by key. The table is filled under
                        // cps.Id, so keys 12, 3 and 7 come out in the order 3, 7, 12.
                        SortedList so = new SortedList();
                        while (d.MoveNext())
                        {
                            so.Add(d.Key, d.Value);
                        }

                        d = so.GetEnumerator();
                        while (d.MoveNext())
                        {
                            cpsl.Add((ComponentPerSection)d.Value);
                        }

                        // Marks the result as succeeded with the new list. The section's own table
                        // is left unchanged.
                        res.setResult(true, cpsl);
                        break;
                    }
                }

                return res;
            }
            catch (Exception)
            {
                return res;
            }
        }
			
	}
}
