/*
 * Provides a base Windows Forms dialog that localizes its control texts, restricts controls for
 * read-only users, and closes itself when the start form asks for logout. The protected
 * doInheritedWork first applies permissions from a UserData property found by reflection. It then
 * loads a per-form language table into hashLanguage and walks the control tree, replacing texts by
 * control name. Load repeats the permission step and, together with Enter, shows a read-only
 * notice, while VisibleChanged keeps one subscription to the shared closeStartFormEvent for as
 * long as the dialog is visible. Each of the permission, language and control-walking methods
 * catches its own exceptions and reports them to the user.
 */
namespace Lanrarex.Ixvario.UI.Dialog
{
	using System;
	using System.Windows.Forms;
	using System.Collections;
	using System.Drawing;
	using Lanrarex.Ixvario.PDBServer.BusinessEntities;
	using Lanrarex.Ixvario.UI.Util;
	using Xceed.SmartUI.Controls.ExplorerTaskPane;
	using Lanrarex.Ixvario.UI.Data;
	using Lanrarex.Ixvario.UI;
	using Xceed.SmartUI;

	/// <summary>
	/// Summary description for superDialog.
	/// </summary>
	public class SuperDialog : System.Windows.Forms.Form
	{
        /// <summary>
        /// Stays null here because InitializeComponent never creates it, so the null check in
        /// Dispose skips it unless something else assigns it.
        /// </summary>
        System.ComponentModel.Container components;
        /// <summary>
        /// Read once when the type is initialized and shared by every dialog; coh below reads the
        /// same property again for each instance.
        /// </summary>
        protected static ClientObjectHolder oh = ClientObjectHolder.Instance;
		protected bool isReadOnly;
		
		/// <summary>
		/// Maps control names, and the form's Name, to display text. It starts empty and
		/// updateLanguage replaces it once a user is logged in.
		/// </summary>
		protected Hashtable hashLanguage = new Hashtable();
		protected System.Windows.Forms.HelpProvider helpProvider1;

		/// <summary>
		/// Starts as an empty array rather than null, so a loop over it before any assignment
		/// simply runs zero times.
		/// </summary>
		protected PDBServer.BusinessEntities.EntityType[] entities = new PDBServer.BusinessEntities.EntityType[0];
		protected ClientObjectHolder coh = ClientObjectHolder.Instance;
		protected GuiDelegates guiDelegate = GuiDelegates.Instance;

		/// <summary>
		/// Holds boxed char values and boxed Keys values side by side. ArrayList.Contains compares
		/// with Equals, and a boxed char never equals a boxed Keys, so a lookup only matches
		/// entries of the same type: Contains('5') finds ASCII_5, while Contains(Keys.D5) finds
		/// only the Keys entry.
		/// </summary>
		protected ArrayList allowedKeyPress = new ArrayList();
		/// <summary>
		/// Character codes 48 through 57 are the digits '0' through '9', so these ten fields hold
		/// the digit characters themselves.
		/// </summary>
		protected char ASCII_0=(char)48;
		protected char ASCII_1=(char)49;
		protected char ASCII_2=(char)50;
		protected char ASCII_3=(char)51;
		protected char ASCII_4=(char)52;
		protected char ASCII_5=(char)53;
		protected char ASCII_6=(char)54;
		protected char ASCII_7=(char)55;
		protected char ASCII_8=(char)56;
		protected char ASCII_9=(char)57;
		protected char ASCII_SPACE=(char)' ';
		/// <summary>
		/// These are the characters KeyPress reports for editing keys: 8 for Backspace, 9 for Tab,
		/// 13 for Enter and 27 for Escape.
		/// </summary>
		protected char ASCII_BACKSPACE=(char)8;
		protected char ASCII_HORIZONTAL_TAB=(char)9;
		protected char ASCII_LINE_FEED=(char)10;
		protected char ASCII_VERTICAL_TAB=(char)11;
		protected char ASCII_FORM_FEED=(char)12;
		protected char ASCII_CARRIAGE_RETURN=(char)13;
		protected char ASCII_SHIFT_OUT=(char)14;
		protected char ASCII_SHIFT_IN=(char)15;
		protected char ASCII_ESCAPE=(char)27;
		protected char ASCII_PLUS='+';
		protected char ASCII_MINUS='-';
		protected char ASCII_COMMA=',';
		protected char ASCII_DOT='.';
        protected char ASCII_DEL = (char)127;

