/*
 * Drives the ventilation view of the start form. A timer tick is posted to the UI thread, re-reads
 * the refresh interval, loads the center setup if it is missing, asks an active V_SuperCC for
 * data, merges the room list into the grid and sets the alarm flag and text. Center buttons switch
 * coh.CurrentVentilationCenter, possibly after asking the user, and rebuild the grid. The window
 * title shows the PC and farm names while the form is inactive and is put back on activation.
 * State is shared through coh and entityHolder, and the room list is locked while it is read or
 * overwritten.
 */
#region Using Directives

using Lanrarex.Ixvario;
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Media;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Dialog;
using Lanrarex.Ixvario.UI.Util;
using Lanrarex.Ixvario.UI.Grid;
using Xceed.Grid;
using Xceed.Grid.Editors;
using Xceed.SmartUI;

#endregion


namespace Lanrarex.Ixvario.UI.Data
{
	public partial class StartForm : Form
	{
	    /// <summary>
	    /// Intercepts system commands so that restoring or maximizing the window reapplies the mute
	    /// button state and the smart look before the default handling runs.
	    /// </summary>
	    protected override void WndProc(ref Message msg)
	    {
	        switch (msg.Msg)
	        {
	            // WParam is compared for exact equality below, so only the plain restore and
	            // maximize command values match.
	            case 0x0112: //WM_SYSCOMMAND
	                // Check your window state here
	                if (msg.WParam == new IntPtr(0xF120)) // SC_RESTORE		
	                {
	                    // Restore
	                    VentilationAgainstMuteButton.setVentilationMuteButton();
	                    smartLook.RestoreLook();
	                }
	                else if (msg.WParam == new IntPtr(0xF030)) // SC_MAXIMIZE = SC_FULLSCREEN
	                {
	                    // Maximize
	                    VentilationAgainstMuteButton.setVentilationMuteButton();
	                    smartLook.RestoreLook();
	                }
	                break;
	            default:
	                break;
	        }
	        // Called after the switch so every message, the handled system commands included,
	        // still gets the default processing.
	        base.WndProc(ref msg);
	    }

		/// <summary>
		/// Only when a PC id has been assigned (PC_ID above -1) is the current title saved and
		/// replaced by "pc - farm" while the form is inactive.
		/// </summary>
		private void StartForm_Deactivate(object sender, System.EventArgs e)
		{
			if (coh.PC_ID > -1)
			{

				// StartForm_Activated puts this saved title back.
				oldTitle = TopLevelControl.Text;
				TopLevelControl.Text = GetPcName() + " - " + GetFarmName();
			}
		}

		/// <summary>
		/// Falls back to the numeric PC_ID when the name is blank after trimming; for example, a
		/// name of "  " and id 7 give "7".
		/// </summary>
		private string GetPcName()
		{
			string v = "";

			if (coh.PcName.Trim() != "")
			{
				v = coh.PcName;
			}
			else
			{
				v = coh.PC_ID.ToString();
			}

			return v;
		}

		private string GetFarmName()
		{
			string v = "";

			// Unlike GetPcName, a null FarmName is treated as blank here through the ?? operator,
			// so FARM_ID is shown.
			if ((coh.FarmName ?? "").Trim() != "")
			{
				v = coh.FarmName;
			}
			else
			{
				v = coh.FARM_ID.ToString();
			}

			return v;
		}

		/// <summary>
		/// Restores the title saved on deactivation; while oldTitle is empty the title is left as
		/// it is.
		/// </summary>
		private void StartForm_Activated(object sender, System.EventArgs e)
		{
			if (oldTitle != "")
			{
				TopLevelControl.Text = oldTitle;
			}
		}

		private void smartToolBar1_Click(object sender, System.EventArgs e)
		{

		}

		private void pnlVentilation_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{

		}


