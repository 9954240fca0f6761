/*
 * Edits a plant's setup from a WinForms user control. It covers how many scales or delivery plants
 * there are, where deliveries are sent from, the overview background colour, and which components
 * of each scale or delivery plant are shown. setData fills the controls for the current plant
 * type, reading the PlantDefinitionSetting through ClientObjectHolder. Picking a scale or delivery
 * plant number rebuilds the checked component list, and clicks or keys in that list save each
 * component's Visible flag and copy it into the matching PlantOverviewObj in plantViews. The
 * isLoaded flag, set on Load, and isReady, set after the deliver-from binding, keep the
 * scale-count and deliver-from handlers from saving while setData is still filling controls.
 * numberOfScales and the Tag objects on the combo boxes carry the fetched setting from the build
 * methods to the change handlers, so those handlers depend on setData having run first.
 */
#region Using directives
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Lanrarex.Ixvario.UI.Util; //GUI_Message
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Data;
#endregion

namespace Lanrarex.Ixvario.UI.Function
{
    /// <summary>
    /// coh, entityHolder, guiDelegate, helpProvider1, doInheritedWork and unsubscribeFromEntity are
    /// not declared in this class; they come through SuperCC.
    /// </summary>
    public class PlantSetupCC : SuperCC
    {
        /// <summary>
        /// Bottom strip that holds only the Close button.
        /// </summary>
        private Panel panel2;
        private Button btnClose;
        /// <summary>
        /// Holds the scale, delivery plant and colour panels, docked left in that order. setData
        /// hides the whole box for a mill plant, so none of these settings is shown to the user
        /// there.
        /// </summary>
        private GroupBox gbSettings;
        /// <summary>
        /// Fills the space under the settings box and hosts the component list.
        /// </summary>
        private Panel panel1;
        /// <summary>
        /// Component list for the selected scale or delivery plant. Each item's Key is the
        /// untranslated component name, and its Tag is the PlantDefinition that is changed in place
        /// and sent back when the item is saved.
        /// </summary>
        private Xceed.SmartUI.Controls.CheckedListBox.SmartCheckedListBox smartCheckedListBox1;
        /// <summary>
        /// Container that the list box is created with; Dispose releases it together with this
        /// control.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Set to true once by the Load handler. Until then, the scale-count and deliver-from
        /// handlers do not save, and the hide handler leaves the delivery plant setup alone.
        /// </summary>
        private bool isLoaded = false;
        /// <summary>
        /// Stays -1 until a PlantDefinitionSetting has been read. buildNumberOfScales,
        /// buildComboDeliveryFrom and both save handlers update it, and buildEditScaleNr reads it
        /// to decide how many scale numbers to offer.
        /// </summary>
        private int numberOfScales = -1;
        /// <summary>
        /// setData sets its width to 0 or 200, which moves the left-docked panels that come after
        /// it.
        /// </summary>
        private Panel pnlScales;
        /// <summary>
        /// Holds scale numbers as the strings "1" up to numberOfScales, so every reader parses the
        /// selected item back to an int.
        /// </summary>
        private ComboBox cbEditScaleNr;
        private Label lblScaleEdit;
        private Label lblScaleCount;
        /// <summary>
        /// Holds the strings "1" to "5". Its Tag carries the PlantDefinitionSetting read by
        /// buildNumberOfScales, which the change handler edits and sends back. UpdateMillPlant also
        /// sets its index directly.
        /// </summary>
        public ComboBox cbScaleCount;
        private Panel pnlDeliveryPlants;
        /// <summary>
        /// Holds the boxed ints 1, or 1 and 2. The selected number decides whose components are
        /// listed and saved.
        /// </summary>
        private ComboBox cbDeliveryPlantEdit;
        private Label lblDeliveryPlantEdit;
        private Label lblDeliveryPlantCount;
        /// <summary>
        /// Holds the boxed ints 1 and 2. Its change handler stores the chosen count in
        /// entityHolder.
        /// </summary>
        public ComboBox cbDeliveryPlantCount;
        private Label lblDeliveryFrom;
        /// <summary>
        /// Bound to entries built from DF_DELIVER_FROM, with Key as the value member. Its Tag
        /// carries the setting read in buildComboDeliveryFrom.
        /// </summary>
        public ComboBox cbDeliveryFrom;
        private Panel panel3;
        /// <summary>
        /// Shows the stored background colour as a preview, and opens the colour dialog when
        /// clicked.
        /// </summary>
        private Label lblBackgroundColor;
        private Label lblSelectBackgroundColor;
        /// <summary>
        /// Cleared at the start of buildComboDeliveryFrom and set again only after the setting was
        /// read. A failed read therefore leaves the deliver-from handler inactive until the next
        /// successful build.
        /// </summary>
        private bool isReady = false;
        

