/*
 * Sets up a grid view of extra-system entries. The constructor tags the control. buildGrid binds
 * the entity holder's list to a grid, sets editors, removes and orders columns, applies language
 * and then the user's saved layout. saveGridSettings writes the current column layout back onto
 * the user and sends it as an edited USER entity. Both methods show a translated message for a
 * DataValidatingException, whether direct or wrapped, and log and display any other exception.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.ComponentModel;
using Lanrarex.Ixvario.UI.Util;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;

namespace Lanrarex.Ixvario.UI.Data
{    
	public class V_ExtraSystemCC : V_SuperCC
	{

		public V_ExtraSystemCC():base()
		{
			InitializeComponent();
			// Set after InitializeComponent, which assigns an empty Tag; reversing the order would
			// leave the Tag empty.
			this.Tag ="P_v_extrasystemcc";
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			// 
			// V_ExtraSystemCC
			// 
			this.Name = "V_ExtraSystemCC";
			this.Size = new System.Drawing.Size(936, 616);
			this.Tag = "";

		}
		#endregion

		protected override void setupHelpProvider()
		{
			// Links this control to its help topic through the inherited help provider.
			this.helpProvider1.SetHelpKeyword(this, "Ekstra_system.htm");
		}
		protected override void saveGridSettings() 
		{
			try
			{
				// Skips saving silently when the grid, coh or its user is missing, so nothing is
				// sent.
				if(grid1!=null && coh!=null && coh.getUser()!=null)
				{
					gridSettings = grid1._getAllColumnSettings();
					coh.getUser().Guisettings_v_extrasystem = gridSettings;
					// Assigning the property alone sends nothing; this call pushes the whole user
					// object with EDIT status.
					sendChangedUserData(EntityType.USER, coh.getUser(), Status.EDIT);
				}
			}
			catch (Exception ex)
			{
				// A validation error may arrive wrapped, so both the direct and the inner case get
				// the translated message, which is passed the outer exception.
				if (ex != null && ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
				{
					Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else if (ex != null && ex.InnerException != null && ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
				{
					Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else
				{
					Lanrarex.Ixvario.UI.Util.GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				}
			}
		}
		
		public override void buildGrid(Lanrarex.Ixvario.UI.Grid.Grid grid) 
		{
			// isEditing is raised for the whole rebuild under a lock on this control, and the
			// finally block lowers it again whatever happens.
			lock (this)
			{
				isEditing = true;
				bool initOpen = false;
				try
				{
					doInheritedWork(false);
					
				
					grid._beginInit();
					// initOpen tracks whether _beginInit still awaits its matching _endInit, so
					// after an exception the finally block closes an open init without calling it
					// twice.
					initOpen = true;
					// Commits any pending edit in grid1's current row before rebinding; if
					// committing throws, the edit is cancelled instead.
					if (grid1.gridControl1.CurrentRow != null && grid1.gridControl1.CurrentRow is Xceed.Grid.CellRow)
					{
						try
						{
							((Xceed.Grid.CellRow)grid1.gridControl1.CurrentRow).EndEdit();
						}
						catch
						{
							((Xceed.Grid.CellRow)grid1.gridControl1.CurrentRow).CancelEdit();
						}
					}

					// With no entityHolder the grid gets no new data source, and only the open
					// init is closed in finally.
					if (entityHolder != null)
					{
						grid._SetDataSource(entityHolder.M_V_ExtraSystemList_Adv);
						foreach (Xceed.Grid.Column c in grid.gridControl1.Columns)
						{
							// DateTime columns are edited with a time editor and shown as hour and
							// minute only.
							if (c.DataType == typeof(DateTime))
							{
								c.CellEditor = new TimeCellEditor();
								c.CellViewer = new Lanrarex.Ixvario.UI.Grid.DateTimeViewer(Lanrarex.Ixvario.UI.Grid.DATE_TIME_VIEWER_FORMAT.HOUR_MINUTE);
							}
							
						}

						//remove these columns since they will never be used and we want to hide long text....
						ArrayList removeCol = new ArrayList();

						removeCol.AddRange(new string[] {			 
												  "Changed"												
											   });

						grid._RemoveColumns(removeCol);

						ArrayList ar = new ArrayList();

						ar.AddRange(new string[] {			 
													  "From",
													  "To",
													  "On",
													  "Off"
												  });

						// Places these four columns in the listed order.
						grid._setColumnPosition(ar);
						grid.ContextMenuLanguageAL = getGridContextLanguage();
						grid._setupLanguageOnGrid(hashLanguage);

						// Cleared before _endInit so that an exception thrown by _endInit itself
						// does not cause a second call in finally.
						initOpen = false;
						grid._endInit();

						//when get data then optimize column width to look good;
						grid._optimizeColumnWidth();

						// Applied last, after width optimisation, so the user's saved settings
						// take precedence over computed widths wherever they set them.
						grid._setAllGridSettings(coh.getUser().Guisettings_v_extrasystem);
					}
				}
				catch (Exception ex) 
				{
					if (ex != null && ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
					{
						Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					}
					else if (ex != null && ex.InnerException != null && ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
					{
						Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					}
					else
					{
						Lanrarex.Ixvario.UI.Util.GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
						MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
					}
				}
				finally
				{
					if (initOpen)
						grid._endInit();
					// Repaints the grid whether or not the rebuild succeeded.
					grid.gridControl1.Update();
					grid.gridControl1.Refresh();
					isEditing = false;
				}
			}

		}
	}
}
