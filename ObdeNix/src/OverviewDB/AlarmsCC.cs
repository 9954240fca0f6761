/*
 * Shows the alarm list in a read-only grid and saves the user's column layout whenever the control
 * is hidden. setData fetches the alarms from the overview database communicator. fillGrid then
 * binds them, formats columns by data type, translates headers and alarm types, and restores the
 * user's saved layout. saveGridSettings stores the layout on the user and sends the changed user
 * through an asynchronous delegate, whose exceptions are reported by handleException.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Lanrarex.Ixvario.OverviewDB.SharedClasses;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Grid;
using Lanrarex.Ixvario.UI.Util;
using Xceed.Grid;

namespace Lanrarex.Ixvario.UI.OverviewDB
{
	/// <summary>
	/// Displays the alarm list.
	/// </summary>
  public class AlarmsCC : System.Windows.Forms.UserControl
  {
    #region variables

    /// <summary>
    /// Starts empty and is replaced by retrieveData; if fetching fails, the previous list stays.
    /// </summary>
    private ArrayList           dataSourceList                  = new ArrayList();
    #endregion//variables

    #region Control variables
    private System.Windows.Forms.Panel pnlFill;
    private System.Windows.Forms.Panel panel1;
    protected Lanrarex.Ixvario.UI.Grid.Grid grid1;
    private System.Windows.Forms.Panel panel2;

    /// <summary>
    /// Taken once from the ClientObjectHolder singleton in the constructor.
    /// </summary>
    private ClientObjectHolder coh;

    /// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
    #endregion

    #region public void setGrids(ArrayList _list)


    public AlarmsCC()
    {
      InitializeComponent();

      coh = ClientObjectHolder.Instance;
    }

    #region setData
    public void setData()
    {
      // Data must be fetched before fillGrid binds dataSourceList.
      retrieveData();
      fillGrid();

      OverviewDBMain.Instance.helpProvider1.SetHelpKeyword(this.TopLevelControl,"Alarmliste.htm");
    }
    #endregion//

    #region retrieveData members
    private void retrieveData()
    {
      try
      {
        dataSourceList = Lanrarex.Ixvario.UI.ComInterface.OverviewDatabaseCommunicator.Instance.getAlarms();
      }
      catch
      {
        // On any fetch failure, shows the localized lost-connection text, or a fixed English text
        // when the key is missing. It then closes the parent, which must be a Form for the cast to
        // succeed.
        string errorMsg = OverviewDBMain.hashLanguage["ERROR_LOSTCONNECTION"] + "";

          if (errorMsg == "")
            errorMsg = "Connection lost - closing ObdeNix Master";

          System.Windows.Forms.MessageBox.Show(errorMsg);


          ((Form)this.Parent).Close();
      }
    }
    #endregion//retrieveData members

    #region fillGrid members
    #region fillGrid 
    protected void fillGrid()
    {
      grid1.gridControl1.ReadOnly      = true;
      grid1._ShowContextmenu=true;
      // Binding, formatting and column changes happen between BeginInit and EndInit, followed by a
      // Refresh.
      grid1.gridControl1.BeginInit();
      grid1.gridControl1.DataSource = dataSourceList;

      foreach(Column grid1Col in grid1.gridControl1.Columns)
      {
        // DateTime columns use the short date format. Double columns get a DecimalCellViewer built
        // with 2, and Int32 columns one built with 0.
        if(grid1Col.DataType==typeof(DateTime))
          grid1Col.FormatSpecifier="d";

        if(grid1Col.DataType==typeof(Double))
          grid1Col.CellViewer =new DecimalCellViewer(2);

        if(grid1Col.DataType==typeof(Int32))
          grid1Col.CellViewer =new DecimalCellViewer(0);
      }

      grid1.ContextMenuLanguageAL=OverviewDBMain.getGridContextLanguage();
      grid1._optimizeColumnWidth();
      grid1._setupLanguageOnGrid(ClientObjectHolder.Instance.getLanguage( ClientObjectHolder.Instance.getUser().Language,this.Name));

      grid1._RemoveColumn("Id");
      // These columns are placed first in this order, after the Id column has been removed.
      grid1._setColumnPosition(new ArrayList(new string[] {"RegDate","FarmId" ,"PcId" ,"AlarmSourceId","Sections","AlarmResultType","Val"}));

      // AlarmResultType values are shown as localized tab names, for example FEED as the text
      // stored under tabFeed.
      if(grid1.gridControl1.Columns["AlarmResultType"]!=null)
      {
        Hashtable alarmTypes =new Hashtable();
        alarmTypes.Add(ALARM_RESULT_TYPE.FEED,OverviewDBMain.hashLanguage["tabFeed"] + "");
        alarmTypes.Add(ALARM_RESULT_TYPE.WATER,OverviewDBMain.hashLanguage["tabWater"] + "");
        alarmTypes.Add(ALARM_RESULT_TYPE.TEMPERATURE,OverviewDBMain.hashLanguage["tabTemperature"] + "");
        alarmTypes.Add(ALARM_RESULT_TYPE.DEAD,OverviewDBMain.hashLanguage["tabDead"] + "");
        alarmTypes.Add(ALARM_RESULT_TYPE.PH,OverviewDBMain.hashLanguage["tabPH"] + "");


        grid1.gridControl1.Columns["AlarmResultType"].CellViewer =new TextReplaceViewer(alarmTypes);

        alarmTypes=null;
      }

      // Applied after formatting and ordering, so the saved Guisettings_alarm layout is applied
      // last.
      grid1._setAllGridSettings(coh.getUser().Guisettings_alarm);

      grid1.gridControl1.EndInit();
      grid1.gridControl1.Refresh();
    }
    #endregion


    #endregion//fillGrid memebers
    #endregion //public void setGrids(ArrayList _list)

    #region grid settings
    public void saveGridSettings()
    {
      // Requires columns, so settings are not stored from a grid that fillGrid never populated.
      if(grid1 != null && grid1.gridControl1.Columns.Count > 0 && ClientObjectHolder.Instance != null && ClientObjectHolder.Instance.getUser() != null)
      {
        string settings = grid1._getAllColumnSettings();
        ClientObjectHolder.Instance.getUser().Guisettings_alarm = settings;
        sendChangedUserData(EntityType.USER, coh.getUser(), Status.UPDATE);
      }
    }

    protected void sendChangedUserData(EntityType entityType, object entity, Status changeType)
    {
      try
      {
        if(entity != null)
        {
          // The update runs on another thread through BeginInvoke; the delegate is passed as state
          // so the callback can call EndInvoke on it.
          AsyncDelegateWorker.sendChangedEntityAsyncDelegate worker = new AsyncDelegateWorker.sendChangedEntityAsyncDelegate(sendChangedUserDataHelper);
          worker.BeginInvoke(entityType, entity, changeType, new AsyncCallback(sendChangedUserDataCallbackMethod), worker);
        }
      }
      catch(Exception ex)
      {
        handleException(ex);
      }
    }

    private void sendChangedUserDataCallbackMethod(IAsyncResult ar)
    {
      try
      {
        if(ar != null && ar.AsyncState != null)
        {
          AsyncDelegateWorker.sendChangedEntityAsyncDelegate worker = (AsyncDelegateWorker.sendChangedEntityAsyncDelegate)ar.AsyncState;
          // EndInvoke completes the asynchronous call and rethrows any exception it raised, which
          // is then handled here.
          worker.EndInvoke(ar);
        }
      }
      catch(Exception ex)
      {
        handleException(ex);
      }
    }

    private void sendChangedUserDataHelper(EntityType entityType, object entity, Status changeType)
    {
      try
      {
        if(entity != null)
          coh.sendChangedUserData(entityType, entity, changeType);
      }
      catch(Exception ex)
      {
        handleException(ex);
      }
    }

    /// <summary>
    /// May run on the thread of the asynchronous call. Validation errors, direct or inner, are
    /// shown translated; others are logged with their stack trace and shown in an error box.
    /// </summary>
    private void handleException(Exception ex)
    {
      if(ex != null && ex is DataValidatingException)
        GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
      else if(ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
        GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
      else
      {
        GUI_Logger.Instance.logMessage("Message: "+ex.Message+"\nStackTrace: "+ex.StackTrace);
        MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
      }
    }
    #endregion

    /// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose( bool disposing )
	{
    if (disposing && components != null)
    {
      components.Dispose();
    }
    base.Dispose(disposing);
	}

		#region Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		///  the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.pnlFill = new System.Windows.Forms.Panel();
            this.grid1 = new Lanrarex.Ixvario.UI.Grid.Grid();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pnlFill.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlFill
            // 
            this.pnlFill.BackColor = System.Drawing.SystemColors.Control;
            this.pnlFill.Controls.Add(this.grid1);
            this.pnlFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFill.Location = new System.Drawing.Point(0, 48);
            this.pnlFill.Name = "pnlFill";
            this.pnlFill.Size = new System.Drawing.Size(752, 400);
            this.pnlFill.TabIndex = 3;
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
            this.grid1._SetGridFont = new System.Drawing.Font("Arial", 9F);
            this.grid1._SetGridForeColor = System.Drawing.SystemColors.WindowText;
            this.grid1._SetGridHeight = 400;
            this.grid1._SetGridLeft = 0;
            this.grid1._SetGridReadOnly = false;
            this.grid1._SetGridTop = 0;
            this.grid1._SetGridVisible = true;
            this.grid1._SetGridWidth = 752;
            this.grid1._SetGridWordWrap = true;
            this.grid1._SetRowMaxHeight = -1;
            this.grid1._SetRowMinHeight = 0;
            this.grid1._ShowColumnRowGroupBox = false;
            this.grid1._ShowContextmenu = true;
            this.grid1._ShowLogControls = false;
            this.grid1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.grid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid1.HorizontalColumnFieldName = "";
            this.grid1.Location = new System.Drawing.Point(0, 0);
            this.grid1.Name = "grid1";
            this.grid1.ScroolGridToLeftWhenLostFocus = false;
            this.grid1.Size = new System.Drawing.Size(752, 400);
            this.grid1.TabIndex = 2;
            this.grid1.Tag = "";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.MediumSeaGreen;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(752, 48);
            this.panel1.TabIndex = 2;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.Control;
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 427);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(752, 21);
            this.panel2.TabIndex = 4;
            // 
            // AlarmsCC
            // 
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.pnlFill);
            this.Controls.Add(this.panel1);
            this.Name = "AlarmsCC";
            this.Size = new System.Drawing.Size(752, 448);
            this.VisibleChanged += new System.EventHandler(this.AlarmsCC_VisibleChanged);
            this.pnlFill.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// Saving each time the control is hidden keeps Guisettings_alarm in step with the layout
        /// the user last saw.
        /// </summary>
        private void AlarmsCC_VisibleChanged(object sender, EventArgs e)
        {
            if (!Visible)
                saveGridSettings();
        }


  }


}