		/// <summary>
		/// Shared by the center-select buttons; each button's text is its center number.
		/// </summary>
		private void btnV_Click(object sender, System.EventArgs e)
		{
          /* If we are in eIpo mode we want to save the room for the center we are currently
           * viewing. Everytime the user clicks other center button we want to save it. 
           * Saving is part of saveGridSettings. */
			if (coh.Plant_type == PLANT_TYPE.eIpo)
			{
                // Runs before any prompt, so the room is saved even if the user then declines the
                // switch.
                saveGridSettings();
			}

			bool save = true;
            
			// Only a V_SuperCC in edit mode triggers the question; answering No keeps the current
			// center and skips everything below.
			if (getActiveUserControl() is V_SuperCC && ((V_SuperCC)getActiveUserControl()).IsEditing)
			{
				 // When no translated text is found, the enum name of CHANGE_ON_HOLD is shown
				 // instead.
				 string errorMessage = coh.getConstText(CLIENT_LANGUAGE.CHANGE_ON_HOLD, coh.getUser().Language) ?? "";
				 if (errorMessage == "")
				 {
                     errorMessage = CLIENT_LANGUAGE.CHANGE_ON_HOLD.ToString();
				 }

				 if (MessageBox.Show(errorMessage, "", MessageBoxButtons.YesNo) == DialogResult.No)
				 {
                    save = false;
				 }
				 
			}
			if (save)
			{
				// The trimmed button text must parse as a byte (0 to 255), otherwise Byte.Parse
				// throws.
				Byte dataID = Byte.Parse(((System.Windows.Forms.Button)sender).Text.Trim());

				Result result = coh.getCenterSetup(dataID);

				// Only the first setup entry in the returned list supplies the room count and the
				// exhaust room.
				if (result.Succeed && result.EntityObject != null)
				{
					V_CenterSetup centerSetup = (V_CenterSetup)((ArrayList)result.EntityObject)[0];
					coh.VentilationRoomCount = centerSetup.NumberOfRooms;
					coh.VentilationCentralExhaustRoomNo = centerSetup.Exhaust;
				}
				else if (result != null)
				{
				    // The error box is shown only when no user control is active, and
				    // hasShownError records that it was shown.
				    UserControl uc = getActiveUserControl();

				    if (uc == null)
				    {
				        hasShownError = true;
				        MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", MessageBoxButtons.OK, MessageBoxIcon.Hand);

				    }

				     
				}
                // The center is switched and the grid rebuilt even when the setup lookup failed,
                // leaving the previous room count in coh.
                coh.CurrentVentilationCenter = dataID;
			
				colorVentilationButton(dataID);
				buildGrid();
			}
			
		}

		/// <summary>
		/// Highlights the control whose text equals the number and resets every other control in
		/// the group box; for example, 3 matches only a control labeled exactly "3".
		/// </summary>
		private void colorVentilationButton(int buttonNo)
		{
			foreach (Control c in gbVentilationSelect.Controls)
			{
				if (c.Text == buttonNo.ToString())
				{
					c.BackColor = SystemColors.ControlDark;

				}
				else
				{
					c.BackColor = SystemColors.Control;
				}
			}
		}

		/// <summary>
		/// Sends a keep-alive only when a user is logged in and KeepManualOperationAlive is set;
		/// the local coh from the singleton supplies the credentials, while the call goes through
		/// the field this.coh.
		/// </summary>
		private void callTimerManualOperationKeepAlive(object o)
		{
			ClientObjectHolder coh = ClientObjectHolder.Instance;
			if (coh != null && coh.getUser() != null && coh.KeepManualOperationAlive)
			{
				Console.Out.WriteLine("Manual Operation keep alive");
				this.coh.manualOperationKeepAlive(new ClientLogin(coh.getUser().UserName, coh.getUser().UserPassword));
			}

		}