		/// <summary>
		/// Builds the designer controls before anything else, so helpProvider1 exists when
		/// setupHelpProvider runs at the end. Plus, minus, space and form feed are declared above
		/// but never added to allowedKeyPress, so a filter based on this list rejects them, while
		/// comma and dot are accepted.
		/// </summary>
		public SuperDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			//==== Setup UI Component Level InputFilters ======================
			allowedKeyPress.Add(ASCII_0);
			allowedKeyPress.Add(ASCII_1);
			allowedKeyPress.Add(ASCII_2);
			allowedKeyPress.Add(ASCII_3);
			allowedKeyPress.Add(ASCII_4);
			allowedKeyPress.Add(ASCII_5);
			allowedKeyPress.Add(ASCII_6);
			allowedKeyPress.Add(ASCII_7);
			allowedKeyPress.Add(ASCII_8);
			allowedKeyPress.Add(ASCII_9);
			allowedKeyPress.Add(ASCII_BACKSPACE);
			allowedKeyPress.Add(ASCII_HORIZONTAL_TAB);
			allowedKeyPress.Add(ASCII_VERTICAL_TAB);
			allowedKeyPress.Add(ASCII_CARRIAGE_RETURN);
			allowedKeyPress.Add(ASCII_LINE_FEED);
			allowedKeyPress.Add(ASCII_SHIFT_OUT);
			allowedKeyPress.Add(ASCII_SHIFT_IN);
			allowedKeyPress.Add(ASCII_ESCAPE);
            allowedKeyPress.Add(ASCII_DEL);
			//==== Comma and DOT ========
			allowedKeyPress.Add(ASCII_COMMA);
			allowedKeyPress.Add(ASCII_DOT);

			//==== Setup UI Component Level InputFilters ======================
			allowedKeyPress.Add(Keys.D0);
			// These are key codes as reported in KeyCode by KeyDown, not KeyPress characters.
			// Keys.D0 through Keys.D9 share the values 48 to 57 with the digit characters above,
			// yet remain separate entries because their boxed types differ.
			allowedKeyPress.Add(Keys.D1);
			allowedKeyPress.Add(Keys.D2);
			allowedKeyPress.Add(Keys.D3);
			allowedKeyPress.Add(Keys.D4);
			allowedKeyPress.Add(Keys.D5);
			allowedKeyPress.Add(Keys.D6);
			allowedKeyPress.Add(Keys.D7);
			allowedKeyPress.Add(Keys.D8);
			allowedKeyPress.Add(Keys.D9);
			allowedKeyPress.Add(Keys.NumPad0);
			allowedKeyPress.Add(Keys.NumPad1);
			allowedKeyPress.Add(Keys.NumPad2);
			allowedKeyPress.Add(Keys.NumPad3);
			allowedKeyPress.Add(Keys.NumPad4);
			allowedKeyPress.Add(Keys.NumPad5);
			allowedKeyPress.Add(Keys.NumPad6);
			allowedKeyPress.Add(Keys.NumPad7);
			allowedKeyPress.Add(Keys.NumPad8);
			allowedKeyPress.Add(Keys.NumPad9);
			allowedKeyPress.Add(Keys.Return);
			allowedKeyPress.Add(Keys.Return);
			allowedKeyPress.Add(Keys.Escape);
			allowedKeyPress.Add(Keys.Delete);
			allowedKeyPress.Add(Keys.Back);
			allowedKeyPress.Add(Keys.NumLock);
			allowedKeyPress.Add(Keys.Tab);
			allowedKeyPress.Add(Keys.Shift);
			allowedKeyPress.Add(Keys.ShiftKey);

            this.Cursor = Cursors.Default;

            // Every open dialog handles this event while it is shown, so doLogoutWork runs once
            // per open dialog before each one closes.
            this.VisibleChanged += new System.EventHandler(this.SuperDialog_VisibleChanged);
			// Must come after InitializeComponent, since setting HelpNamespace on a still-null
			// helpProvider1 would throw NullReferenceException.
			setupHelpProvider();
		}

		private void setupHelpProvider()
		{
			// Points F1 help for this form at the help file path held by the client holder,
			// navigating by topic.
			helpProvider1.HelpNamespace = Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.HelpFileStr;
			helpProvider1.SetShowHelp(this, true);
			helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// Removing a delegate built from the same target and method matches the one
				// VisibleChanged added, and removing a handler that is not subscribed does
				// nothing. Without this line the shared GuiDelegates instance would keep a
				// reference to a disposed dialog.
				guiDelegate.closeStartFormEvent -= new GuiDelegates.CloseStartForm(guiDelegate_closeStartFormEvent);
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
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			// 
			// SuperDialog
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ClientSize = new System.Drawing.Size(440, 278);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "SuperDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.SuperDialog_Load);
			this.Enter += new System.EventHandler(this.SuperDialog_Enter);

		}
		#endregion

