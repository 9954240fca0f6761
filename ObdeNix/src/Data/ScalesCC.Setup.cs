/*
 * Loads a scale settings control and keeps it in step with the plant's state. setData is the entry
 * point: it picks help pages by plant type, sets localized label text, shows the current operation
 * mode, subscribes to the shared GUI events, and fills the scale combo box, text fields and check
 * boxes. OnVisibleChanged stops listening for scale updates and mode changes while the control is
 * hidden. When the control is shown again, it reapplies user rights and chooses focus.
 * setStatusMode copies one localized mode name into four operation-mode text boxes. It marshals to
 * the UI thread where needed, because it can also run when the operation mode changes.
 */
using System;
using System.Reflection;
using System.Collections;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Janus.Windows.UI;
using Janus.Windows.GridEX.EditControls;

using ChartFX.WinForms;
using Xceed.SmartUI;
using Xceed.SmartUI.Win32;
using Xceed.SmartUI.Controls.DatePicker;
using Xceed.SmartUI.Controls.MaskedEdit;
using Xceed.SmartUI.Util;
using Xceed.SmartUI.Controls.ButtonControl;
using Xceed.SmartUI.Controls.GroupBox;

using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using BusinessEntities = Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Util;
using Lanrarex.Ixvario.UI;


namespace Lanrarex.Ixvario.UI.Data
{
	public partial class ScalesCC : SuperCC
	{
		#region Methodes