        public PlantSetupCC()
        {
            // InitializeComponent creates every child control, so it must run before anything
            // below touches them.
            InitializeComponent();
            // Must come after InitializeComponent, because that method assigns an empty Tag to
            // this control and would overwrite this value.
            Tag = "P_plantsetupcc";

            // The list box exists only once InitializeComponent has run, so its style can only be
            // applied here.
            smartCheckedListBox1.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.Style3;
        }


        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only a call with disposing set releases the container. A finalizer call, with
            // disposing false, skips it and goes straight to the base.
            if (disposing && (components != null))
            {
                // Releases the container, and with it the list box that was created in it.
                components.Dispose();
            }
            // The base class gets the call whichever branch ran.
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.gbSettings = new System.Windows.Forms.GroupBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblBackgroundColor = new System.Windows.Forms.Label();
            this.lblSelectBackgroundColor = new System.Windows.Forms.Label();
            this.pnlDeliveryPlants = new System.Windows.Forms.Panel();
            this.lblDeliveryFrom = new System.Windows.Forms.Label();
            this.cbDeliveryFrom = new System.Windows.Forms.ComboBox();
            this.cbDeliveryPlantEdit = new System.Windows.Forms.ComboBox();
            this.lblDeliveryPlantEdit = new System.Windows.Forms.Label();
            this.lblDeliveryPlantCount = new System.Windows.Forms.Label();
            this.cbDeliveryPlantCount = new System.Windows.Forms.ComboBox();
            this.pnlScales = new System.Windows.Forms.Panel();
            this.cbEditScaleNr = new System.Windows.Forms.ComboBox();
            this.lblScaleEdit = new System.Windows.Forms.Label();
            this.lblScaleCount = new System.Windows.Forms.Label();
            this.cbScaleCount = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.smartCheckedListBox1 = new Xceed.SmartUI.Controls.CheckedListBox.SmartCheckedListBox(this.components);
            this.panel2.SuspendLayout();
            this.gbSettings.SuspendLayout();
            this.panel3.SuspendLayout();
            this.pnlDeliveryPlants.SuspendLayout();
            this.pnlScales.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.smartCheckedListBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.btnClose);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 544);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(840, 48);
            this.panel2.TabIndex = 8;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnClose.Location = new System.Drawing.Point(16, 13);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // gbSettings
            // 
            this.gbSettings.BackColor = System.Drawing.Color.WhiteSmoke;
            this.gbSettings.Controls.Add(this.panel3);
            this.gbSettings.Controls.Add(this.pnlDeliveryPlants);
            this.gbSettings.Controls.Add(this.pnlScales);
            this.gbSettings.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbSettings.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbSettings.Location = new System.Drawing.Point(0, 0);
            this.gbSettings.Name = "gbSettings";
            this.gbSettings.Size = new System.Drawing.Size(840, 168);
            this.gbSettings.TabIndex = 9;
            this.gbSettings.TabStop = false;
            this.gbSettings.Text = "Settings";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lblBackgroundColor);
            this.panel3.Controls.Add(this.lblSelectBackgroundColor);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Location = new System.Drawing.Point(592, 16);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(200, 149);
            this.panel3.TabIndex = 5;
            // 
            // lblBackgroundColor
            // 
            this.lblBackgroundColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblBackgroundColor.Location = new System.Drawing.Point(27, 40);
            this.lblBackgroundColor.Name = "lblBackgroundColor";
            this.lblBackgroundColor.Size = new System.Drawing.Size(114, 93);
            this.lblBackgroundColor.TabIndex = 1;
            this.lblBackgroundColor.Click += new System.EventHandler(this.lblBackgroundColor_Click);
            // 
            // lblSelectBackgroundColor
            // 
            this.lblSelectBackgroundColor.AutoSize = true;
            this.lblSelectBackgroundColor.Location = new System.Drawing.Point(24, 16);
            this.lblSelectBackgroundColor.Name = "lblSelectBackgroundColor";
            this.lblSelectBackgroundColor.Size = new System.Drawing.Size(117, 13);
            this.lblSelectBackgroundColor.TabIndex = 0;
            this.lblSelectBackgroundColor.Text = "Select backgrond color";
            // 
            // pnlDeliveryPlants
            // 
            this.pnlDeliveryPlants.Controls.Add(this.lblDeliveryFrom);
            this.pnlDeliveryPlants.Controls.Add(this.cbDeliveryFrom);
            this.pnlDeliveryPlants.Controls.Add(this.cbDeliveryPlantEdit);
            this.pnlDeliveryPlants.Controls.Add(this.lblDeliveryPlantEdit);
            this.pnlDeliveryPlants.Controls.Add(this.lblDeliveryPlantCount);
            this.pnlDeliveryPlants.Controls.Add(this.cbDeliveryPlantCount);
            this.pnlDeliveryPlants.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlDeliveryPlants.Location = new System.Drawing.Point(203, 16);
            this.pnlDeliveryPlants.Name = "pnlDeliveryPlants";
            this.pnlDeliveryPlants.Size = new System.Drawing.Size(389, 149);
            this.pnlDeliveryPlants.TabIndex = 4;
            // 
            // lblDeliveryFrom
            // 
            this.lblDeliveryFrom.AutoSize = true;
            this.lblDeliveryFrom.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblDeliveryFrom.Location = new System.Drawing.Point(216, 16);
            this.lblDeliveryFrom.Name = "lblDeliveryFrom";
            this.lblDeliveryFrom.Size = new System.Drawing.Size(68, 13);
            this.lblDeliveryFrom.TabIndex = 8;
            this.lblDeliveryFrom.Text = "Delivery from";
            // 
            // cbDeliveryFrom
            // 
            this.cbDeliveryFrom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDeliveryFrom.ItemHeight = 13;
            this.cbDeliveryFrom.Location = new System.Drawing.Point(216, 40);
            this.cbDeliveryFrom.Name = "cbDeliveryFrom";
            this.cbDeliveryFrom.Size = new System.Drawing.Size(121, 21);
            this.cbDeliveryFrom.TabIndex = 7;
            this.cbDeliveryFrom.SelectedIndexChanged += new System.EventHandler(this.cbDeliveryFrom_SelectedIndexChanged);
            // 
            // cbDeliveryPlantEdit
            // 
            this.cbDeliveryPlantEdit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDeliveryPlantEdit.ItemHeight = 13;
            this.cbDeliveryPlantEdit.Location = new System.Drawing.Point(16, 112);
            this.cbDeliveryPlantEdit.Name = "cbDeliveryPlantEdit";
            this.cbDeliveryPlantEdit.Size = new System.Drawing.Size(121, 21);
            this.cbDeliveryPlantEdit.TabIndex = 5;
            this.cbDeliveryPlantEdit.SelectedIndexChanged += new System.EventHandler(this.cbDeliveryPlantEdit_SelectedIndexChanged);
            // 
            // lblDeliveryPlantEdit
            // 
            this.lblDeliveryPlantEdit.AutoSize = true;
            this.lblDeliveryPlantEdit.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblDeliveryPlantEdit.Location = new System.Drawing.Point(16, 88);
            this.lblDeliveryPlantEdit.Name = "lblDeliveryPlantEdit";
            this.lblDeliveryPlantEdit.Size = new System.Drawing.Size(102, 13);
            this.lblDeliveryPlantEdit.TabIndex = 6;
            this.lblDeliveryPlantEdit.Text = "Edit deliveryplant nr.";
            // 
            // lblDeliveryPlantCount
            // 
            this.lblDeliveryPlantCount.AutoSize = true;
            this.lblDeliveryPlantCount.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblDeliveryPlantCount.Location = new System.Drawing.Point(16, 16);
            this.lblDeliveryPlantCount.Name = "lblDeliveryPlantCount";
            this.lblDeliveryPlantCount.Size = new System.Drawing.Size(123, 13);
            this.lblDeliveryPlantCount.TabIndex = 4;
            this.lblDeliveryPlantCount.Text = "Number of deliveryplants";
            // 
            // cbDeliveryPlantCount
            // 
            this.cbDeliveryPlantCount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDeliveryPlantCount.ItemHeight = 13;
            this.cbDeliveryPlantCount.Location = new System.Drawing.Point(16, 40);
            this.cbDeliveryPlantCount.Name = "cbDeliveryPlantCount";
            this.cbDeliveryPlantCount.Size = new System.Drawing.Size(121, 21);
            this.cbDeliveryPlantCount.TabIndex = 3;
            this.cbDeliveryPlantCount.SelectedIndexChanged += new System.EventHandler(this.cbDeliveryPlantCount_SelectedIndexChanged);
            // 
            // pnlScales
            // 
            this.pnlScales.Controls.Add(this.cbEditScaleNr);
            this.pnlScales.Controls.Add(this.lblScaleEdit);
            this.pnlScales.Controls.Add(this.lblScaleCount);
            this.pnlScales.Controls.Add(this.cbScaleCount);
            this.pnlScales.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlScales.Location = new System.Drawing.Point(3, 16);
            this.pnlScales.Name = "pnlScales";
            this.pnlScales.Size = new System.Drawing.Size(200, 149);
            this.pnlScales.TabIndex = 3;
            // 
            // cbEditScaleNr
            // 
            this.cbEditScaleNr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEditScaleNr.ItemHeight = 13;
            this.cbEditScaleNr.Location = new System.Drawing.Point(16, 112);
            this.cbEditScaleNr.Name = "cbEditScaleNr";
            this.cbEditScaleNr.Size = new System.Drawing.Size(121, 21);
            this.cbEditScaleNr.TabIndex = 5;
            this.cbEditScaleNr.SelectedIndexChanged += new System.EventHandler(this.cbEditScaleNr_SelectedIndexChanged);
            // 
            // lblScaleEdit
            // 
            this.lblScaleEdit.AutoSize = true;
            this.lblScaleEdit.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblScaleEdit.Location = new System.Drawing.Point(16, 88);
            this.lblScaleEdit.Name = "lblScaleEdit";
            this.lblScaleEdit.Size = new System.Drawing.Size(68, 13);
            this.lblScaleEdit.TabIndex = 6;
            this.lblScaleEdit.Text = "Edit scale nr.";
            // 
            // lblScaleCount
            // 
            this.lblScaleCount.AutoSize = true;
            this.lblScaleCount.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblScaleCount.Location = new System.Drawing.Point(16, 16);
            this.lblScaleCount.Name = "lblScaleCount";
            this.lblScaleCount.Size = new System.Drawing.Size(89, 13);
            this.lblScaleCount.TabIndex = 4;
            this.lblScaleCount.Text = "Number of scales";
            // 
            // cbScaleCount
            // 
            this.cbScaleCount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbScaleCount.ItemHeight = 13;
            this.cbScaleCount.Location = new System.Drawing.Point(16, 40);
            this.cbScaleCount.Name = "cbScaleCount";
            this.cbScaleCount.Size = new System.Drawing.Size(121, 21);
            this.cbScaleCount.TabIndex = 3;
            this.cbScaleCount.SelectedIndexChanged += new System.EventHandler(this.cbScaleCount_SelectedIndexChanged);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel1.Controls.Add(this.smartCheckedListBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 168);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(840, 376);
            this.panel1.TabIndex = 10;
            // 
            // smartCheckedListBox1
            // 
            this.smartCheckedListBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.smartCheckedListBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.smartCheckedListBox1.Location = new System.Drawing.Point(0, 0);
            this.smartCheckedListBox1.Name = "smartCheckedListBox1";
            this.smartCheckedListBox1.Size = new System.Drawing.Size(840, 376);
            this.smartCheckedListBox1.TabIndex = 6;
            this.smartCheckedListBox1.Text = "smartCheckedListBox1";
            this.smartCheckedListBox1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.smartCheckedListBox1_KeyUp);
            this.smartCheckedListBox1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.smartCheckedListBox1_MouseUp);
            // 
            // PlantSetupCC
            // 
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.gbSettings);
            this.Controls.Add(this.panel2);
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Name = "PlantSetupCC";
            this.helpProvider1.SetShowHelp(this, true);
            this.Size = new System.Drawing.Size(840, 592);
            this.Tag = "";
            this.Load += new System.EventHandler(this.PlantSetupCC_Load);
            this.VisibleChanged += new System.EventHandler(this.PlantSetupCC_VisibleChanged);
            this.panel2.ResumeLayout(false);
            this.gbSettings.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.pnlDeliveryPlants.ResumeLayout(false);
            this.pnlDeliveryPlants.PerformLayout();
            this.pnlScales.ResumeLayout(false);
            this.pnlScales.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.smartCheckedListBox1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion



        #region public methods
        /// <summary>
        /// Fills the control for the current plant type. It runs setupHelpProvider,
        /// doInheritedWork, then the builders for the panel that is shown, then setBackgroundColor.
        /// Each builder has its own catch, so a failing builder does not stop the ones after it.
        /// Only an exception from setupHelpProvider, doInheritedWork or the visibility steps lands
        /// in the catch here, and that skips the remaining steps.
        /// </summary>
        public void setData()
        {
            try
            {
                // hide settings in "mill type" since "delivery plant", "deliver from"
                // and "scale count" has no use in mill
                if (coh.Plant_type == PLANT_TYPE.mill)
                    gbSettings.Visible = false;
                else
                    gbSettings.Visible = true;

                // Help keywords are set on every call and for every plant type, including the
                // scale controls that stay hidden in bulk reception.
                setupHelpProvider();

                doInheritedWork();

                // Bulk reception uses delivery plants instead of scales. The scale panel is hidden
                // and its width set to 0, so the left-docked delivery panel and colour panel move
                // into its place. Other plant types restore the 200 px width.
                if (coh.Plant_type == PLANT_TYPE.bulkreception)
                {
                    pnlDeliveryPlants.Visible = true;
                    pnlScales.Visible = false;
                    pnlScales.Width = 0;

                    // Setting the count's selection raises
                    // cbDeliveryPlantCount_SelectedIndexChanged, which is not gated by isLoaded.
                    // That handler writes the count to entityHolder and already runs
                    // buildComboDeliveryPlantEdit once.
                    buildComboDeliveryPlantCount();
                    // Runs buildComboDeliveryPlantEdit again, so during one setData plant 2's
                    // components are rewritten on the server more than once.
                    buildComboDeliveryPlantEdit();
                    // Reads the setting itself and picks the deliver-from choice from its scale
                    // count.
                    buildComboDeliveryFrom();
                }
                else
                {
                    pnlDeliveryPlants.Visible = false;
                    pnlScales.Visible = true;
                    // Gives back the width that the bulk branch set to 0, so the scale panel takes
                    // its place at the left again.
                    pnlScales.Width = 200;

                    // buildNumberOfScales must run before buildEditScaleNr, because it sets
                    // numberOfScales, which buildEditScaleNr reads. While that value is still -1,
                    // the edit-scale list stays empty.
                    buildNumberOfScales();
                    buildEditScaleNr();
                }

                // Reads the setting from the server once more, separate from the read done by the
                // builders above.
                setBackgroundColor();
            }
            catch (Exception e)
            {
                // The same handling is used in every method of this class. Validation errors,
                // whether direct or wrapped one level deep, get the translated message. Anything
                // else is logged with its stack trace and shown raw.
                if (e is DataValidatingException)
                {
                    // Validation errors are shown translated and are not written to the log.
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
                }
                else if (e.InnerException != null && e.InnerException is DataValidatingException)
                {
                    // The outer exception is passed here, not its InnerException.
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
                }
                else
                {
                    // Only this branch writes to the log; the message box shows just the exception
                    // message, without the stack trace.
                    GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                    MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

        }
        #endregion

        #region public overwrites
        /// <summary>
        /// Focus is set here rather than in setData, because focus set during setData is lost after
        /// login. Until the start form is loaded, this does nothing.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            // base.OnVisibleChanged raises the VisibleChanged event, so
            // PlantSetupCC_VisibleChanged has already run by the time focus is set below.
            base.OnVisibleChanged(e);

            //set focus on first entry when CC is shown,
            // if this is done in the setData method then focus is not correct after login
            if (coh.StartFormIsLoaded)
            {
                // Focus is set only when the control becomes visible; hiding it leaves focus
                // alone.
                if (this.Visible)
                {
                    // The combo that gets focus is the first one in the panel that setData shows
                    // for this plant type.
                    if (coh.Plant_type == PLANT_TYPE.bulkreception)
                        cbDeliveryPlantCount.Focus();
                    else
                        cbScaleCount.Focus();
                }
            }
        }
        #endregion


        #region private methods

        /// <summary>
        /// F1 opens the page set for the focused control if it has one, and otherwise the page set
        /// for the whole control.
        /// </summary>
        private void setupHelpProvider()
        {
            //set default help on precent (shortcut key f1)
            helpProvider1.SetHelpKeyword(this, "Anlægsopsætning.htm");

            //set help for on control
            helpProvider1.SetShowHelp(cbScaleCount, true);
            // With HelpNavigator.Topic, the keyword names the topic page that F1 opens in the help
            // file.
            helpProvider1.SetHelpKeyword(cbScaleCount, "Antalvægte.htm");
            helpProvider1.SetHelpNavigator(cbScaleCount, HelpNavigator.Topic);

            helpProvider1.SetShowHelp(cbEditScaleNr, true);
            // Only the two scale combos and the Close button get pages of their own. The delivery
            // plant combos, the colour label and the component list get none here.
            helpProvider1.SetHelpKeyword(cbEditScaleNr, "Retvægtnr.htm");
            helpProvider1.SetHelpNavigator(cbEditScaleNr, HelpNavigator.Topic);

            helpProvider1.SetShowHelp(btnClose, true);
            helpProvider1.SetHelpKeyword(btnClose, "ANLuk.htm");
            helpProvider1.SetHelpNavigator(btnClose, HelpNavigator.Topic);
        }
        #endregion
        #region Events--

        /// <summary>
        /// Close sends nothing to the server. Changes on this control are saved by their own
        /// handlers as they are made.
        /// </summary>
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Marks the overview for rebuild before the control hides.
                coh.currentPlantOverviewChanged = true;
                // Runs before Hide, so the subscription is already gone when the hide handlers
                // run.
                unsubscribeFromEntity();
                // Hide raises VisibleChanged. PlantSetupCC_VisibleChanged may reset entityHolder
                // to one delivery plant, and OnVisibleChanged sets no focus because the control is
                // no longer visible.
                this.Hide();
            }
            catch (Exception ex)
            {
                // A failure in any step above, including one raised from Hide's event handlers,
                // skips the steps after it, while the overview flag may already be set.
                if (ex is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else if (ex.InnerException != null && ex.InnerException is DataValidatingException)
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

        #endregion
        

        /// <summary>
        /// Only one or two delivery plants are offered. The items are boxed ints, not strings, so
        /// readers cast them with (int) rather than parsing.
        /// </summary>
        private void buildComboDeliveryPlantCount()
        {
            try
            {
                // Clearing drops any selection. The item selected below is therefore always a
                // change, so the change handler runs for it.
                cbDeliveryPlantCount.Items.Clear();
                // Rebuilding the items while isLoaded is true raises
                // cbDeliveryPlantCount_SelectedIndexChanged. That handler writes the count back to
                // entityHolder.
                cbDeliveryPlantCount.Items.Add(1);
                // Only counts 1 and 2 are offered, so a larger stored count still selects 2.
                cbDeliveryPlantCount.Items.Add(2);
                // SelectedItem matches by value, so a newly boxed 2 finds the stored item. Worked:
                // three numbers stored selects 2; one or zero selects 1.
                if (entityHolder.DeliveryPlantNumbers.Count > 1)
                    cbDeliveryPlantCount.SelectedItem = 2;
                else
                    cbDeliveryPlantCount.SelectedItem = 1;
            }
            catch (Exception e)
            {
                // An exception from the change handler, which the selection above raises, also
                // ends up here.
                if (e is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
                }
                else if (e.InnerException != null && e.InnerException is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                    MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Before listing plant 2, all of its components are rewritten on the server. With two
        /// plants, only its first component is left visible; with one plant, all of them are
        /// hidden.
        /// </summary>
        private void buildComboDeliveryPlantEdit()
        {
            try
            {
                // Clearing first means the selection below always changes. That raises
                // cbDeliveryPlantEdit_SelectedIndexChanged, which rebuilds the component list.
                cbDeliveryPlantEdit.Items.Clear();
                // Worked: two plant numbers stored gives items 1 and 2, and plant 2 is reset with
                // its first component visible; one number gives only item 1.
                if (entityHolder.DeliveryPlantNumbers.Count > 1)
                {
                    // This runs on every call, so choices made earlier for plant 2 are reset each
                    // time setData or the count handler gets here.
                    clearItemsOnDeliveryPlant(2, true);

                    cbDeliveryPlantEdit.Items.Add(1);
                    cbDeliveryPlantEdit.Items.Add(2);
                    // Plant 1 is always selected first, so after a rebuild the list shows plant
                    // 1's components.
                    cbDeliveryPlantEdit.SelectedItem = 1;
                }
                else
                {
                    // Plant 2 is still cleared when only one plant is set, so a second plant
                    // configured earlier keeps no visible components.
                    clearItemsOnDeliveryPlant(2, false);

                    cbDeliveryPlantEdit.Items.Add(1);
                    cbDeliveryPlantEdit.SelectedItem = 1;
                }
            }
            catch (Exception e)
            {
                // A failed server call inside clearItemsOnDeliveryPlant shows its own message and
                // does not throw, so only real exceptions reach this catch.
                if (e is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
                }
                else if (e.InnerException != null && e.InnerException is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                    MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// isReady stays false while DataSource and members are bound. Binding raises
        /// SelectedIndexChanged, and without this guard the handler would save a setting that no
        /// one chose.
        /// </summary>
        private void buildComboDeliveryFrom()
        {
            try
            {
                isReady = false;
                
                // Each assignment of DataSource, ValueMember and DisplayMember can raise
                // SelectedIndexChanged, which is why isReady was cleared first.
                cbDeliveryFrom.DataSource = coh.buildDictionaryEntryListWithEnums(typeof(DF_DELIVER_FROM));
                // With Key as the value member, SelectedValue returns the key itself, which the
                // change handler casts back to DF_DELIVER_FROM.
                cbDeliveryFrom.ValueMember = "Key";
                cbDeliveryFrom.DisplayMember = "Value"; 


                // A fresh read. This setting is not shared with the ones read by
                // buildNumberOfScales or setBackgroundColor.
                Result myResult = ClientObjectHolder.Instance.sendSelectEntity(EntityType.PLANT_DEFINITION_SETTING);


                if (myResult.Succeed)
                {
                    PlantDefinitionSetting pds = (PlantDefinitionSetting)myResult.EntityObject;

                    // store number of scales in back variable
                    numberOfScales = pds.NumberOfScales;

                    // There is no stored "deliver from" value; it is derived from the scale count.
                    // A count of 0 means plant command, and any other count means scale command.
                    if (numberOfScales == 0)
                        cbDeliveryFrom.SelectedValue = DF_DELIVER_FROM.SEND_PLANT_COMMAND;
                    else
                        cbDeliveryFrom.SelectedValue = DF_DELIVER_FROM.SEND_SCALE_COMMAND;

                    // The fetched setting is kept in Tag so the change handler can edit and resend
                    // it. It is not fetched again.
                    cbDeliveryFrom.Tag = pds;

                    // Set only after SelectedValue and Tag are in place, so the selection made
                    // above is not saved back.
                    isReady = true;
                }
                else
                {
                    // On failure isReady stays false and the Tag keeps whatever it held before, so
                    // the deliver-from handler does nothing.
                    MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(myResult), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception e)
            {
                // isReady is set only at the end of the try, so an exception anywhere above also
                // leaves the handler inactive.
                if (e is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
                }
                else if (e.InnerException != null && e.InnerException is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                    MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Offers scale counts from 1 to 5 as strings ("1".."5"), matching the range checked in
        /// cbScaleCount_SelectedIndexChanged.
        /// </summary>
        private void buildNumberOfScales()
        {
            try
            {
                // Clearing resets the selection, so setting SelectedItem below counts as a change
                // and raises cbScaleCount_SelectedIndexChanged.
                cbScaleCount.Items.Clear();

                for (int i = 1; i < 6; i++)
                    cbScaleCount.Items.Add("" + i);


                // Each call reads the setting again and replaces the Tag object that the change
                // handler edits.
                Result myResult = ClientObjectHolder.Instance.sendSelectEntity(EntityType.PLANT_DEFINITION_SETTING);


                if (myResult.Succeed)
                {
                    PlantDefinitionSetting pds = (PlantDefinitionSetting)myResult.EntityObject;

                    // store number of scales in back variable
                    numberOfScales = pds.NumberOfScales;

                    // The Tag must be set before the selection, because the change handler raised
                    // by that selection reads it.
                    cbScaleCount.Tag = pds;
                    // If the stored count is outside 1..5 there is no matching string, so nothing
                    // is selected. numberOfScales still holds the server value.
                    cbScaleCount.SelectedItem = "" + numberOfScales;
                }
                else
                {
                    // On failure the list keeps its five items with nothing selected, and
                    // numberOfScales and the Tag keep their earlier values. buildEditScaleNr may
                    // then still build from an earlier count.
                    MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(myResult), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception e)
            {
                // When isLoaded is already true, the selection above has saved the count and
                // rebuilt the scale-number list through the change handler. Exceptions from that
                // chain arrive here as well.
                if (e is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
                }
                else if (e.InnerException != null && e.InnerException is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                    MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void setBackgroundColor()
        {
            try
            {
                // Reads the setting on its own and does not use the copies held in the combo Tags.
                Result myResult = ClientObjectHolder.Instance.sendSelectEntity(EntityType.PLANT_DEFINITION_SETTING);


                if (myResult.Succeed)
                {
                    PlantDefinitionSetting pds = (PlantDefinitionSetting)myResult.EntityObject;
                    // The colour is stored as a packed ARGB int. For example, opaque red is
                    // 0xFFFF0000, which is stored as -65536.
                    lblBackgroundColor.BackColor = System.Drawing.Color.FromArgb(pds.Backgroundcolor);
                }
                else
                {
                    // On failure the preview label keeps its current colour.
                    MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(myResult), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception e)
            {
                if (e is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
                }
                else if (e.InnerException != null && e.InnerException is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                    MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void buildEditScaleNr()
        {
            try
            {
                // Clearing first means the list never keeps numbers from an earlier, larger count.
                // Worked: going from 5 scales to 2 leaves only "1" and "2".
                cbEditScaleNr.Items.Clear();

                // -1 means the settings were not loaded, so the list is left empty. A count of 0
                // also gives an empty list. In both cases SelectedIndex is not set, so it cannot
                // go out of range.
                if (numberOfScales != -1)
                {
                    // Worked: a numberOfScales of 3 gives "1", "2" and "3". The bound
                    // numberOfScales + 1 makes sure the last number is included.
                    for (int i = 1; i < numberOfScales + 1; i++)
                        cbEditScaleNr.Items.Add("" + i);

                    // Selecting item 0 raises cbEditScaleNr_SelectedIndexChanged, which fills the
                    // component list for scale 1.
                    cbEditScaleNr.SelectedIndex = 0;
                }
            }
            catch (Exception e)
            {
                // buildElementsList catches its own exceptions, so failures from the selection
                // above do not reach this catch.
                if (e is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
                }
                else if (e.InnerException != null && e.InnerException is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                    MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Fills the checklist with the components of the selected delivery plant or scale that
        /// belong to the current plant type.
        /// </summary>
        private void buildElementsList()
        {
            try
            {
                // && binds tighter than ||. So for a non-bulk type, only a selected edit scale
                // counts, and a bulk type also passes through a selected edit scale.
                if (coh.Plant_type == PLANT_TYPE.bulkreception && cbDeliveryPlantEdit.SelectedItem != null ||
                    cbEditScaleNr.SelectedItem != null)
                {
                    // The list is emptied before the server read, so a failed read leaves it empty
                    // instead of showing the previous plant's items.
                    smartCheckedListBox1.Items.Clear();

                    PlantDefinitionList pdList = null;

                    int plantOrScaleNo = 0;
                    // Delivery plant items are ints and scale items are strings, so each needs a
                    // different conversion.
                    if (coh.Plant_type == PLANT_TYPE.bulkreception)
                        plantOrScaleNo = (int)cbDeliveryPlantEdit.SelectedItem;
                    else
                        plantOrScaleNo = int.Parse((string)cbEditScaleNr.SelectedItem);

                    // Fetches the definitions stored under this number. Entries whose PlantType
                    // differs from the current one are skipped below.
                    Result myResult = ClientObjectHolder.Instance.getPlantDefinition(plantOrScaleNo);
                    if (myResult.Succeed)
                    {
                        pdList = (PlantDefinitionList)myResult.EntityObject;

                        for (int i = 0; i < pdList.List.Count; i++)
                        {
                            PlantDefinition pd = (PlantDefinition)pdList.List[i];
                            // Only components of the current plant type are listed. The others
                            // stay on the server unchanged.
                            if (pd.PlantType == coh.Plant_type)
                            {
                                Xceed.SmartUI.Controls.CheckedListBox.CheckedListBoxItem cli = null;


                                // The text is looked up by the trimmed component name, in the
                                // language of the logged-in user.
                                cli = new Xceed.SmartUI.Controls.CheckedListBox.CheckedListBoxItem(coh.getConstText(pd.ComponentName.Trim(), ((ClientObjectHolder)ClientObjectHolder.Instance).getUser().Language));
                                // When no translated text exists for the component name, the raw
                                // name is shown instead.
                                if (cli.Text == "")
                                    cli.Text = pd.ComponentName;
                                // Only the value 1 checks the item; 0 or any other stored value
                                // leaves it unchecked.
                                if (pd.Visible == 1)
                                    cli.Checked = true;
                                else
                                    cli.Checked = false;

                                // Key holds the untranslated name. updatePlantdefinition and
                                // millItemChecked parse it as a CLIENT_LANGUAGE name.
                                cli.Key = pd.ComponentName;
                                // The Tag holds the same PlantDefinition object that was read
                                // here. A later save edits it in place and sends it with its other
                                // fields as they were read.
                                cli.Tag = pd;

                                smartCheckedListBox1.Items.Add(cli);
                            }
                            
                        }


                        // For a mill, the enabled state of the mixer items must be set after the
                        // whole list is built, because it depends on several items at once.
                        if (coh.Plant_type == PLANT_TYPE.mill)
                        {
                            // millItemChecked parses every key without a catch, so a key that is
                            // not a CLIENT_LANGUAGE name throws into the catch below after the
                            // list has been filled.
                            millItemChecked();
                        }

                    }
                    else
                    {
                        // The error text comes from the result's translated error code, and no
                        // exception is thrown.
                        MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(myResult), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception e)
            {
                // This catch also receives a failed unboxing or parse of an empty number
                // selection, and any Enum.Parse failure from millItemChecked.
                if (e is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
                }
                else if (e.InnerException != null && e.InnerException is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                    MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void cbScaleCount_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Before Load, selections made by setData are not saved.
                if (isLoaded)
                {

                    // The new object is dropped right away. The Tag's setting replaces it, so the
                    // edit lands on the object read in buildNumberOfScales.
                    PlantDefinitionSetting pds = new PlantDefinitionSetting();
                    Xceed.SmartUI.Controls.CheckedListBox.CheckedListBoxItem cli = (Xceed.SmartUI.Controls.CheckedListBox.CheckedListBoxItem)smartCheckedListBox1.SelectedItem;


                    // If no setting was ever stored in the Tag, it is null and the assignment
                    // below throws into the catch.
                    pds = (PlantDefinitionSetting)cbScaleCount.Tag;

                    int tmpScalecount = 1;
                    // The count falls back to 1 only when there is at most one item. Otherwise the
                    // selected string is parsed; a null selection parses to "" and throws into the
                    // catch below.
                    if (cbScaleCount.Items.Count > 1)
                        tmpScalecount = int.Parse("" + cbScaleCount.SelectedItem);
                    
                    pds.NumberOfScales = tmpScalecount;

                    // Only counts from 1 to 5 are sent. Any other value is left set on the Tag
                    // object but is not saved.
                    if (pds.NumberOfScales > 0 && pds.NumberOfScales < 6)
                    {
                        // Worked: choosing "4" parses to 4, passes the 1 to 5 check and is sent as
                        // a change of the setting.
                        Result myResult = ClientObjectHolder.Instance.sendChangedEntity(EntityType.PLANT_DEFINITION_SETTING, pds, Status.CHANGE);
                        if (myResult.Succeed)
                        {
                            // After a successful save, the server's returned entity replaces the
                            // local one. The edit list and listeners are refreshed from that
                            // returned count.
                            coh.NoOfActiveScalesOnPlant = pds.NumberOfScales;
                            pds = (PlantDefinitionSetting)myResult.EntityObject;
                            numberOfScales = pds.NumberOfScales;
                            // Rebuilding selects scale 1, so the component list switches to scale
                            // 1 even if another scale was being edited.
                            buildEditScaleNr();
                            // Listeners get the count that the server returned, not the count the
                            // user picked.
                            guiDelegate.callNumberOfScalesChagedEvent(numberOfScales);
                        }
                        else
                        {
                            // On failure the combo keeps the new selection while numberOfScales
                            // and the scale-number list stay as they were.
                            MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(myResult), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (ex is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else if (ex.InnerException != null && ex.InnerException is DataValidatingException)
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

        private void cbDeliveryFrom_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Both flags are needed: isLoaded skips setData before Load, and isReady skips the
                // DataSource binding in buildComboDeliveryFrom.
                if (isLoaded && isReady)
                {
                    // Replaced right away by the Tag's setting, so the change is made on the
                    // object read in buildComboDeliveryFrom.
                    PlantDefinitionSetting pds = new PlantDefinitionSetting();
                    Xceed.SmartUI.Controls.CheckedListBox.CheckedListBoxItem cli = (Xceed.SmartUI.Controls.CheckedListBox.CheckedListBoxItem)smartCheckedListBox1.SelectedItem;


                    // The same Tag object is edited on every change, so its fields other than the
                    // count stay as they were first read.
                    pds = (PlantDefinitionSetting)cbDeliveryFrom.Tag;

                    // "Deliver from" is stored only as the scale count: scale command saves 1,
                    // plant command saves 0.
                    if (((DF_DELIVER_FROM)cbDeliveryFrom.SelectedValue) == DF_DELIVER_FROM.SEND_SCALE_COMMAND)
                        pds.NumberOfScales = 1;
                    else
                        pds.NumberOfScales = 0;

                    Result myResult = ClientObjectHolder.Instance.sendChangedEntity(EntityType.PLANT_DEFINITION_SETTING, pds, Status.CHANGE);
                    if (myResult.Succeed)
                    {
                        // Set from the local value before the server's returned entity replaces
                        // pds.
                        coh.NoOfActiveScalesOnPlant = pds.NumberOfScales;
                        pds = (PlantDefinitionSetting)myResult.EntityObject;
                        // No scale-number list is rebuilt here. In bulk reception that list sits
                        // in the hidden scale panel.
                        numberOfScales = pds.NumberOfScales;
                        guiDelegate.callNumberOfScalesChagedEvent(numberOfScales);
                    }
                    else
                    {
                        // On failure the combo stays on the new choice, and nothing else changes
                        // locally.
                        MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(myResult), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                }
            }
            catch (Exception ex)
            {
                if (ex is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else if (ex.InnerException != null && ex.InnerException is DataValidatingException)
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

        private void cbEditScaleNr_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Raised when buildEditScaleNr selects scale 1 and when the user picks another scale.
            // If clearing leaves nothing selected, buildElementsList finds no selection and leaves
            // the list as it is.
            buildElementsList();
        }

        private void cbDeliveryPlantEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Raised when buildComboDeliveryPlantEdit selects plant 1 and when the user picks
            // another plant.
            buildElementsList();
        }

        /// <summary>
        /// Runs when the items are rebuilt as well as when the user changes the selection. It
        /// updates entityHolder and then rebuilds the plant-number list.
        /// </summary>
        private void cbDeliveryPlantCount_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Not gated by isLoaded, so it also runs while setData fills the list. The items are
            // boxed ints, so the cast unboxes; with no selection, as after clearing, the cast
            // throws. There is no catch here, so the exception reaches whatever changed the
            // selection, which for buildComboDeliveryPlantCount is its own catch.
            entityHolder.setDeliveryPlants((int)cbDeliveryPlantCount.SelectedItem);
            // Runs after the count is stored, because buildComboDeliveryPlantEdit reads the count
            // back from entityHolder.
            buildComboDeliveryPlantEdit();
        }

        private void smartCheckedListBox1_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Space, Enter and Return are the keys that may toggle a check, so the current
                // check state is sent after each of them.
                if (e.KeyData == Keys.Space || e.KeyData == Keys.Enter || e.KeyData == Keys.Return)
                {
                    // KeyData includes modifier keys, so Shift+Space or Ctrl+Enter do not match
                    // and nothing is saved. Keys.Enter and Keys.Return have the same value.
                    updatePlantdefinition();
                }

            }
            catch (Exception ex)
            {
                if (ex is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else if (ex.InnerException != null && ex.InnerException is DataValidatingException)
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
        /// MouseUp fires on any click in the list, not only on checkbox clicks. The selected item's
        /// current state is sent either way, which repeats the stored value when nothing changed.
        /// </summary>
        private void smartCheckedListBox1_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // Any mouse button and any spot in the list lead here. With no selected item,
                // updatePlantdefinition does nothing.
                updatePlantdefinition();
            }
            catch (Exception ex)
            {
                if (ex is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else if (ex.InnerException != null && ex.InnerException is DataValidatingException)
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
        /// Sends the selected item's check state for the current plant or scale and updates the
        /// matching flag in the overview. If the plant number has no view in plantViews, nothing is
        /// sent.
        /// </summary>
        private void updatePlantdefinition()
        {
            try
            {
                // Works on the selected item, not on the item under the mouse or key. With nothing
                // selected, the method ends without saving or notifying.
                Xceed.SmartUI.Controls.CheckedListBox.CheckedListBoxItem item = ((Xceed.SmartUI.Controls.CheckedListBox.CheckedListBoxItem)smartCheckedListBox1.SelectedItem);
                if (item != null)
                {
                    // This local hides the member of the same name that the rest of the class
                    // uses.
                    ClientObjectHolder coh = ((ClientObjectHolder)ClientObjectHolder.Instance);
                    int plantOrScaleNo = 0;
                    // Bulk reception reads the delivery plant number, and other types read the
                    // scale number. Either combo needs a selection, or the conversion throws into
                    // the catch below.
                    if (coh.Plant_type == PLANT_TYPE.bulkreception)
                        plantOrScaleNo = (int)cbDeliveryPlantEdit.SelectedItem;
                    else
                        plantOrScaleNo = int.Parse(cbEditScaleNr.SelectedItem.ToString());

                    // plantViews is keyed by the same number, so the overview object changed below
                    // belongs to the plant or scale being edited.
                    if (coh.plantViews.ContainsKey(plantOrScaleNo))
                    {
                        Type clientLanguageEnumType = typeof(CLIENT_LANGUAGE);
                        PlantOverviewObj plantObj = (PlantOverviewObj)Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.plantViews[plantOrScaleNo];

                        string keyStr = item.Key;
                        CLIENT_LANGUAGE clientLanguage = default(CLIENT_LANGUAGE);
                        // Enum.Parse throws if the key is not a CLIENT_LANGUAGE name. The catch
                        // below reports that.
                        clientLanguage = (CLIENT_LANGUAGE)Enum.Parse(clientLanguageEnumType, keyStr);

                            // Each case that sends directly replaces this object with the item's
                            // Tag.
                            PlantDefinition pd = new PlantDefinition();

                            // Most cases act only for their own plant type (f001 or mill); for
                            // other types they do nothing. primarycomp and alternativecomp apply
                            // to every type. On a failed save, the check is put back so the list
                            // matches the server.
                            switch (clientLanguage)
                            {
                                // Copies the state into showMixDesignationAndMixName.
                                case CLIENT_LANGUAGE.mixdesignationandmixname:
                                    {
                                        if (coh.Plant_type == PLANT_TYPE.f001)
                                        {
                                            // An unchecked item means the component is to be
                                            // hidden, so Visible 0 is sent.
                                            if (!item.Checked)
                                            {
                                                pd = (PlantDefinition)item.Tag;
                                                // ScaleNo and ComponentName are rewritten on the Tag
                                                // object before each send, so it carries the number
                                                // being edited and the untranslated key.
                                                pd.ScaleNo = plantOrScaleNo;
                                                pd.ComponentName = keyStr;
                                                pd.Visible = 0;
                                                Result myResult = ClientObjectHolder.Instance.sendChangedEntity(EntityType.PLANT_DEFINITION, pd, Status.CHANGE);
                                                if (myResult.Succeed)
                                                {
                                                    // The overview flag changes only after the server
                                                    // accepts the save.
                                                    plantObj.showMixDesignationAndMixName = false;
                                                }
                                                else
                                                {
                                                    // Worked: unchecking followed by a failed save
                                                    // checks the item again and leaves
                                                    // showMixDesignationAndMixName as it was.
                                                    item.Checked = true;
                                                    MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(myResult), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                }
                                            }
                                            else
                                            {
                                                pd = (PlantDefinition)item.Tag;
                                                pd.ScaleNo = plantOrScaleNo;
                                                pd.ComponentName = keyStr;
                                                // A checked item sends Visible 1, so the component
                                                // is shown again.
                                                pd.Visible = 1;
                                                Result myResult = ClientObjectHolder.Instance.sendChangedEntity(EntityType.PLANT_DEFINITION, pd, Status.CHANGE);
                                                if (myResult.Succeed)
                                                {
                                                    plantObj.showMixDesignationAndMixName = true;
                                                }
                                                else
                                                {
                                                    // A failed save of the checked state unchecks the
                                                    // item again, so the list matches the stored value.
                                                    item.Checked = false;
                                                    MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(myResult), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                }
                                            }
                                        }
                                    }
                                    break;
                                // Copies the state into showAgitator, following the same send, set
                                // and undo steps as the case above.
                                case CLIENT_LANGUAGE.agitator:
                                    {
                                        if (coh.Plant_type == PLANT_TYPE.f001)
                                        {
                                            if (!item.Checked)
                                            {
                                                pd = (PlantDefinition)item.Tag;
                                                pd.ScaleNo = plantOrScaleNo;
                                                pd.ComponentName = keyStr;
                                                pd.Visible = 0;
                                                Result myResult = ClientObjectHolder.Instance.sendChangedEntity(EntityType.PLANT_DEFINITION, pd, Status.CHANGE);
                                                if (myResult.Succeed)
                                                {
                                                    // Set only on success. After a failure, showAgitator
                                                    // keeps the value it had before the click.
                                                    plantObj.showAgitator = false;
                                                }
                                                else
                                                {
                                                    item.Checked = true;
                                                    MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(myResult), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                }
                                            }
                                            else
                                            {
                                                pd = (PlantDefinition)item.Tag;
                                                pd.ScaleNo = plantOrScaleNo;
                                                pd.ComponentName = keyStr;
                                                pd.Visible = 1;
                                                Result myResult = ClientObjectHolder.Instance.sendChangedEntity(EntityType.PLANT_DEFINITION, pd, Status.CHANGE);
                                                if (myResult.Succeed)
                                                {
                                                    plantObj.showAgitator = true;
                                                }
                                                else
                                                {
                                                    item.Checked = false;
                                                    MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(myResult), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                }
                                            }
                                        }
                                    }
                                    break;
                                // Copies the state into showPrimaryComp. There is no plant-type
                                // check here, so the key is saved for whatever plant type lists
                                // it.
                                case CLIENT_LANGUAGE.primarycomp:
                                    {
                                        if (!item.Checked)
                                        {
                                            pd = (PlantDefinition)item.Tag;
                                            pd.ScaleNo = plantOrScaleNo;
                                            pd.ComponentName = keyStr;
                                            pd.Visible = 0;
                                            Result myResult = ClientObjectHolder.Instance.sendChangedEntity(EntityType.PLANT_DEFINITION, pd, Status.CHANGE);
                                            if (myResult.Succeed)
                                            {
                                                // Worked: unchecking the primary component on scale
                                                // 2 sends Visible 0 for scale 2 and clears
                                                // showPrimaryComp in plantViews entry 2.
                                                plantObj.showPrimaryComp = false;
                                            }
                                            else
                                            {
                                                item.Checked = true;
                                                MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(myResult), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            }
                                        }
                                        else
                                        {
                                            pd = (PlantDefinition)item.Tag;
                                            pd.ScaleNo = plantOrScaleNo;
                                            pd.ComponentName = keyStr;
                                            pd.Visible = 1;
                                            Result myResult = ClientObjectHolder.Instance.sendChangedEntity(EntityType.PLANT_DEFINITION, pd, Status.CHANGE);
                                            if (myResult.Succeed)
                                            {
                                                plantObj.showPrimaryComp = true;
                                            }
                                            else
                                            {
                                                item.Checked = false;
                                                MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(myResult), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            }
                                        }
                                    }
                                    break;
                                // Copies the state into showAlternativeComp, without a plant-type
                                // check, like the primary component.
                                case CLIENT_LANGUAGE.alternativecomp:
                                    {
                                        if (!item.Checked)
                                        {
                                            pd = (PlantDefinition)item.Tag;
                                            pd.ScaleNo = plantOrScaleNo;
                                            pd.ComponentName = keyStr;
                                            pd.Visible = 0;
                                            Result myResult = ClientObjectHolder.Instance.sendChangedEntity(EntityType.PLANT_DEFINITION, pd, Status.CHANGE);
                                            if (myResult.Succeed)
                                            {
                                                plantObj.showAlternativeComp = false;
                                            }
                                            else
                                            {
                                                item.Checked = true;
                                                MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(myResult), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            }
                                        }
                                        else
                                        {
                                            pd = (PlantDefinition)item.Tag;
                                            pd.ScaleNo = plantOrScaleNo;
                                            pd.ComponentName = keyStr;
                                            pd.Visible = 1;
                                            Result myResult = ClientObjectHolder.Instance.sendChangedEntity(EntityType.PLANT_DEFINITION, pd, Status.CHANGE);
                                            if (myResult.Succeed)
                                            {
                                                plantObj.showAlternativeComp = true;
                                            }
                                            else
                                            {
                                                item.Checked = false;
                                                MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(myResult), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            }
                                        }
                                    }
                                    break;
                                // Copies the state into showValveUnderMixingTank; this is the one
                                // f001 case whose flag name does not follow its key.
                                case CLIENT_LANGUAGE.componentvalve:
                                    {
                                        if (coh.Plant_type == PLANT_TYPE.f001)
                                        {
                                            if (!item.Checked)
                                            {
                                                pd = (PlantDefinition)item.Tag;
                                                pd.ScaleNo = plantOrScaleNo;
                                                pd.ComponentName = keyStr;
                                                pd.Visible = 0;
                                                Result myResult = ClientObjectHolder.Instance.sendChangedEntity(EntityType.PLANT_DEFINITION, pd, Status.CHANGE);
                                                if (myResult.Succeed)
                                                {
                                                    plantObj.showValveUnderMixingTank = false;
                                                }
                                                else
                                                {
                                                    item.Checked = true;
                                                    MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(myResult), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                }
                                            }
                                            else
                                            {
                                                pd = (PlantDefinition)item.Tag;
                                                pd.ScaleNo = plantOrScaleNo;
                                                pd.ComponentName = keyStr;
                                                pd.Visible = 1;
                                                Result myResult = ClientObjectHolder.Instance.sendChangedEntity(EntityType.PLANT_DEFINITION, pd, Status.CHANGE);
                                                if (myResult.Succeed)
                                                {
                                                    plantObj.showValveUnderMixingTank = true;
                                                }
                                                else
                                                {
                                                    item.Checked = false;
                                                    MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(myResult), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                }
                                            }
                                        }
                                    }
                                    break;
                                // Copies the state into showFeedPump.
                                case CLIENT_LANGUAGE.feedpump:
                                    {
                                        if (coh.Plant_type == PLANT_TYPE.f001)
                                        {
                                            if (!item.Checked)
                                            {
                                                pd = (PlantDefinition)item.Tag;
                                                pd.ScaleNo = plantOrScaleNo;
                                                pd.ComponentName = keyStr;
                                                pd.Visible = 0;
                                                Result myResult = ClientObjectHolder.Instance.sendChangedEntity(EntityType.PLANT_DEFINITION, pd, Status.CHANGE);
                                                if (myResult.Succeed)
                                                {
                                                    plantObj.showFeedPump = false;
                                                }
                                                else
                                                {
                                                    item.Checked = true;
                                                    MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(myResult), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                }
                                            }
                                            else
                                            {
                                                pd = (PlantDefinition)item.Tag;
                                                pd.ScaleNo = plantOrScaleNo;
                                                pd.ComponentName = keyStr;
                                                pd.Visible = 1;
                                                Result myResult = ClientObjectHolder.Instance.sendChangedEntity(EntityType.PLANT_DEFINITION, pd, Status.CHANGE);
                                                if (myResult.Succeed)
                                                {
                                                    plantObj.showFeedPump = true;
                                                }
                                                else
                                                {
                                                    item.Checked = false;
                                                    MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(myResult), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                }
                                            }
                                        }
                                    }
                                    break;
                                // Copies the state into showFeedDistributionRate.
                                case CLIENT_LANGUAGE.feeddistributionrate:
                                    {
                                        if (coh.Plant_type == PLANT_TYPE.f001)
                                        {
                                            if (!item.Checked)
                                            {
                                                pd = (PlantDefinition)item.Tag;
                                                pd.ScaleNo = plantOrScaleNo;
                                                pd.ComponentName = keyStr;
                                                pd.Visible = 0;
                                                Result myResult = ClientObjectHolder.Instance.sendChangedEntity(EntityType.PLANT_DEFINITION, pd, Status.CHANGE);
                                                if (myResult.Succeed)
                                                {
                                                    plantObj.showFeedDistributionRate = false;
                                                }
                                                else
                                                {
                                                    item.Checked = true;
                                                    MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(myResult), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                }
                                            }
                                            else
                                            {
                                                pd = (PlantDefinition)item.Tag;
                                                pd.ScaleNo = plantOrScaleNo;
                                                pd.ComponentName = keyStr;
                                                pd.Visible = 1;
                                                Result myResult = ClientObjectHolder.Instance.sendChangedEntity(EntityType.PLANT_DEFINITION, pd, Status.CHANGE);
                                                if (myResult.Succeed)
                                                {
                                                    plantObj.showFeedDistributionRate = true;
                                                }
                                                else
                                                {
                                                    item.Checked = false;
                                                    MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(myResult), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                }
                                            }
                                        }
                                    }
                                    break;
                                // Copies the state into showPipeCircuitForFeeding.
                                case CLIENT_LANGUAGE.pipecircuitforfeeding:
                                    {
                                        if (coh.Plant_type == PLANT_TYPE.f001)
                                        {
                                            if (!item.Checked)
                                            {
                                                pd = (PlantDefinition)item.Tag;
                                                pd.ScaleNo = plantOrScaleNo;
                                                pd.ComponentName = keyStr;
                                                pd.Visible = 0;
                                                Result myResult = ClientObjectHolder.Instance.sendChangedEntity(EntityType.PLANT_DEFINITION, pd, Status.CHANGE);
                                                if (myResult.Succeed)
                                                {
                                                    plantObj.showPipeCircuitForFeeding = false;
                                                }
                                                else
                                                {
                                                    item.Checked = true;
                                                    MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(myResult), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                }
                                            }
                                            else
                                            {
                                                pd = (PlantDefinition)item.Tag;
                                                pd.ScaleNo = plantOrScaleNo;
                                                pd.ComponentName = keyStr;
                                                pd.Visible = 1;
                                                Result myResult = ClientObjectHolder.Instance.sendChangedEntity(EntityType.PLANT_DEFINITION, pd, Status.CHANGE);
                                                if (myResult.Succeed)
                                                {
                                                    plantObj.showPipeCircuitForFeeding = true;
                                                }
                                                else
                                                {
                                                    item.Checked = false;
                                                    MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(myResult), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                }
                                            }
                                        }
                                    }
                                    break;
                                // Copies the state into showPipeCircuitForFeedingDualPipe. This
                                // key is separate from the single-pipe case above, and nothing
                                // here stops both from being set.
                                case CLIENT_LANGUAGE.pipecircuitforfeedingdualpipe:
                                    {
                                        if (coh.Plant_type == PLANT_TYPE.f001)
                                        {
                                            if (!item.Checked)
                                            {
                                                pd = (PlantDefinition)item.Tag;
                                                pd.ScaleNo = plantOrScaleNo;
                                                pd.ComponentName = keyStr;
                                                pd.Visible = 0;
                                                Result myResult = ClientObjectHolder.Instance.sendChangedEntity(EntityType.PLANT_DEFINITION, pd, Status.CHANGE);
                                                if (myResult.Succeed)
                                                {
                                                    plantObj.showPipeCircuitForFeedingDualPipe = false;
                                                }
                                                else
                                                {
                                                    item.Checked = true;
                                                    MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(myResult), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                }
                                            }
                                            else
                                            {
                                                pd = (PlantDefinition)item.Tag;
                                                pd.ScaleNo = plantOrScaleNo;
                                                pd.ComponentName = keyStr;
                                                pd.Visible = 1;
                                                Result myResult = ClientObjectHolder.Instance.sendChangedEntity(EntityType.PLANT_DEFINITION, pd, Status.CHANGE);
                                                if (myResult.Succeed)
                                                {
                                                    plantObj.showPipeCircuitForFeedingDualPipe = true;
                                                }
                                                else
                                                {
                                                    item.Checked = false;
                                                    MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(myResult), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                }
                                            }
                                        }
                                    }
                                    break;
                                // Copies the state into showTroughSensor.
                                case CLIENT_LANGUAGE.trogsensor:
                                    {
                                        if (coh.Plant_type == PLANT_TYPE.f001)
                                        {
                                            if (!item.Checked)
                                            {
                                                pd = (PlantDefinition)item.Tag;
                                                pd.ScaleNo = plantOrScaleNo;
                                                pd.ComponentName = keyStr;
                                                pd.Visible = 0;
                                                Result myResult = ClientObjectHolder.Instance.sendChangedEntity(EntityType.PLANT_DEFINITION, pd, Status.CHANGE);
                                                if (myResult.Succeed)
                                                {
                                                    plantObj.showTroughSensor = false;
                                                }
                                                else
                                                {
                                                    item.Checked = true;
                                                    MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(myResult), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                }
                                            }
                                            else
                                            {
                                                pd = (PlantDefinition)item.Tag;
                                                pd.ScaleNo = plantOrScaleNo;
                                                pd.ComponentName = keyStr;
                                                pd.Visible = 1;
                                                Result myResult = ClientObjectHolder.Instance.sendChangedEntity(EntityType.PLANT_DEFINITION, pd, Status.CHANGE);
                                                if (myResult.Succeed)
                                                {
                                                    plantObj.showTroughSensor = true;
                                                }
                                                else
                                                {
                                                    item.Checked = false;
                                                    MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(myResult), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                }
                                            }
                                        }
                                    }
                                    break;
                                // Copies the state into showIntaketank.
                                case CLIENT_LANGUAGE.intaketank:
                                    {
                                        if (coh.Plant_type == PLANT_TYPE.f001)
                                        {
                                            if (!item.Checked)
                                            {
                                                pd = (PlantDefinition)item.Tag;
                                                pd.ScaleNo = plantOrScaleNo;
                                                pd.ComponentName = keyStr;
                                                pd.Visible = 0;
                                                Result myResult = ClientObjectHolder.Instance.sendChangedEntity(EntityType.PLANT_DEFINITION, pd, Status.CHANGE);
                                                if (myResult.Succeed)
                                                {
                                                    plantObj.showIntaketank = false;
                                                }
                                                else
                                                {
                                                    item.Checked = true;
                                                    MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(myResult), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                }
                                            }
                                            else
                                            {
                                                pd = (PlantDefinition)item.Tag;
                                                pd.ScaleNo = plantOrScaleNo;
                                                pd.ComponentName = keyStr;
                                                pd.Visible = 1;
                                                Result myResult = ClientObjectHolder.Instance.sendChangedEntity(EntityType.PLANT_DEFINITION, pd, Status.CHANGE);
                                                if (myResult.Succeed)
                                                {
                                                    plantObj.showIntaketank = true;
                                                }
                                                else
                                                {
                                                    item.Checked = false;
                                                    MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(myResult), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                }
                                            }
                                        }
                                    }
                                    break;
                                // Copies the state into showFeedPumpOnIntakeTank.
                                case CLIENT_LANGUAGE.intaketankfeedpump:
                                    {
                                        if (coh.Plant_type == PLANT_TYPE.f001)
                                        {
                                            if (!item.Checked)
                                            {
                                                pd = (PlantDefinition)item.Tag;
                                                pd.ScaleNo = plantOrScaleNo;
                                                pd.ComponentName = keyStr;
                                                pd.Visible = 0;
                                                Result myResult = ClientObjectHolder.Instance.sendChangedEntity(EntityType.PLANT_DEFINITION, pd, Status.CHANGE);
                                                if (myResult.Succeed)
                                                {
                                                    plantObj.showFeedPumpOnIntakeTank = false;
                                                }
                                                else
                                                {
                                                    item.Checked = true;
                                                    MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(myResult), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                }
                                            }
                                            else
                                            {
                                                pd = (PlantDefinition)item.Tag;
                                                pd.ScaleNo = plantOrScaleNo;
                                                pd.ComponentName = keyStr;
                                                pd.Visible = 1;
                                                Result myResult = ClientObjectHolder.Instance.sendChangedEntity(EntityType.PLANT_DEFINITION, pd, Status.CHANGE);
                                                if (myResult.Succeed)
                                                {
                                                    plantObj.showFeedPumpOnIntakeTank = true;
                                                }
                                                else
                                                {
                                                    item.Checked = false;
                                                    MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(myResult), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                }
                                            }
                                        }
                                    }
                                    break;
                                // Copies the state into showFlowValveOnIntakeTank.
                                case CLIENT_LANGUAGE.intaketankflowvalve:
                                    {
                                        if (coh.Plant_type == PLANT_TYPE.f001)
                                        {
                                            if (!item.Checked)
                                            {
                                                pd = (PlantDefinition)item.Tag;
                                                pd.ScaleNo = plantOrScaleNo;
                                                pd.ComponentName = keyStr;
                                                pd.Visible = 0;
                                                Result myResult = ClientObjectHolder.Instance.sendChangedEntity(EntityType.PLANT_DEFINITION, pd, Status.CHANGE);
                                                if (myResult.Succeed)
                                                {
                                                    plantObj.showFlowValveOnIntakeTank = false;
                                                }
                                                else
                                                {
                                                    item.Checked = true;
                                                    MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(myResult), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                }
                                            }
                                            else
                                            {
                                                pd = (PlantDefinition)item.Tag;
                                                pd.ScaleNo = plantOrScaleNo;
                                                pd.ComponentName = keyStr;
                                                pd.Visible = 1;
                                                Result myResult = ClientObjectHolder.Instance.sendChangedEntity(EntityType.PLANT_DEFINITION, pd, Status.CHANGE);
                                                if (myResult.Succeed)
                                                {
                                                    plantObj.showFlowValveOnIntakeTank = true;
                                                }
                                                else
                                                {
                                                    item.Checked = false;
                                                    MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(myResult), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                }
                                            }
                                        }
                                    }
                                    break;
                                // Copies the state into showFeedValveOnIntakeTank.
                                case CLIENT_LANGUAGE.intaketankfeedvalve:
                                    {
                                        if (coh.Plant_type == PLANT_TYPE.f001)
                                        {
                                            if (!item.Checked)
                                            {
                                                pd = (PlantDefinition)item.Tag;
                                                pd.ScaleNo = plantOrScaleNo;
                                                pd.ComponentName = keyStr;
                                                pd.Visible = 0;
                                                Result myResult = ClientObjectHolder.Instance.sendChangedEntity(EntityType.PLANT_DEFINITION, pd, Status.CHANGE);
                                                if (myResult.Succeed)
                                                {
                                                    plantObj.showFeedValveOnIntakeTank = false;
                                                }
                                                else
                                                {
                                                    item.Checked = true;
                                                    MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(myResult), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                }
                                            }
                                            else
                                            {
                                                pd = (PlantDefinition)item.Tag;
                                                pd.ScaleNo = plantOrScaleNo;
                                                pd.ComponentName = keyStr;
                                                pd.Visible = 1;
                                                Result myResult = ClientObjectHolder.Instance.sendChangedEntity(EntityType.PLANT_DEFINITION, pd, Status.CHANGE);
                                                if (myResult.Succeed)
                                                {
                                                    plantObj.showFeedValveOnIntakeTank = true;
                                                }
                                                else
                                                {
                                                    item.Checked = false;
                                                    MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(myResult), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                }
                                            }
                                        }
                                    }
                                    break;
                                // Copies the state into showSatellittank.
                                case CLIENT_LANGUAGE.satellittank:
                                    {
                                        if (coh.Plant_type == PLANT_TYPE.f001)
                                        {
                                            if (!item.Checked)
                                            {
                                                pd = (PlantDefinition)item.Tag;
                                                pd.ScaleNo = plantOrScaleNo;
                                                pd.ComponentName = keyStr;
                                                pd.Visible = 0;
                                                Result myResult = ClientObjectHolder.Instance.sendChangedEntity(EntityType.PLANT_DEFINITION, pd, Status.CHANGE);
                                                if (myResult.Succeed)
                                                {
                                                    plantObj.showSatellittank = false;
                                                }
                                                else
                                                {
                                                    item.Checked = true;
                                                    MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(myResult), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                }
                                            }
                                            else
                                            {
                                                pd = (PlantDefinition)item.Tag;
                                                pd.ScaleNo = plantOrScaleNo;
                                                pd.ComponentName = keyStr;
                                                pd.Visible = 1;
                                                Result myResult = ClientObjectHolder.Instance.sendChangedEntity(EntityType.PLANT_DEFINITION, pd, Status.CHANGE);
                                                if (myResult.Succeed)
                                                {
                                                    plantObj.showSatellittank = true;
                                                }
                                                else
                                                {
                                                    item.Checked = false;
                                                    MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(myResult), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                }
                                            }
                                        }
                                    }
                                    break;
                                // Copies the state into showFlowValveToSatellitetank.
                                case CLIENT_LANGUAGE.flowvalvetosatellitetank:
                                    {
                                        if (coh.Plant_type == PLANT_TYPE.f001)
                                        {
                                            if (!item.Checked)
                                            {
                                                pd = (PlantDefinition)item.Tag;
                                                pd.ScaleNo = plantOrScaleNo;
                                                pd.ComponentName = keyStr;
                                                pd.Visible = 0;
                                                Result myResult = ClientObjectHolder.Instance.sendChangedEntity(EntityType.PLANT_DEFINITION, pd, Status.CHANGE);
                                                if (myResult.Succeed)
                                                {
                                                    plantObj.showFlowValveToSatellitetank = false;
                                                }
                                                else
                                                {
                                                    item.Checked = true;
                                                    MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(myResult), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                }
                                            }
                                            else
                                            {
                                                pd = (PlantDefinition)item.Tag;
                                                pd.ScaleNo = plantOrScaleNo;
                                                pd.ComponentName = keyStr;
                                                pd.Visible = 1;
                                                Result myResult = ClientObjectHolder.Instance.sendChangedEntity(EntityType.PLANT_DEFINITION, pd, Status.CHANGE);
                                                if (myResult.Succeed)
                                                {
                                                    plantObj.showFlowValveToSatellitetank = true;
                                                }
                                                else
                                                {
                                                    item.Checked = false;
                                                    MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(myResult), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                }
                                            }
                                        }
                                    }
                                    break;
                                // Copies the state into showFeedValveToSatelliteTank.
                                case CLIENT_LANGUAGE.feedvaluetosatellitetank:
                                    {
                                        if (coh.Plant_type == PLANT_TYPE.f001)
                                        {
                                            if (!item.Checked)
                                            {
                                                pd = (PlantDefinition)item.Tag;
                                                pd.ScaleNo = plantOrScaleNo;
                                                pd.ComponentName = keyStr;
                                                pd.Visible = 0;
                                                Result myResult = ClientObjectHolder.Instance.sendChangedEntity(EntityType.PLANT_DEFINITION, pd, Status.CHANGE);
                                                if (myResult.Succeed)
                                                {
                                                    plantObj.showFeedValveToSatelliteTank = false;
                                                }
                                                else
                                                {
                                                    item.Checked = true;
                                                    MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(myResult), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                }
                                            }
                                            else
                                            {
                                                pd = (PlantDefinition)item.Tag;
                                                pd.ScaleNo = plantOrScaleNo;
                                                pd.ComponentName = keyStr;
                                                pd.Visible = 1;
                                                Result myResult = ClientObjectHolder.Instance.sendChangedEntity(EntityType.PLANT_DEFINITION, pd, Status.CHANGE);
                                                if (myResult.Succeed)
                                                {
                                                    plantObj.showFeedValveToSatelliteTank = true;
                                                }
                                                else
                                                {
                                                    item.Checked = false;
                                                    MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(myResult), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                }
                                            }
                                        }
                                    }
                                    break;
                                // Mill only: copies the state into
                                // showHorizontalMixerUndercontainer, then works out the scale
                                // count again.
                                case CLIENT_LANGUAGE.horizontalmixerundercontainer:
                                    {
                                        if (coh.Plant_type == PLANT_TYPE.mill)
                                        {
                                            if (!item.Checked)
                                            {
                                                pd = (PlantDefinition)item.Tag;
                                                pd.ScaleNo = plantOrScaleNo;
                                                pd.ComponentName = keyStr;
                                                pd.Visible = 0;
                                                Result myResult = ClientObjectHolder.Instance.sendChangedEntity(EntityType.PLANT_DEFINITION, pd, Status.CHANGE);
                                                if (myResult.Succeed)
                                                {
                                                    plantObj.showHorizontalMixerUndercontainer = false;
                                                    // For a mill, the shown mixers and silo decide the
                                                    // scale count, so that count is recalculated after
                                                    // each change.
                                                    UpdateMillPlant();
                                                }
                                                else
                                                {
                                                    item.Checked = true;
                                                    MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(myResult), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                }
                                            }
                                            else
                                            {
                                                pd = (PlantDefinition)item.Tag;
                                                pd.ScaleNo = plantOrScaleNo;
                                                pd.ComponentName = keyStr;
                                                pd.Visible = 1;
                                                Result myResult = ClientObjectHolder.Instance.sendChangedEntity(EntityType.PLANT_DEFINITION, pd, Status.CHANGE);
                                                if (myResult.Succeed)
                                                {
                                                    plantObj.showHorizontalMixerUndercontainer = true;
                                                    // UpdateMillPlant goes through the scale-count
                                                    // handler. On success that handler rebuilds the
                                                    // scale-number list, which selects scale 1 and
                                                    // rebuilds this component list, so millItemChecked
                                                    // runs again with the new states.
                                                    UpdateMillPlant();
                                                }
                                                else
                                                {
                                                    item.Checked = false;
                                                    MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(myResult), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                }
                                            }
                                        }
                                    }
                                    break;
                                // Mill only: copies the state into showDiagonalMixer.
                                // UpdateMillPlant looks only at the buffer silo and the
                                // over-container mixer, so this change alone leaves the count at
                                // 2.
                                case CLIENT_LANGUAGE.diagonalmixer:
                                    {
                                        if (coh.Plant_type == PLANT_TYPE.mill)
                                        {
                                            if (!item.Checked)
                                            {
                                                pd = (PlantDefinition)item.Tag;
                                                pd.ScaleNo = plantOrScaleNo;
                                                pd.ComponentName = keyStr;
                                                pd.Visible = 0;
                                                Result myResult = ClientObjectHolder.Instance.sendChangedEntity(EntityType.PLANT_DEFINITION, pd, Status.CHANGE);
                                                if (myResult.Succeed)
                                                {
                                                    plantObj.showDiagonalMixer = false;
                                                    UpdateMillPlant();
                                                }
                                                else
                                                {
                                                    item.Checked = true;
                                                    MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(myResult), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                }
                                            }
                                            else
                                            {
                                                pd = (PlantDefinition)item.Tag;
                                                pd.ScaleNo = plantOrScaleNo;
                                                pd.ComponentName = keyStr;
                                                pd.Visible = 1;
                                                Result myResult = ClientObjectHolder.Instance.sendChangedEntity(EntityType.PLANT_DEFINITION, pd, Status.CHANGE);
                                                if (myResult.Succeed)
                                                {
                                                    plantObj.showDiagonalMixer = true;
                                                    UpdateMillPlant();
                                                }
                                                else
                                                {
                                                    item.Checked = false;
                                                    MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(myResult), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                }
                                            }
                                        }
                                    }
                                    break;
                                // Worked: with no buffer silo, showing this mixer sets the count
                                // to 3, and hiding it falls back to 2.
                                case CLIENT_LANGUAGE.horizontalmixerovercontainer:
                                    {
                                        if (coh.Plant_type == PLANT_TYPE.mill)
                                        {
                                            if (!item.Checked)
                                            {
                                                pd = (PlantDefinition)item.Tag;
                                                pd.ScaleNo = plantOrScaleNo;
                                                pd.ComponentName = keyStr;
                                                pd.Visible = 0;
                                                Result myResult = ClientObjectHolder.Instance.sendChangedEntity(EntityType.PLANT_DEFINITION, pd, Status.CHANGE);
                                                if (myResult.Succeed)
                                                {
                                                    plantObj.showHorizontalMixerOvercontainer = false;
                                                    UpdateMillPlant();
                                                }
                                                else
                                                {
                                                    item.Checked = true;
                                                    MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(myResult), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                }
                                            }
                                            else
                                            {
                                                pd = (PlantDefinition)item.Tag;
                                                pd.ScaleNo = plantOrScaleNo;
                                                pd.ComponentName = keyStr;
                                                pd.Visible = 1;
                                                Result myResult = ClientObjectHolder.Instance.sendChangedEntity(EntityType.PLANT_DEFINITION, pd, Status.CHANGE);
                                                if (myResult.Succeed)
                                                {
                                                    plantObj.showHorizontalMixerOvercontainer = true;
                                                    UpdateMillPlant();
                                                }
                                                else
                                                {
                                                    item.Checked = false;
                                                    MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(myResult), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                }
                                            }
                                        }
                                    }
                                    break;
                                // Worked: showing the buffer silo sets the count to 4, whatever
                                // the mixers show; hiding it gives 3 or 2, depending on the
                                // over-container mixer.
                                case CLIENT_LANGUAGE.buffersilo:
                                    {
                                        if (coh.Plant_type == PLANT_TYPE.mill)
                                        {
                                            if (!item.Checked)
                                            {
                                                pd = (PlantDefinition)item.Tag;
                                                pd.ScaleNo = plantOrScaleNo;
                                                pd.ComponentName = keyStr;
                                                pd.Visible = 0;
                                                Result myResult = ClientObjectHolder.Instance.sendChangedEntity(EntityType.PLANT_DEFINITION, pd, Status.CHANGE);
                                                if (myResult.Succeed)
                                                {
                                                    plantObj.showBufferSilo = false;
                                                    UpdateMillPlant();
                                                }
                                                else
                                                {
                                                    item.Checked = true;
                                                    MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(myResult), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                }
                                            }
                                            else
                                            {
                                                pd = (PlantDefinition)item.Tag;
                                                pd.ScaleNo = plantOrScaleNo;
                                                pd.ComponentName = keyStr;
                                                pd.Visible = 1;
                                                Result myResult = ClientObjectHolder.Instance.sendChangedEntity(EntityType.PLANT_DEFINITION, pd, Status.CHANGE);
                                                if (myResult.Succeed)
                                                {
                                                    plantObj.showBufferSilo = true;
                                                    UpdateMillPlant();
                                                }
                                                else
                                                {
                                                    item.Checked = false;
                                                    MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(myResult), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                }
                                            }
                                        }
                                    }
                                    break;
                                // There is no plant-type check, so this case runs for any plant
                                // type whose list holds the key.
                                case CLIENT_LANGUAGE.showpen:
                                    {
                                        // Pen, section and section silo are mutually exclusive, so
                                        // checking one clears and saves every other item in the
                                        // list.
                                        if (item.Checked)
                                            clearCheckedItems(item, plantOrScaleNo);

                                        // This is sent after the other items are cleared, so the
                                        // clicked item's state is saved last.
                                        updateEntity(item, plantOrScaleNo);
                                        // Read after updateEntity, which checks or unchecks the
                                        // item again on a failed save, so the flag follows the
                                        // item's final state.
                                        plantObj.showPen = item.Checked;
                                    }
                                    break;
                                // Works like showpen and copies the state into showSection.
                                case CLIENT_LANGUAGE.showsection:
                                    {
                                        if (item.Checked)
                                            clearCheckedItems(item, plantOrScaleNo);

                                        updateEntity(item, plantOrScaleNo);
                                        plantObj.showSection = item.Checked;
                                    }
                                    break;
                                // Works like showpen and copies the state into showSectionSilo.
                                case CLIENT_LANGUAGE.showsectionsilo:
                                    {
                                        if (item.Checked)
                                            clearCheckedItems(item, plantOrScaleNo);

                                        updateEntity(item, plantOrScaleNo);
                                        plantObj.showSectionSilo = item.Checked;
                                    }
                                    break;
                                // Keys that parse as CLIENT_LANGUAGE but have no case here send
                                // nothing.
                                default:
                                    {

                                    }
                                    break;
                            }
                            // Listeners are notified for every handled key, including those
                            // ignored because of the plant type.
                            guiDelegate.callPlantOverviewChangedEvent(plantOrScaleNo.ToString());
                        
                    }
                }
            }

            catch (Exception ex)
            {
                // An Enum.Parse failure on a key arrives here as a plain exception, so it is
                // logged and shown raw.
                if (ex is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else if (ex.InnerException != null && ex.InnerException is DataValidatingException)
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
        /// For a mill, the diagonal mixer and the horizontal mixers block each other. If either
        /// horizontal mixer is checked, the diagonal mixer is disabled, and the reverse also
        /// applies. If both kinds are already checked, everything stays enabled so they can be
        /// unchecked.
        /// </summary>
        private void millItemChecked()
        {
            Type clientLanguageEnumType = typeof(CLIENT_LANGUAGE);
            CLIENT_LANGUAGE clientLanguage = default(CLIENT_LANGUAGE);
            // Each flag keeps the check state of the last item with that key; a key that is not in
            // the list leaves its flag false.
            bool isHorizontalmixerovercontainerChecked = false;
            bool isHorizontalmixerundercontainerChecked = false;
            bool isDiagonalmixerChecked = false;

            // The first pass only reads check states. Enabling waits until all three states are
            // known.
            foreach (Xceed.SmartUI.Controls.CheckedListBox.CheckedListBoxItem cli in smartCheckedListBox1.Items)
            {
                string keyStr = cli.Key;

                // Enum.Parse has no catch here, so a key that is not a CLIENT_LANGUAGE name throws
                // to the caller.
                clientLanguage = (CLIENT_LANGUAGE)Enum.Parse(clientLanguageEnumType, keyStr);
                if (clientLanguage == CLIENT_LANGUAGE.horizontalmixerovercontainer)
                    isHorizontalmixerovercontainerChecked = cli.Checked;

                if (clientLanguage == CLIENT_LANGUAGE.horizontalmixerundercontainer)
                    isHorizontalmixerundercontainerChecked = cli.Checked;

                if (clientLanguage == CLIENT_LANGUAGE.diagonalmixer)
                    isDiagonalmixerChecked = cli.Checked;
            }

            // The second pass sets Enabled on every item, so an item disabled by an earlier run is
            // enabled again once the rule no longer applies to it.
            foreach (Xceed.SmartUI.Controls.CheckedListBox.CheckedListBoxItem cli in smartCheckedListBox1.Items)
            {
                // Both conditions come down to this: the diagonal mixer is checked and at least
                // one horizontal mixer is checked. Worked: over-container true and diagonal true
                // enables every item.
                if ((isHorizontalmixerovercontainerChecked && isDiagonalmixerChecked != false) || 
                    (isHorizontalmixerundercontainerChecked && isDiagonalmixerChecked != false))
                {
                    cli.Enabled = true;
                }
                else
                {
                    string keyStr = cli.Key;

                    clientLanguage = (CLIENT_LANGUAGE)Enum.Parse(clientLanguageEnumType, keyStr);
                    if (clientLanguage == CLIENT_LANGUAGE.diagonalmixer)
                    {
                        // Worked: with the under-container mixer checked and the diagonal
                        // unchecked, the diagonal item is disabled and the loop moves on.
                        if (isHorizontalmixerovercontainerChecked || isHorizontalmixerundercontainerChecked)
                        {
                            cli.Enabled = false;
                            continue;
                        }
                    }


                    if (clientLanguage == CLIENT_LANGUAGE.horizontalmixerundercontainer || clientLanguage == CLIENT_LANGUAGE.horizontalmixerovercontainer)
                    {
                        // Worked: with the diagonal checked and both horizontal mixers unchecked,
                        // both horizontal items are disabled.
                        if (isDiagonalmixerChecked)
                        {
                            cli.Enabled = false;
                            continue;
                        }
                    }

                    // Every item that no rule above blocks is enabled, including items that are
                    // not mixers.
                    cli.Enabled = true;
                }
            }
        }


        /// <summary>
        /// Turns off all three view flags, then unchecks and saves every item except the one passed
        /// in, matched by Key.
        /// </summary>
        private void clearCheckedItems(Xceed.SmartUI.Controls.CheckedListBox.CheckedListBoxItem exceptThisItem, int scaleNo)
        {
            // The caller has already checked that plantViews holds this number.
            PlantOverviewObj plantObj = (PlantOverviewObj)Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.plantViews[scaleNo];
            // All three flags are cleared here, and the caller sets the clicked item's flag after
            // saving it.
            plantObj.showPen = false;
            plantObj.showSection = false;
            plantObj.showSectionSilo = false;

            // Every other item is saved, including items that were already unchecked, so a list of
            // n items makes n - 1 server calls.
            foreach (Xceed.SmartUI.Controls.CheckedListBox.CheckedListBoxItem cli in smartCheckedListBox1.Items)
            {
                // Items are matched by Key, so any item with the same component name as the
                // clicked one is also left alone.
                if (cli.Key != exceptThisItem.Key)
                {
                    // The item is unchecked before the save, so updateEntity sends Visible 0; if
                    // that save fails, the item is checked again.
                    cli.Checked = false;
                    updateEntity(cli, scaleNo);
                }
            }
        }


        /// <summary>
        /// Rewrites the visibility of every component of the given plant number on the server,
        /// without adding anything to the visible list. When exceptFirst is true, only the first
        /// matching component stays visible.
        /// </summary>
        private void clearItemsOnDeliveryPlant(int scaleNo, bool exceptFirst)
        {
            PlantDefinitionList pdList = null;
            // Nothing here catches exceptions, so they reach the catch in
            // buildComboDeliveryPlantEdit.
            Result myResult = ClientObjectHolder.Instance.getPlantDefinition(scaleNo);
            if (myResult.Succeed)
            {
                // first becomes true after the first component of this plant type, so only that
                // one can be marked visible.
                bool first = false;

                pdList = (PlantDefinitionList)myResult.EntityObject;

                for (int i = 0; i < pdList.List.Count; i++)
                {
                    PlantDefinition pd = (PlantDefinition)pdList.List[i];
                    if (pd.PlantType == coh.Plant_type)
                    {
                        Xceed.SmartUI.Controls.CheckedListBox.CheckedListBoxItem cli = null;


                        // The item is only a carrier for updateEntity, which reads its Key,
                        // Checked and Tag.
                        cli = new Xceed.SmartUI.Controls.CheckedListBox.CheckedListBoxItem(coh.getConstText(pd.ComponentName.Trim(), ((ClientObjectHolder)ClientObjectHolder.Instance).getUser().Language));
                        if (cli.Text == "")
                            cli.Text = pd.ComponentName;
                        // Worked: exceptFirst true with three components sends Visible 1, 0, 0;
                        // exceptFirst false sends 0, 0, 0.
                        if (!first && exceptFirst != false)
                            cli.Checked = true;
                        else
                            cli.Checked = false;

                        cli.Key = pd.ComponentName;
                        cli.Tag = pd;

                        // A failed save shows a message and flips the carrier item, which changes
                        // nothing on screen; the loop then goes on with the next component.
                        updateEntity(cli, scaleNo);

                        first = true;
                    }

                }
            }
            else
            {
                MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(myResult), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Saves the item's check state as Visible 1/0. If the save fails, the checkbox is flipped
        /// back and false is returned.
        /// </summary>
        private bool updateEntity(Xceed.SmartUI.Controls.CheckedListBox.CheckedListBoxItem item, int scaleNo)
        {
            PlantDefinition pd = new PlantDefinition();

            // The Tag object itself is edited, so the list item keeps the values that were just
            // sent.
            pd = (PlantDefinition)item.Tag;
            pd.ScaleNo = scaleNo;
            // ComponentName comes from Key, the untranslated name, not from the shown text.
            pd.ComponentName = item.Key;
            pd.Visible = item.Checked ? 1 : 0;
            Result myResult = ClientObjectHolder.Instance.sendChangedEntity(EntityType.PLANT_DEFINITION, pd, Status.CHANGE);
            if (!myResult.Succeed)
            {
                // Puts the check back. Worked: checked true gives 0, which is false; unchecked
                // gives 1, which is true.
                item.Checked = (item.Checked ? 0 : 1) != 0;
                MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(myResult), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Handlers that save changes stay inactive until this point.
        /// </summary>
        private void PlantSetupCC_Load(object sender, EventArgs e)
        {
            // Nothing in this class sets it back to false, so later setData calls run with the
            // saving handlers active.
            isLoaded = true;
        }

        /// <summary>
        /// The mill scale count follows the shown equipment. The list holds "1".."5", so index 3 is
        /// 4 scales (buffer silo), index 2 is 3 (horizontal mixer over container), and index 1 is
        /// 2.
        /// </summary>
        private void UpdateMillPlant()
        {
            // Takes the overview object for the selected scale number, the same number that
            // updatePlantdefinition already checked. With nothing selected, the parse throws to
            // updatePlantdefinition's catch.
            PlantOverviewObj plantObj = (PlantOverviewObj)Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.plantViews[int.Parse(cbEditScaleNr.SelectedItem.ToString())];
            // The buffer silo is tested first, so it wins when both it and the over-container
            // mixer are shown.
            if (plantObj.showBufferSilo)
            {
                cbScaleCount.SelectedIndex = 3;
            }
            else if (plantObj.showHorizontalMixerOvercontainer)
            {
                cbScaleCount.SelectedIndex = 2;
            }
            else
            {
                // When neither is shown, index 1 gives "2", even if only the under-container or
                // diagonal mixer is shown.
                cbScaleCount.SelectedIndex = 1;
            }

            // SelectedIndexChanged fires only when the index actually changes. Calling the handler
            // directly makes sure the count is saved even when the index stayed the same.
            cbScaleCount_SelectedIndexChanged(this, new EventArgs());
        }

        /// <summary>
        /// Runs inside base.OnVisibleChanged, before focus is handled, including when
        /// btnClose_Click hides the control.
        /// </summary>
        private void PlantSetupCC_VisibleChanged(object sender, EventArgs e)
        {
            // When the control is hidden, the delivery plant setup falls back to one plant unless
            // two are configured.
            if (isLoaded && !this.Visible)
            {
                // hasTwoDeliveryPlants decides; in every other state the setup is reset to one
                // plant.
                if (!this.entityHolder.hasTwoDeliveryPlants())
                {
                    this.entityHolder.setDeliveryPlants(1);
                }
            }
        }

        private void lblBackgroundColor_Click(object sender, EventArgs e)
        {
            // The preview label changes even if the save fails below.
            ColorDialog cd = new ColorDialog();
            // AllowFullOpen lets the user open the custom colour section, and AnyColor shows every
            // available basic colour.
            cd.AllowFullOpen = true;
            cd.AnyColor = true;
            // Cancel leaves both the preview and the stored colour unchanged.
            if (cd.ShowDialog() == DialogResult.OK)
            {
                lblBackgroundColor.BackColor = cd.Color;
                // The setting is fetched again so only the colour changes, and the other fields
                // keep their current server values.
                Result myResult = ClientObjectHolder.Instance.sendSelectEntity(EntityType.PLANT_DEFINITION_SETTING);
                // A failed read shows no message, and nothing is saved.
                if (myResult.Succeed)
                {
                    PlantDefinitionSetting pds = (PlantDefinitionSetting)myResult.EntityObject;
                    // ToArgb packs alpha, red, green and blue into one int, the same form that
                    // setBackgroundColor unpacks with FromArgb.
                    pds.Backgroundcolor =  cd.Color.ToArgb();

                    Result x = ClientObjectHolder.Instance.sendChangedEntity(EntityType.PLANT_DEFINITION_SETTING, pds, Status.CHANGE);
                    if (!x.Succeed)
                    {
                        MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(x), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

    }
}