		/// <summary>
		/// Elapsed runs off the UI thread, so the work is posted to the UI thread with BeginInvoke
		/// and the timer thread does not wait for it.
		/// </summary>
		private void ventilationTimer_Elapsed(object sender, ElapsedEventArgs e)
		{
			System.Windows.Forms.MethodInvoker dlgt = new System.Windows.Forms.MethodInvoker(ventilationTimerSafeHelper);
			this.BeginInvoke(dlgt);
		}


		public void ventilationTimerSafeHelper()
		{
			// Skips the refresh while the handle is missing or the form is hidden; later ticks try
			// again.
			if (this.IsHandleCreated && Visible)
			{

				if (coh != null && coh.Plant_type == PLANT_TYPE.eIpo)
				{
					// The refresh rate is in seconds, so 30 becomes an interval of 30000 ms; it is
					// re-read on every tick.
					ventilationTimer.Interval = coh.VentilationRefreshRate * 1000;
                    // On the very first hit we hit this timer we do not have a ventilation
                    // roomcount. The timer is supposed to hit until the login is successfullly
                    // completed. At the stage coh.VentilationRoomCount has not been initialized
                    // Therefore, we grab it here.
                    if (coh.VentilationRoomCount == 0)
					{
						// Any failure is swallowed and the room count stays 0, so the next tick
						// tries again.
						try
						{
							Result setupResult = coh.getCenterSetup(coh.CurrentVentilationCenter);
							object setupEntity = ((ArrayList)setupResult.EntityObject)[0];
							V_CenterSetup centerSetup = (V_CenterSetup)setupEntity;
							coh.VentilationRoomCount = centerSetup.NumberOfRooms;
							coh.CurrentVentilationCenter = coh.CurrentVentilationCenter;
							coh.VentilationCentralExhaustRoomNo = centerSetup.Exhaust;
						}
						catch
						{
						}
					}

					/* The getData on V_SuperCC will request both system setting and ventilation
					 * data. */
				    UserControl userInterface = getActiveUserControl(); 
				    if (userInterface is V_SuperCC)
				    {
				        ((V_SuperCC) userInterface).getData();
				    }
				    // Runs on every eIpo tick, whether or not a V_SuperCC is active.
				    updateVentilationData();

					// The alarm flag and text follow whether the alarm list is non-empty;
					// appending "" turns a missing language entry into empty text.
					if (entityHolder.M_V_Alarms != null && entityHolder.M_V_Alarms.Count > 0)
					{
						AlarmOnPlant = true;
						txtAlarm.Text = hashLanguage["CenterHasAlarms"] + "";

					}
					else
					{
						AlarmOnPlant = false;
						txtAlarm.Text = "";

					}
				}
            }
		}


		/// <summary>
		/// Value1 of TEMPERATURE_REFRESH_RATE is taken only when positive; otherwise the previous
		/// rate stays, e.g. Value1 0 and rate 10 give 10000 ms.
		/// </summary>
		private void setVentilationTimerInterval()
		{
			Result result = coh.getSystemSetting(LIQUID_SYSTEM_SETTINGS.TEMPERATURE_REFRESH_RATE);
			SystemSettings sys_set = (SystemSettings)result.EntityObject;
			if (sys_set.Value1 > 0)
			{
			    coh.VentilationRefreshRate = sys_set.Value1;
			}
			ventilationTimer.Interval = (coh.VentilationRefreshRate * 1000);
		}