		/// <summary>
		/// Runs permissions first and language second. Both steps catch their own errors, so this
		/// outer catch only sees what escapes them.
		/// </summary>
		protected void doInheritedWork()
		{
			try
			{
				setupPermissions();

				doInheritedWorkHelper();

			}
			// throws PDBServer.BusinessEntities.DataValidatingException
			catch (System.Exception ex)
			{
			    // This catch pattern recurs in every worker method. A DataValidatingException,
			    // thrown directly or wrapped exactly one level deep as InnerException, is passed
			    // as the outer exception to GUI_Message for a translated display. Any other
			    // exception is logged with its stack trace and shown untranslated in an error box.
			    if(ex != null && ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
			    {
				    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
			    }
			    else if(ex != null && ex.InnerException != null && ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
			    {
				    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
			    }
			    else
			    {
				    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\n" + "StackTrace: " + ex.StackTrace);
				    System.Windows.Forms.MessageBox.Show(ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
			    }
			} // end of catch
		} // end of doInheritedWork


		/// <summary>
		/// Adds one more catch layer around updateLanguage and does nothing else.
		/// </summary>
		private void doInheritedWorkHelper()
		{
			try
			{
				updateLanguage();
			}
			// throws PDBServer.BusinessEntities.DataValidatingException
			catch (System.Exception ex)
			{
			    if(ex != null && ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
			    {
				    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
			    }
			    else if(ex != null && ex.InnerException != null && ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
			    {
				    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
			    }
			    else
			    {
				    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\n" + "StackTrace: " + ex.StackTrace);
				    System.Windows.Forms.MessageBox.Show(ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
			    }
			} // end of catch
		} // end of doInheritedWorkHelper


		/// <summary>
		/// With no user logged in, the table is not reloaded and the current one, which starts
		/// empty, is applied. An empty table changes no control text but blanks the form title,
		/// because setupLanguage clears the title when the form's Name is missing from the table.
		/// </summary>
		private void updateLanguage()
		{
			try
			{
				//--------------------------------------------
				//--- Update Language Specific Labels --------
				//--------------------------------------------
				if( coh.getUser() != null && hashLanguage != null )
				{
					hashLanguage = ClientObjectHolder.Instance.getLanguage(ClientObjectHolder.Instance.getUser().Language, this.Name);
				}
				setupLanguage(this);
			}
			// throws PDBServer.BusinessEntities.DataValidatingException
			catch (System.Exception ex)
			{
			    if(ex != null && ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
			    {
				    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
			    }
			    else if(ex != null && ex.InnerException != null && ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
			    {
				    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
			    }
			    else
			    {
				    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\n" + "StackTrace: " + ex.StackTrace);
				    System.Windows.Forms.MessageBox.Show(ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
			    }
			} // end of catch
		} // end of updateLanguage

		/// <summary>
		/// Walks the control tree depth-first, setting a control's Text wherever the table has an
		/// entry for its Name.
		/// </summary>
		private void setupLanguage(Control container)
		{
			try
			{
				lock(container)
				{
					foreach(System.Windows.Forms.Control comp in container.Controls)
					{
						if( comp != null && hashLanguage != null )
						{
							if( hashLanguage.ContainsKey(comp.Name) )
							{
								// Keys are control Names only, so controls with the same name in
								// different containers receive the same text.
								comp.Text = (string)hashLanguage[comp.Name];
							}
							//SmartExplorerTaskPane Support ------------------
							if( comp is Xceed.SmartUI.Controls.ExplorerTaskPane.SmartExplorerTaskPane )
							{
								// Task pane items are not in the Controls collection, so they need
								// their own pass keyed by item Key.
								setupSmartExplorerTaskLanguage((Xceed.SmartUI.Controls.ExplorerTaskPane.SmartExplorerTaskPane)comp);
							}
						}
						// Recurses into every child, so panels, group boxes and their contents are
						// translated at any depth.
						setupLanguage(comp);
					}
				}

				// This block runs at every recursion level, not only for the form itself, so the
				// title is reassigned once per container visited, always to the same value.
				if( hashLanguage != null )
				{
					if( hashLanguage.ContainsKey(this.Name) )
					{
						// string.Concat with a single object returns an empty string for a null
						// entry and the value's ToString result otherwise.
						this.Text = string.Concat(hashLanguage[this.Name]);
					}
					else
					{
						// When the table has no entry for the form's Name, the title is cleared
						// rather than keeping the designer text.
						this.Text = "";
					}
				}
			}
			// throws PDBServer.BusinessEntities.DataValidatingException
			catch (System.Exception ex)
			{
			    if(ex != null && ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
			    {
				    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
			    }
			    else if(ex != null && ex.InnerException != null && ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
			    {
				    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
			    }
			    else
			    {
				    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\n" + "StackTrace: " + ex.StackTrace);
				    System.Windows.Forms.MessageBox.Show(ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
			    }
			} // end of catch
		} // end of setupLanguage

		/// <summary>
		/// Translates only the pane's first visible item and that item's direct children, matching
		/// each by Key. Other top-level items and deeper levels keep their existing text.
		/// </summary>
		public void setupSmartExplorerTaskLanguage(SmartExplorerTaskPane smartExplorerTaskPane)
		{
			try
			{
				lock(smartExplorerTaskPane)
				{
					if( smartExplorerTaskPane.Items != null )
					{
						SmartItemCollection smartItemCollection = smartExplorerTaskPane.Items;
						if(smartItemCollection.FirstVisibleItem != null)
						{
							// Checked for null first because Hashtable.ContainsKey throws
							// ArgumentNullException on a null key.
							if(smartItemCollection.FirstVisibleItem.Key != null && hashLanguage.ContainsKey(smartItemCollection.FirstVisibleItem.Key) )
							{
								smartItemCollection.FirstVisibleItem.Text = (string)hashLanguage[smartItemCollection.FirstVisibleItem.Key];
							}
					
							if(smartItemCollection.FirstVisibleItem.Items != null)
							{
								foreach(SmartItem smartItem in smartItemCollection.FirstVisibleItem.Items)
								{
									if(hashLanguage.ContainsKey(smartItem.Key) )
									{
										smartItem.Text = (string)hashLanguage[smartItem.Key];
									}
								}
							}
						}
					}
				}
			}
			// throws PDBServer.BusinessEntities.DataValidatingException
			catch (System.Exception ex)
			{
			    if(ex != null && ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
			    {
				    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
			    }
			    else if(ex != null && ex.InnerException != null && ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
			    {
				    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
			    }
			    else
			    {
				    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\n" + "StackTrace: " + ex.StackTrace);
				    System.Windows.Forms.MessageBox.Show(ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
			    }
			} // end of catch
		} // end of setupSmartExplorerTaskLanguage

		/// <summary>
		/// Returns a tree of control names in which each key maps to a Hashtable of that control's
		/// children, and leaves map to empty tables. For example, a form holding panel1 with
		/// btnClose inside yields {panel1: {btnClose: {}}}. The result stays null only if the call
		/// throws.
		/// </summary>
		private Hashtable getFormControlsForLanguage()
		{
			Hashtable hashtable = null;
			try
			{
				hashtable = getSubControls(this, new Hashtable());
			}
			// throws PDBServer.BusinessEntities.DataValidatingException
			catch (System.Exception ex)
			{
			    if(ex != null && ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
			    {
				    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
			    }
			    else if(ex != null && ex.InnerException != null && ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
			    {
				    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
			    }
			    else
			    {
				    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\n" + "StackTrace: " + ex.StackTrace);
				    System.Windows.Forms.MessageBox.Show(ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
			    }
			} // end of catch
			return hashtable;
		} // end of getFormControlsForLanguage

		/// <summary>
		/// Fills found with one entry per child and returns that same table. Duplicate names at one
		/// level overwrite each other, so the last such control wins, and recursion depth follows
		/// the nesting of containers.
		/// </summary>
		private Hashtable getSubControls(Control container, Hashtable found)
		{
			try
			{
				lock(container)
				{
					foreach(System.Windows.Forms.Control comp in container.Controls)
					{
						if( comp != null && comp.Name != null )
						{
							found[comp.Name] = getSubControls(comp, new Hashtable());
						}
					}
				}
			}
			// throws PDBServer.BusinessEntities.DataValidatingException
			catch (System.Exception ex)
			{
			    if(ex != null && ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
			    {
				    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
			    }
			    else if(ex != null && ex.InnerException != null && ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
			    {
				    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
			    }
			    else
			    {
				    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\n" + "StackTrace: " + ex.StackTrace);
				    System.Windows.Forms.MessageBox.Show(ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
			    }
			} // end of catch
			return found;
		} // end of getSubControls




		/// <summary>
		/// Looks up an int property named "P_" plus the lower-cased form Name on the logged-in
		/// UserData; a Name of NewBatchDialog, for example, gives P_newbatchdialog. Only a value
		/// equal to the read-only access level changes anything. Any other level, a missing
		/// property or no user leaves the controls as they are.
		/// </summary>
		private void setupPermissions()
		{
			try
			{
				Lanrarex.Ixvario.PDBServer.BusinessEntities.UserData user;

				if( coh.getUser() != null )
				{	
					user = coh.getUser();
					if( user != null )
					{
						System.Reflection.PropertyInfo[] arrPropertyInfo = user.GetType().GetProperties();
						string strProperty = @"P_" + this.Name.ToLower();
						
						// GetProperty with just a name is case-sensitive and finds public
						// properties only, so the UserData property must be spelled in exactly
						// this lower-case form.
						System.Reflection.PropertyInfo propertyInfo = user.GetType().GetProperty(strProperty);
						int result = -1;
						if( propertyInfo != null )
						{
							// The cast throws InvalidCastException unless the property returns a
							// boxed int, and the catch below then reports that error.
							result = (int)propertyInfo.GetValue(user, null);
							if( result == (int)CLIENT_ACCESS_LEVEL.USER_ACCESS_READ_ONLY )
							{
								applyPermissionOnForm( this, false );
							}
						}
					}
				}
			}
			// throws PDBServer.BusinessEntities.DataValidatingException
			catch (System.Exception ex)
			{
			    if(ex != null && ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
			    {
				    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
			    }
			    else if(ex != null && ex.InnerException != null && ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
			    {
				    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
			    }
			    else
			    {
				    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\n" + "StackTrace: " + ex.StackTrace);
				    System.Windows.Forms.MessageBox.Show(ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
			    }
			} // end of catch
		} // end of setupPermissions

		/// <summary>
		/// Picks its rule from the form's own Tag, not each child's, so every recursion level uses
		/// the same case. The labels follow the "P_" plus lower-case pattern used by
		/// setupPermissions but are matched against Tag, so Tag must hold that exact string. A Tag
		/// with no matching case leaves every control untouched.
		/// </summary>
		private void applyPermissionOnForm(Control container, bool hasReadWriteAccess)
		{
			try
			{
				if( container != null )
				{
					lock(container)
					{
						foreach(System.Windows.Forms.Control comp in container.Controls)
						{
							if( comp != null )
							{
								switch(this.Tag.ToString().Trim())
								{
									// This form type's controls are deliberately left as they are.
									case "P_customizegriddialog" :
										break;
									
									case "P_newbatchdialog" :
										if(	!hasReadWriteAccess )
										{
											// In read-only mode the named controls stay enabled
											// and all others are disabled. The walk still descends
											// into disabled containers, but Windows Forms treats
											// children of a disabled parent as disabled.
											if(
												(comp.Name == "btnClose")
												)
											{
												comp.Enabled = true;
												applyPermissionOnForm( comp, false );
											}
											else
											{
												comp.Enabled = false;
												applyPermissionOnForm( comp, false );
											}
										}
										else
										{
											// With read-write access, every control is enabled
											// again at every depth.
											comp.Enabled = true;
											applyPermissionOnForm( comp, true );
										}
										break;

									case "P_newsetpointdialog" :
										if(	!hasReadWriteAccess )
										{
											// For example, btnClose stays usable when it sits
											// directly on the form or inside gbButtons, both of
											// which are kept enabled. Inside any other panel it
											// would be disabled through its parent, even though
											// its own Enabled is set to true.
											if(
												(comp.Name == "btnClose") ||
												(comp.Name == "gbButtons")
												)
											{
												comp.Enabled = true;
												applyPermissionOnForm( comp, false );
											}
											else
											{
												comp.Enabled = false;
												applyPermissionOnForm( comp, false );
											}
										}
										else
										{
											comp.Enabled = true;
											applyPermissionOnForm( comp, true );

										}
										break;

									case "P_resetalarmdialog" :
										if(	!hasReadWriteAccess )
										{
											if(
												(comp.Name == "btnClose") ||
												(comp.Name == "panel3")
												)
											{
												comp.Enabled = true;
												applyPermissionOnForm( comp, false );
											}
											else
											{
												comp.Enabled = false;
												applyPermissionOnForm( comp, false );
											}
										}
										else
										{
											comp.Enabled = true;
											applyPermissionOnForm( comp, true );

										}

										break;

									case "P_translatordialog" :
										if(	!hasReadWriteAccess )
										{
											if(
												(comp.Name == "btnCancel") ||
												(comp.Name == "panel1")
												)
											{
												comp.Enabled = true;
												applyPermissionOnForm( comp, false );
											}
											else
											{
												comp.Enabled = false;
												applyPermissionOnForm( comp, false );
											}
										}
										else
										{
											comp.Enabled = true;
											applyPermissionOnForm( comp, true );

										}

										break;
								}

							}
						}
					}
				}
			}
			// throws PDBServer.BusinessEntities.DataValidatingException
			catch (System.Exception ex)
			{
			    if(ex != null && ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
			    {
				    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
			    }
			    else if(ex != null && ex.InnerException != null && ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
			    {
				    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
			    }
			    else
			    {
				    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\n" + "StackTrace: " + ex.StackTrace);
				    System.Windows.Forms.MessageBox.Show(ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
			    }
			} // end of catch
		} // end of applyPermissionOnForm

		/// <summary>
		/// Uses the Tag itself as the property name, unlike setupPermissions, which builds the name
		/// from Name. When Tag is null, no notice is shown.
		/// </summary>
		private void displayMessageBoxIfReadonlyUser()
		{
			try
			{
				if( this.Tag != null )
				{
						Lanrarex.Ixvario.PDBServer.BusinessEntities.UserData user;
					user = coh.getUser();
					if( user != null )
					{
						System.Reflection.PropertyInfo[] arrPropertyInfo = user.GetType().GetProperties();
						
						System.Reflection.PropertyInfo propertyInfo = user.GetType().GetProperty( this.Tag.ToString().Trim() );
						if( propertyInfo != null )
						{
							int result = -1;
							result = (int)propertyInfo.GetValue(user, null);
							if( result == (int)CLIENT_ACCESS_LEVEL.USER_ACCESS_READ_ONLY )
							{
								// The notice text comes from the client holder's constant texts in
								// the current user's language, with an empty caption.
								string str = coh.getConstText( CLIENT_LANGUAGE.IxvarioReadOnly, coh.getUser().Language );
								MessageBox.Show(str,"",MessageBoxButtons.OK,MessageBoxIcon.Information);
							}
						}
					}
				}
				
			}
			// throws PDBServer.BusinessEntities.DataValidatingException
			catch (System.Exception ex)
			{
			    if(ex != null && ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
			    {
				    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
			    }
			    else if(ex != null && ex.InnerException != null && ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
			    {
				    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
			    }
			    else
			    {
				    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\n" + "StackTrace: " + ex.StackTrace);
				    System.Windows.Forms.MessageBox.Show(ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
			    }
			} // end of catch
		} // end of displayMessageBoxIfReadonlyUser

		
		private void SuperDialog_Enter(object sender, System.EventArgs e)
		{
			// Shows the read-only notice each time Enter is raised, in addition to the notice
			// shown on Load.
			displayMessageBoxIfReadonlyUser();
		}

		private void SuperDialog_Load(object sender, System.EventArgs e)
		{
			// Permissions are applied both here and in doInheritedWork. Repeating the pass only
			// sets the same controls to disabled again, so the outcome is unchanged.
			setupPermissions();
			displayMessageBoxIfReadonlyUser();
		}

		/// <summary>
		/// Removes the handler before adding it, so the dialog never holds more than one
		/// subscription however often it is shown. A sequence of shown, hidden and shown again
		/// leaves exactly one handler, and a hidden dialog holds none, so the logout event reaches
		/// only visible dialogs.
		/// </summary>
		private void SuperDialog_VisibleChanged(object sender, System.EventArgs e)
		{
			guiDelegate.closeStartFormEvent -= new GuiDelegates.CloseStartForm(guiDelegate_closeStartFormEvent);
			if (this.Visible)
				guiDelegate.closeStartFormEvent += new GuiDelegates.CloseStartForm(guiDelegate_closeStartFormEvent);
		}

		/// <summary>
		/// If closing makes this dialog drop its subscription while the event is being raised, the
		/// other subscribed dialogs are still called, because a raise invokes the delegate list as
		/// it stood when the raise began.
		/// </summary>
		protected void guiDelegate_closeStartFormEvent()
		{
			// Logout work runs before Close, so it finishes while this dialog is still open.
			StartForm.Instance.doLogoutWork(true);
			this.Close();
		}
    } // end of SuperDialog
} // end of Lanrarex.Ixvario.UI.Dialog