		/// <summary>
		/// Initializes the whole control and must run before the control is used, since it creates
		/// methodInvoker and subscribes the event handlers. The steps run in a fixed order: help,
		/// invoker, PC type, cursor, inherited work, labels, mode text, event hookup, then the
		/// scale data. Any exception from any step stops the remaining steps and goes to the catch
		/// below.
		/// </summary>
		public void setData()
		{
			try
			{
                setupHelpProvider();

                // Wraps buildGridInvoker in a MethodInvoker and keeps it in a field, so other
                // members of the class can invoke grid building later as a delegate.
                methodInvoker = new MethodInvoker(buildGridInvoker);

                setupPCType();




                // Puts back the normal pointer before the longer setup steps that follow.
                this.Cursor = Cursors.Default;

				doInheritedWork();
				setupLanguageOnLabels();
				// Shows the operation mode as it stands now, so the text boxes are filled before
				// any mode-change event arrives.
				setStatusMode();

                // Hooks the mode-change and scale-update handlers onto guiDelegate.
                // OnVisibleChanged removes these two when the control is hidden. The commit
                // handler on the GuiDelegates singleton is not removed there.
                guiDelegate.operationModeChangedEvent += new Util.GuiDelegates.OperationModeChangedDelegate(guiDelegate_operationModeChangedEvent);
                guiDelegate.scaleUpdateEvent += new GuiDelegates.ScaleUpdateDelegate(guiDelegate_scaleUpdateEvent);
                GuiDelegates.Instance.commitAnyActiveControlEvent += new GuiDelegates.CommitAnyActiveControlDelegate(Instance_commitAnyActiveControlEvent);

				// Builds the scale combo box first, then fetches the scale object, then fills the
				// text fields and check boxes with its values.
				buildScaleComboBox();
				getScaleObj();
                setTextFields();
                setCheckBoxes();
				}
			catch (Exception ex)
			{
				// Validation errors are shown through the translated-message path. This happens
				// both when the exception is itself a DataValidatingException and when one is
				// wrapped as its InnerException; in both cases the outer exception is passed.
				if (ex != null && ex is BusinessEntities.DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else if (ex != null && ex.InnerException != null && ex.InnerException is BusinessEntities.DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else
				{
					// Any other failure is written to the GUI log with its message and stack
					// trace, then shown to the user in a modal error box.
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
            finally
            {
                // Runs whether or not setup threw. It clears the text-changed flag after the
                // fields have been filled programmatically, so the loaded values start out as
                // unchanged.
                globalTextChanged = false;
            }
        }

        /// <summary>
        /// Reacts to the control being shown or hidden. It does nothing beyond the base call until
        /// the start form has finished loading, so early visibility changes during startup are
        /// ignored.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            try
            {
                
                // The base call comes first, so the standard VisibleChanged event is raised before
                // the subscriptions and focus are changed here.
                base.OnVisibleChanged(e);
                if (coh.StartFormIsLoaded)
                {
                    if (!this.Visible)
                    {
                        // Unsubscribing with a new delegate instance works because C# delegate
                        // removal matches on target object and method. The handlers registered in
                        // setData are removed, so the hidden control no longer reacts to scale
                        // updates or mode changes.
                        guiDelegate.scaleUpdateEvent -= new GuiDelegates.ScaleUpdateDelegate(guiDelegate_scaleUpdateEvent);
                        guiDelegate.operationModeChangedEvent -= new Util.GuiDelegates.OperationModeChangedDelegate(guiDelegate_operationModeChangedEvent);
                    }
                    else
                    {
                        // User rights are rechecked each time the control becomes visible. This
                        // covers both the standard and the mill copies of the boost-limit field,
                        // since the logged-in user may have changed while the control was hidden.
                        checkUserRights(txtMillBoostLimit);
                        checkUserRights(txtMillBoostLimit_Mill);
                        // Focus goes to the mill scale combo box only for mill plants. Every
                        // other plant type focuses panel3.
                        if (coh.Plant_type != PLANT_TYPE.MILL)
                        {
                            panel3.Focus();
                        }
                        else
                        {
                            cbScaleNo_Mill.Focus();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Same handling as in setData: validation errors, direct or wrapped, get the
                // translated message; anything else is logged and shown in an error box.
                if (ex != null && ex is BusinessEntities.DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else if (ex != null && ex.InnerException != null && ex.InnerException is BusinessEntities.DataValidatingException)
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
        /// Sets context help by plant type. Dry-feed plants get one page for the whole control and
        /// their own set of group boxes. Every other plant type gets a different page and the
        /// standard group boxes. Both sets exist on the control, so only the boxes for the current
        /// plant type get help.
        /// </summary>
        private void setupHelpProvider()
        {
            if (coh.Plant_type == PLANT_TYPE.DRY_FEED)
            {
                // The keyword set on the control itself gives F1 help for any area not covered by
                // one of the group boxes below.
                helpProvider1.SetHelpKeyword(this, "Vægtopfyldningsanlæg_2.htm");
                // Each group box takes three calls: enable help, set the page name as keyword, and
                // set HelpNavigator.Topic. With Topic, the keyword is used as the page to open
                // within the provider's help file.
                helpProvider1.SetShowHelp(gbDFRunningMode, true);
                helpProvider1.SetHelpKeyword(gbDFRunningMode, "Driftstatus.htm");
                helpProvider1.SetHelpNavigator(gbDFRunningMode, HelpNavigator.Topic);

                helpProvider1.SetShowHelp(gbDFFunctionCodes, true);
                helpProvider1.SetHelpKeyword(gbDFFunctionCodes, "Funktionskoder.htm");
                helpProvider1.SetHelpNavigator(gbDFFunctionCodes, HelpNavigator.Topic);

                // The second function-code box points to the same page as the first, so F1 in
                // either one opens the same topic.
                helpProvider1.SetShowHelp(gbDFFunctionCodes2, true);
                helpProvider1.SetHelpKeyword(gbDFFunctionCodes2, "Funktionskoder.htm");
                helpProvider1.SetHelpNavigator(gbDFFunctionCodes2, HelpNavigator.Topic);

                helpProvider1.SetShowHelp(gbDFFlowControl, true);
                helpProvider1.SetHelpKeyword(gbDFFlowControl, "Flowkontrol.htm");
                helpProvider1.SetHelpNavigator(gbDFFlowControl, HelpNavigator.Topic);

                helpProvider1.SetShowHelp(gbDFControlQuantities, true);
                helpProvider1.SetHelpKeyword(gbDFControlQuantities, "Kontrolmængder.htm");
                helpProvider1.SetHelpNavigator(gbDFControlQuantities, HelpNavigator.Topic);

                helpProvider1.SetShowHelp(gbDFSubcontainer1, true);
                helpProvider1.SetHelpKeyword(gbDFSubcontainer1, "Underbeholder1.htm");
                helpProvider1.SetHelpNavigator(gbDFSubcontainer1, HelpNavigator.Topic);

                helpProvider1.SetShowHelp(gbDFSubcontainer2, true);
                helpProvider1.SetHelpKeyword(gbDFSubcontainer2, "Underbeholder2.htm");
                helpProvider1.SetHelpNavigator(gbDFSubcontainer2, HelpNavigator.Topic);

                helpProvider1.SetShowHelp(gbDFDeliveryPlant1, true);
                helpProvider1.SetHelpKeyword(gbDFDeliveryPlant1, "Opfyldningsanlæg1.htm");
                helpProvider1.SetHelpNavigator(gbDFDeliveryPlant1, HelpNavigator.Topic);

                helpProvider1.SetShowHelp(gbDFDeliveryPlant2, true);
                helpProvider1.SetHelpKeyword(gbDFDeliveryPlant2, "Opfyldningsanlæg2.htm");
                helpProvider1.SetHelpNavigator(gbDFDeliveryPlant2, HelpNavigator.Topic);
            }
            else
            {
                // Non-dry-feed plants, mill plants included, use this branch. It covers run mode,
                // flow control, control quantity and function codes.
                helpProvider1.SetHelpKeyword(this, "Vægte2.htm");
                helpProvider1.SetShowHelp(gbRunmode, true);
                helpProvider1.SetHelpKeyword(gbRunmode, "Driftstatus.htm");
                helpProvider1.SetHelpNavigator(gbRunmode, HelpNavigator.Topic);

                helpProvider1.SetShowHelp(gbFlowControl, true);
                helpProvider1.SetHelpKeyword(gbFlowControl, "Flowkontrol.htm");
                helpProvider1.SetHelpNavigator(gbFlowControl, HelpNavigator.Topic);

                helpProvider1.SetShowHelp(gbControlQuantity, true);
                helpProvider1.SetHelpKeyword(gbControlQuantity, "Kontrolmængder.htm");
                helpProvider1.SetHelpNavigator(gbControlQuantity, HelpNavigator.Topic);

                helpProvider1.SetShowHelp(gbFunctionCodes, true);
                helpProvider1.SetHelpKeyword(gbFunctionCodes, "Funktionskoder.htm");
                helpProvider1.SetHelpNavigator(gbFunctionCodes, HelpNavigator.Topic);
            }
        }

        #region Set Language on GUI Labels - Initialization

        /// <summary>
        /// Sets the text of every unit and caption label from the language table for the current
        /// user's language. It fills the standard, the _Mill and the DF copies every time, whatever
        /// the plant type, so all layouts are ready. Public, so it can be called again to refresh
        /// the text.
        /// </summary>
        public void setupLanguageOnLabels()
		{
			try
			{
				// Each call looks up the user again through ClientObjectHolder.Instance, so the
				// language used is the user's language at the moment of the call. Labels sharing a
				// unit, such as the several kilogram labels, get the same constant.
				lblKiloGramSec1.Text = coh.getConstText(CLIENT_LANGUAGE.UNIT_NAME_KG_SEC, ClientObjectHolder.Instance.getUser().Language); 
				lblKiloGramSec2.Text = coh.getConstText(CLIENT_LANGUAGE.UNIT_NAME_KG_SEC, ClientObjectHolder.Instance.getUser().Language); 
				lblGram1.Text = coh.getConstText(CLIENT_LANGUAGE.UNIT_NAME_G, ClientObjectHolder.Instance.getUser().Language); 
				lblGram2.Text = coh.getConstText(CLIENT_LANGUAGE.UNIT_NAME_G, ClientObjectHolder.Instance.getUser().Language); 
				lblGram3.Text = coh.getConstText(CLIENT_LANGUAGE.UNIT_NAME_G, ClientObjectHolder.Instance.getUser().Language); 
				lblKg1.Text = coh.getConstText(CLIENT_LANGUAGE.UNIT_NAME_KG, ClientObjectHolder.Instance.getUser().Language); 
				lblKg2.Text = coh.getConstText(CLIENT_LANGUAGE.UNIT_NAME_KG, ClientObjectHolder.Instance.getUser().Language); 
				lblKg3.Text = coh.getConstText(CLIENT_LANGUAGE.UNIT_NAME_KG, ClientObjectHolder.Instance.getUser().Language); 
				lblKg5.Text = coh.getConstText(CLIENT_LANGUAGE.UNIT_NAME_KG, ClientObjectHolder.Instance.getUser().Language); 
				lblKg6.Text = coh.getConstText(CLIENT_LANGUAGE.UNIT_NAME_KG, ClientObjectHolder.Instance.getUser().Language); 
				lblKg7.Text = coh.getConstText(CLIENT_LANGUAGE.UNIT_NAME_KG, ClientObjectHolder.Instance.getUser().Language); 
				lblKg8.Text = coh.getConstText(CLIENT_LANGUAGE.UNIT_NAME_KG, ClientObjectHolder.Instance.getUser().Language); 
				lblKg9.Text = coh.getConstText(CLIENT_LANGUAGE.UNIT_NAME_KG, ClientObjectHolder.Instance.getUser().Language); 
				lblKg10.Text = coh.getConstText(CLIENT_LANGUAGE.UNIT_NAME_KG, ClientObjectHolder.Instance.getUser().Language); 
                lblKg11.Text = coh.getConstText(CLIENT_LANGUAGE.UNIT_NAME_KG, ClientObjectHolder.Instance.getUser().Language); 
                lblSec1.Text = coh.getConstText(CLIENT_LANGUAGE.UNIT_NAME_SEC, ClientObjectHolder.Instance.getUser().Language); 
				lblSec2.Text = coh.getConstText(CLIENT_LANGUAGE.UNIT_NAME_SEC, ClientObjectHolder.Instance.getUser().Language); 
				lblSec3.Text = coh.getConstText(CLIENT_LANGUAGE.UNIT_NAME_SEC, ClientObjectHolder.Instance.getUser().Language); 
				lblSec4.Text = coh.getConstText(CLIENT_LANGUAGE.UNIT_NAME_SEC, ClientObjectHolder.Instance.getUser().Language); 
				lblSec6.Text = coh.getConstText(CLIENT_LANGUAGE.UNIT_NAME_SEC, ClientObjectHolder.Instance.getUser().Language); 
				lblSec7.Text = coh.getConstText(CLIENT_LANGUAGE.UNIT_NAME_SEC, ClientObjectHolder.Instance.getUser().Language); 
                lblSec8.Text = coh.getConstText(CLIENT_LANGUAGE.UNIT_NAME_SEC, ClientObjectHolder.Instance.getUser().Language); 
				lblSec9.Text = coh.getConstText(CLIENT_LANGUAGE.UNIT_NAME_SEC, ClientObjectHolder.Instance.getUser().Language); 
				lblSec10.Text = coh.getConstText(CLIENT_LANGUAGE.UNIT_NAME_SEC, ClientObjectHolder.Instance.getUser().Language); 
				lblSec11.Text = coh.getConstText(CLIENT_LANGUAGE.UNIT_NAME_SEC, ClientObjectHolder.Instance.getUser().Language); 
				lblSec12.Text = coh.getConstText(CLIENT_LANGUAGE.UNIT_NAME_SEC, ClientObjectHolder.Instance.getUser().Language); 
				lblSec14.Text = coh.getConstText(CLIENT_LANGUAGE.UNIT_NAME_SEC, ClientObjectHolder.Instance.getUser().Language); 
				lblSec15.Text = coh.getConstText(CLIENT_LANGUAGE.UNIT_NAME_SEC, ClientObjectHolder.Instance.getUser().Language); 
				lblMin.Text = coh.getConstText(CLIENT_LANGUAGE.UNIT_NAME_MIN, ClientObjectHolder.Instance.getUser().Language); 
				lblKgPrSec1.Text = coh.getConstText(CLIENT_LANGUAGE.UNIT_NAME_KG_P_SEC, ClientObjectHolder.Instance.getUser().Language); 
				lblKgPrSec2.Text = coh.getConstText(CLIENT_LANGUAGE.UNIT_NAME_KG_P_SEC, ClientObjectHolder.Instance.getUser().Language); 
				lblKgPrSec3.Text = coh.getConstText(CLIENT_LANGUAGE.UNIT_NAME_KG_P_SEC, ClientObjectHolder.Instance.getUser().Language);

                // The captions from here on use the SCALES2 text constants rather than unit names.
                // The _Mill block below repeats the same constants for the mill layout's own
                // labels.
                lblMillSetpoint.Text = coh.getConstText(CLIENT_LANGUAGE.SCALES2_LblMillSetpoint, ClientObjectHolder.Instance.getUser().Language);
                lblActualMillPower.Text = coh.getConstText(CLIENT_LANGUAGE.SCALES2_LblActualMillPower, ClientObjectHolder.Instance.getUser().Language);
                lblMaximumDeviationMill.Text = coh.getConstText(CLIENT_LANGUAGE.SCALES2_LblMaximumDeviationMill, ClientObjectHolder.Instance.getUser().Language);
                lblMillBoostLimit.Text = coh.getConstText(CLIENT_LANGUAGE.SCALES2_LblMillBoostLimit, ClientObjectHolder.Instance.getUser().Language);
                lblComponentIntakeSpeed.Text = coh.getConstText(CLIENT_LANGUAGE.SCALES2_LblComponentIntakeSpeed, ClientObjectHolder.Instance.getUser().Language);
                lblComponentAnalogChangeFactor.Text = coh.getConstText(CLIENT_LANGUAGE.SCALES2_LblComponentAnalogChangeFactor, ClientObjectHolder.Instance.getUser().Language);
                lblAmp1.Text = coh.getConstText(CLIENT_LANGUAGE.SCALES2_LblAmp, ClientObjectHolder.Instance.getUser().Language);
                lblAmp2.Text = coh.getConstText(CLIENT_LANGUAGE.SCALES2_LblAmp, ClientObjectHolder.Instance.getUser().Language);
                lblAmp3.Text = coh.getConstText(CLIENT_LANGUAGE.SCALES2_LblAmp, ClientObjectHolder.Instance.getUser().Language);
                lblAmp4.Text = coh.getConstText(CLIENT_LANGUAGE.SCALES2_LblAmp, ClientObjectHolder.Instance.getUser().Language);

                lblMillSetpoint_Mill.Text = coh.getConstText(CLIENT_LANGUAGE.SCALES2_LblMillSetpoint, ClientObjectHolder.Instance.getUser().Language);
                lblActualMillPower_Mill.Text = coh.getConstText(CLIENT_LANGUAGE.SCALES2_LblActualMillPower, ClientObjectHolder.Instance.getUser().Language);
                lblMaximumDeviationMill_Mill.Text = coh.getConstText(CLIENT_LANGUAGE.SCALES2_LblMaximumDeviationMill, ClientObjectHolder.Instance.getUser().Language);
                lblMillBoostLimit_Mill.Text = coh.getConstText(CLIENT_LANGUAGE.SCALES2_LblMillBoostLimit, ClientObjectHolder.Instance.getUser().Language);
                lblComponentIntakeSpeed_Mill.Text = coh.getConstText(CLIENT_LANGUAGE.SCALES2_LblComponentIntakeSpeed, ClientObjectHolder.Instance.getUser().Language);
                lblComponentAnalogChangeFactor_Mill.Text = coh.getConstText(CLIENT_LANGUAGE.SCALES2_LblComponentAnalogChangeFactor, ClientObjectHolder.Instance.getUser().Language);
                lblAmp1_Mill.Text = coh.getConstText(CLIENT_LANGUAGE.SCALES2_LblAmp, ClientObjectHolder.Instance.getUser().Language);
                lblAmp2_Mill.Text = coh.getConstText(CLIENT_LANGUAGE.SCALES2_LblAmp, ClientObjectHolder.Instance.getUser().Language);
                lblAmp3_Mill.Text = coh.getConstText(CLIENT_LANGUAGE.SCALES2_LblAmp, ClientObjectHolder.Instance.getUser().Language);
                lblAmp4_Mill.Text = coh.getConstText(CLIENT_LANGUAGE.SCALES2_LblAmp, ClientObjectHolder.Instance.getUser().Language);

                // The DF labels belong to the dry-feed layout and only take kilogram and second
                // units.
                lblDFKg1.Text = coh.getConstText(CLIENT_LANGUAGE.UNIT_NAME_KG, ClientObjectHolder.Instance.getUser().Language);
                lblDFKg2.Text = coh.getConstText(CLIENT_LANGUAGE.UNIT_NAME_KG, ClientObjectHolder.Instance.getUser().Language);
                lblDFKg3.Text = coh.getConstText(CLIENT_LANGUAGE.UNIT_NAME_KG, ClientObjectHolder.Instance.getUser().Language);
                lblDFKg4.Text = coh.getConstText(CLIENT_LANGUAGE.UNIT_NAME_KG, ClientObjectHolder.Instance.getUser().Language);
                lblDFSec1.Text = coh.getConstText(CLIENT_LANGUAGE.UNIT_NAME_SEC, ClientObjectHolder.Instance.getUser().Language);
                lblDFSec2.Text = coh.getConstText(CLIENT_LANGUAGE.UNIT_NAME_SEC, ClientObjectHolder.Instance.getUser().Language);
                lblDFSec3.Text = coh.getConstText(CLIENT_LANGUAGE.UNIT_NAME_SEC, ClientObjectHolder.Instance.getUser().Language);
                lblDFSec4.Text = coh.getConstText(CLIENT_LANGUAGE.UNIT_NAME_SEC, ClientObjectHolder.Instance.getUser().Language);
			}
			catch (Exception ex)
			{
				// A lookup failure aborts the remaining label assignments. Labels already set keep
				// their new text; the rest keep their designer text.
				if (ex != null && ex is BusinessEntities.DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else if (ex != null && ex.InnerException != null && ex.InnerException is BusinessEntities.DataValidatingException)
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

		#region Colors on Status Labels, Operation Mode

		/// <summary>
		/// Reads the current operation mode once. It fetches the language table keyed by the user's
		/// language and this control's ToString(), then writes the localized name of the matching
		/// mode button into the general, liquid-minerals, mill and dry-feed mode text boxes.
		/// </summary>
		private void setStatusMode()
		{
            // The mode is read once at the start, so all four text boxes show the same mode even
            // if it changes while this method runs.
            OperationMode operationModeNow = coh.getOperationMode();

                Hashtable ht = coh.getLanguage(coh.getUser().Language, this.ToString());

                // With no language table for this control, the method returns and the text boxes
                // keep whatever they showed before.
                if (ht == null)
                    return;

                // Only AUTO, MANUAL and STOP are handled. Any other mode value falls through all
                // three branches and leaves the text unchanged.
                if (operationModeNow == OperationMode.AUTO)
                {
                    // The table is keyed by control name. For example, when the mode is AUTO, the
                    // entry stored under btnAuto's Name becomes the text of all four boxes.
                    if (ht.ContainsKey(btnAuto.Name))
                    {
                        // InvokeRequired is true when the caller is not on the thread that created
                        // the text box, for example when a mode-change event arrives from another
                        // thread. Invoke then runs the assignment on the UI thread and waits for
                        // it. Each text box is checked on its own.
                        if (txtOperationMode.InvokeRequired)
                        {
                            txtOperationMode.Invoke(
                                new MethodInvoker(delegate() { txtOperationMode.Text = (string)ht[btnAuto.Name]; }));
                        }
                        else
                        {
                            txtOperationMode.Text = (string)ht[btnAuto.Name];
                        }

                        if (txtLiquidMineralsOperationMode.InvokeRequired)
                        {
                            txtLiquidMineralsOperationMode.Invoke(
                                new MethodInvoker(delegate() { txtLiquidMineralsOperationMode.Text = (string)ht[btnAuto.Name]; }));
                        }
                        else
                        {
                            txtLiquidMineralsOperationMode.Text = (string)ht[btnAuto.Name];
                        }

                        if (txtMillOperationMode.InvokeRequired)
                        {
                            txtMillOperationMode.Invoke(
                                new MethodInvoker(delegate() { txtMillOperationMode.Text = (string)ht[btnAuto.Name]; }));
                        }
                        else
                        {
                            txtMillOperationMode.Text = (string)ht[btnAuto.Name];
                        }

                        if (txtDFOperationMode.InvokeRequired)
                        {
                            txtDFOperationMode.Invoke(
                                new MethodInvoker(delegate() { txtDFOperationMode.Text = (string)ht[btnAuto.Name]; }));
                        }
                        else
                        {
                            txtDFOperationMode.Text = (string)ht[btnAuto.Name];
                        }
                    }
                }
                else if (operationModeNow == OperationMode.MANUAL)
                {
                    // In MANUAL mode, the text written comes from the entry stored under
                    // btnManual's Name.
                    if (ht.ContainsKey(btnAuto.Name))
                    {
                        // Same pattern as the AUTO branch: direct assignment on the UI thread,
                        // otherwise a synchronous Invoke.
                        if (txtOperationMode.InvokeRequired)
                        {
                            txtOperationMode.Invoke(
                                new MethodInvoker(delegate() { txtOperationMode.Text = (string)ht[btnManual.Name]; }));
                        }
                        else
                        {
                            txtOperationMode.Text = (string)ht[btnManual.Name];
                        }

                        if (txtLiquidMineralsOperationMode.InvokeRequired)
                        {
                            txtLiquidMineralsOperationMode.Invoke(
                                new MethodInvoker(delegate() { txtLiquidMineralsOperationMode.Text = (string)ht[btnManual.Name]; }));
                        }
                        else
                        {
                            txtLiquidMineralsOperationMode.Text = (string)ht[btnManual.Name];
                        }

                        if (txtMillOperationMode.InvokeRequired)
                        {
                            txtMillOperationMode.Invoke(
                                new MethodInvoker(delegate() { txtMillOperationMode.Text = (string)ht[btnManual.Name]; }));
                        }
                        else
                        {
                            txtMillOperationMode.Text = (string)ht[btnManual.Name];
                        }

                        if (txtDFOperationMode.InvokeRequired)
                        {
                            txtDFOperationMode.Invoke(
                                new MethodInvoker(delegate() { txtDFOperationMode.Text = (string)ht[btnManual.Name]; }));
                        }
                        else
                        {
                            txtDFOperationMode.Text = (string)ht[btnManual.Name];
                        }

                    }
                }
                else if (operationModeNow == OperationMode.STOP)
                {
                    // In STOP mode, the text written comes from the entry stored under btnStop's
                    // Name.
                    if (ht.ContainsKey(btnAuto.Name))
                    {
                        if (txtOperationMode.InvokeRequired)
                        {
                            txtOperationMode.Invoke(
                                new MethodInvoker(delegate() { txtOperationMode.Text = (string)ht[btnStop.Name]; }));
                        }
                        else
                        {
                            txtOperationMode.Text = (string)ht[btnStop.Name];
                        }

                        if (txtLiquidMineralsOperationMode.InvokeRequired)
                        {
                            txtLiquidMineralsOperationMode.Invoke(
                                new MethodInvoker(delegate() { txtLiquidMineralsOperationMode.Text = (string)ht[btnStop.Name]; }));
                        }
                        else
                        {
                            txtLiquidMineralsOperationMode.Text = (string)ht[btnStop.Name];
                        }

                        if (txtMillOperationMode.InvokeRequired)
                        {
                            txtMillOperationMode.Invoke(
                                new MethodInvoker(delegate() { txtMillOperationMode.Text = (string)ht[btnStop.Name]; }));
                        }
                        else
                        {
                            txtMillOperationMode.Text = (string)ht[btnStop.Name];
                        }

                        // The dry-feed mode box is updated as well, even though only one plant
                        // layout is shown, so it stays current if that layout is used.
                        if (txtDFOperationMode.InvokeRequired)
                        {
                            txtDFOperationMode.Invoke(
                                new MethodInvoker(delegate() { txtDFOperationMode.Text = (string)ht[btnStop.Name]; }));
                        }
                        else
                        {
                            txtDFOperationMode.Text = (string)ht[btnStop.Name];
                        }

                    }
                }
		}

		#endregion

		#endregion
	}
}