        /// <summary>
        /// Fetches the room list for the current center, merges it into entityHolder's list through
        /// setGridData, refreshes the horizontal room view, then shows the time of the first room.
        /// </summary>
        private void updateVentilationData()
		{
			if (coh != null && coh.Plant_type == PLANT_TYPE.eIpo)
			{
				Result result = coh.getVentilationEntityList(entityHolder.M_V_RoomViewList_Adv, 
                    coh.CurrentVentilationCenter, 0);
				V_RoomViewList_Adv v_RoomViewList_Adv = (V_RoomViewList_Adv)result.EntityObject;
				// A null result becomes an empty list; if the current list is not empty the counts
				// differ, so setGridData rebuilds the grid.
				if (v_RoomViewList_Adv == null)
				{
					v_RoomViewList_Adv = new V_RoomViewList_Adv();
				}
                // When the ventilation grid is refreshed due to a refresh of data,
                // we need to update the rooms so we always have the latest numbers.
				setGridData(gridVentilation, entityHolder.M_V_RoomViewList_Adv, v_RoomViewList_Adv);

				entityHolder.M_GridHorizontalViewObjectRoomView.refreshList();

				bool lockWasTaken = false;
                // Keeps the reference that gets locked so Exit releases that same object even if
                // the field is reassigned meanwhile.
                V_RoomViewList_Adv roomViewCollection = entityHolder.M_V_RoomViewList_Adv;
				try
				{
                    Monitor.Enter(entityHolder.M_V_RoomViewList_Adv, ref lockWasTaken);

                    if (entityHolder.M_V_RoomViewList_Adv.Count > 0)
					{
                        V_RoomView _roomView = (V_RoomView)entityHolder.M_V_RoomViewList_Adv[0];
						txtTime.Text = _roomView.Time.ToShortTimeString();

					}
					else
					{
						txtTime.Text = "";
					}
				}
				finally
				{
					if (lockWasTaken)
					{
						Monitor.Exit(roomViewCollection);
					}
				}
			}
		}

		/// <summary>
		/// Sets the text color of every data cell except the SourcePropertyDisplayName column, red
		/// when errorColor is true and black otherwise, then redraws the grid.
		/// </summary>
		protected void colorGrid(Lanrarex.Ixvario.UI.Grid.Grid grid, bool errorColor)
		{
			Color c;
			if (!errorColor)
				c = Color.Black;
			else
				c = Color.Red;

			foreach (Xceed.Grid.DataRow row in grid.gridControl1.DataRows)
			{
				foreach (DataCell cell in row.Cells)
				{
					if (cell.FieldName != "SourcePropertyDisplayName")
					{
						cell.ForeColor = c;
						cell.ResetCellViewer();
					}

				}
			}
			grid.gridControl1.Update();
			grid.gridControl1.Refresh();
		}
		#region Setting Grid Data

		/// <summary>
		/// Under a lock on list, any pending edit on the current row is committed, or cancelled if
		/// committing throws. The rows are then replaced in place or the grid is rebuilt, and the
		/// saved row index is reselected when it still exists.
		/// </summary>
		private void setGridData(Lanrarex.Ixvario.UI.Grid.Grid grid, IList list, IList newList)
		{
			bool lockWasTaken = false;
			try
			{
				Monitor.Enter(list, ref lockWasTaken);
				//workaround
				SuspendLayout();

				if (grid.gridControl1.CurrentRow != null && grid.gridControl1.CurrentRow is CellRow)
				{
					try
					{
						((CellRow)grid.gridControl1.CurrentRow).EndEdit();
					}
					catch
					{

						((CellRow)grid.gridControl1.CurrentRow).CancelEdit();
					}
				}
				int rowNo = 0;
				if (grid.gridControl1.CurrentRow != null)
				{
					rowNo = grid.gridControl1.DataRows.IndexOf((Xceed.Grid.DataRow)grid.gridControl1.CurrentRow);
				}

				int currentNumberOfScales = list.Count;
				// For example, 5 current rooms and 5 new ones are replaced item by item, while a
				// new list of 6, or a null list, rebuilds the grid.
				if (newList != null && currentNumberOfScales == newList.Count)
				{
					for (int i = 0; i < newList.Count; i++)
					{
						list[i] = newList[i];
					}
				}
				else
				{
					buildGrid();
				}

				// If the grid now has fewer rows than the saved index, the selection is not
				// restored.
				if (grid.gridControl1.DataRows.Count > rowNo)
				{
					grid.gridControl1.CurrentRow = (Row)grid.gridControl1.DataRows[rowNo];
				}

				ResumeLayout();
			}
			finally
			{
				if (lockWasTaken)
				{
					Monitor.Exit(list);
				}
			}
		}
		#endregion
		#region Setting Grid Types
		#endregion


