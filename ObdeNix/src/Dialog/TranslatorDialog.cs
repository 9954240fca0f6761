/*
 * Lets the user edit translated UI texts, one language at a time, against a reference language.
 * The constructor fills the reference and edit drop-downs with the server's language names, then
 * builds the grid from coh.getLanguagesForChanging for the selected pair. Each NewText edit is
 * written into the matching LanguageObj in list, checked so its '#' count equals that of
 * CurrentText, and sent to the server through coh.updateLanguage; on any failure the cell gets its
 * old value back. The isReady flag keeps the drop-down and cell handlers idle until the
 * constructor has finished. A search box marks the next row whose CurrentText matches, stepping
 * through the matches on repeated searches.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Text.RegularExpressions;

using Xceed.Grid;

using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Util;
using Lanrarex.Ixvario.UI.Data;

namespace Lanrarex.Ixvario.UI.Dialog
{
	/// <summary>
	/// Summary description for TranslatorDialog.
	/// </summary>
	public class TranslatorDialog : SuperDialog
	{
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Button btnCancel;
    private System.Windows.Forms.Panel panel2;
    private System.Windows.Forms.Panel panel3;
    private System.Windows.Forms.Panel panel4;
    private System.Windows.Forms.Panel panel5;
    private System.Windows.Forms.Panel panel6;
    private Lanrarex.Ixvario.UI.Grid.Grid grid1;
    private System.Windows.Forms.Label lblRefLanguage;
    private System.Windows.Forms.Label lblEditLanguage;
    private System.Windows.Forms.Button btnNewLanguage;
    private System.Windows.Forms.Panel panel7;
    private System.Windows.Forms.ComboBox cbRefLanguage;
    private System.Windows.Forms.ComboBox cbEditLanguage;
    private System.Windows.Forms.Label lblScreenName;
    private Button btnSearch;
    private AdvTextBox txtSearch;
    private System.ComponentModel.IContainer components;


    private ArrayList al = new ArrayList();
    /// <summary>
    /// LanguageObj rows bound to the grid; buildGrid replaces it for each language pair, and the
    /// cell handler indexes it by grid row and locks its SyncRoot.
    /// </summary>
    private ArrayList list = new ArrayList();
		/// <summary>
		/// False while the constructor fills the controls, so the SelectedIndexChanged and
		/// cell-changed handlers do nothing until setup is complete.
		/// </summary>
		private bool isReady;
    private CheckBox cbExactMatch;

		public TranslatorDialog()
		{
			try
			{
				// Set before InitializeComponent so that selecting items in prepare does not
				// trigger buildGrid through the drop-down handlers; buildGrid is called once,
				// explicitly, below.
				isReady = false;
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();
        setupHelpProvider();

        doInheritedWork();

        // Must follow InitializeComponent, which sets Tag to an empty string.
        this.Tag = "P_translatordialog";


        // The grid's own events are subscribed here rather than in InitializeComponent; the
        // handlers are gated by isReady or only show messages.
        grid1.rowValidationErrorEvent +=new Grid.Grid.RowValidationErrorDelegate(grid1_rowValidationErrorEvent);
        grid1.cellValidationErrorEvent +=new Grid.Grid.CellValidationErrorDelegate(grid1_cellValidationErrorEvent);
        grid1.cellValueChangedEvent += new Grid.Grid.CellValueChangedDelegate(grid1_cellValueChangedEvent);

        // prepare has to run first: buildGrid reads the drop-down texts that prepare selects, and
        // does nothing while either drop-down is empty.
        prepare();
        buildGrid();

			}
			catch (Exception )
			{
				throw;
			}
			finally 
			{
				// Runs even when setup throws, so the handlers are enabled whenever the form
				// exists.
				isReady = true;
			}
		}

    #region setupHelpProvider (called from ctor)
    private void setupHelpProvider()
    {
      helpProvider1.SetHelpKeyword(this,"Vedligeholdsprog.htm");
    }
    #endregion

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.panel1 = new System.Windows.Forms.Panel();
      this.cbExactMatch = new System.Windows.Forms.CheckBox();
      this.txtSearch = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
      this.btnSearch = new System.Windows.Forms.Button();
      this.btnNewLanguage = new System.Windows.Forms.Button();
      this.btnCancel = new System.Windows.Forms.Button();
      this.panel2 = new System.Windows.Forms.Panel();
      this.panel7 = new System.Windows.Forms.Panel();
      this.cbEditLanguage = new System.Windows.Forms.ComboBox();
      this.lblEditLanguage = new System.Windows.Forms.Label();
      this.panel4 = new System.Windows.Forms.Panel();
      this.cbRefLanguage = new System.Windows.Forms.ComboBox();
      this.lblRefLanguage = new System.Windows.Forms.Label();
      this.panel3 = new System.Windows.Forms.Panel();
      this.lblScreenName = new System.Windows.Forms.Label();
      this.panel5 = new System.Windows.Forms.Panel();
      this.panel6 = new System.Windows.Forms.Panel();
      this.grid1 = new Lanrarex.Ixvario.UI.Grid.Grid();
      this.panel1.SuspendLayout();
      this.panel2.SuspendLayout();
      this.panel7.SuspendLayout();
      this.panel4.SuspendLayout();
      this.panel3.SuspendLayout();
      this.panel5.SuspendLayout();
      this.panel6.SuspendLayout();
      this.SuspendLayout();
      // 
      // panel1
      // 
      this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
      this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.panel1.Controls.Add(this.cbExactMatch);
      this.panel1.Controls.Add(this.txtSearch);
      this.panel1.Controls.Add(this.btnSearch);
      this.panel1.Controls.Add(this.btnNewLanguage);
      this.panel1.Controls.Add(this.btnCancel);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel1.Location = new System.Drawing.Point(0, 438);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(920, 48);
      this.panel1.TabIndex = 3;
      // 
      // cbExactMatch
      // 
      this.cbExactMatch.Checked = true;
      this.cbExactMatch.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cbExactMatch.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.cbExactMatch.Location = new System.Drawing.Point(608, 14);
      this.cbExactMatch.Name = "cbExactMatch";
      this.cbExactMatch.Size = new System.Drawing.Size(208, 24);
      this.cbExactMatch.TabIndex = 4;
      this.cbExactMatch.Text = "Match whole word";
      // 
      // txtSearch
      // 
      this.txtSearch.Location = new System.Drawing.Point(392, 16);
      this.txtSearch.Name = "txtSearch";
      this.txtSearch.Size = new System.Drawing.Size(200, 20);
      this.txtSearch.TabIndex = 3;
      this.txtSearch.Tag = "CLOSE_ON_ESC";
      this.txtSearch.Text = "";
      this.txtSearch.Validating += new System.ComponentModel.CancelEventHandler(this.txtSearch_Validating);
      this.txtSearch.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtSearch_KeyUp);
      // 
      // btnSearch
      // 
      this.btnSearch.BackColor = System.Drawing.Color.WhiteSmoke;
      this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.btnSearch.Location = new System.Drawing.Point(288, 13);
      this.btnSearch.Name = "btnSearch";
      this.btnSearch.Size = new System.Drawing.Size(88, 24);
      this.btnSearch.TabIndex = 2;
      this.btnSearch.Text = "Search";
      this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
      // 
      // btnNewLanguage
      // 
      this.btnNewLanguage.BackColor = System.Drawing.Color.WhiteSmoke;
      this.btnNewLanguage.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.btnNewLanguage.Location = new System.Drawing.Point(104, 13);
      this.btnNewLanguage.Name = "btnNewLanguage";
      this.btnNewLanguage.Size = new System.Drawing.Size(120, 24);
      this.btnNewLanguage.TabIndex = 1;
      this.btnNewLanguage.Text = "New language";
      this.btnNewLanguage.Click += new System.EventHandler(this.btnNewLanguage_Click);
      // 
      // btnCancel
      // 
      this.btnCancel.BackColor = System.Drawing.Color.WhiteSmoke;
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.btnCancel.ImageIndex = 1;
      this.btnCancel.Location = new System.Drawing.Point(16, 13);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.TabIndex = 0;
      this.btnCancel.Text = "Close";
      this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
      // 
      // panel2
      // 
      this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.panel2.Controls.Add(this.panel7);
      this.panel2.Controls.Add(this.panel4);
      this.panel2.Controls.Add(this.panel3);
      this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel2.Location = new System.Drawing.Point(0, 0);
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size(920, 48);
      this.panel2.TabIndex = 4;
      // 
      // panel7
      // 
      this.panel7.BackColor = System.Drawing.Color.WhiteSmoke;
      this.panel7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.panel7.Controls.Add(this.cbEditLanguage);
      this.panel7.Controls.Add(this.lblEditLanguage);
      this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panel7.Location = new System.Drawing.Point(552, 0);
      this.panel7.Name = "panel7";
      this.panel7.Size = new System.Drawing.Size(366, 46);
      this.panel7.TabIndex = 2;
      // 
      // cbEditLanguage
      // 
      this.cbEditLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbEditLanguage.Location = new System.Drawing.Point(184, 14);
      this.cbEditLanguage.Name = "cbEditLanguage";
      this.cbEditLanguage.Size = new System.Drawing.Size(168, 21);
      this.cbEditLanguage.TabIndex = 0;
      this.cbEditLanguage.SelectedIndexChanged += new System.EventHandler(this.cbEditLanguage_SelectedIndexChanged);
      // 
      // lblEditLanguage
      // 
      this.lblEditLanguage.AutoSize = true;
      this.lblEditLanguage.Location = new System.Drawing.Point(8, 16);
      this.lblEditLanguage.Name = "lblEditLanguage";
      this.lblEditLanguage.Size = new System.Drawing.Size(67, 16);
      this.lblEditLanguage.TabIndex = 10;
      this.lblEditLanguage.Text = "Edit langage";
      // 
      // panel4
      // 
      this.panel4.BackColor = System.Drawing.Color.WhiteSmoke;
      this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.panel4.Controls.Add(this.cbRefLanguage);
      this.panel4.Controls.Add(this.lblRefLanguage);
      this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
      this.panel4.Location = new System.Drawing.Point(224, 0);
      this.panel4.Name = "panel4";
      this.panel4.Size = new System.Drawing.Size(328, 46);
      this.panel4.TabIndex = 1;
      // 
      // cbRefLanguage
      // 
      this.cbRefLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbRefLanguage.Location = new System.Drawing.Point(144, 14);
      this.cbRefLanguage.Name = "cbRefLanguage";
      this.cbRefLanguage.Size = new System.Drawing.Size(168, 21);
      this.cbRefLanguage.TabIndex = 0;
      this.cbRefLanguage.SelectedIndexChanged += new System.EventHandler(this.cbRefLanguage_SelectedIndexChanged);
      // 
      // lblRefLanguage
      // 
      this.lblRefLanguage.AutoSize = true;
      this.lblRefLanguage.Location = new System.Drawing.Point(8, 16);
      this.lblRefLanguage.Name = "lblRefLanguage";
      this.lblRefLanguage.Size = new System.Drawing.Size(106, 16);
      this.lblRefLanguage.TabIndex = 9;
      this.lblRefLanguage.Text = "Reference language";
      // 
      // panel3
      // 
      this.panel3.BackColor = System.Drawing.Color.WhiteSmoke;
      this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.panel3.Controls.Add(this.lblScreenName);
      this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
      this.panel3.Location = new System.Drawing.Point(0, 0);
      this.panel3.Name = "panel3";
      this.panel3.Size = new System.Drawing.Size(224, 46);
      this.panel3.TabIndex = 0;
      // 
      // lblScreenName
      // 
      this.lblScreenName.AutoSize = true;
      this.lblScreenName.Location = new System.Drawing.Point(8, 16);
      this.lblScreenName.Name = "lblScreenName";
      this.lblScreenName.Size = new System.Drawing.Size(71, 16);
      this.lblScreenName.TabIndex = 10;
      this.lblScreenName.Text = "Screen name";
      // 
      // panel5
      // 
      this.panel5.BackColor = System.Drawing.Color.WhiteSmoke;
      this.panel5.Controls.Add(this.panel6);
      this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panel5.Location = new System.Drawing.Point(0, 48);
      this.panel5.Name = "panel5";
      this.panel5.Size = new System.Drawing.Size(920, 390);
      this.panel5.TabIndex = 5;
      // 
      // panel6
      // 
      this.panel6.BackColor = System.Drawing.Color.WhiteSmoke;
      this.panel6.Controls.Add(this.grid1);
      this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panel6.Location = new System.Drawing.Point(0, 0);
      this.panel6.Name = "panel6";
      this.panel6.Size = new System.Drawing.Size(920, 390);
      this.panel6.TabIndex = 0;
      // 
      // grid1
      // 
      this.grid1._AllowColumnnOrder = false;
      this.grid1._AllowColumnnSort = false;
      this.grid1._AllowColumnResize = true;
      this.grid1._InsertRowVisible = false;
      this.grid1._MayDeleteRow = true;
      this.grid1._RowHeight = 16;
      this.grid1._SetGridBackColor = System.Drawing.SystemColors.Window;
      this.grid1._SetGridFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.grid1._SetGridForeColor = System.Drawing.SystemColors.ControlText;
      this.grid1._SetGridHeight = 390;
      this.grid1._SetGridLeft = 0;
      this.grid1._SetGridReadOnly = false;
      this.grid1._SetGridTop = 0;
      this.grid1._SetGridVisible = true;
      this.grid1._SetGridWidth = 920;
      this.grid1._SetGridWordWrap = true;
      this.grid1._SetRowMaxHeight = -1;
      this.grid1._SetRowMinHeight = 0;
      this.grid1._ShowColumnRowGroupBox = false;
      this.grid1._ShowContextmenu = true;
      this.grid1._ShowLogControls = false;
      this.grid1.BackColor = System.Drawing.SystemColors.ControlLight;
      this.grid1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.grid1.HorizontalColumnFieldName = "";
      this.grid1.Location = new System.Drawing.Point(0, 0);
      this.grid1.Name = "grid1";
      this.grid1.ScroolGridToLeftWhenLostFocus = false;
      this.grid1.Size = new System.Drawing.Size(920, 390);
      this.grid1.TabIndex = 0;
      this.grid1.Tag = "";
      // 
      // TranslatorDialog
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.BackColor = System.Drawing.Color.WhiteSmoke;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(920, 486);
      this.Controls.Add(this.panel5);
      this.Controls.Add(this.panel2);
      this.Controls.Add(this.panel1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
      this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
      this.KeyPreview = true;
      this.MinimumSize = new System.Drawing.Size(928, 520);
      this.Name = "TranslatorDialog";
      this.helpProvider1.SetShowHelp(this, true);
      this.Tag = "";
      this.Load += new System.EventHandler(this.TranslatorDialog_Load);
      this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TranslatorDialog_MouseUp);
      this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TranslatorDialog_MouseMove);
      this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TranslatorDialog_KeyUp);
      this.panel1.ResumeLayout(false);
      this.panel2.ResumeLayout(false);
      this.panel7.ResumeLayout(false);
      this.panel4.ResumeLayout(false);
      this.panel3.ResumeLayout(false);
      this.panel5.ResumeLayout(false);
      this.panel6.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion


		/// <summary>
		/// Fills both drop-downs from the server's language table and selects the saved or user
		/// language in each. Keys are trimmed and uppercased, and a key starting with "template" in
		/// any case goes only into the reference list. For example, keys "da" and "Template1" give
		/// edit items DA and reference items DA and TEMPLATE1. Item order follows the Hashtable
		/// enumeration, which is not sorted.
		/// </summary>
		private void prepare()
		{
			try
			{
        // Cleared first so that calling prepare again does not duplicate items.
        cbEditLanguage.Items.Clear();
        cbRefLanguage.Items.Clear();
				coh.reloadLanguageOnServer();  // using this will garanthy latest update - SLOW!! - LOCK!!

				Hashtable hash = coh.getHashLanguagesAllwaysNewest();

				if (hash != null)
				{
					string key = "";
					// Enumeration runs under the table's SyncRoot so the table is not changed by
					// other code holding the same lock during the loop.
					lock (hash.SyncRoot)
					{
						foreach (DictionaryEntry entry in hash)
						{
							key = entry.Key.ToString().Trim();
							if (!key.ToUpper().StartsWith("template".ToUpper()))
							{
                cbEditLanguage.Items.Add(key.ToUpper());
							}
              cbRefLanguage.Items.Add(key.ToUpper());
						}
					}
				}

        // A selection is made only when both lists have items, since the fallback below selects
        // index 0 in each list.
        if (cbEditLanguage.Items.Count > 0 && cbRefLanguage.Items.Count > 0)
				{
					try
					{
            // A name saved in coh by an earlier session wins over the user's own language. IndexOf
            // returns -1 for a name that is not in the list, which leaves the drop-down with no
            // selection instead of throwing.
            if (coh.RefLanguage != "")
            {
              cbRefLanguage.SelectedIndex = cbRefLanguage.Items.IndexOf(coh.RefLanguage);
            }
            else
            {
              cbRefLanguage.SelectedIndex = cbRefLanguage.Items.IndexOf(coh.getUser().Language);
            }

            if (coh.EditLanguage != "")
            {
              cbEditLanguage.SelectedIndex = cbEditLanguage.Items.IndexOf(coh.EditLanguage);
            }
            else
            {
              cbEditLanguage.SelectedIndex = cbEditLanguage.Items.IndexOf(coh.getUser().Language);
            }

					}
					catch
					{
						// parse fejl, nulstil.
            cbRefLanguage.SelectedIndex = 0;
            // Reached only if a selection assignment throws; both drop-downs then fall back to
            // their first item.
            cbEditLanguage.SelectedIndex = 0;
					}
				}
			}
			catch (Exception)
			{
				throw;
			}

		}

		/// <summary>
		/// Standard designer dispose: releases the components container when disposing, then the
		/// base form.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}




    private void btnCancel_Click(object sender, System.EventArgs e)
    {
      this.Close();
    }

    /// <summary>
    /// Asks for a new language name, creates it on the server, and adds it uppercased to both
    /// drop-downs on success. The error code ERROR_SOME_PROPERTIES_IS_EMPTY gets the "already
    /// created, choose another name" message, and any other failure gets the generic not-created
    /// message.
    /// </summary>
    private void btnNewLanguage_Click(object sender, System.EventArgs e)
    {

      try
      {
        TextOkCancelDialog dialog = new TextOkCancelDialog(coh.getConstText(CLIENT_LANGUAGE.CL_TRANSLATION_INPUT_TEXT, coh.getUser().Language),true);

        dialog.TopMost = true;


        if (dialog.ShowDialog() == DialogResult.OK)
        {
          // The wait cursor is set only after the name dialog closes; the finally block below
          // restores it on every path.
          this.Cursor = Cursors.WaitCursor;

          Result result = coh.createNewLanguageFile(dialog.resultText);
          if (result.Succeed)
          {
            cbEditLanguage.Items.Add(dialog.resultText.ToUpper());
            cbRefLanguage.Items.Add(dialog.resultText.ToUpper());
						MessageBox.Show(coh.getConstText(CLIENT_LANGUAGE.CL_TRANSLATION_LANGUAGE_CREATED, coh.getUser().Language) + dialog.resultText, coh.getConstText(CLIENT_LANGUAGE.CL_INFORMATION_LABEL, coh.getUser().Language) , MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
          }
          else
            if (!result.Succeed && result.ErrorCode == ERROR_CODE.ERROR_SOME_PROPERTIES_IS_EMPTY)
          {
            MessageBox.Show(coh.getConstText(CLIENT_LANGUAGE.CL_LANGUAGE_ALL_READY_CREATED, coh.getUser().Language) + "\n" +
                             coh.getConstText(CLIENT_LANGUAGE.CL_TRANSLATION_INPUT_OTHER_NAME, coh.getUser().Language), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
          }
          else
          {
            MessageBox.Show(coh.getConstText(CLIENT_LANGUAGE.CL_TRANSLATION_LANGUAGE_NOT_CREATED, coh.getUser().Language), "", MessageBoxButtons.OK, MessageBoxIcon.Error);

          }
        }
      }
      catch (Exception ex)
      {
				// A DataValidatingException, either thrown directly or as the inner exception, is
				// shown through the translated message helper. Any other exception is logged with
				// its stack trace and shown as raw text.
				if(ex != null && ex is DataValidatingException )
					Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				else if(ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException )
					Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				else
				{
					Lanrarex.Ixvario.UI.Util.GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
      }
      finally 
      {
        this.Cursor = Cursors.Default;
      }
      return;

    }

    private void TranslatorDialog_Load(object sender, System.EventArgs e)
    {
      // Makes Esc close the form through btnCancel.
      this.CancelButton = this.btnCancel;

    }

    /// <summary>
    /// Rebinds the grid to the rows for the current reference/edit pair. It does nothing if either
    /// drop-down text is empty. If the server returns null, the old list and grid stay as they are.
    /// Only NewText stays editable: the other three columns are set read-only, and the whole grid
    /// becomes read-only when the edit language is a template. Exceptions are reported here rather
    /// than passed on, so callers need no handler of their own.
    /// </summary>
    private void buildGrid()
		{
      // Serialises rebuilds on this form instance, because changes to either drop-down call this
      // method.
      lock (this)
      {
      try
      {
        if (cbEditLanguage.Text != null && cbEditLanguage.Text != string.Empty 
          && cbRefLanguage.Text != null && cbRefLanguage.Text != string.Empty )
				{
					ArrayList newList = coh.getLanguagesForChanging(cbRefLanguage.Text, cbEditLanguage.Text);
					
					if (newList != null)
					{
						list = newList;
						// Column removal, ordering, titles, widths and colours are applied between
						// _beginInit and _endInit, after the new data source is set.
						grid1._beginInit();
            grid1._SetDataSource(list);
            
						ArrayList removeCols = new ArrayList();
            removeCols.AddRange(new string[] { "Language" });
						grid1._RemoveColumns(removeCols);

            // A local list of column names that hides the field of the same name.
            ArrayList al = new ArrayList();
            al.AddRange(new string[] { "FormName",
                                         "FieldName",
                                         "CurrentText",
                                         "NewText" });

            grid1._setColumnPosition(al);
            
            // Compared case-insensitively, so "Template" and "TEMPLATE" both make the grid
            // read-only.
            if (cbEditLanguage.Text.ToUpper() == "template".ToUpper())
            {
              grid1.gridControl1.ReadOnly = true;
            }
            else
              grid1.gridControl1.ReadOnly = false;

            grid1.columnManagerRow1.AllowColumnResize = true;
            grid1.columnManagerRow1.AllowSort = true;
            grid1.columnManagerRow1.AllowColumnReorder = false;

						grid1._SetColumnReadOnly("FormName", true);
						grid1._SetColumnReadOnly("FieldName", true);

						grid1._SetColumnReadOnly("CurrentText", true);

            // Column titles come from the constant texts in the user's own language, not in either
            // language being edited.
            grid1._SetColumnTitle("FormName", coh.getConstText(CLIENT_LANGUAGE.CL_LANGUAGE_FORMNAME, Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language));
            grid1._SetColumnTitle("FieldName", coh.getConstText(CLIENT_LANGUAGE.CL_LANGUAGE_FIELDNAME, Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language));
            grid1._SetColumnTitle("CurrentText", coh.getConstText(CLIENT_LANGUAGE.CL_LANGUAGE_CURRENTTEXT, Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language));
            grid1._SetColumnTitle("NewText", coh.getConstText(CLIENT_LANGUAGE.CL_LANGUAGE_NEWTEXT, Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language));

            grid1._SetColumnWidth("FormName", 205);
            grid1._SetColumnWidth("CurrentText", 329);
            grid1._SetColumnWidth("NewText", 350);

            // Colours are applied only when these columns exist after binding: darker for the key
            // columns, lighter for the reference text, and window colour for the editable text.
            if (grid1.gridControl1.Columns["FormName"] != null
                && grid1.gridControl1.Columns["CurrentText"] != null
                && grid1.gridControl1.Columns["NewText"] != null)
            {
              grid1.gridControl1.Columns["FormName"].BackColor = SystemColors.ControlDark;
              grid1.gridControl1.Columns["FieldName"].BackColor = SystemColors.ControlDark;

              grid1.gridControl1.Columns["CurrentText"].BackColor = SystemColors.Control;

              grid1.gridControl1.Columns["NewText"].BackColor = SystemColors.Window;
            }
            

						grid1._endInit();
            
            setupCellValues();

					}
				}
      }
      catch (Exception ex)
      {
        if (ex != null && ex is DataValidatingException)
          Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
        else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
          Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
        else
        {
          Lanrarex.Ixvario.UI.Util.GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
          MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
      }
      }

		}




		/// <summary>
		/// The choice is stored in coh.RefLanguage, which prepare reads to reselect it the next
		/// time the dialog opens. buildGrid reports its own errors, so no try block is needed here.
		/// </summary>
		private void cbRefLanguage_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (isReady)
			{

        // Savning af sessions variabel
        coh.RefLanguage = cbRefLanguage.Text;

        buildGrid();
			}

		}

		/// <summary>
		/// Same as the reference handler, for coh.EditLanguage; buildGrid's result decides whether
		/// the grid is editable.
		/// </summary>
		private void cbEditLanguage_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (isReady)
				{
					// Savning af sessions variabel
					coh.EditLanguage = cbEditLanguage.Text;

					buildGrid();
				}
			}
			catch (Exception ex)
			{
        if (ex != null && ex is DataValidatingException)
          Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
        else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
          Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
        else
        {
          Lanrarex.Ixvario.UI.Util.GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
          MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
			}

		}

    private void btnSave_Click(object sender, System.EventArgs e)
    {

    }

    private void grid1_rowValidationErrorEvent(object sender, Xceed.Grid.RowValidationErrorEventArgs e)
    {
			try
			{
				// CancelEdit is set to false, so the edit is not cancelled by this handler; the
				// user only gets the required-field message.
				e.CancelEdit = false;

				MessageBox.Show(coh.getConstText(CLIENT_LANGUAGE.CL_ERROR_REQUIRED_FIELD_CANT_BE_EMPTY, coh.getUser().Language), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch (Exception ex)
			{
				if(ex != null && ex is DataValidatingException )
					Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				else if(ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException )
					Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				else
				{
					Lanrarex.Ixvario.UI.Util.GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
    }

    private void grid1_cellValidationErrorEvent(object sender, Xceed.Grid.CellValidationErrorEventArgs e)
    {
			try
			{
				e.CancelEdit = false;					
				
				MessageBox.Show(coh.getConstText(CLIENT_LANGUAGE.CL_ERROR_REQUIRED_FIELD_CANT_BE_EMPTY, coh.getUser().Language), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch (Exception ex)
			{
				if(ex != null && ex is DataValidatingException )
					Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				else if(ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException )
					Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				else
				{
					Lanrarex.Ixvario.UI.Util.GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
    }

    /// <summary>
    /// Validates and saves one edited cell. The cell's field name names a LanguageObj property,
    /// which is set by reflection on the object at the same index in list. The object is then
    /// checked for matching '#' counts and sent to coh.updateLanguage. On a count mismatch, a
    /// server failure or an exception, e.NewValue is reset to the value captured before the edit.
    /// </summary>
    private void grid1_cellValueChangedEvent(object sender, ValueChangingEventArgs e)
    {
			if (isReady)
			{
				// Locks the bound list while its entry is read, changed and possibly replaced with
				// the server's copy.
				lock (list.SyncRoot)
				{
					// Captured first, so every failure path below can restore it.
					object oldValue = ((DataCell)sender).Value;

					try
					{
						string commaSeparatedNamesOfChangedColumns = ((DataCell)sender).FieldName.ToString();

						int rowIdx = grid1._getEditedRowIndex();  // index is -1 if go another page and returning..
						if (rowIdx != -1)
						{
							// Assumes the grid's edited row index matches the position in list,
							// the grid's data source.
							LanguageObj lo = (LanguageObj)list[rowIdx];

							string datafieldName = ((DataCell)sender).FieldName;
							Type t = typeof(LanguageObj);

							// DeclaredOnly means the property must be declared on LanguageObj
							// itself; an inherited property, or a missing one, makes InvokeMember
							// throw, and the catch below reverts the cell.
							t.InvokeMember(datafieldName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.SetProperty, null, lo, new object[]{e.NewValue});
							
							bool validateOk = true;

							// A null CurrentText or NewText makes Regex.Matches throw, which also
							// ends in the revert path. Example: CurrentText "Side # af #" has 2
							// marks and NewText "Page #" has 1, so the value is rejected with a
							// message asking for 2.
							MatchCollection mc = Regex.Matches(lo.CurrentText, "#");
							int currentTextCount = mc.Count;

							MatchCollection mc1 = Regex.Matches(lo.NewText, "#");
							int newTextCount = mc1.Count;

							if(currentTextCount != newTextCount)
							{
								validateOk = false;
								e.NewValue = oldValue;
								e.Cancel = false;
								MessageBox.Show("Der skal være " + currentTextCount + " '#' tegn i teksten");
							}

							if (validateOk)
							{
                Result result = coh.updateLanguage(lo);


								if (result.Succeed)
								{
									// Se om det er den forventede type.
									if( result.EntityObject is LanguageObj  )
										list[rowIdx] = (LanguageObj) result.EntityObject;
								}
								else
								{
									e.NewValue = oldValue;
									e.Cancel = false;
									MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
								}				
							}
						}
					}
					catch (Exception ex)
					{
						e.NewValue = oldValue;
						e.Cancel = false;

						if(ex != null && ex is DataValidatingException )
              Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
						else if(ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException )
              Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
						else
						{
							Lanrarex.Ixvario.UI.Util.GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
							MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
					}
				}
			}
    }

    private void setupCellValues()
    {
    }
    
    /// <summary>
    /// Tag marks the row as already found, so the next search skips it. The row is selected,
    /// coloured red and scrolled into view.
    /// </summary>
    private void setRowInfo(Xceed.Grid.DataRow row)
    {
      row.Tag = new object();

      row.IsSelected = true;
      row.ForeColor = Color.Red;
      row.BackColor = Color.Red;
      row.BringIntoView();
    }


    /// <summary>
    /// Marks the next untagged row whose CurrentText matches the search text. With whole-word on,
    /// the match is trimmed, case-insensitive equality; otherwise it is a substring test. An empty
    /// search text matches every row in substring mode. Example: rows "Save", "Save as", "Close"
    /// and search "save" in substring mode. The first run marks row 1, the second skips it and
    /// marks row 2, and the third finds nothing. The third run therefore clears all tags, so the
    /// next run starts again at row 1.
    /// </summary>
    private void btnSearch_Click(object sender, System.EventArgs e)
    {
      bool foundSomething = false;

      bool onlyFindFirst = true;

      // Fore colours are reset first, so the previous hit no longer shows red text.
      for (int i = 0; i < grid1.gridControl1.DataRows.Count; i++)
      {
        ((Xceed.Grid.DataRow)grid1.gridControl1.DataRows[i]).ResetForeColor();
      }

      grid1.gridControl1.SelectedRows.Clear();

      foreach (Xceed.Grid.DataRow row in grid1.gridControl1.DataRows)
      {

        // The break below exits only the cell loop; this flag makes the row loop skip every row
        // after the first hit.
        if (onlyFindFirst)
        {
          foreach (Xceed.Grid.Cell cell in row.Cells)
          {
            // Only the CurrentText cell is tested, and cells with a null value are skipped.
            if (onlyFindFirst && cell.FieldName == "CurrentText" && cell.Value != null)
            {

              if (cbExactMatch.Checked)
              {
                if (cell.Value.ToString().ToUpper().Trim() == txtSearch.Text.ToUpper().Trim() && row.Tag == null)
                {
                  setRowInfo(row);

                  onlyFindFirst = false;
                  foundSomething = true;

                  break;
                }
              }
              else
              {

                if (cell.Value.ToString().ToUpper().Trim().IndexOf(txtSearch.Text.ToUpper().Trim()) > -1 && row.Tag == null)
                {
                  setRowInfo(row);

                  onlyFindFirst = false;
                  foundSomething = true;

                  break;
                }
              }
            }
          }
        }
      }

      // With no hit, every tag is cleared so that the search wraps around to the first row.
      if (!foundSomething)
      {        
        for (int i = 0; i < grid1.gridControl1.DataRows.Count; i++)
        {
          ((Xceed.Grid.DataRow)grid1.gridControl1.DataRows[i]).ResetForeColor();
          ((Xceed.Grid.DataRow)grid1.gridControl1.DataRows[i]).Tag = null;
        }
        
      }
    }

    /// <summary>
    /// Runs the search on every key release in the box; btnSearch_Click does not read its sender or
    /// args, so nulls are passed.
    /// </summary>
    private void txtSearch_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      btnSearch_Click(null, null);
    }

    /// <summary>
    /// Also runs the search when the box loses focus.
    /// </summary>
    private void txtSearch_Validating(object sender, System.ComponentModel.CancelEventArgs e)
    {
      btnSearch_Click(null, null);

    }

    /// <summary>
    /// Mouse and key activity on the form updates coh.LastUsed with the current time.
    /// </summary>
    private void TranslatorDialog_MouseUp(object sender, MouseEventArgs e)
    {
      coh.LastUsed = DateTime.Now;
    }

    private void TranslatorDialog_MouseMove(object sender, MouseEventArgs e)
    {
      coh.LastUsed = DateTime.Now;
    }

    /// <summary>
    /// KeyPreview is on, so the form gets key events from its child controls before they do, and
    /// typing anywhere updates LastUsed.
    /// </summary>
    private void TranslatorDialog_KeyUp(object sender, KeyEventArgs e)
    {
      coh.LastUsed = DateTime.Now;
    }

	}
}
