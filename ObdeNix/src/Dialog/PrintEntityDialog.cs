/*
 * Lets the user pick which records of one plant entity type to print and on which installed
 * printer, then prints or previews them as a grid. setEntityType and prepareForVentialition store
 * the entity type, fill the selection controls and make one selection group visible. The print
 * click later branches on that type and on which group is visible, and reduces the choice to a
 * from position, a to position and a weight for AdvancedPrinter. For scale contents, IO and
 * ventilation rooms, another control first builds the grid into gridControl1. AdvancedPrinter then
 * returns a page header, either by filling the grid itself or by decorating a prebuilt one, and
 * GridPrinter prints or previews gridControl1. The IO combo's TextChanged handler and
 * showIoRadiobuttons keep the exit-type radio buttons and the weight combo in step with the chosen
 * IO area, and the print click reads them back.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Printing;

using Xceed.Grid;
using Xceed.Grid.DataCards;
using Xceed.Grid.Printing;

using Lanrarex.Ixvario.UI.Data;
using Lanrarex.Ixvario.UI.Function;
using Lanrarex.Ixvario.UI.Grid.Print;
using Lanrarex.Ixvario.UI.Util;
using Lanrarex.Ixvario.PDBServer;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;

namespace Lanrarex.Ixvario.UI.Dialog {
	/// <summary>
	/// Dialog for choosing what to print and on which printer. setEntityType, or
	/// prepareForVentialition, must be called before showing it so the right selection group and
	/// title are set.
	/// </summary>
	public class PrintEntityDialog : Lanrarex.Ixvario.UI.Dialog.SuperDialog {
        /// <summary>
        /// Four selection groups occupy the top of the form. setVisibleChooseGroupBox keeps exactly
        /// one of them visible, and the print click decides what to read by checking which one that
        /// is.
        /// </summary>
        private System.Windows.Forms.GroupBox gbPrintInterval;
        private System.Windows.Forms.GroupBox gbPrintSpecific;
        private System.Windows.Forms.GroupBox gbPrinterSettings;
        private System.Windows.Forms.GroupBox gbButtons;
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.Label lblTo;
        /// <summary>
        /// The IntegerUpDown pair holds the numeric range for the specific-range group. Its values,
        /// both 1 from the designer, are also the fallback range for every print branch that does
        /// not overwrite them.
        /// </summary>
        private Janus.Windows.GridEX.EditControls.IntegerUpDown iudFrom;
        private System.Windows.Forms.Label lblFrom2;
        private System.Windows.Forms.Label lblTo2;
        private Janus.Windows.GridEX.EditControls.IntegerUpDown iudTo;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnPreview;
        private System.Windows.Forms.Button btnPrint;
        private Xceed.Grid.GridControl gridControl1;
        private Xceed.Grid.GroupByRow groupByRow1;
        private Xceed.Grid.ColumnManagerRow columnManagerRow1;
        private Xceed.Grid.DataRow dataRowTemplate1;
        /// <summary>
        /// Only the default page settings of this document are read, to find the name of the system
        /// default printer.
        /// </summary>
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.Label lblPrinter;
        /// <summary>
        /// Starts as PIPESEGMENT, which has no case in setEntityType's switch.
        /// prepareForVentialition leaves it unchanged, so a ventilation print passes PIPESEGMENT to
        /// AdvancedPrinter. The print click, the IO combo handler and the margin choice all branch
        /// on this field.
        /// </summary>
        private EntityType entitytype = Lanrarex.Ixvario.PDBServer.BusinessEntities.EntityType.PIPESEGMENT;
        /// <summary>
        /// Set only by the default case of setEntityType. PrintEntityDialog_VisibleChanged then
        /// closes the dialog as soon as it becomes visible.
        /// </summary>
        private bool closeOnLoad = false;
        /// <summary>
        /// Lists installed printer names, and its Key column is both the display and the value. A
        /// change of its text copies the value into printerName.
        /// </summary>
        public Janus.Windows.GridEX.EditControls.MultiColumnCombo cbPrinter;
        /// <summary>
        /// Both interval combos hold DictionaryEntry lists, and the print click parses the keys of
        /// their selected entries as integers to get the range.
        /// </summary>
        public Janus.Windows.GridEX.EditControls.MultiColumnCombo cbFrom;
        public Janus.Windows.GridEX.EditControls.MultiColumnCombo cbTo;
        private System.Windows.Forms.Label lblPrint;
        /// <summary>
        /// Serves two roles. Its value is the chosen IO area, pipe segment type or delivery plant
        /// selection, depending on the entity type. Its Tag carries the refData control that builds
        /// the grid for scale contents and IO printing.
        /// </summary>
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo comboChooseOneSpecific;
        private OpenFileDialog openFileDialog1;
        private GroupBox gbPrintOneSpecificIO;
        private Label lblWeight;
        /// <summary>
        /// Holds either scale numbers as boxed ints or DictionaryEntry sub-selections with enum
        /// keys, depending on how showIoRadiobuttons last filled it. The print click casts
        /// SelectedItem to match.
        /// </summary>
        private ComboBox comboWeight;
        private RadioButton rbDiOut;
        private RadioButton rbDiIn;
        private RadioButton rbAnOut;
        private RadioButton rbAnIn;
        /// <summary>
        /// Handed unchanged to every AdvancedPrinter this dialog creates, so the same Flag instance
        /// carries over across repeated print and preview clicks.
        /// </summary>
        private Util.Flag isDetailGridEventSet = new Flag(false);
        private GroupBox gbPrintLogEvents;
        private ComboBox cbPeriod;
        /// <summary>
        /// Start day for log-event printing. The print click turns it into a day offset from today.
        /// </summary>
        private DateTimePicker dtpFromDate;
        private Label label1;
        private Label label2;
        /// <summary>
        /// Its four items carry fixed keys, and the log-event print branch looks those keys up to
        /// build the filter mask.
        /// </summary>
        private Xceed.SmartUI.Controls.CheckedListBox.SmartCheckedListBox clbShowColumn;
        private Label lvlLogEventsPrint;
        /// <summary>
        /// Null until cbPrinter's text changes. While it is null, GridPrinter is not told which
        /// printer to use.
        /// </summary>
        private string printerName = null;
        /// <summary>
        /// Becomes the print header when the grid is prebuilt. Only prepareForVentialition sets it,
        /// so any other setup in that mode prints with an empty title.
        /// </summary>
        private string title = "";
        protected Label lblRoomNo;
        public NumericUpDown numRoomNo;
        /// <summary>
        /// The ventilation form that builds a room's grid on print. It stays null unless
        /// prepareForVentialition supplied one.
        /// </summary>
        private V_SuperCC v_form;
        /// <summary>
        /// Leaves gridIsPreBuilt false, so the print click lets AdvancedPrinter fetch and fill the
        /// data itself.
        /// </summary>
        public PrintEntityDialog() : base() {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // The room label and picker sit inside the log-event group, so they must be hidden
            // here explicitly. prepareForVentialition shows them again, and the ventilation print
            // path checks the picker's visibility.
            this.lblRoomNo.Visible = false;
            this.numRoomNo.Visible = false;
            PrintEntityHelper();
        }

        /// <summary>
        /// Chooses between useForPrint, which decorates the grid as it stands, and fillForPrint,
        /// which lets AdvancedPrinter load the data into it.
        /// </summary>
        private bool gridIsPreBuilt;

        /// <summary>
        /// With gridIsPreBuilt true, printing uses the grid already filled through GetGrid instead
        /// of letting the printer fetch the data.
        /// </summary>
        public PrintEntityDialog(bool gridIsPreBuilt)
            : base() {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            this.lblRoomNo.Visible = false;
            this.numRoomNo.Visible = false;
            this.gridIsPreBuilt = gridIsPreBuilt;
            PrintEntityHelper();

        }
        /// <summary>
        /// Gives callers the grid so they can fill it before printing when gridIsPreBuilt is true.
        /// </summary>
        public Xceed.Grid.GridControl GetGrid()
        {
            // Returns the same control that the print click later hands to AdvancedPrinter and
            // GridPrinter. With a prebuilt grid, whatever the caller puts into it is what gets
            // printed.
            return this.gridControl1;
        }


        /// <summary>
        /// Shared setup for both constructors. It configures the combos, then lists every installed
        /// printer and preselects the default one.
        /// </summary>
        private void PrintEntityHelper()
        {
            // The one-item combo gets no column headers, selects on click and only accepts entries
            // from its list. The weight combo is likewise limited to its own items.
            setupHelpProvider();
            this.comboChooseOneSpecific.DropDownList.ColumnHeaders
                = Janus.Windows.GridEX.InheritableBoolean.False;

            this.comboChooseOneSpecific.DropDownList.EditMode
                = Janus.Windows.GridEX.EditMode.SelectOnClick;

            this.comboChooseOneSpecific.ComboStyle
                = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.comboWeight.DropDownStyle = ComboBoxStyle.DropDownList;
            doInheritedWork();
            // Printers are wrapped as DictionaryEntry items so the list binds through a Key
            // column, like the dialog's other combos.
            System.Collections.ArrayList alConditionList = new System.Collections.ArrayList();
            foreach (String pName in PrinterSettings.InstalledPrinters)
            {
                // Each printer becomes a DictionaryEntry with a null value, so the drop-down gets
                // a Key and a Value column. The empty Value column is hidden below.
                alConditionList.Add(new DictionaryEntry(pName, null));
            }

            this.cbPrinter.DataSource = alConditionList;
            this.cbPrinter.DropDownList.DisplayMember = "Key";
            this.cbPrinter.DropDownList.ValueMember = "Key";
            // RetrieveStructure creates one column per public property of the bound items, here
            // Key and Value, so Columns[1] below is the Value column.
            this.cbPrinter.DropDownList.RetrieveStructure();

            // With no installed printers there are no columns, and no printer is preselected.
            if (this.cbPrinter.DropDownList.Columns.Count > 0)
            {
                this.cbPrinter.DropDownList.Columns[1].Visible = false;
                // The key column takes the combo's full width, so long printer names show as far
                // as the combo allows.
                this.cbPrinter.DropDownList.Columns[0].Width = this.cbPrinter.Width;

                // Preselects the system default printer, which a new PrintDocument starts with. If
                // this changes the combo text, cbPrinter_TextChanged copies the name into
                // printerName.
                this.cbPrinter.Value = this.printDocument1.DefaultPageSettings.PrinterSettings.PrinterName;
            }
        }

        private void setupHelpProvider() {
            // Gives the form the help keyword that the help provider uses when help is requested.
            // InitializeComponent already sets the navigator to Topic and turns help on for the
            // form.
            helpProvider1.SetHelpKeyword(this, "Udskriv.htm");

        }

        /// <summary>
        /// Binds both From and To to the same list of DictionaryEntry items and selects the first
        /// key in each. An empty list leaves both without a value.
        /// </summary>
        private void setDropDownDefinitions(ArrayList datasource) {
            // Each call rebinds both drop-down lists, replacing whatever the combos showed before.
            cbFrom.DropDownList.DataSource = datasource;
            cbFrom.DropDownList.DisplayMember = "Key";
            cbFrom.DropDownList.ValueMember = "Key";
            cbFrom.DropDownList.RetrieveStructure();
            cbTo.DropDownList.DataSource = datasource;
            cbTo.DropDownList.DisplayMember = "Key";
            cbTo.DropDownList.ValueMember = "Key";
            cbTo.DropDownList.RetrieveStructure();

            // Column 0 holds the key (number), and column 1 holds the text.
            if (cbFrom.DropDownList.Columns.Count > 1 && cbTo.DropDownList.Columns.Count > 1) {
                cbFrom.DropDownList.Columns[0].Width = 35;
                cbFrom.DropDownList.Columns[1].AutoSize();
                cbTo.DropDownList.Columns[0].Width = 35;
                cbTo.DropDownList.Columns[1].AutoSize();
            }
            // Both values take the first entry's key. Because the two combos share one list, From
            // and To start on the same item, for example 1 and 1, so printing without changes
            // covers one item.
            if (datasource.Count > 0) {
                cbFrom.Value = ((DictionaryEntry)((ArrayList)cbFrom.DataSource)[0]).Key;
                cbTo.Value = ((DictionaryEntry)((ArrayList)cbFrom.DataSource)[0]).Key;
            }
        }

        /// <summary>
        /// Shows exactly the given selection group and hides the rest. Printing later decides what
        /// to read by checking which group is visible.
        /// </summary>
        private void setVisibleChooseGroupBox(GroupBox groupbox) {
            // A group box that is none of these four hides all four.
            gbPrintInterval.Visible = (gbPrintInterval == groupbox);
            gbPrintLogEvents.Visible = (gbPrintLogEvents == groupbox);
            gbPrintSpecific.Visible = (gbPrintSpecific == groupbox);
            gbPrintOneSpecificIO.Visible = (gbPrintOneSpecificIO == groupbox);
        }



        /// <summary>
        /// With no postfix, the caption entry has the same name as its table. For example,
        /// SetTitle("X") reads entry X from table X.
        /// </summary>
        private void SetTitle(string name)
        {
            SetTitle(name, "");
        }

        /// <summary>
        /// Appends ": " and the localized text to the window caption. The text is looked up in the
        /// language table `name` under the key name + postfix. If the lookup fails, only ": " is
        /// appended. Each call appends again, so call it once per dialog.
        /// </summary>
        private void SetTitle(string name, string entryNamePostFix)
        {
            string newTitle = "";
            try
            {
                Hashtable langData = ClientObjectHolder.Instance.getLanguage(ClientObjectHolder.Instance.getUser().Language, name);
                // A missing key yields null from the Hashtable, and calling ToString on null
                // throws, so the catch leaves the text empty. The key is the table name followed
                // by the postfix.
                newTitle = langData[name + entryNamePostFix].ToString();
            }
            catch (Exception ex)
            {
                newTitle = "";
            }

            Text = Text + ": " + newTitle;
        }

        /// <summary>
        /// Sets the dialog up for printing one ventilation room. The log-event group is shown with
        /// all its usual controls hidden, and only the room number picker is visible. The print
        /// title gets the ventilation center appended.
        /// </summary>
        public void prepareForVentialition(string title, bool hideRoomChoice, V_SuperCC form)
        {
            // The raw title goes to the caption. The stored copy gets the ventilation center added
            // below, and it later becomes the print header when the grid is prebuilt.
            this.title = title;
            this.Text = this.Text + ": " + title;
            // Adds a dash, constant text 948 in the user's language, a space and the current
            // ventilation center to the stored title. The caption does not get these.
            this.title = this.title + " - " + coh.getConstText(948, coh.getUser().Language) + " " + coh.CurrentVentilationCenter;
            // The room label and picker are children of this group, so the loop below hides them
            // too. Showing them again must therefore come after the loop.
            setVisibleChooseGroupBox(gbPrintLogEvents);
            foreach (Control c in gbPrintLogEvents.Controls)
            {
                c.Visible = false;
            }

            // Needed by the print click's ventilation branch, which asks this form to build the
            // grid for the chosen room.
            this.v_form = form;
            this.lblRoomNo.Visible = true;
            this.numRoomNo.Visible = true;
            // Rooms are numbered from 1 up to the plant's room count.
            this.numRoomNo.Maximum = coh.VentilationRoomCount;
            this.numRoomNo.Minimum = 1;

            // With room choice hidden, the picker stays visible but disabled. The print header
            // then omits the room number.
            if ( hideRoomChoice )
            {
                this.numRoomNo.Enabled = false;
            }
            else
            {
                this.numRoomNo.Enabled = true;
            }
        }

        public void setEntityType(EntityType entitytype) {
            this.setEntityType(entitytype, null);
        }
        /// <summary>
        /// Fills the selection controls for the entity to print and shows the matching group.
        /// refData is required for SCALECONTENTS and INPUTOUTPUT, which build their grids through
        /// it when printing.
        /// </summary>
        public void setEntityType(EntityType entitytype, object refData) {
            // Stored first because printing and the IO combo handler branch on it.
            this.entitytype = entitytype;


            // Each handled case appends a caption from the language table of the matching view,
            // fills the selection controls and shows one group box. The print click reads back
            // only what that group offers.
            switch (entitytype) {
                // Dry feeding plants take the caption from the DF_MixSiloCC table, and all other
                // plant types from the Mill_Silo table.
                case EntityType.MIXSILO:
                    if (coh.Plant_type == PLANT_TYPE.DRY_FEEDING)
                    {
                        SetTitle("Lanrarex.Ixvario.UI.Data.DF_MixSiloCC");
                    }
                    else
                    {
                        SetTitle("Lanrarex.Ixvario.UI.Data.Mill_Silo");
                    }
                    ArrayList mixsilodef = EntityHolder.Instance.getMixSiloDef();
                    // Without silo definitions the From/To combos stay unbound, and printing keeps
                    // the numeric defaults.
                    if ((mixsilodef != null) && (mixsilodef.Count > 0)) setDropDownDefinitions(mixsilodef);
                    setVisibleChooseGroupBox(gbPrintInterval);
                    break;

                // The section list is passed on without a count check. When it is empty,
                // setDropDownDefinitions leaves both combos without a value, and printing then
                // falls back to the IntegerUpDown values.
                case EntityType.COMPONENT_PER_SECTION:
                    SetTitle("Lanrarex.Ixvario.UI.Data.ComponentPerSectionCC");
                    ArrayList sectiondef = EntityHolder.Instance.getSectionDef();
                    setDropDownDefinitions(sectiondef);
                    setVisibleChooseGroupBox(gbPrintInterval);
                    break;

                // REFERENCE is not in the print click's list of interval types, so the disabled
                // combos are never read. Printing passes the IntegerUpDown values, which start at
                // 1 and 1, and uses marginsVsual false.
                case EntityType.REFERENCE:
                    SetTitle("Lanrarex.Ixvario.UI.Data.ReferencesCC");
                    setVisibleChooseGroupBox(gbPrintInterval);
                    this.cbFrom.Enabled = false;
                    this.cbTo.Enabled = false;
                    break;

                // Builds one entry per feeding valve group, keyed by its Id and showing its name.
                // The print click parses the chosen Ids as the range, so Ids 2 and 5 as From and
                // To print 2 to 5.
                case EntityType.FEEDINGVALVEGROUP:
                    SetTitle("Lanrarex.Ixvario.UI.Function.FeedingValveCC");
                    ArrayList feedingvaldef = new ArrayList();
                    ArrayList fvgList = EntityHolder.Instance.M_FeedingValveGroupsList.List;
                    foreach (Lanrarex.Ixvario.PDBServer.BusinessEntities.FeedingValveGroups f in fvgList) {
                        feedingvaldef.Add(new DictionaryEntry(f.Id, f.ValveGroupName));
                    }
                    setDropDownDefinitions(feedingvaldef);
                    setVisibleChooseGroupBox(gbPrintInterval);
                    break;

                case EntityType.SCALE:

                    if (coh.Plant_type == PLANT_TYPE.DRY_FEEDING)
                    {
                        // With the suffix, the caption comes from entry
                        // Lanrarex.Ixvario.UI.Data.ScalesCC_DRY_FEEDING, because ToString on an
                        // enum gives the member name.
                        SetTitle("Lanrarex.Ixvario.UI.Data.ScalesCC", "_" + coh.Plant_type.ToString());
                    }
                    else
                    {
                        SetTitle("Lanrarex.Ixvario.UI.Data.ScalesCC");
                    }


                    // The number of active scales decides how many numbered entries the From and
                    // To combos get.
                    int noOfscales = ClientObjectHolder.Instance.NoOfActiveScalesOnPlant;

                    ArrayList scaledef = new ArrayList();
                    // -1 means the scale count is unknown, and then no scale list is built. A
                    // count above 5 also yields an empty list.
                    if (noOfscales != -1) {
                        // Keys and texts are the strings 1 up to the scale count. With 3 scales,
                        // both combos list 1, 2 and 3 and start on 1, and the print click parses
                        // the chosen keys as the range.
                        switch (noOfscales) {
                            case 0:
                                if (coh.Plant_type == PLANT_TYPE.DRY_FEEDING)
                                {
                                    //We do however need at least one entry not to trigger an error
                                    scaledef.Add(new DictionaryEntry("1", "1"));
                                }
                                break;
                            case 1:
                                scaledef.Add(new DictionaryEntry("1", "1"));
                                break;
                            case 2:
                                scaledef.Add(new DictionaryEntry("1", "1"));
                                scaledef.Add(new DictionaryEntry("2", "2"));
                                break;
                            case 3:
                                scaledef.Add(new DictionaryEntry("1", "1"));
                                scaledef.Add(new DictionaryEntry("2", "2"));
                                scaledef.Add(new DictionaryEntry("3", "3"));
                                break;
                            case 4:
                                scaledef.Add(new DictionaryEntry("1", "1"));
                                scaledef.Add(new DictionaryEntry("2", "2"));
                                scaledef.Add(new DictionaryEntry("3", "3"));
                                scaledef.Add(new DictionaryEntry("4", "4"));
                                break;
                            case 5:
                                scaledef.Add(new DictionaryEntry("1", "1"));
                                scaledef.Add(new DictionaryEntry("2", "2"));
                                scaledef.Add(new DictionaryEntry("3", "3"));
                                scaledef.Add(new DictionaryEntry("4", "4"));
                                scaledef.Add(new DictionaryEntry("5", "5"));
                                break;
                        }
                    }
                    // With an empty list the combos stay unbound, their values cannot be parsed,
                    // and the print click falls back to the IntegerUpDown values.
                    if (scaledef.Count > 0) setDropDownDefinitions(scaledef);
                    this.setVisibleChooseGroupBox(gbPrintInterval);
                    // Dry feeding plants print all scales, so From/To are shown but locked.
                    if (coh.Plant_type == PLANT_TYPE.DRY_FEEDING)
                    {
                        this.cbFrom.Enabled = false;
                        this.cbTo.Enabled = false;
                    }
                    else
                    {
                        this.cbFrom.Enabled = true;
                        this.cbTo.Enabled = true;
                    }

                    break;
                case EntityType.REMOTESCALE:
                    // A SortedList drops duplicate PC ids and orders them. The value is empty
                    // because only the id is shown.
                    SortedList remoteScaleIdList = new SortedList();
                    // Asks for every remote scale. Only the PC ids are kept for the From and To
                    // lists.
                    Result res = coh.getAllRemoteScales();
                    if (res.Succeed) {
                        RemoteScaleList rsList = (RemoteScaleList)res.EntityObject;
                        foreach (RemoteScale rs in rsList.List) {
                            remoteScaleIdList[rs.PcId] = "";
                        }
                    }
                    else
                    {
                        // If the lookup fails, the error is shown and the dialog continues with an
                        // empty list.
                        MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    // Copying a SortedList into an ArrayList enumerates it in key order as
                    // DictionaryEntry items, the shape setDropDownDefinitions expects. For
                    // example, scales on PCs 3, 1 and 3 give entries 1 and 3.
                    ArrayList remoteScales = new ArrayList(remoteScaleIdList);
                    setDropDownDefinitions(remoteScales);
                    setVisibleChooseGroupBox(gbPrintInterval);
                    break;
                case EntityType.SCALECONTENTS:
                    // Printing scale contents needs only the pipe segment type from the one-item
                    // combo. The ScaleContentsCC passed as refData then builds the grid.
                    SetTitle("Lanrarex.Ixvario.UI.Data.ScaleContentsCC");
                    //We dont need nothing from From to To. Just the print-button.
                    setVisibleChooseGroupBox(gbPrintOneSpecificIO);

                    //Hide some stuff not needed
                    cbFrom.Visible = false;
                    cbTo.Visible = false;
                    cbPeriod.Visible = false;
                    clbShowColumn.Visible = false;
                    comboWeight.Visible = false;
                    rbAnIn.Visible = false;
                    rbAnOut.Visible = false;
                    rbDiIn.Visible = false;
                    rbDiOut.Visible = false;
                    lblWeight.Visible = false;

                    ArrayList pipeSegTypeList = new ArrayList();
                    // Entry texts come from the ScaleContentsCC language table. A missing key
                    // leaves that entry's text null.
                    Hashtable langData = coh.getLanguage(coh.getUser().Language, "Lanrarex.Ixvario.UI.Data.ScaleContentsCC");



                    // Five entries keyed by PIPE_SEGMENT_TYPE, in the order scale, pipe, flow,
                    // recirculation and all, so scale is the one preselected below.
                    pipeSegTypeList.Add(new DictionaryEntry(PIPE_SEGMENT_TYPE.SCALE, langData["rbScale"]));
                    pipeSegTypeList.Add(new DictionaryEntry(PIPE_SEGMENT_TYPE.PIPE, langData["rbPipe"]));
                    pipeSegTypeList.Add(new DictionaryEntry(PIPE_SEGMENT_TYPE.FLOW, langData["rbFlow"]));
                    pipeSegTypeList.Add(new DictionaryEntry(PIPE_SEGMENT_TYPE.RECIRCULATION, langData["rbRecirculation"]));
                    pipeSegTypeList.Add(new DictionaryEntry(PIPE_SEGMENT_TYPE.ALL, langData["rbAll"]));



                    // Kept so printing can call the scale contents control to build the grid.
                    comboChooseOneSpecific.Tag = refData;

                    // Shows the translated text, while the combo's value is the enum key that the
                    // print click casts back to PIPE_SEGMENT_TYPE.
                    comboChooseOneSpecific.DropDownList.DataSource = pipeSegTypeList;
                    comboChooseOneSpecific.DropDownList.DisplayMember = "Value";
                    comboChooseOneSpecific.DropDownList.ValueMember = "Key";
                    comboChooseOneSpecific.DropDownList.RetrieveStructure();


                    // The first pipe segment type is preselected. Its key is the enum, and only
                    // the translated text is shown.
                    if (((ArrayList)comboChooseOneSpecific.DataSource).Count > 0)
                    {
                        comboChooseOneSpecific.Value
                            = ((DictionaryEntry)((ArrayList)comboChooseOneSpecific.DataSource)[0]).Key;
                    }
                    // Columns are addressed by name, and RetrieveStructure takes those names from
                    // the DictionaryEntry properties Key and Value.
                    comboChooseOneSpecific.DropDownList.Columns["Key"].Visible = false;
                    comboChooseOneSpecific.DropDownList.Columns["Value"].Visible = true;
                    comboChooseOneSpecific.DropDownList.Columns["Value"].Width = 180;
                    break;
                case EntityType.SYSTEM_SETTING:
                    // As with REFERENCE, the combos are disabled, the print click passes the
                    // IntegerUpDown values, and this type prints with marginsVsual false.
                    setVisibleChooseGroupBox(gbPrintInterval);
                    this.cbFrom.Enabled = false;
                    this.cbTo.Enabled = false;
                    break;
                case EntityType.PROGRAMPROCESS:
                    SetTitle("Lanrarex.Ixvario.UI.Data.ProgramProcessesCC");
                    // Binds the program process list the way setDropDownDefinitions would, but
                    // inside a try, so a failing lookup is reported instead of leaving
                    // setEntityType.
                    setVisibleChooseGroupBox(gbPrintInterval);
                    try {
                        ArrayList programprocessdef = EntityHolder.Instance.getProgramProcessDef();
                        // An empty definition list leaves From/To unbound, so printing keeps the
                        // numeric defaults.
                        if (programprocessdef.Count == 0) {
                            //The program hasn't been selected yet
                        }
                        else {
                            this.cbFrom.DropDownList.DataSource = programprocessdef;
                            this.cbFrom.DropDownList.DisplayMember = "Key";
                            this.cbFrom.DropDownList.ValueMember = "Key";
                            this.cbFrom.DropDownList.RetrieveStructure();
                            this.cbTo.DropDownList.DataSource = programprocessdef;
                            this.cbTo.DropDownList.DisplayMember = "Key";
                            this.cbTo.DropDownList.ValueMember = "Key";
                            this.cbTo.DropDownList.RetrieveStructure();
                            // Widths and preselection are applied only when RetrieveStructure
                            // produced exactly the Key and Value columns.
                            if (this.cbFrom.DropDownList.Columns.Count == 2) {
                                this.cbFrom.DropDownList.Columns[0].Width = 35;
                                this.cbFrom.DropDownList.Columns[1].AutoSize();
                                this.cbTo.DropDownList.Columns[0].Width = 35;
                                this.cbTo.DropDownList.Columns[1].AutoSize();
                                if (programprocessdef.Count > 0) {
                                    this.cbFrom.Value = ((DictionaryEntry)((ArrayList)this.cbFrom.DataSource)[0]).Key;
                                    this.cbTo.Value = ((DictionaryEntry)((ArrayList)this.cbTo.DataSource)[0]).Key;
                                }
                            }
                        }
                    }
                    catch (Exception ex) {
                        // Validation errors, whether thrown directly or wrapped as the inner
                        // exception, get the translated validation message. Any other error is
                        // logged with its stack trace and shown as is. The dialog still opens
                        // either way, with whatever the combos received before the failure.
                        if (ex != null && ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException) {
                            GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                        }
                        else if (ex != null && ex.InnerException != null && ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException) {
                            GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                        }
                        else {
                            GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                            //Just to make sure there really can't somehow be a Dataformatting exception thrown here
                            MessageBox.Show(ex. Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    break;
                case EntityType.INPUTOUTPUT:
                      // IO printing offers a list of IO areas that depends on the plant type. The
                      // chosen area drives the radio buttons and the weight combo through the
                      // combo's TextChanged handler.
                      SetTitle("Lanrarex.Ixvario.UI.Function.InputOutputCC");
                    setVisibleChooseGroupBox(gbPrintOneSpecificIO);
                    lblPrint.Text = "Print IO for:";

                    // Keyed by translated text, so the list shows alphabetically in the user's
                    // language. Appending "" turns a missing translation into an empty key. Two
                    // entries with the same text overwrite each other.
                    SortedList ioSettingsSortedList = new SortedList();
                    Hashtable locText = coh.getLanguage(coh.getUser().Language, "Lanrarex.Ixvario.UI.Function.InputOutputCC");
                    // Dry feeding offers up to 17 areas, single path 11, mill 9 and liquid mineral
                    // 2. Any other plant type gets none, and the print click then returns without
                    // printing because the combo has no value.
                    if (coh.Plant_type == PLANT_TYPE.DRY_FEEDING)
                    {
                        ioSettingsSortedList[locText["taskIntakeOfComp"] + ""] = IO_SETTINGS_TYPE.INTAKE_OF_COMPONENTS;
                        ioSettingsSortedList[locText["taskPrepOfComp"] + ""] = IO_SETTINGS_TYPE.PREPARATION_OF_COMPONENTS;
                        ioSettingsSortedList[locText["taskComponentEquip"] + ""] = IO_SETTINGS_TYPE.COMPONENT_EQUIPMENT;
                        ioSettingsSortedList[locText["taskFeedingvalve"] + ""] = IO_SETTINGS_TYPE.FEED_VALVE_GROUPS;
                        ioSettingsSortedList[locText["taskLight"] + ""] = IO_SETTINGS_TYPE.LIGHT_IN_PIGGERY;
                        ioSettingsSortedList[locText["taskSilo"] + ""] = IO_SETTINGS_TYPE.SILO;
                        ioSettingsSortedList[locText["taskAllInputOutput"] + ""] = IO_SETTINGS_TYPE.ALL;
                        ioSettingsSortedList[locText["taskScales"] + ""] = IO_SETTINGS_TYPE.SCALE;
                        ioSettingsSortedList[locText["taskSectionTemperature"] + ""] = IO_SETTINGS_TYPE.SECTION_TEMPERATURE;
                        ioSettingsSortedList[locText["taskSectionWater"] + ""] = IO_SETTINGS_TYPE.SECTION_WATER;
                        ioSettingsSortedList[locText["taskPipeCircuits"] + ""] = IO_SETTINGS_TYPE.PIPE_CIRCUITS_VALVES;
                        ioSettingsSortedList[locText["taskDF_Section"] + ""] = IO_SETTINGS_TYPE.DF_SECTION;
                        ioSettingsSortedList[locText["taskSectionSilo"] + ""] = IO_SETTINGS_TYPE.DF_SECTIONSILO;
                        ioSettingsSortedList[locText["taskDeliveryOutlet"] + ""] = IO_SETTINGS_TYPE.DF_DELIVERY_OUTLET;
                        ioSettingsSortedList[locText["taskDeliveryPlantOne"] + ""] = IO_SETTINGS_TYPE.DF_DELIVERY_PLANT_ONE;
                        ioSettingsSortedList[locText["taskDeliveryPlantTwo"] + ""] = IO_SETTINGS_TYPE.DF_DELIVERY_PLANT_TWO;
                        ioSettingsSortedList[locText["taskDF_MixSilo"] + ""] = IO_SETTINGS_TYPE.DF_MIXSILO;

                    }
                    else if (coh.Plant_type == PLANT_TYPE.SINGLEPATH)
                    {
                        ioSettingsSortedList[locText["taskIntakeOfComp"] + ""] = IO_SETTINGS_TYPE.INTAKE_OF_COMPONENTS;
                        ioSettingsSortedList[locText["taskPrepOfComp"] + ""] = IO_SETTINGS_TYPE.PREPARATION_OF_COMPONENTS;
                        ioSettingsSortedList[locText["taskComponentEquip"] + ""] = IO_SETTINGS_TYPE.COMPONENT_EQUIPMENT;
                        ioSettingsSortedList[locText["taskFeedingvalve"] + ""] = IO_SETTINGS_TYPE.FEED_VALVE_GROUPS;
                        ioSettingsSortedList[locText["taskLight"] + ""] = IO_SETTINGS_TYPE.LIGHT_IN_PIGGERY;
                        ioSettingsSortedList[locText["taskSilo"] + ""] = IO_SETTINGS_TYPE.SILO;
                        ioSettingsSortedList[locText["taskAllInputOutput"] + ""] = IO_SETTINGS_TYPE.ALL;
                        ioSettingsSortedList[locText["taskScales"] + ""] = IO_SETTINGS_TYPE.SCALE;
                        ioSettingsSortedList[locText["taskSectionTemperature"] + ""] = IO_SETTINGS_TYPE.SECTION_TEMPERATURE;
                        ioSettingsSortedList[locText["taskSectionWater"] + ""] = IO_SETTINGS_TYPE.SECTION_WATER;
                        ioSettingsSortedList[locText["taskPipeCircuits"] + ""] = IO_SETTINGS_TYPE.PIPE_CIRCUITS_VALVES;
                    }
                    else if (coh.Plant_type == PLANT_TYPE.MILL)
                    {
                        ioSettingsSortedList[locText["taskIntakeOfComp"] + ""] = IO_SETTINGS_TYPE.INTAKE_OF_COMPONENTS;
                        ioSettingsSortedList[locText["taskPrepOfComp"] + ""] = IO_SETTINGS_TYPE.PREPARATION_OF_COMPONENTS;
                        ioSettingsSortedList[locText["taskComponentEquip"] + ""] = IO_SETTINGS_TYPE.COMPONENT_EQUIPMENT;
                        ioSettingsSortedList[locText["taskSilo"] + ""] = IO_SETTINGS_TYPE.SILO;
                        ioSettingsSortedList[locText["taskAllInputOutput"] + ""] = IO_SETTINGS_TYPE.ALL;
                        ioSettingsSortedList[locText["taskScales"] + ""] = IO_SETTINGS_TYPE.SCALE;
                        ioSettingsSortedList[locText["taskOutlet"] + ""] = IO_SETTINGS_TYPE.OUTLET;
                        ioSettingsSortedList[locText["taskAuger"] + ""] = IO_SETTINGS_TYPE.AUGER;
                        ioSettingsSortedList[locText["taskMixSilo"] + ""] = IO_SETTINGS_TYPE.MIXSILO;
                    }
                    else if (coh.Plant_type == PLANT_TYPE.LIQUIDMINERAL)
                    {
                        ioSettingsSortedList[locText["taskLiquidMinerals"] + ""] = IO_SETTINGS_TYPE.LIQUID_MINERALS;
                        ioSettingsSortedList[locText["taskScales"] + ""] = IO_SETTINGS_TYPE.SCALE;
                    }
                    // Printing builds the IO grid through this control.
                    comboChooseOneSpecific.Tag = refData;
                    // The list is copied to an ArrayList of DictionaryEntry items in text order.
                    // Here the text is the key and the IO_SETTINGS_TYPE is the value, the reverse
                    // of the other lists, so DisplayMember is Key and ValueMember is Value.
                    comboChooseOneSpecific.DropDownList.DataSource = new ArrayList(ioSettingsSortedList);
                    comboChooseOneSpecific.DropDownList.DisplayMember = "Key";
                    comboChooseOneSpecific.DropDownList.ValueMember = "Value";
                    comboChooseOneSpecific.DropDownList.RetrieveStructure();
                    if (((ArrayList)comboChooseOneSpecific.DataSource).Count > 0) {
                       // The combo value is the IO_SETTINGS_TYPE, not its text. Setting it fires
                       // TextChanged, which shows the matching radio buttons.
                       comboChooseOneSpecific.Value = ((DictionaryEntry)((ArrayList)comboChooseOneSpecific.DataSource)[0]).Value;
                        // Column 1 holds the enum values and is hidden. These column settings run
                        // only when the list has entries.
                        comboChooseOneSpecific.DropDownList.Columns[1].Visible = false;
                        comboChooseOneSpecific.DropDownList.Columns[0].AutoSize();

                    }
                    break;
                case EntityType.PEN:
                    // On mill plants, the caption comes from entry PenCC_Mill in the PenCC table.
                    if (coh.Plant_type == PLANT_TYPE.MILL)
                    {
                        SetTitle("Lanrarex.Ixvario.UI.Data.PenCC", "_Mill");
                    }
                    else
                    {
                        SetTitle("Lanrarex.Ixvario.UI.Data.PenCC");
                    }
                    // The specific-range group uses the IntegerUpDown pair, which goes up to 1000.
                    // Because this group is visible, the print click first tries to parse the
                    // interval combos. When that fails, as it does with combos that have no value,
                    // the IntegerUpDown values are used.
                    setVisibleChooseGroupBox(gbPrintSpecific);
                    // Shows the grid's column header row in the printout for this type.
                    columnManagerRow1.Visible = true;
                    break;

                case EntityType.LOGEVENT:
                    SetTitle("Lanrarex.Ixvario.UI.Data.LogEvents");
                    // Log events are printed from a start date over a number of days, filtered by
                    // four event kinds. The check marks of those kinds start from the user's saved
                    // settings.
                    setVisibleChooseGroupBox(gbPrintLogEvents);

                    columnManagerRow1.Visible = true;

                    try
                    {
                        cbPeriod.Items.Clear();
                        // Period choices are 1 to 5 days, and the first one is preselected.
                        for (int i = 1; i < 6; i++)
                        {
                            cbPeriod.Items.Add(i.ToString());
                        }
                        cbPeriod.SelectedIndex = 0;

                        // Updates are suspended while items are rebuilt. The finally block resumes
                        // them even if a lookup throws.
                        clbShowColumn.SuspendUpdate();
                        clbShowColumn.Items.Clear();

                        // Each item's text is a constant text in the user's language, and its key
                        // is set separately for lookup.
                        Xceed.SmartUI.Controls.CheckedListBox.CheckedListBoxItem hardAlarmsItem = new Xceed.SmartUI.Controls.CheckedListBox.CheckedListBoxItem(coh.getConstText(CLIENT_LANGUAGE.LOGEVENT_TEXT_BOX_HARD_ALARMS, ClientObjectHolder.Instance.getUser().Language));
                        // Printing reads the items by these keys, so they must match the keys used
                        // there.
                        hardAlarmsItem.Key = "HARD_ALARMS";
                        if (coh != null) {
                            if (coh.getUser() != null) {
                                // Each filter starts checked when the user's saved setting is
                                // nonzero.
                                if (coh.getUser().Guisettings_logevent_hard == 0) {
                                    hardAlarmsItem.Checked = false;
                                }
                                else {
                                    hardAlarmsItem.Checked = true;
                                }
                            }
                        }

                        Xceed.SmartUI.Controls.CheckedListBox.CheckedListBoxItem softAlarmsItem = new Xceed.SmartUI.Controls.CheckedListBox.CheckedListBoxItem(coh.getConstText(CLIENT_LANGUAGE.LOGEVENT_TEXT_BOX_SOFT_ALARMS, ClientObjectHolder.Instance.getUser().Language));
                        softAlarmsItem.Key = "SOFT_ALARMS";
                        if (coh != null) {
                            if (coh.getUser() != null) {
                                if (coh.getUser().Guisettings_logevent_soft == 0) {
                                    softAlarmsItem.Checked = false;
                                }
                                else {
                                    softAlarmsItem.Checked = true;
                                }
                            }
                        }

                        Xceed.SmartUI.Controls.CheckedListBox.CheckedListBoxItem manualOperationsItem = new Xceed.SmartUI.Controls.CheckedListBox.CheckedListBoxItem(coh.getConstText(CLIENT_LANGUAGE.LOGEVENT_TEXT_BOX_MANUAL_OPERATIONS, ClientObjectHolder.Instance.getUser().Language));
                        manualOperationsItem.Key = "MANUAL_OPERATIONS";
                        if (coh != null) {
                            if (coh.getUser() != null) {
                                if (coh.getUser().Guisettings_logevent_manual == 0) {
                                    manualOperationsItem.Checked = false;
                                }
                                else {
                                    manualOperationsItem.Checked = true;
                                }
                            }
                        }

                        Xceed.SmartUI.Controls.CheckedListBox.CheckedListBoxItem operationStatusItem = new Xceed.SmartUI.Controls.CheckedListBox.CheckedListBoxItem(coh.getConstText(CLIENT_LANGUAGE.LOGEVENT_TEXT_BOX_OPERATION_STATUS, ClientObjectHolder.Instance.getUser().Language));
                        operationStatusItem.Key = "OPERATION_STATUS";
                        if (coh != null) {
                            if (coh.getUser() != null) {
                                if (coh.getUser().Guisettings_logevent_operation == 0) {
                                    operationStatusItem.Checked = false;
                                }
                                else {
                                    operationStatusItem.Checked = true;
                                }
                            }
                        }

                        // Items are added in mask order, hard, soft, manual and operation status,
                        // and the first one is selected.
                        clbShowColumn.Items.Add(hardAlarmsItem);
                        clbShowColumn.SelectedItem = hardAlarmsItem;
                        clbShowColumn.Items.Add(softAlarmsItem);
                        clbShowColumn.Items.Add(manualOperationsItem);
                        clbShowColumn.Items.Add(operationStatusItem);

                    }
                    catch (Exception ex) {
                        if (ex != null && ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException) {
                            GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                        }
                        else if (ex != null && ex.InnerException != null && ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException) {
                            GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                        }
                        else {
                            GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                            //Just to make sure there really can't somehow be a Dataformatting exception thrown here
                            MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    finally { clbShowColumn.ResumeUpdate(); }
                    break;


                case EntityType.SECTION:
                    SetTitle("Lanrarex.Ixvario.UI.Data.SectionCC");
                    setVisibleChooseGroupBox(gbPrintInterval);
                    // The other cases with a try show the translated validation message or the
                    // plain error text. A failing section lookup here is reported by showing only
                    // the stack trace.
                    try {
                        ArrayList sectiondef2 = EntityHolder.Instance.getSectionDef();
                        setDropDownDefinitions(sectiondef2);
                    }
                    catch (Exception ex) {
                        MessageBox.Show(ex.StackTrace);
                    }
                    break;
                // With the combos disabled and no entry in the print click's interval list, this
                // type prints with the IntegerUpDown values and marginsVsual false.
                case EntityType.LOG_PROGRAMPROCESS:
                    SetTitle("Lanrarex.Ixvario.UI.Data.LogProgramProcess");
                    setVisibleChooseGroupBox(gbPrintInterval);
                    this.cbFrom.Enabled = false;
                    this.cbTo.Enabled = false;
                    break;
                case EntityType.CURVE:
                    SetTitle("Lanrarex.Ixvario.UI.Data.CurvesCC");
                    // Uses the same binding, width and preselection pattern as PROGRAMPROCESS,
                    // applied to the curve list.
                    setVisibleChooseGroupBox(gbPrintInterval);
                    try {
                        ArrayList curves = EntityHolder.Instance.getCurveDef();
                        this.cbFrom.DropDownList.DataSource = curves;
                        this.cbFrom.DropDownList.DisplayMember = "Key";
                        this.cbFrom.DropDownList.ValueMember = "Key";
                    this.cbFrom.DropDownList.RetrieveStructure();
                    this.cbTo.DropDownList.DataSource = curves;
                    this.cbTo.DropDownList.DisplayMember = "Key";
                    this.cbTo.DropDownList.ValueMember = "Key";
                    this.cbTo.DropDownList.RetrieveStructure();
                    if (this.cbFrom.DropDownList.Columns.Count == 2) {
                            this.cbFrom.DropDownList.Columns[0].Width = 35;
                            this.cbFrom.DropDownList.Columns[1].AutoSize();
                            this.cbTo.DropDownList.Columns[0].Width = 35;
                            this.cbTo.DropDownList.Columns[1].AutoSize();
                        if (curves.Count > 0)
                        {
                            this.cbFrom.Value = ((DictionaryEntry)((ArrayList)this.cbFrom.DataSource)[0]).Key;
                            this.cbTo.Value = ((DictionaryEntry)((ArrayList)this.cbTo.DataSource)[0]).Key;
                        }
                    }
                    }
                    catch (Exception ex) {
                        if ( ex != null && ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException )
                        {
                            GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                        }
                        else if ( ex != null && ex.InnerException != null && ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException )
                        {
                            GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                        }
                        else
                        {
                            GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                            //Just to make sure there really can't somehow be a Dataformatting exception thrown here
                            MessageBox.Show(ex. Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    break;
                case EntityType.SILO:
                    SetTitle("Lanrarex.Ixvario.UI.Data.SiloCC");
                    // Uses the same binding pattern as CURVE, applied to the silo list.
                    setVisibleChooseGroupBox(gbPrintInterval);
                    try {
                        ArrayList silodef = EntityHolder.Instance.getSiloDef();

                        this.cbFrom.DropDownList.DataSource = silodef;
                        this.cbFrom.DropDownList.DisplayMember = "Key";
                        this.cbFrom.DropDownList.ValueMember = "Key";
                    this.cbFrom.DropDownList.RetrieveStructure();
                    this.cbTo.DropDownList.DataSource = silodef;
                    this.cbTo.DropDownList.DisplayMember = "Key";
                    this.cbTo.DropDownList.ValueMember = "Key";
                    this.cbTo.DropDownList.RetrieveStructure();
                    if (this.cbFrom.DropDownList.Columns.Count == 2) {
                            this.cbFrom.DropDownList.Columns[0].Width = 35;
                            this.cbFrom.DropDownList.Columns[1].AutoSize();
                            this.cbTo.DropDownList.Columns[0].Width = 35;
                            this.cbTo.DropDownList.Columns[1].AutoSize();
                        if (silodef.Count > 0)
                        {
                            this.cbFrom.Value = ((DictionaryEntry)((ArrayList)this.cbFrom.DataSource)[0]).Key;
                            this.cbTo.Value = ((DictionaryEntry)((ArrayList)this.cbTo.DataSource)[0]).Key;
                        }
                    }

                    }
                    catch (Exception ex) {
                        if ( ex != null && ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException )
                        {
                            GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                        }
                        else if ( ex != null && ex.InnerException != null && ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException )
                        {
                            GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                        }
                        else
                        {
                            GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                            //Just to make sure there really can't somehow be a Dataformatting exception thrown here
                            MessageBox.Show(ex. Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    break;
                case EntityType.PIPE:
                    // Mill plants use a table of their own, PipesCC_Mill. Dry feeding reads entry
                    // PipesCC_DRY_FEEDING from the PipesCC table.
                    if (coh.Plant_type == PLANT_TYPE.MILL)
                    {
                        SetTitle("Lanrarex.Ixvario.UI.Data.PipesCC_Mill");
                    }
                    else if (coh.Plant_type == PLANT_TYPE.DRY_FEEDING)
                    {
                        SetTitle("Lanrarex.Ixvario.UI.Data.PipesCC", "_" + coh.Plant_type.ToString());
                    }
                    else
                    {
                        SetTitle("Lanrarex.Ixvario.UI.Data.PipesCC");
                    }
                    setVisibleChooseGroupBox(gbPrintSpecific);
                    columnManagerRow1.Visible = true;
                    break;
                case EntityType.MIX_DEFINITION:
                    SetTitle("Lanrarex.Ixvario.UI.Data.MixesCC");
                    setVisibleChooseGroupBox(gbPrintInterval);
                    try {
                        // Column widths are set right after each RetrieveStructure, without
                        // checking the column count. Any exception here, including one from the
                        // lookup, goes to the catch below, and the dialog opens with the setup
                        // done so far.
                        ArrayList mixesdef = EntityHolder.Instance.getMixesDef();
                        this.cbFrom.DropDownList.DataSource = mixesdef;
                        this.cbFrom.DropDownList.DisplayMember = "Key";
                        this.cbFrom.DropDownList.ValueMember = "Key";
                        this.cbFrom.DropDownList.RetrieveStructure();
                        this.cbFrom.DropDownList.Columns[0].Width = 35;
                        this.cbFrom.DropDownList.Columns[1].AutoSize();
                        this.cbTo.DropDownList.DataSource = mixesdef;
                        this.cbTo.DropDownList.DisplayMember = "Key";
                        this.cbTo.DropDownList.ValueMember = "Key";
                        this.cbTo.DropDownList.RetrieveStructure();
                        this.cbTo.DropDownList.Columns[0].Width = 35;
                        this.cbTo.DropDownList.Columns[1].AutoSize();
                    if (mixesdef.Count > 0)
                    {
                        this.cbFrom.Value = ((DictionaryEntry)((ArrayList)this.cbFrom.DataSource)[0]).Key;
                        this.cbTo.Value = ((DictionaryEntry)((ArrayList)this.cbTo.DataSource)[0]).Key;
                    }
                    }
                    catch (Exception ex) {
                        if ( ex != null && ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException )
                        {
                            GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                        }
                        else if ( ex != null && ex.InnerException != null && ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException )
                        {
                            GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                        }
                        else
                        {
                            GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                            //Just to make sure there really can't somehow be a Dataformatting exception thrown here
                            MessageBox.Show(ex. Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    break;
                // Like PEN and PIPE, components are printed by the numeric range of the
                // IntegerUpDown pair.
                case EntityType.COMPONENT:
                    SetTitle("Lanrarex.Ixvario.UI.Data.ComponentCC");
                    setVisibleChooseGroupBox(gbPrintSpecific);
                    columnManagerRow1.Visible = true;
                    break;


                case EntityType.PROGRAMLINEOVERVIEW:
                    // This type and the four expected-consumption and critical-stock types after
                    // it show the interval group with the combos disabled. None of them is in the
                    // print click's interval list, so each prints with the IntegerUpDown values.
                    SetTitle("Lanrarex.Ixvario.UI.Data.ProgramLineOverview");
                    setVisibleChooseGroupBox(gbPrintInterval);
                    this.cbFrom.Enabled = false;
                    this.cbTo.Enabled = false;

                    break;
                case EntityType.EXPECTCONSUMPTIONOFCOMP:
                    SetTitle("Lanrarex.Ixvario.UI.Data.ExpectConsumptionOfCompCC");
                    setVisibleChooseGroupBox(gbPrintInterval);
                    this.cbFrom.Enabled = false;
                    this.cbTo.Enabled = false;
                    break;

                case EntityType.EXPECTCONSUMPTIONOFMIX:
                    SetTitle("Lanrarex.Ixvario.UI.Data.ExpectConsumptionOfMixCC");
                    setVisibleChooseGroupBox(gbPrintInterval);
                    this.cbFrom.Enabled = false;
                    this.cbTo.Enabled = false;
                    break;
                case EntityType.EXPECTCRITSTOCKOFCOMP:
                    SetTitle("Lanrarex.Ixvario.UI.Data.ExpectCriticalStockOfCompCC");
                    setVisibleChooseGroupBox(gbPrintInterval);
                    this.cbFrom.Enabled = false;
                    this.cbTo.Enabled = false;
                    break;
                case EntityType.EXPECTCRITSTOCKOFMIX:
                    SetTitle("Lanrarex.Ixvario.UI.Data.ExpectCriticalStockOfMixCC");
                    setVisibleChooseGroupBox(gbPrintInterval);
                    this.cbFrom.Enabled = false;
                    this.cbTo.Enabled = false;
                    break;
                // Unlike the other interval types, the From/To combos are explicitly re-enabled
                // here.
                case EntityType.SECTIONSILO: {
                        SetTitle("Lanrarex.Ixvario.UI.Data.SectionSiloCC");
                        ArrayList sectionSilo = EntityHolder.Instance.getSectionSiloDef();
                        if ((sectionSilo != null) && (sectionSilo.Count > 0))
                            setDropDownDefinitions(sectionSilo);
                        setVisibleChooseGroupBox(gbPrintInterval);
                        this.cbFrom.Enabled = true;
                        this.cbTo.Enabled = true;

                    }
                    break;
                case EntityType.FEED_HOPPER:
                    // Feed hopper and delivery plant printing both offer EntityHolder's delivery
                    // plant numbers. The text is shown, and the key is kept for the print click to
                    // cast to DELIVERYPLANT_SELECTION and turn into a range.
                    SetTitle("Lanrarex.Ixvario.UI.Data.FeedhopperCC");
                    //We dont need nothing from From to To. Just the print-button.
                    setVisibleChooseGroupBox(gbPrintOneSpecificIO);
                    //Hide some stuff not needed
                    cbFrom.Visible = false;
                    cbTo.Visible = false;
                    cbPeriod.Visible = false;
                    clbShowColumn.Visible = false;
                    comboWeight.Visible = false;
                    rbAnIn.Visible = false;
                    rbAnOut.Visible = false;
                    rbDiIn.Visible = false;
                    rbDiOut.Visible = false;
                    lblWeight.Visible = false;

                    //We need to fill up the upper "printcbx" with info about the Feedhoppers available. 
                    // This are located in the EntityHolder.
                    comboChooseOneSpecific.DropDownList.DataSource = EntityHolder.Instance.DeliveryPlantNumbers;
                    comboChooseOneSpecific.DropDownList.DisplayMember = "Value";
                    comboChooseOneSpecific.DropDownList.ValueMember = "Key";
                    comboChooseOneSpecific.DropDownList.RetrieveStructure();
                    if (((ArrayList)comboChooseOneSpecific.DataSource).Count > 0)
                    {
                        comboChooseOneSpecific.Value
                            = ((DictionaryEntry)((ArrayList)comboChooseOneSpecific.DataSource)[0]).Key;
                    }
                    comboChooseOneSpecific.DropDownList.Columns["Key"].Visible = false;
                    comboChooseOneSpecific.DropDownList.Columns["Value"].Visible = true;
                    comboChooseOneSpecific.DropDownList.Columns["Value"].Width = 180;

                    break;
                case EntityType.DELIVERY_PLANT:
                    // Built exactly like FEED_HOPPER apart from the caption table.
                    SetTitle("Lanrarex.Ixvario.UI.Data.DeliveryPlantOutletCC");
                    //We dont need nothing from From to To. Just the print-button.
                    setVisibleChooseGroupBox(gbPrintOneSpecificIO);
                    //Hide some stuff not needed
                    cbFrom.Visible = false;
                    cbTo.Visible = false;
                    cbPeriod.Visible = false;
                    clbShowColumn.Visible = false;
                    comboWeight.Visible = false;
                    rbAnIn.Visible = false;
                    rbAnOut.Visible = false;
                    rbDiIn.Visible = false;
                    rbDiOut.Visible = false;
                    lblWeight.Visible = false;

                    //We need to fill up the upper "printcbx" with info about the Feedhoppers available. 
                    // This are located in the EntityHolder.
                    comboChooseOneSpecific.DropDownList.DataSource = EntityHolder.Instance.DeliveryPlantNumbers;
                    comboChooseOneSpecific.DropDownList.DisplayMember = "Value";
                    comboChooseOneSpecific.DropDownList.ValueMember = "Key";
                    comboChooseOneSpecific.DropDownList.RetrieveStructure();
                    if (((ArrayList)comboChooseOneSpecific.DataSource).Count > 0)
                    {
                        comboChooseOneSpecific.Value
                            = ((DictionaryEntry)((ArrayList)comboChooseOneSpecific.DataSource)[0]).Key;
                    }
                    comboChooseOneSpecific.DropDownList.Columns["Key"].Visible = false;
                    comboChooseOneSpecific.DropDownList.Columns["Value"].Visible = true;
                    comboChooseOneSpecific.DropDownList.Columns["Value"].Width = 180;
                    break;
                default:
                    // No print layout for this type, so the dialog closes itself when shown.
                    this.closeOnLoad = true;
                    break;

            }

        } //closing function





        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // The designer's component container is disposed only on an explicit Dispose, not when
            // called from a finalizer.
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout cbTo_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout cbFrom_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout comboChooseOneSpecific_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout cbPrinter_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.gbPrintInterval = new System.Windows.Forms.GroupBox();
            this.cbTo = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.lblTo = new System.Windows.Forms.Label();
            this.lblFrom = new System.Windows.Forms.Label();
            this.cbFrom = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.gbPrintOneSpecificIO = new System.Windows.Forms.GroupBox();
            this.comboWeight = new System.Windows.Forms.ComboBox();
            this.lblWeight = new System.Windows.Forms.Label();
            this.rbAnIn = new System.Windows.Forms.RadioButton();
            this.rbAnOut = new System.Windows.Forms.RadioButton();
            this.rbDiIn = new System.Windows.Forms.RadioButton();
            this.rbDiOut = new System.Windows.Forms.RadioButton();
            this.comboChooseOneSpecific = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.lblPrint = new System.Windows.Forms.Label();
            this.gbPrintSpecific = new System.Windows.Forms.GroupBox();
            this.iudTo = new Janus.Windows.GridEX.EditControls.IntegerUpDown();
            this.lblTo2 = new System.Windows.Forms.Label();
            this.lblFrom2 = new System.Windows.Forms.Label();
            this.iudFrom = new Janus.Windows.GridEX.EditControls.IntegerUpDown();
            this.gbPrinterSettings = new System.Windows.Forms.GroupBox();
            this.cbPrinter = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.lblPrinter = new System.Windows.Forms.Label();
            this.gbButtons = new System.Windows.Forms.GroupBox();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnPreview = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.gridControl1 = new Xceed.Grid.GridControl();
            this.dataRowTemplate1 = new Xceed.Grid.DataRow();
            this.groupByRow1 = new Xceed.Grid.GroupByRow();
            this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.gbPrintLogEvents = new System.Windows.Forms.GroupBox();
            this.cbPeriod = new System.Windows.Forms.ComboBox();
            this.dtpFromDate = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.clbShowColumn = new Xceed.SmartUI.Controls.CheckedListBox.SmartCheckedListBox(this.components);
            this.lvlLogEventsPrint = new System.Windows.Forms.Label();
            this.lblRoomNo = new System.Windows.Forms.Label();
            this.numRoomNo = new System.Windows.Forms.NumericUpDown();
            this.gbPrintInterval.SuspendLayout();
            this.gbPrintOneSpecificIO.SuspendLayout();
            this.gbPrintSpecific.SuspendLayout();
            this.gbPrinterSettings.SuspendLayout();
            this.gbButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
            this.gbPrintLogEvents.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.clbShowColumn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRoomNo)).BeginInit();
            this.SuspendLayout();
            // 
            // gbPrintInterval
            // 
            this.gbPrintInterval.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbPrintInterval.Controls.Add(this.cbTo);
            this.gbPrintInterval.Controls.Add(this.lblTo);
            this.gbPrintInterval.Controls.Add(this.lblFrom);
            this.gbPrintInterval.Controls.Add(this.cbFrom);
            this.gbPrintInterval.Location = new System.Drawing.Point(8, 15);
            this.gbPrintInterval.Name = "gbPrintInterval";
            this.gbPrintInterval.Size = new System.Drawing.Size(648, 64);
            this.gbPrintInterval.TabIndex = 0;
            this.gbPrintInterval.TabStop = false;
            this.gbPrintInterval.Text = "Print interval";
            // 
            // cbTo
            // 
            this.cbTo.BackColor = System.Drawing.SystemColors.Window;
            this.cbTo.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.cbTo.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            cbTo_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage" +
                " /><GridLineColor>ControlText</GridLineColor><GridLineStyle>Solid</GridLineStyle><" +
                "AllowEdit>False</AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableGroups" +
                ">False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSelecti" +
                "on>Highlight</HideSelection></GridEXLayoutData>";
            this.cbTo.DesignTimeLayout = cbTo_DesignTimeLayout;
            this.cbTo.DisplayMember = "";
            this.cbTo.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbTo.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Center;
            this.cbTo.Location = new System.Drawing.Point(368, 22);
            this.cbTo.Name = "cbTo";
            this.cbTo.Size = new System.Drawing.Size(144, 20);
            this.cbTo.TabIndex = 5;
            this.cbTo.ValueMember = "";
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Location = new System.Drawing.Point(280, 28);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(21, 16);
            this.lblTo.TabIndex = 3;
            this.lblTo.Text = "To:";
            // 
            // lblFrom
            // 
            this.lblFrom.AutoSize = true;
            this.lblFrom.Location = new System.Drawing.Point(8, 28);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(34, 16);
            this.lblFrom.TabIndex = 2;
            this.lblFrom.Text = "From:";
            // 
            // cbFrom
            // 
            this.cbFrom.BackColor = System.Drawing.SystemColors.Window;
            this.cbFrom.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.cbFrom.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            cbFrom_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage" +
                " /><GridLineColor>ControlText</GridLineColor><GridLineStyle>Solid</GridLineStyle><" +
                "AllowEdit>False</AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableGroups" +
                ">False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSelecti" +
                "on>Highlight</HideSelection></GridEXLayoutData>";
            this.cbFrom.DesignTimeLayout = cbFrom_DesignTimeLayout;
            this.cbFrom.DisplayMember = "";
            this.cbFrom.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbFrom.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Center;
            this.cbFrom.Location = new System.Drawing.Point(104, 24);
            this.cbFrom.Name = "cbFrom";
            this.cbFrom.Size = new System.Drawing.Size(144, 20);
            this.cbFrom.TabIndex = 3;
            this.cbFrom.ValueMember = "";
            // 
            // gbPrintOneSpecificIO
            // 
            this.gbPrintOneSpecificIO.BackColor = System.Drawing.Color.Transparent;
            this.gbPrintOneSpecificIO.Controls.Add(this.comboWeight);
            this.gbPrintOneSpecificIO.Controls.Add(this.lblWeight);
            this.gbPrintOneSpecificIO.Controls.Add(this.rbAnIn);
            this.gbPrintOneSpecificIO.Controls.Add(this.rbAnOut);
            this.gbPrintOneSpecificIO.Controls.Add(this.rbDiIn);
            this.gbPrintOneSpecificIO.Controls.Add(this.rbDiOut);
            this.gbPrintOneSpecificIO.Controls.Add(this.comboChooseOneSpecific);
            this.gbPrintOneSpecificIO.Controls.Add(this.lblPrint);
            this.gbPrintOneSpecificIO.Location = new System.Drawing.Point(8, 16);
            this.gbPrintOneSpecificIO.Name = "gbPrintOneSpecificIO";
            this.gbPrintOneSpecificIO.Size = new System.Drawing.Size(648, 64);
            this.gbPrintOneSpecificIO.TabIndex = 6;
            this.gbPrintOneSpecificIO.TabStop = false;
            this.gbPrintOneSpecificIO.Text = "Print";
            // 
            // comboWeight
            // 
            this.comboWeight.Location = new System.Drawing.Point(576, 24);
            this.comboWeight.Name = "comboWeight";
            this.comboWeight.Size = new System.Drawing.Size(56, 21);
            this.comboWeight.TabIndex = 10;
            // 
            // lblWeight
            // 
            this.lblWeight.AutoSize = true;
            this.lblWeight.Location = new System.Drawing.Point(512, 28);
            this.lblWeight.Name = "lblWeight";
            this.lblWeight.Size = new System.Drawing.Size(58, 16);
            this.lblWeight.TabIndex = 9;
            this.lblWeight.Text = "Weight no:";
            // 
            // rbAnIn
            // 
            this.rbAnIn.Location = new System.Drawing.Point(408, 32);
            this.rbAnIn.Name = "rbAnIn";
            this.rbAnIn.TabIndex = 8;
            this.rbAnIn.Text = "Analog in";
            // 
            // rbAnOut
            // 
            this.rbAnOut.Location = new System.Drawing.Point(408, 8);
            this.rbAnOut.Name = "rbAnOut";
            this.rbAnOut.TabIndex = 7;
            this.rbAnOut.Text = "Analog out";
            // 
            // rbDiIn
            // 
            this.rbDiIn.Location = new System.Drawing.Point(296, 32);
            this.rbDiIn.Name = "rbDiIn";
            this.rbDiIn.TabIndex = 6;
            this.rbDiIn.Text = "Digital in";
            // 
            // rbDiOut
            // 
            this.rbDiOut.Location = new System.Drawing.Point(296, 8);
            this.rbDiOut.Name = "rbDiOut";
            this.rbDiOut.TabIndex = 5;
            this.rbDiOut.Text = "Digital out";
            // 
            // comboChooseOneSpecific
            // 
            this.comboChooseOneSpecific.BackColor = System.Drawing.SystemColors.Window;
            this.comboChooseOneSpecific.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            comboChooseOneSpecific_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage" +
                " /><AllowEdit>False</AllowEdit><ExpandableGroups>False</ExpandableGroups><GroupB" +
                "yBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></Gr" +
                "idEXLayoutData>";
            this.comboChooseOneSpecific.DesignTimeLayout = comboChooseOneSpecific_DesignTimeLayout;
            this.comboChooseOneSpecific.DisplayMember = "";
            this.comboChooseOneSpecific.ForeColor = System.Drawing.SystemColors.WindowText;
            this.comboChooseOneSpecific.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Center;
            this.comboChooseOneSpecific.Location = new System.Drawing.Point(96, 24);
            this.comboChooseOneSpecific.Name = "comboChooseOneSpecific";
            this.comboChooseOneSpecific.Size = new System.Drawing.Size(184, 20);
            this.comboChooseOneSpecific.TabIndex = 4;
            this.comboChooseOneSpecific.ValueMember = "";
            this.comboChooseOneSpecific.TextChanged += new System.EventHandler(this.comboChooseOneSpecific_TextChanged);
            // 
            // lblPrint
            // 
            this.lblPrint.AutoSize = true;
            this.lblPrint.Location = new System.Drawing.Point(8, 28);
            this.lblPrint.Name = "lblPrint";
            this.lblPrint.Size = new System.Drawing.Size(31, 16);
            this.lblPrint.TabIndex = 3;
            this.lblPrint.Text = "Print:";
            // 
            // gbPrintSpecific
            // 
            this.gbPrintSpecific.BackColor = System.Drawing.Color.WhiteSmoke;
            this.gbPrintSpecific.Controls.Add(this.iudTo);
            this.gbPrintSpecific.Controls.Add(this.lblTo2);
            this.gbPrintSpecific.Controls.Add(this.lblFrom2);
            this.gbPrintSpecific.Controls.Add(this.iudFrom);
            this.gbPrintSpecific.Location = new System.Drawing.Point(8, 15);
            this.gbPrintSpecific.Name = "gbPrintSpecific";
            this.gbPrintSpecific.Size = new System.Drawing.Size(640, 64);
            this.gbPrintSpecific.TabIndex = 1;
            this.gbPrintSpecific.TabStop = false;
            this.gbPrintSpecific.Text = "Print";
            // 
            // iudTo
            // 
            this.iudTo.BackColor = System.Drawing.SystemColors.Window;
            this.iudTo.ForeColor = System.Drawing.SystemColors.WindowText;
            this.iudTo.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Center;
            this.iudTo.Increment = 1;
            this.iudTo.Location = new System.Drawing.Point(360, 22);
            this.iudTo.Maximum = 1000;
            this.iudTo.Minimum = 1;
            this.iudTo.Name = "iudTo";
            this.iudTo.Size = new System.Drawing.Size(144, 20);
            this.iudTo.TabIndex = 5;
            this.iudTo.Value = 1;
            // 
            // lblTo2
            // 
            this.lblTo2.AutoSize = true;
            this.lblTo2.Location = new System.Drawing.Point(272, 24);
            this.lblTo2.Name = "lblTo2";
            this.lblTo2.Size = new System.Drawing.Size(21, 16);
            this.lblTo2.TabIndex = 4;
            this.lblTo2.Text = "To:";
            // 
            // lblFrom2
            // 
            this.lblFrom2.AutoSize = true;
            this.lblFrom2.Location = new System.Drawing.Point(8, 24);
            this.lblFrom2.Name = "lblFrom2";
            this.lblFrom2.Size = new System.Drawing.Size(34, 16);
            this.lblFrom2.TabIndex = 3;
            this.lblFrom2.Text = "From:";
            // 
            // iudFrom
            // 
            this.iudFrom.BackColor = System.Drawing.SystemColors.Window;
            this.iudFrom.ForeColor = System.Drawing.SystemColors.WindowText;
            this.iudFrom.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Center;
            this.iudFrom.Increment = 1;
            this.iudFrom.Location = new System.Drawing.Point(104, 24);
            this.iudFrom.Maximum = 1000;
            this.iudFrom.Name = "iudFrom";
            this.iudFrom.Size = new System.Drawing.Size(144, 20);
            this.iudFrom.TabIndex = 0;
            this.iudFrom.Value = 1;
            this.iudFrom.TextChanged += new System.EventHandler(this.iudFrom_TextChanged);
            // 
            // gbPrinterSettings
            // 
            this.gbPrinterSettings.BackColor = System.Drawing.Color.WhiteSmoke;
            this.gbPrinterSettings.Controls.Add(this.cbPrinter);
            this.gbPrinterSettings.Controls.Add(this.lblPrinter);
            this.gbPrinterSettings.Location = new System.Drawing.Point(8, 87);
            this.gbPrinterSettings.Name = "gbPrinterSettings";
            this.gbPrinterSettings.Size = new System.Drawing.Size(648, 64);
            this.gbPrinterSettings.TabIndex = 2;
            this.gbPrinterSettings.TabStop = false;
            this.gbPrinterSettings.Text = "Printer settings";
            // 
            // cbPrinter
            // 
            this.cbPrinter.BackColor = System.Drawing.SystemColors.Window;
            this.cbPrinter.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.cbPrinter.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            cbPrinter_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage" +
                " /><GridLineColor>ControlText</GridLineColor><GridLineStyle>Solid</GridLineStyle><" +
                "AllowEdit>False</AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableGroups" +
                ">False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSelecti" +
                "on>Highlight</HideSelection></GridEXLayoutData>";
            this.cbPrinter.DesignTimeLayout = cbPrinter_DesignTimeLayout;
            this.cbPrinter.DisplayMember = "";
            this.cbPrinter.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbPrinter.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Center;
            this.cbPrinter.Location = new System.Drawing.Point(96, 24);
            this.cbPrinter.Name = "cbPrinter";
            this.cbPrinter.Size = new System.Drawing.Size(336, 20);
            this.cbPrinter.TabIndex = 2;
            this.cbPrinter.ValueMember = "";
            this.cbPrinter.TextChanged += new System.EventHandler(this.cbPrinter_TextChanged);
            // 
            // lblPrinter
            // 
            this.lblPrinter.AutoSize = true;
            this.lblPrinter.Location = new System.Drawing.Point(8, 28);
            this.lblPrinter.Name = "lblPrinter";
            this.lblPrinter.Size = new System.Drawing.Size(41, 16);
            this.lblPrinter.TabIndex = 1;
            this.lblPrinter.Text = "Printer:";
            // 
            // gbButtons
            // 
            this.gbButtons.BackColor = System.Drawing.Color.WhiteSmoke;
            this.gbButtons.Controls.Add(this.btnPrint);
            this.gbButtons.Controls.Add(this.btnPreview);
            this.gbButtons.Controls.Add(this.btnClose);
            this.gbButtons.Location = new System.Drawing.Point(8, 151);
            this.gbButtons.Name = "gbButtons";
            this.gbButtons.Size = new System.Drawing.Size(648, 50);
            this.gbButtons.TabIndex = 3;
            this.gbButtons.TabStop = false;
            // 
            // btnPrint
            // 
            this.btnPrint.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnPrint.Location = new System.Drawing.Point(560, 16);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.TabIndex = 2;
            this.btnPrint.Text = "Print";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnPreview
            // 
            this.btnPreview.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnPreview.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnPreview.Location = new System.Drawing.Point(472, 16);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.TabIndex = 1;
            this.btnPreview.Text = "Preview";
            this.btnPreview.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnClose.Location = new System.Drawing.Point(384, 16);
            this.btnClose.Name = "btnClose";
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // gridControl1
            // 
            this.gridControl1.DataRowTemplate = this.dataRowTemplate1;
            this.gridControl1.FixedHeaderRows.Add(this.groupByRow1);
            this.gridControl1.FixedHeaderRows.Add(this.columnManagerRow1);
            this.gridControl1.GridLineBackColor = System.Drawing.Color.White;
            this.gridControl1.GridLineColor = System.Drawing.Color.White;
            this.gridControl1.Location = new System.Drawing.Point(16, 280);
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RowSelectorPane.Visible = true;
            this.gridControl1.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.gridControl1.Size = new System.Drawing.Size(1112, 445);
            this.gridControl1.TabIndex = 4;
            this.dataRowTemplate1.AllowCellNavigation = false;
            this.dataRowTemplate1.AutoHeightMode = Xceed.Grid.AutoHeightMode.WordWrapScrollbar;
            this.dataRowTemplate1.CanBeSelected = false;
            this.dataRowTemplate1.MaxHeight = 50;
            this.dataRowTemplate1.MinHeight = 20;
            this.groupByRow1.Visible = false;
            this.groupByRow1.Click += new System.EventHandler(this.groupByRow1_Click);
            this.columnManagerRow1.AutoHeightMode = Xceed.Grid.AutoHeightMode.WordWrapScrollbar;
            this.columnManagerRow1.BackColor = System.Drawing.Color.White;
            this.columnManagerRow1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.columnManagerRow1.ForeColor = System.Drawing.Color.Black;
            this.columnManagerRow1.MaxHeight = 100;
            this.columnManagerRow1.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;
            // 
            // gbPrintLogEvents
            // 
            this.gbPrintLogEvents.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbPrintLogEvents.Controls.Add(this.lblRoomNo);
            this.gbPrintLogEvents.Controls.Add(this.numRoomNo);
            this.gbPrintLogEvents.Controls.Add(this.cbPeriod);
            this.gbPrintLogEvents.Controls.Add(this.dtpFromDate);
            this.gbPrintLogEvents.Controls.Add(this.label1);
            this.gbPrintLogEvents.Controls.Add(this.label2);
            this.gbPrintLogEvents.Controls.Add(this.clbShowColumn);
            this.gbPrintLogEvents.Controls.Add(this.lvlLogEventsPrint);
            this.gbPrintLogEvents.Location = new System.Drawing.Point(8, 16);
            this.gbPrintLogEvents.Name = "gbPrintLogEvents";
            this.gbPrintLogEvents.Size = new System.Drawing.Size(648, 64);
            this.gbPrintLogEvents.TabIndex = 8;
            this.gbPrintLogEvents.TabStop = false;
            this.gbPrintLogEvents.Text = "Print";
            // 
            // cbPeriod
            // 
            this.cbPeriod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPeriod.Location = new System.Drawing.Point(488, 37);
            this.cbPeriod.Name = "cbPeriod";
            this.cbPeriod.Size = new System.Drawing.Size(151, 21);
            this.cbPeriod.TabIndex = 9;
            // 
            // dtpFromDate
            // 
            this.dtpFromDate.Location = new System.Drawing.Point(488, 16);
            this.dtpFromDate.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dtpFromDate.Name = "dtpFromDate";
            this.dtpFromDate.Size = new System.Drawing.Size(151, 20);
            this.dtpFromDate.TabIndex = 8;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(408, 39);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 16);
            this.label1.TabIndex = 11;
            this.label1.Text = "Period";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(408, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(31, 16);
            this.label2.TabIndex = 10;
            this.label2.Text = "From";
            // 
            // clbShowColumn
            // 
            this.clbShowColumn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clbShowColumn.Location = new System.Drawing.Point(96, 8);
            this.clbShowColumn.Name = "clbShowColumn";
            this.clbShowColumn.Size = new System.Drawing.Size(296, 48);
            this.clbShowColumn.TabIndex = 3;
            this.clbShowColumn.Text = "clbShowColumn";
            // 
            // lvlLogEventsPrint
            // 
            this.lvlLogEventsPrint.AutoSize = true;
            this.lvlLogEventsPrint.Location = new System.Drawing.Point(8, 28);
            this.lvlLogEventsPrint.Name = "lvlLogEventsPrint";
            this.lvlLogEventsPrint.Size = new System.Drawing.Size(34, 16);
            this.lvlLogEventsPrint.TabIndex = 2;
            this.lvlLogEventsPrint.Text = "From:";
            // 
            // lblRoomNo
            // 
            this.lblRoomNo.Location = new System.Drawing.Point(8, 25);
            this.lblRoomNo.Name = "lblRoomNo";
            this.lblRoomNo.TabIndex = 13;
            this.lblRoomNo.Text = "Room number";
            // 
            // numRoomNo
            // 
            this.numRoomNo.Location = new System.Drawing.Point(120, 25);
            this.numRoomNo.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numRoomNo.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numRoomNo.Name = "numRoomNo";
            this.numRoomNo.Size = new System.Drawing.Size(40, 20);
            this.numRoomNo.TabIndex = 12;
            this.numRoomNo.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // PrintEntityDialog
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(666, 208);
            this.Controls.Add(this.gbPrintLogEvents);
            this.Controls.Add(this.gbPrintOneSpecificIO);
            this.Controls.Add(this.gbPrintInterval);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.gbButtons);
            this.Controls.Add(this.gbPrinterSettings);
            this.Controls.Add(this.gbPrintSpecific);
            this.helpProvider1.SetHelpNavigator((System.Windows.Forms.Control)this, System.Windows.Forms.HelpNavigator.Topic);
            this.KeyPreview = true;
            this.Name = "PrintEntityDialog";
            this.helpProvider1.SetShowHelp((System.Windows.Forms.Control)this, true);
            this.Text = "Print";
            this.Load += new System.EventHandler(this.PrintEntityDialog_Load);
            this.VisibleChanged += new System.EventHandler(this.PrintEntityDialog_VisibleChanged);
            this.gbPrintInterval.ResumeLayout(false);
            this.gbPrintOneSpecificIO.ResumeLayout(false);
            this.gbPrintSpecific.ResumeLayout(false);
            this.gbPrinterSettings.ResumeLayout(false);
            this.gbButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
            this.gbPrintLogEvents.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.clbShowColumn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRoomNo)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Keeps the upper bound equal to the lower bound whenever the lower bound changes, so a
        /// single item prints by default. The user can still raise To afterwards.
        /// </summary>
        private void iudFrom_TextChanged(object sender, System.EventArgs e) {
            this.iudTo.Value = this.iudFrom.Value;
        }

        private void btnClose_Click(object sender, System.EventArgs e) {
            this.Close();
        }

        /// <summary>
        /// Both the Print and Preview buttons are wired to this handler, and sender tells them
        /// apart at the end. It reduces the selection to frompos, topos and weight, has another
        /// control build the grid where needed, gets a page header from AdvancedPrinter and hands
        /// the grid to GridPrinter.
        /// </summary>
        private void btnPrint_Click(object sender, System.EventArgs e) {
            // These IntegerUpDown values remain in use by every branch below that does not
            // overwrite them.
            int frompos = this.iudFrom.Value;
            int topos = this.iudTo.Value;
            // -1 is passed as the weight whenever no branch assigns one.
            int weight = -1;
            //Accessible variabels used for IO.
            PHYSICIO_EXIT_TYPE outType = PHYSICIO_EXIT_TYPE.DIGI_IN;
            SCALE_COMPONENT_TYPE inOutType = SCALE_COMPONENT_TYPE.DIGI_IN;
            // PL7 is also the first entry that showIoRadiobuttons puts into the pipe circuit list.
            PIPE_INPUT_OUTPUT plValveConcerned = PIPE_INPUT_OUTPUT.PL7;

            // Ventilation plants skip every selection group. All other plant types read the group
            // that setEntityType made visible.
            if (coh.Plant_type != PLANT_TYPE.VENTILATION)
            {
                // Entered for the numeric range group and for the listed interval types. Interval
                // types not listed, such as REFERENCE or SYSTEM_SETTING, pass every branch below
                // and keep the IntegerUpDown values.
                if (this.gbPrintSpecific.Visible == true ||
                    this.entitytype == EntityType.SCALE ||
                    this.entitytype == EntityType.PROGRAMPROCESS ||
                    this.entitytype == EntityType.SILO ||
                    this.entitytype == EntityType.MIX_DEFINITION ||
                    this.entitytype == EntityType.CURVE ||
                    this.entitytype == EntityType.FEEDINGVALVEGROUP ||
                    this.entitytype == EntityType.REMOTESCALE ||
                    this.entitytype == EntityType.COMPONENT_PER_SECTION ||
                    this.entitytype == EntityType.SECTION ||
                    this.entitytype == EntityType.MIXSILO ||
                    this.entitytype == EntityType.SECTIONSILO
                    ) {
                    try {
                        // For interval entities, From and To come from the keys of the selected
                        // combo entries and replace the IntegerUpDown values. If a key is missing
                        // or not numeric, the exception is swallowed. Whatever was assigned before
                        // the failure is kept, and the printer then uses it.
                        frompos = Int32.Parse(this.cbFrom.Value.ToString());
                        topos = Int32.Parse(this.cbTo.Value.ToString());
                    }
                    catch (Exception ex)   //i.e. the value selected has no valid dbnr. Possibility. So there has to be a "catcher" therfore.
                    {

                        String tmps = ex.Message;
                    }
                } //End if "interval print".
                else if (gbPrintOneSpecificIO.Visible)
                {
                    try
                    {
                        // Only IO, feed hopper and delivery plant set values in this group. Scale
                        // contents sets nothing here and keeps the IntegerUpDown values, 1 and 1.
                        if (entitytype == EntityType.INPUTOUTPUT)
                        {
                            // For IO printing, frompos carries the selected IO_SETTINGS_TYPE as an
                            // int. topos carries the chosen exit type as an int. If no radio
                            // button is checked, topos keeps the IntegerUpDown value.
                            frompos = (int)(IO_SETTINGS_TYPE)comboChooseOneSpecific.Value;
                            if (rbDiOut.Checked)
                            {
                                outType = PHYSICIO_EXIT_TYPE.DIGI_OUT;
                                inOutType = SCALE_COMPONENT_TYPE.DIGI_OUT;
                                topos = (int)outType;
                            }
                            else if (rbDiIn.Checked)
                            {
                                outType = PHYSICIO_EXIT_TYPE.DIGI_IN;
                                inOutType = SCALE_COMPONENT_TYPE.DIGI_IN;
                                topos = (int)outType;
                            }
                            else if (rbAnOut.Checked)
                            {
                                outType = PHYSICIO_EXIT_TYPE.ANA_OUT;
                                inOutType = SCALE_COMPONENT_TYPE.ANA_OUT;
                                topos = (int)outType;
                            }
                            else if (rbAnIn.Checked)
                            {
                                outType = PHYSICIO_EXIT_TYPE.ANA_IN;
                                inOutType = SCALE_COMPONENT_TYPE.ANA_IN;
                                topos = (int)outType;
                            }


                            // When printing a scale's IO, a scale number must be chosen. If none
                            // is selected, the click does nothing.
                            if ((IO_SETTINGS_TYPE)comboChooseOneSpecific.Value == IO_SETTINGS_TYPE.SCALE)
                            {
                                if (comboWeight.SelectedItem != null)
                                {
                                    // Unboxes the scale number, which showIoRadiobuttons stored as
                                    // an int.
                                    weight = (int)comboWeight.SelectedItem;
                                }
                                else
                                {
                                    return;
                                }
                            }
                            else if ((IO_SETTINGS_TYPE)comboChooseOneSpecific.Value == IO_SETTINGS_TYPE.PIPE_CIRCUITS_VALVES)
                            {
                                // Pipe circuit valves need a selected DictionaryEntry whose key is
                                // a PIPE_INPUT_OUTPUT. If it is missing or of any other type, the
                                // click is abandoned.
                                if (comboWeight.SelectedItem != null)
                                {
                                    if (comboWeight.SelectedItem is DictionaryEntry)
                                    {
                                        plValveConcerned = (PIPE_INPUT_OUTPUT)((DictionaryEntry)comboWeight.SelectedItem).Key;
                                    }
                                    else
                                    {
                                        return;
                                    }
                                }
                                else
                                {
                                    return;
                                }
                            }

                        }
                        else if (entitytype == EntityType.FEED_HOPPER || entitytype == EntityType.DELIVERY_PLANT)
                        {
                            // A value of another type makes this cast throw. The catch below
                            // swallows the exception, and frompos and topos keep their previous
                            // values.
                            DELIVERYPLANT_SELECTION delPlSelec = (DELIVERYPLANT_SELECTION)comboChooseOneSpecific.Value;
                            // Delivery plant selections map to a numeric range: BOTH gives 1..2,
                            // PLANT_1 gives 1..1, PLANT_2 gives 2..2.
                            if (delPlSelec == DELIVERYPLANT_SELECTION.BOTH)
                            {
                                frompos = 1;
                                topos = 2;
                            }
                            else if (delPlSelec == DELIVERYPLANT_SELECTION.PLANT_1)
                            {
                                frompos = 1;
                                topos = 1;
                            }
                            else if (delPlSelec == DELIVERYPLANT_SELECTION.PLANT_2)
                            {
                                frompos = 2;
                                topos = 2;
                            }
                        }
                    }//End try
                    catch (Exception e1)   
                    {

                        String tmps = e1.Message;
                    }
                }
                else if (gbPrintLogEvents.Visible)
                {
                    try
                    {
                        // The offset is the picked day counted from today: the time of day in the
                        // picker adds a fraction of a day, which is dropped. For example, 14:00
                        // today gives 0.58 days and 0; 10:00 yesterday gives -0.42, and
                        // (int)(-0.42 - 0.9999) = -1.
                        TimeSpan dateComparison = this.dtpFromDate.Value - new DateTime(System.DateTime.Now.Year, System.DateTime.Now.Month, System.DateTime.Now.Day);
                        // As a further case, a date two days ahead at 06:00 gives 2.25 days and an
                        // offset of 2.
                        if (dateComparison.TotalDays > 0)
                            frompos = (int)dateComparison.TotalDays;
                        else
                            frompos = (int)(dateComparison.TotalDays - 0.9999);
                        // The period is the number of days to print. The picker only offers "1" to
                        // "5", so parsing succeeds once an item is selected.
                        topos = Int32.Parse(cbPeriod.Text);
                        // The weight is rebuilt as a bit mask of the checked filters: hard = 1,
                        // soft = 2, manual = 4, operation status = 8. With hard and manual checked
                        // the mask is 5, and with all four it is 15. With none checked it stays 0.
                        weight = 0;

                        // Items are found by the keys set in setEntityType. If a key is missing,
                        // the cast or the Checked read throws, and the click ends in the catch
                        // below.
                        if (((Xceed.SmartUI.Controls.CheckedListBox.CheckedListBoxItem)clbShowColumn.Items["HARD_ALARMS"]).Checked)
                        {
                            weight++;
                        }
                        if (((Xceed.SmartUI.Controls.CheckedListBox.CheckedListBoxItem)clbShowColumn.Items["SOFT_ALARMS"]).Checked)
                        {
                            weight += 2;
                        }
                        if (((Xceed.SmartUI.Controls.CheckedListBox.CheckedListBoxItem)clbShowColumn.Items["MANUAL_OPERATIONS"]).Checked)
                        {
                            weight += 4;
                        }
                        if (((Xceed.SmartUI.Controls.CheckedListBox.CheckedListBoxItem)clbShowColumn.Items["OPERATION_STATUS"]).Checked)
                        {
                            weight += 8;
                        }
                    }
                    catch (Exception ex)   //i.e. the value selected has no valid dbnr. Possibility. So there has to be a "catcher" therfore.
                    {
                        String tmps = ex.Message;
                        tmps += ex.StackTrace;
                        // If any filter item or the period cannot be read, nothing is printed at
                        // all. This differs from the other branches, which print with the values
                        // they already have.
                        return;
                    }
                } //End Else
            } //End if Plant_type != Ventilation.
            else {
                // Ventilation plants skip all selection groups and print with a fixed range of 1
                // to 10000 and weight 1. The grid is filled by the ventilation form for the chosen
                // room.
                frompos = 1;
                topos = 10000;
                weight = 1;
                // The room grid is built only when the dialog was prepared for ventilation, which
                // sets v_form and makes the room picker visible.
                if (v_form != null && this.numRoomNo.Visible)
                {
                  
                    // Wraps gridControl1 in a Grid so the ventilation form fills this dialog's own
                    // grid.
                    Lanrarex.Ixvario.UI.Grid.Grid g = new Lanrarex.Ixvario.UI.Grid.Grid();
                    g.gridControl1 = this.gridControl1;
                    // The picker's decimal value is passed as an int room number. The picker only
                    // holds whole numbers from 1 up to the room count set in
                    // prepareForVentialition.
                    v_form.buildGridForPrint(g, (int)numRoomNo.Value);
                    
                }
            }


            // The weight is -1 unless a branch above set it: a scale number for IO, the filter
            // mask for log events, or 1 for ventilation.
            AdvancedPrinter printer = new AdvancedPrinter(entitytype, frompos, topos, weight, isDetailGridEventSet);

            // Stays null when AdvancedPrinter cannot produce a header. Nothing is printed then,
            // and an error message is shown instead.
            MyHeader myHeader = null;
            // Scale contents and IO grids are built here by the control passed in as refData
            // through the combo's Tag. setEntityType must therefore have been called with that
            // control, or these casts fail.
            if (entitytype == EntityType.SCALECONTENTS) {
                // The wrapper shares gridControl1, so the ScaleContentsCC in the Tag first
                // switches to the chosen pipe segment type, then builds the main grid, then forces
                // its detail grids, all into this dialog's grid.
                Grid.Grid tmpGrid = new Lanrarex.Ixvario.UI.Grid.Grid();
                tmpGrid.gridControl1 = this.gridControl1;
                ((ScaleContentsCC)comboChooseOneSpecific.Tag).SetPipeSegmentType((PIPE_SEGMENT_TYPE)comboChooseOneSpecific.Value);
                ((ScaleContentsCC)comboChooseOneSpecific.Tag).buildGrid(tmpGrid);
                ((ScaleContentsCC)comboChooseOneSpecific.Tag).ForceBuildOfDetailGrids(tmpGrid);
            }
            else if (entitytype == EntityType.INPUTOUTPUT) {
                // With no IO list chosen (none is offered for some plant types), the click does
                // nothing.
                if (comboChooseOneSpecific.Value == null)
                {
                    return;
                }

                //We might also need th weight. (for choosing a scale)
                if ((IO_SETTINGS_TYPE)comboChooseOneSpecific.Value == IO_SETTINGS_TYPE.SCALE)
                {
                    // Reads the scale number a second time. It reaches buildGrid as text, for
                    // example scale 2 as "2", and as "-1" when no scale applies.
                    if (comboWeight.SelectedItem != null)
                    {
                        weight = (int)comboWeight.SelectedItem;
                    }
                }

                // Shares gridControl1 through the wrapper, so buildGrid fills the very grid that
                // is printed.
                Lanrarex.Ixvario.UI.Grid.Grid tmpGrid = new Lanrarex.Ixvario.UI.Grid.Grid();
                tmpGrid.gridControl1 = this.gridControl1;
                
                // The "boxes" containing IO-selections are the same for both entities. 
                DF_SECTION_INPUT_OUTPUT_TYPE dfSec = DF_SECTION_INPUT_OUTPUT_TYPE.ALL;
                // Each sub-selection defaults to ALL. Only the one matching the chosen IO area is
                // replaced, by the key of the DictionaryEntry selected in the weight combo.
                DF_SECTIONSILO_INPUT_TYPE dfSiloInp = DF_SECTIONSILO_INPUT_TYPE.ALL;
                DF_DELIVERY_OUTLET_INPUT_OUTPUT_TYPE delOutlet = DF_DELIVERY_OUTLET_INPUT_OUTPUT_TYPE.ALL;
                DELIVERY_PLANT_ONE_INPUT_OUTPUT_TYPE delOne = DELIVERY_PLANT_ONE_INPUT_OUTPUT_TYPE.ALL;
                DELIVERY_PLANT_TWO_INPUT_OUTPUT_TYPE delTwo = DELIVERY_PLANT_TWO_INPUT_OUTPUT_TYPE.ALL;
                DF_MIXSILO_INPUT_OUTPUT_TYPE dfMixSilo = DF_MIXSILO_INPUT_OUTPUT_TYPE.ALL;

                //Different "corresponding boxes" against differen type of entities.
                if ((IO_SETTINGS_TYPE)comboChooseOneSpecific.Value == IO_SETTINGS_TYPE.DF_SECTION)
                {
                    // For this area the weight combo holds DictionaryEntry items with enum keys,
                    // as showIoRadiobuttons filled it with fillWithPipes true.
                    DictionaryEntry de = (DictionaryEntry)comboWeight.SelectedItem;
                    dfSec = (DF_SECTION_INPUT_OUTPUT_TYPE)de.Key;
                }
                if ((IO_SETTINGS_TYPE)comboChooseOneSpecific.Value == IO_SETTINGS_TYPE.DF_SECTIONSILO)
                {
                    DictionaryEntry de = (DictionaryEntry)comboWeight.SelectedItem;
                    dfSiloInp = (DF_SECTIONSILO_INPUT_TYPE)de.Key;
                }
                if ((IO_SETTINGS_TYPE)comboChooseOneSpecific.Value == IO_SETTINGS_TYPE.DF_DELIVERY_OUTLET)
                {
                    DictionaryEntry de = (DictionaryEntry)comboWeight.SelectedItem;
                    delOutlet = (DF_DELIVERY_OUTLET_INPUT_OUTPUT_TYPE)de.Key;
                }
                if ((IO_SETTINGS_TYPE)comboChooseOneSpecific.Value == IO_SETTINGS_TYPE.DF_DELIVERY_PLANT_ONE)
                {
                    DictionaryEntry de = (DictionaryEntry)comboWeight.SelectedItem;
                    delOne = (DELIVERY_PLANT_ONE_INPUT_OUTPUT_TYPE)de.Key;
                }
                if ((IO_SETTINGS_TYPE)comboChooseOneSpecific.Value == IO_SETTINGS_TYPE.DF_DELIVERY_PLANT_TWO)
                {
                    DictionaryEntry de = (DictionaryEntry)comboWeight.SelectedItem;
                    delTwo = (DELIVERY_PLANT_TWO_INPUT_OUTPUT_TYPE)de.Key;
                }
                if ((IO_SETTINGS_TYPE)comboChooseOneSpecific.Value == IO_SETTINGS_TYPE.DF_MIXSILO)
                {
                    dfMixSilo = (DF_MIXSILO_INPUT_OUTPUT_TYPE)((DictionaryEntry)comboWeight.SelectedItem).Key;
                }
           
                //Dont save these IO-settings towards Server anymore. Default IO-State is fine.
               ((InputOutputCC)comboChooseOneSpecific.Tag).
                    buildGrid (false,tmpGrid, (IO_SETTINGS_TYPE)comboChooseOneSpecific.Value, 
                    outType, inOutType,
                    plValveConcerned, 
                    OUTLET_INPUT_TYPE.SILO_LEVEL, 
                    MIXSILO_INPUT_TYPE.SILO_CONTENT, 
                    dfMixSilo, 
                    delOne, 
                    delTwo, 
                    dfSec, 
                    dfSiloInp, 
                    delOutlet, 
                    weight.ToString());     
                

            }

            // A grid that is already filled is only decorated for printing with the title.
            // Otherwise the printer fetches and fills the data itself.
            if (gridIsPreBuilt)
            {

                // With the room picker enabled, the header names the chosen room. When room choice
                // is hidden, the plain title is used.
                if (coh.Plant_type == PLANT_TYPE.VENTILATION && this.numRoomNo.Enabled)
                {
                    // The room header joins the title, a dash, constant text 949, a space and the
                    // room number, for example 3.
                    string printHeader = title + " - " + coh.getConstText(949, coh.getUser().Language) + " " + this.numRoomNo.Value.ToString();
                    myHeader = printer.useForPrint(gridControl1, printHeader);
                }
                else
                {
                    myHeader = printer.useForPrint(gridControl1, title);
                }
            }
            else
            {
                // Here AdvancedPrinter loads the data for the type, range and weight into
                // gridControl1 and returns the header.
                myHeader = printer.fillForPrint(gridControl1);
            }

            //If we have a page-header.
            if (myHeader != null) {
                // A zero-width grid line pen is applied before the grid is handed to GridPrinter.
                this.gridControl1.GridLinePen.Width = 0;
                // GridPrinter prints gridControl1 as it now stands, with the header from
                // AdvancedPrinter and the logo as footer image.
                GridPrinter myPrinter = new GridPrinter(gridControl1);
                myPrinter.Header = myHeader;
                Image footerimage = null;
                try
                {
                    // The footer logo is an embedded resource. If it cannot be loaded, the page
                    // prints without a footer image.
                    footerimage = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("ClientProject.logo_home.gif"));
                }
                catch (Exception exc)
                {
                    string temp = exc.Message;
                }
                myPrinter.FooterImg = footerimage;

                // A null printerName leaves GridPrinter on its own printer. The name is only set
                // once the printer combo text changes.
                if (printerName != null) {
                    myPrinter.setPrinter(printerName);
                }
                bool marginsVsual = true;
                // These entity types print with marginsVsual set to false. Every other type passes
                // true.
                if (this.entitytype == EntityType.SYSTEM_SETTING || this.entitytype == EntityType.LOG_PROGRAMPROCESS || this.entitytype == EntityType.REMOTESCALE || this.entitytype == EntityType.COMPONENT_PER_SECTION || this.entitytype == EntityType.REFERENCE)
                {
                   marginsVsual = false;
                }

                // Preview leaves the dialog open so the user can change the selection and try
                // again. Print activates the owner form and closes the dialog.
                if (sender == btnPreview) {
                    // The margin flag goes unchanged to both Preview and Print.
                    myPrinter.Preview(marginsVsual);
                }
                else {
                    myPrinter.Print(marginsVsual);

                    try
                    {
                        ((Form)(TopLevelControl)).Activate();
                    }
                    catch (Exception ex)
                    {
                        //do not need to do anything
                    }
                    this.Close();
                }
            }
            else { //If page-header is void, of course printing is not performed.
                MessageBox.Show("Error occured fetching the data");
            }
        } //End BtnPrint_Click

        private void PrintEntityDialog_VisibleChanged(object sender, System.EventArgs e) {
            // Entity types that setEntityType does not handle set closeOnLoad. The dialog then
            // closes as soon as it becomes visible instead of showing empty choices.
            if (this.closeOnLoad == true && this.Visible == true) {
                this.Close();
            }
        }

        private void cbPrinter_TextChanged(object sender, System.EventArgs e) {
            // Stores the printer by name for the next print. The value is the Key of a printer
            // entry, which is the installed printer name.
            this.printerName = cbPrinter.Value.ToString();


        }

        /// <summary>
        /// Wired to Load by InitializeComponent, and it does nothing.
        /// </summary>
        private void PrintEntityDialog_Load(object sender, System.EventArgs e) {

        }

        /// <summary>
        /// Wired to the group-by row's Click event, and it does nothing. That row is hidden by the
        /// designer.
        /// </summary>
        private void groupByRow1_Click(object sender, System.EventArgs e) {

        }

        /// <summary>
        /// This handler only reacts for IO printing, where the combo value is an IO_SETTINGS_TYPE.
        /// For other entities the value has another type, and the cast would throw.
        /// </summary>
        private void comboChooseOneSpecific_TextChanged(object sender, EventArgs e)
        {
            // Runs on every area change, including the preselection in setEntityType. Each branch
            // passes which exit-type radio buttons to show, in the order digital out, digital in,
            // analog out, analog in, and then whether the weight combo appears.
            if (entitytype == EntityType.INPUTOUTPUT)
            {
                IO_SETTINGS_TYPE ioType = (IO_SETTINGS_TYPE)comboChooseOneSpecific.Value;
                // Outlet, auger and mix silo leave the radio buttons and weight combo exactly as
                // the previous selection left them.
                if (ioType == IO_SETTINGS_TYPE.OUTLET || ioType == IO_SETTINGS_TYPE.AUGER || ioType == IO_SETTINGS_TYPE.MIXSILO)
                {
                    //Dont show any radiobuttons.
                    //No "weight-combo".
                }
                else if (ioType == IO_SETTINGS_TYPE.INTAKE_OF_COMPONENTS) {
                    // Intake of components offers digital out, digital in and analog out.
                    showIoRadiobuttons(true, true, true, false, false);
                }
                else if (ioType == IO_SETTINGS_TYPE.PREPARATION_OF_COMPONENTS) {
                    showIoRadiobuttons(true, false, false, false, false);
                }
                else if (ioType == IO_SETTINGS_TYPE.COMPONENT_EQUIPMENT || ioType == IO_SETTINGS_TYPE.FEED_VALVE_GROUPS) {
                    showIoRadiobuttons(true, true, false, false, false);
                }
                else if (ioType == IO_SETTINGS_TYPE.LIGHT_IN_PIGGERY || ioType == IO_SETTINGS_TYPE.SILO) {
                    // These areas offer no exit-type choice and no weight combo.
                    showIoRadiobuttons(false, false, false, false, false);
                }
                else if (ioType == IO_SETTINGS_TYPE.ALL || ioType == IO_SETTINGS_TYPE.LIQUID_MINERALS) {
                    showIoRadiobuttons(true, true, true, true, false);
                }
                else if (ioType == IO_SETTINGS_TYPE.SCALE) {
                    // Scale offers all four exit types and the weight combo with scale numbers,
                    // and the print click requires one of those numbers before it prints.
                    showIoRadiobuttons(true, true, true, true, true);
                }
                else if (ioType == IO_SETTINGS_TYPE.SECTION_TEMPERATURE || ioType == IO_SETTINGS_TYPE.SECTION_WATER) {
                    showIoRadiobuttons(false, false, false, false, false);
                }
                else if (ioType == IO_SETTINGS_TYPE.PIPE_CIRCUITS_VALVES) {
                    // The sixth argument makes the weight combo list enum sub-selections instead
                    // of scale numbers. Each of these types expects a DictionaryEntry there when
                    // printing.
                    showIoRadiobuttons(false, false, false, false, true, true);
                }
                else if (ioType == IO_SETTINGS_TYPE.DF_SECTION) {
                    showIoRadiobuttons(false, false, false, false, true, true);
                }
                else if (ioType == IO_SETTINGS_TYPE.DF_SECTIONSILO) {
                    showIoRadiobuttons(false, false, false, false, true, true);
                }
                else if (ioType == IO_SETTINGS_TYPE.DF_DELIVERY_OUTLET) {
                    showIoRadiobuttons(false, false, false, false, true, true);
                }
                else if (ioType == IO_SETTINGS_TYPE.DF_DELIVERY_PLANT_ONE) {
                    showIoRadiobuttons(false, false, false, false, true, true);
                }
                else if (ioType == IO_SETTINGS_TYPE.DF_DELIVERY_PLANT_TWO) {
                    showIoRadiobuttons(false, false, false, false, true, true);
                }
                else if (ioType == IO_SETTINGS_TYPE.DF_MIXSILO) {
                    showIoRadiobuttons(false, false, false, false, true, true);
                }
            }
        }

        /// <summary>
        /// Shows the radio buttons for the chosen IO type, and optionally the weight combo filled
        /// with scale numbers.
        /// </summary>
        private void showIoRadiobuttons(bool digiOut, bool digiIn, bool anOut, bool anIn, bool weightCombo) {
            // With this overload, a visible weight combo is always filled with scale numbers.
            showIoRadiobuttons(digiOut, digiIn, anOut, anIn, weightCombo, false);        
        }
        /// <summary>
        /// Sets which exit-type radio buttons and which weight combo are shown, and refills the
        /// combo for the current IO type. With fillWithPipes false, the combo holds scale numbers
        /// 1..NoOfActiveScalesOnPlant as ints. With fillWithPipes true, it holds DictionaryEntry
        /// items with an enum key.
        /// </summary>
        private void showIoRadiobuttons(bool digiOut, bool digiIn, bool anOut, bool anIn, bool weightCombo, bool fillWithPipes) {
            // Only visibility changes here. The checked state of each radio button is left as it
            // was.
            rbDiOut.Visible = digiOut;
            rbDiIn.Visible = digiIn;
            rbAnOut.Visible = anOut;
            rbAnIn.Visible = anIn;
            lblWeight.Visible = weightCombo;
            comboWeight.Visible = weightCombo;
            // Nothing below runs while the combo is hidden, so its old items, width and position
            // stay until it is shown again.
            if (weightCombo)
            {
                //Correct the possible move of the weight.
                Point wPoint = comboWeight.Location;
                // X is reset to the designer position before any shift. Repeated selections
                // therefore never move the combo further left each time.
                wPoint.X = 576;

                ArrayList chooseWeightAl = new ArrayList();
                int noOfScales, i;
                if (fillWithPipes)
                {
                    if ((IO_SETTINGS_TYPE)comboChooseOneSpecific.Value == IO_SETTINGS_TYPE.PIPE_CIRCUITS_VALVES)
                    {
                        // Five pipe entries in the order PL7, PL1, PL3, PL2, PL4, each shown with
                        // its constant text in the user's language. The print click casts the
                        // selected key back to PIPE_INPUT_OUTPUT.
                        chooseWeightAl.Add(new DictionaryEntry(PIPE_INPUT_OUTPUT.PL7, coh.getConstText(228, ClientObjectHolder.Instance.getUser().Language)));
                        chooseWeightAl.Add(new DictionaryEntry(PIPE_INPUT_OUTPUT.PL1, coh.getConstText(220, ClientObjectHolder.Instance.getUser().Language)));
                        chooseWeightAl.Add(new DictionaryEntry(PIPE_INPUT_OUTPUT.PL3, coh.getConstText(222, ClientObjectHolder.Instance.getUser().Language)));
                        chooseWeightAl.Add(new DictionaryEntry(PIPE_INPUT_OUTPUT.PL2, coh.getConstText(221, ClientObjectHolder.Instance.getUser().Language)));
                        chooseWeightAl.Add(new DictionaryEntry(PIPE_INPUT_OUTPUT.PL4, coh.getConstText(223, ClientObjectHolder.Instance.getUser().Language)));

                        // The wider pipe list is moved left by its extra width. At width 150 it
                        // starts at X 426.
                        comboWeight.Width = 150;
                        wPoint.X -= 150;
                    }
                    else
                    {
                        if ((IO_SETTINGS_TYPE)comboChooseOneSpecific.Value == IO_SETTINGS_TYPE.DF_MIXSILO)
                        {
                            // Each remaining area lists the members of its own enum as
                            // DictionaryEntry items, and the print click casts the selected key
                            // back to that same enum.
                            chooseWeightAl = coh.buildDictionaryEntryListWithEnums(typeof(DF_MIXSILO_INPUT_OUTPUT_TYPE));
                        }
                        else if ((IO_SETTINGS_TYPE)comboChooseOneSpecific.Value == IO_SETTINGS_TYPE.DF_DELIVERY_PLANT_ONE)
                        {
                            chooseWeightAl = coh.buildDictionaryEntryListWithEnums(typeof(DELIVERY_PLANT_ONE_INPUT_OUTPUT_TYPE));
                        }
                        else if ((IO_SETTINGS_TYPE)comboChooseOneSpecific.Value == IO_SETTINGS_TYPE.DF_DELIVERY_PLANT_TWO)
                        {
                            chooseWeightAl = coh.buildDictionaryEntryListWithEnums(typeof(DELIVERY_PLANT_TWO_INPUT_OUTPUT_TYPE));
                        }
                        else if ((IO_SETTINGS_TYPE)comboChooseOneSpecific.Value == IO_SETTINGS_TYPE.DF_SECTION)
                        {
                            chooseWeightAl = coh.buildDictionaryEntryListWithEnums(typeof(DF_SECTION_INPUT_OUTPUT_TYPE));
                        }
                        else if ((IO_SETTINGS_TYPE)comboChooseOneSpecific.Value == IO_SETTINGS_TYPE.DF_SECTIONSILO)
                        {
                            chooseWeightAl = coh.buildDictionaryEntryListWithEnums(typeof(DF_SECTIONSILO_INPUT_TYPE));
                        }
                        else if ((IO_SETTINGS_TYPE)comboChooseOneSpecific.Value == IO_SETTINGS_TYPE.DF_DELIVERY_OUTLET)
                        {
                            chooseWeightAl = coh.buildDictionaryEntryListWithEnums(typeof(DF_DELIVERY_OUTLET_INPUT_OUTPUT_TYPE));
                        }
                        // Enum lists get width 300 and start at X 326.
                        comboWeight.Width = 300;
                        wPoint.X -= 250;
                    }

                    

                    // The data source is assigned before the display members. Items are
                    // DictionaryEntry, so DisplayMember and ValueMember name its Value property.
                    comboWeight.DataSource = chooseWeightAl;
                    if (chooseWeightAl.Count > 0)
                    {
                        comboWeight.SelectedItem = ((DictionaryEntry)chooseWeightAl[0]).Key;
                    }
                    comboWeight.DisplayMember = "Value";   
                    comboWeight.ValueMember = "Value";
                
                }
                else
                {
                    // With zero or fewer active scales, the list stays empty, and printing a
                    // scale's IO then returns without printing.
                    noOfScales = ClientObjectHolder.Instance.NoOfActiveScalesOnPlant;
                    // With 3 active scales the list is 1, 2 and 3 as boxed ints, which the print
                    // click unboxes with an int cast.
                    for (i = 1; i <= noOfScales; i++)
                    {
                        chooseWeightAl.Add(i);
                    }
                    comboWeight.DataSource = chooseWeightAl;
                    // Selects scale 1 as a boxed int, matching the int items added above.
                    comboWeight.SelectedItem = 1;
                    // Returns to the designer width of 56. X stays at 576 because scale numbers
                    // need no shift.
                    comboWeight.Width = 56;
                }
                // Applies the X worked out above and keeps the current Y.
                comboWeight.Location = wPoint;
            }


        }
	}
}