		#region Event Handler
		#region V_SuperCC Event Handler

		/// <summary>
		/// Reloads the room data when the current ventilation center changes.
		/// </summary>
		private void Instance_currentVentilationCenterChanged()
		{
			updateVentilationData();
		}
		#region toolStrip Event Handlers
		private void miV_CenterVersion_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			new V_CenterVersionDialog().ShowDialog(this);
		}
		#endregion
		#endregion
		#region Login Manager Event Handler
		#endregion
		#region Security Manager Event Handler
		#endregion
		#region MieReactor Event Handler

		/// <summary>
		/// Applies the new refresh rate, given in seconds, to the timer in milliseconds.
		/// </summary>
		private void Instance_ventilationRefreshRateChanged()
		{
			ventilationTimer.Interval = coh.VentilationRefreshRate * 1000;
		}
		#endregion
		#endregion

		/// <summary>
		/// Static fields are shared by every StartForm instance.
		/// </summary>
		private static bool application_Is_Running = true;
		#region some More Static vars
		private static bool alarmOnPlant = false;
		private static bool scaleAlarm = false;
		public static string businessEntitiesVersion = "";
		private static object lockObject = new object();
		private static object drawScaleLockObject = new object();
		private static object alarmIconLockObject = new object();
		private static object agigatorLockObject = new object();
		private static object lockPlantActivityChangedObject = new object();
		#endregion

		private delegate void AlarmEventFiredDelegate(System.DateTime eventTime, System.String threadName);
		private delegate void UpdateGuiDelegate_ActualTime(System.DateTime time);
		private delegate void UpdateGuiDelegate_AlarmText(System.String alarmText);
		private delegate void UpdateGuiDelegate_NoOfScales(int noOfScales);
		private delegate void UpdateGuiDelegate_ProgramClock(System.DateTime time);
		private delegate void UpdateGuiDelegate_PushNewScaleWeight(int scaleId, double weight, int i, double feedDistributionSpeed);
		private delegate void UpdateGuiDelegate_lm_TankValueChangedEvent(System.String val);                        
		private delegate void UpdateGuiDelegate_numberOfScalesChagedEvent(int scaleNo, int backgroundcolor);
		private delegate void UpdateGuiDelegate_operationModeChangedEvent(Lanrarex.Ixvario.PDBServer.BusinessEntities.OperationMode operationMode);
		private delegate void UpdateGuiDelegate_plantOverviewChangedEvent(System.String scaleNo);
		private delegate void UpdateGuiDelegate_programClockEvent(System.DateTime time);
		private delegate void UpdateGuiDelegate_programLineStatusEvent(Lanrarex.Ixvario.PDBServer.BusinessEntities.OperationMessage operationMessage);
		private delegate void UpdateGuiDelegate_setupUserLanguageEvent();
		private delegate void UpdateGuiDelegate_setupUserPermissionsEvent();
		private delegate void UpdateGuiScaleWeightDelegate(int scaleId, double weight, int i);
		private delegate void UpdateGuiScaleWeightDelegate_operationModeChangedEvent(Lanrarex.Ixvario.PDBServer.BusinessEntities.OperationMode operationMode);
		private delegate void UpdateGuiScaleWeight_plantOverviewChangedEvent(System.String scaleNo);
		private delegate void UpdateGuiScaleWeight_programLineStatusEvent(Lanrarex.Ixvario.PDBServer.BusinessEntities.OperationMessage operationMessage);

		private void StartForm_VisibleChanged_1(object sender, EventArgs e)
		{
		}
	}
}
