/*
 * Enables, disables and shows the main form's menu items, toolbar tools and content panels.
 * setupMenuItemPermissions walks the main menu three levels deep. Each item's Tag names a property
 * on the current user object, and the int access mask read from it by reflection decides the
 * item's state. It then gates the toolbar through setupToolBarLanguagePermissions, or on FARM
 * plants enables every tool. The other methods set visibility for a fixed list of items, hide
 * every content panel, or set visibility across the whole toolbar and menu. All of them share coh,
 * mainMenu and smartToolBar1, and each catches and logs its own exceptions.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.ToolBar;
using Xceed.SmartUI.Controls.MenuBar;
using Xceed.SmartUI.UIStyle;
using Lanrarex.Ixvario.UI.Util;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Function;
using MenuItem = Xceed.SmartUI.Controls.MenuBar.MenuItem;

namespace Lanrarex.Ixvario.UI.Data
{
    /// <summary>
    /// StartForm A Windows.Forms.Form consists of a
    ///	1) ObdeNix Navigation bar (MenuBar) (Write to log etc.)
    ///	2) Featurbar (ToolBar) Menu and buttons for all features in ObdeNix.
    ///	3) StatusBar in the Bottom (Shows Plant Type and Plant Number)
    /// </summary>
    public partial class StartForm : Form
    {
        //This Methods setup the Permissions of the users Read, Update etc.
        public void setupMenuItemPermissions()
        {
            // Any exception here, such as a Tag that is not a string or a mask property whose
            // value is not a boxed int, stops the walk; items already handled keep their new state
            // and the rest keep their old one.
            try
            {
                UserData user = coh.getUser();
                // Tags are matched against public property names of the user's runtime type, so a
                // menu item's Tag only has an effect if such a property exists and returns an int.
                Type _type = user.GetType();
                PropertyInfo[] _propInfo = _type.GetProperties();
                //UserMask use
                lock (mainMenu)
                {
                    // Only MainMenuItem entries are examined; anything else in mainMenu.Items is
                    // passed over untouched.
                    foreach (object item in mainMenu.Items)
                    {
                        if (item is MainMenuItem)
                        {
                            if (((MainMenuItem)item).Tag != null)
                            {
                                // The Tag is trimmed before lookup so surrounding spaces don't
                                // break the match; GetProperty matches case-sensitively and
                                // returns null for no match, which leaves the item as it was.
                                PropertyInfo maskPropertyInfo = _type.GetProperty(((string)((MainMenuItem)item).Tag).Trim());
                                if (maskPropertyInfo != null)
                                {
                                    int mask = -1;

                                    mask = (int)maskPropertyInfo.GetValue(user, null);

                                    // The mask gives three outcomes: NONE disables, any value
                                    // other than NONE or READ enables and paints the text black,
                                    // and READ changes nothing, so a READ item keeps whatever
                                    // Enabled and ForeColor it had before this call.
                                    if (mask == (int)UserAccessMask.NONE)
                                    {
                                        ((MainMenuItem)item).Enabled = false;
                                    }
                                    else if (mask != (int)UserAccessMask.READ)
                                    {
                                        ((MainMenuItem)item).Enabled = true;
                                        ((MainMenuItem)item).ForeColor = System.Drawing.Color.Black;
                                    }
                                }
                            }
                            // The foreach casts every child to MenuItem, so a child of any other
                            // type raises InvalidCastException and ends the whole method through
                            // the catch below.
                            foreach (MenuItem _menuItem in ((MainMenuItem)item).Items)
                            {
                                // Help index and About are excluded from the mask checks here, but
                                // the PopupMenuItem block further down still runs for them because
                                // it sits outside this condition.
                                if (_menuItem.Key != miHelpIndex.Key && _menuItem.Key != miAbout.Key)
                                {
                                    bool farmMenuItem = false;
                                    // On FARM plants these four section and input/output items are
                                    // forced enabled with no mask check, and neither their own
                                    // tags nor their children are evaluated in this block.
                                    if (coh.Plant_type == PLANT_TYPE.FARM)
                                    {
                                        if (_menuItem == miSections || _menuItem == miSectionsPrint || _menuItem == miInputOutputSettings || _menuItem == miInputOutputSettingsPrint)
                                        {
                                            _menuItem.Enabled = true;
                                            farmMenuItem = true;
                                        }
                                    }
                                    if (!farmMenuItem)
                                    {
                                        if (_menuItem.Tag != null)
                                        {
                                            PropertyInfo maskPropertyInfo = _type.GetProperty(((string)_menuItem.Tag).Trim());
                                            if (maskPropertyInfo != null)
                                            {
                                                Int32 mask = -1;

                                                mask = (int)maskPropertyInfo.GetValue(user, null);

                                                if (mask == (Int32)UserAccessMask.NONE)
                                                {
                                                    // Same three-way rule as the top level: for example
                                                    // a mask equal to NONE disables the item, while a
                                                    // READ mask leaves it enabled or disabled exactly as
                                                    // before.
                                                    _menuItem.Enabled = false;
                                                }
                                                else if (mask != (Int32)UserAccessMask.READ)
                                                {
                                                    _menuItem.Enabled = true;
                                                    _menuItem.ForeColor = System.Drawing.Color.Black;
                                                }
                                            }
                                        }

                                        //lav menu item check:
                                        if (_menuItem.Items.Count > 0)
                                        {
                                            // Children are checked here for any item that has
                                            // them, not only for popup items, so popup children
                                            // can be evaluated again by the block below with the
                                            // same result.
                                            foreach (MenuItem _subitem in _menuItem.Items)
                                            {
                                                if (_subitem.Key != miHelpIndex.Key && _subitem.Key != miAbout.Key)
                                                {
                                                    // A null Tag stays null after the cast and the child
                                                    // is skipped; a Tag of another type throws and is
                                                    // caught at the end.
                                                    string subitemTag = ((string)_subitem.Tag);
                                                    if (subitemTag != null)
                                                    {
                                                        PropertyInfo submaskPropertyInfo = _type.GetProperty(subitemTag.Trim());
                                                        if (submaskPropertyInfo != null)
                                                        {
                                                            Int32 mask = -1;

                                                            mask = (int)submaskPropertyInfo.GetValue(user, null);

                                                            if (mask == (Int32)UserAccessMask.NONE)
                                                            {
                                                                _subitem.Enabled = false;
                                                            }
                                                            else if (mask != (Int32)UserAccessMask.READ)
                                                            {
                                                                _subitem.Enabled = true;
                                                                _subitem.ForeColor = System.Drawing.Color.Black;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                // Popup children get the same mask rule again, this time including
                                // those under farm items and under Help or About, which the block
                                // above skipped; only the children of miTaring are left out here.
                                if (_menuItem is PopupMenuItem)
                                {
                                    //lav menu item check: der bruges de samme permissions som på den enkelte ikke på hele gruppen
                                    if (_menuItem.Key != miTaring.Key)
                                    {
                                        foreach (MenuItem _subitem in _menuItem.Items)
                                        {
                                            string subitemTag = ((string)_subitem.Tag);
                                            if (subitemTag !=null)
                                            {
                                                PropertyInfo submaskPropertyInfo = _type.GetProperty(subitemTag.Trim());
                                                if (submaskPropertyInfo != null)
                                                {
                                                    Int32 mask = -1;

                                                    mask = (int)submaskPropertyInfo.GetValue(user, null);

                                                    if (mask == (Int32)UserAccessMask.NONE)
                                                    {
                                                        _subitem.Enabled = false;
                                                    }
                                                    else if (mask != (Int32)UserAccessMask.READ)
                                                    {
                                                        _subitem.Enabled = true;
                                                        _subitem.ForeColor = System.Drawing.Color.Black;
                                                    }
                                                }
                                            }
                                        }
                                    } 
                                }

                                //set opretmenu
                                if (coh.getUser().UserId ==0 || coh.getUser().UserId ==1)
                                {
                                    // The Users item is enabled only for user ids 0 and 1 and
                                    // disabled for every other id. It is reset after each
                                    // second-level item, so whatever the mask loops set for
                                    // miUsers, this id check decides its final state.
                                    miUsers.Enabled = true;
                                }else
                                {
                                    miUsers.Enabled = false;
                                }
                                
                                // Print is enabled while walking the menu; on non-FARM plants the
                                // toolbar pass that follows may disable it again if its Tag maps
                                // to a NONE mask.
                                toolPrint.Enabled = true;
                            }

                        }

                    }
                    // The toolbar pass runs while the mainMenu lock is still held, so
                    // setupToolBarLanguagePermissions takes the smartToolBar1 lock nested inside
                    // it.
                    if (coh.Plant_type != PLANT_TYPE.FARM)
                    {
                        setupToolBarLanguagePermissions();
                    }
                    else
                    {
                        lock (smartToolBar1)
                        {
                            // FARM plants skip all toolbar masks: every Tool is enabled, whatever
                            // its Tag.
                            foreach (object item in smartToolBar1.Items)
                            {
                                if (item is Tool)
                                {
                                    ((Tool)item).Enabled = true;
                                }
                            }
                        }

                    }
                }

            }
            catch (Exception e)
            {
                // After logging, the stack trace is shown to the user, and the menu is left in
                // whatever partly updated state it reached.
                GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                MessageBox.Show(e.StackTrace);
            }
        }

        //This Methods setup the Permissions of the users Read, Update etc.
        public void setupToolBarLanguagePermissions()
        {
            try
            {
                // The user is read again from coh, so a user change between calls is picked up
                // here as well as in setupMenuItemPermissions.
                UserData user = coh.getUser();

                Type _type2 = user.GetType();
                //ToolBar use
                lock (smartToolBar1)
                {
                    foreach (object item in smartToolBar1.Items)
                    {
                        if (item is Tool)
                        {
                            if (((Tool)item).Tag != null)
                            {
                                // The two arrow tools are never touched by the mask rule and keep
                                // their current Enabled state.
                                if(((Tool)item).Tag.ToString()!="toolLeftArrow" && ((Tool)item).Tag.ToString()!="toolRightArrow")
                                {
                                    // Unlike the ToString comparisons above, this line casts the
                                    // Tag to string, so a non-string Tag throws and ends the
                                    // toolbar pass.
                                    PropertyInfo maskPropertyInfo2 = _type2.GetProperty(((string)((Tool)item).Tag).Trim());
                                    if (maskPropertyInfo2 != null)
                                    {
                                        Int32 mask = -1;
                                        mask = (int)maskPropertyInfo2.GetValue(user, null);
                                        // Tools follow a two-way rule, unlike menu items: NONE
                                        // disables, and every other mask, READ included, enables;
                                        // ForeColor is never changed.
                                        if (mask == (Int32)UserAccessMask.NONE)
                                        {
                                            // The arrow tags are already excluded by the outer
                                            // check, so in effect only the liquid minerals
                                            // component combo box is spared from being disabled on
                                            // a NONE mask.
                                            if (((Tool)item).Tag.ToString() != "toolRightArrow" && ((Tool)item).Tag.ToString() != "toolLeftArrow" && ((Tool)item).Tag.ToString() != "comboBoxToolLiquidMineralsComponentNo")
                                            {
                                                ((Tool)item).Enabled = false;
                                            }
                                        }
                                        else
                                        {
                                            ((Tool)item).Enabled = true;
                                        }
                                    }
                                    
                                }

                            }
                            else
                            {
                                // Untagged tools are not permission-controlled: toolFarmOverview
                                // is always enabled and every other untagged tool is disabled, for
                                // example an untagged navigation button.
                                if (((Tool)item).Key == "toolFarmOverview")
                                {
                                    ((Tool)item).Enabled = true;
                                }
                                else
                                {
                                    ((Tool)item).Enabled = false;
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception e)
            {
                // Errors are logged and the stack trace is shown; tools processed before the
                // failure keep their new state.
                GUI_Logger.Instance.logMessage(
                "Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                MessageBox.Show(e.StackTrace);
            }
        }

        //This Method shows all the menues and toolbar
        private void showAllToolBarAndMenuBars()
        {
            try
            {
                // Layout is suspended so the many visibility and location changes below cause a
                // single relayout; the finally block resumes it even if a step throws, so layout
                // never stays suspended.
                this.SuspendLayout();
                //SmartItem
                
                miProgramProcessesPrint.Visible = true;
                // Each menu item, tool and status bar control in this fixed list is made visible;
                // items not named here keep their current visibility.
                miContentsOfTankPrint.Visible = true;
                
                miSectionsPrint.Visible = true;
                miPipeCircuitsPrint.Visible = true;
                miPensPrint.Visible = true; 
                miFeedingValves.Visible = true;
                miMixes.Visible = true;
                miMixesPrint.Visible = true;
                miCurves.Visible = true;
                miCurvesPrint.Visible = true;
                
                toolMixes.Visible = true;
                toolCurves.Visible = true;

                miProgramlineOverview.Visible = true;

                miTaring.Visible = true;

                miTaringOfSection.Visible = true;

                miTaskSchedule.Visible = true;

                miExpectConsumptionOfMix.Visible = true;

                miExpectCriticalStockOfMix.Visible = true;

                miExpectConsumptionOfComp.Visible = true;

                miExpectCriticalStockOfComp.Visible = true;

                miBack.Visible = true;

                toolMillSilo.Visible = true;

                miComponentPerSection.Visible = true;

                miComponentPerSectionPrint.Visible = true;

                toolContentsOfTank.Visible = true;

                toolTimes.Visible = true;

                miTimes.Visible = true;

                miContentsOfTank.Visible = true;

                toolContainerBatch.Visible = true;

                toolPen.Visible = true;
                toolPipeCircuits.Visible = true;
                toolSections.Visible = true;
                //MenuItem
                
                
                miPens.Visible = true;
                miPipeCircuits.Visible = true;
                miSections.Visible = true;
                miPlantSetup.Visible = true;
                miProgramProcesses.Visible = true;
                toolProgramProcesses.Visible = true;

                txtStatusBarScaleName.Visible = true;
                lblStatusBarScaleName.Visible = true;

                txtActualWeigthTank1.Visible = true;
                lblActualWeigthTank1.Visible = true;
                btnProcess1.Visible = true;

                // The tank 1 label shows "1" at x=464, and its text box sits 16 pixels to the
                // right at x=480, one pixel higher at y=48.
                lblActualWeigthTank1.Text = "1";
                lblActualWeigthTank1.Location = new Point(464, 49);
                txtActualWeigthTank1.Location = new Point(464 + 16, 48);

                // Tank 3 uses the same layout shifted 208 pixels right: label at 464+208=672 and
                // text box at 480+208=688, keeping the 16 pixel gap.
                lblActualWeigthTank3.Location = new Point(464 + 208, 49);
                txtActualWeigthTank3.Location = new Point(480 + 208, 48);

                // The kg unit text is cached in the user's language; it reads the user through
                // ClientObjectHolder.Instance rather than coh.
                kg = coh.getConstText(CLIENT_LANGUAGE.kg, ClientObjectHolder.Instance.getUser().Language);

            }
            catch (Exception e)
            {
                // Unlike the other methods, this one only logs and shows no message box, so a
                // failure here is silent to the user.
                GUI_Logger.Instance.logMessage(
                "Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
            }
            finally
            {
                this.ResumeLayout(true);
            }

        }

        /// <summary>
        /// Hides every content panel, one after another, so that the caller can then show a single
        /// one. The first call that throws, for example on a null field, stops the sequence, and
        /// the panels after it stay as they were.
        /// </summary>
        private void hideAllCustomControls()
        {
            //hide all panels 
            try
            {
                penCC1.Hide();
                sectionCC1.Hide();
                pipesCC1.Hide();
                componentCC1.Hide();
                siloCC1.Hide();
                mixesCC1.Hide();
                curvesCC1.Hide();
                logProgramProcess1.Hide();
                scalesCC1.Hide();
                scaleContentsCC1.Hide();
                logEvents1.Hide();
                logOrders1.Hide();
                referencesCC1.Hide();
                clockCC1.Hide();
                userDataCC1.Hide();
                userDataSettingsCC1.Hide();
                taringOfScaleCC1.Hide();
                plantSetupCC1.Hide();
                inputOutputCC1.Hide();
                backupCC1.Hide();
                programProcessesCC1.Hide();
                feedingValveCC.Hide();
                manuelCC.Hide();
                generelSettingsCC.Hide();
                containerBatchCC.Hide();
                farmOverviewCC1.Hide();
                componentPerSectionCC.Hide();
                programLineOverview.Hide();
                taringOfSectionCC.Hide();
                taskScheduleCC.Hide();
                

                expectConsumptionOfCompCC.Hide();
                expectConsumptionOfMixCC.Hide();
                expectCriticalStockOfCompCC.Hide();
                expectCriticalStockOfMixCC.Hide();
                millSilo.Hide();
                mpOutlet.Hide();
                sectionSiloCC.Hide();

                feedhopperCC.Hide();
                backgroundRefillParamsCC.Hide();
                activeDeliveryCC.Hide();
                deliveryPlantOutletCC.Hide();
                df_MixSiloCC.Hide();

                taringOfFeedhopperCC.Hide();

                
                v_IOCC.Hide();

                v_SystemParametersCC.Hide();

                v_CombinationCC.Hide();

                v_LevelCC.Hide();

                v_AlarmSettingsCC.Hide();

                v_ServiceCC.Hide();
                
                v_TemperatureCurveCC.Hide();

                v_HumidityCurveCC.Hide();

                v_MinimumVentCC.Hide();

                v_SprinklingCC.Hide();

                v_CoolingCC.Hide();

                v_PressureCC.Hide();

                v_ExtraSystemCC.Hide();

                v_AnimalCC.Hide();

                v_CenterSetupCC.Hide();
                
                v_HistoryTemperatureCC.Hide();

                v_HistoryHumidityCC.Hide();


                v_HistoryAlarmEventCC.Hide();

                v_ModeSettingsCC.Hide();

                v_Climate2zoneCC.Hide();

                v_CentralExhaustSystemPressureCC.Hide();

                v_CentralExhaust_RelyCC.Hide();
                v_CalibrateAnalogOutCC.Hide();
                v_CentralExhaust_CalibrateAnalogOutCC.Hide();
                

            }
            catch (Exception e)
            {
                GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                MessageBox.Show(e.StackTrace);
            }
        }

        /// <summary>
        /// Sets Visible on every Tool and on menu items down to the third level; third-level
        /// children are reached only under PopupMenuItem entries.
        /// </summary>
        private void showHideAllMenuItems(Control c, bool show)
        {
            try
            {
                lock (smartToolBar1)
                {
                    // The toolbar lock is released before the menu lock is taken, so this method
                    // never holds both at once.
                    foreach (object item in smartToolBar1.Items)
                    {
                        if (item is Tool)
                        {
                            ((Tool)item).Visible = show;
                        }
                    }
                }
                
                
                lock (mainMenu)
                {
                    foreach (object item in mainMenu.Items)
                    {
                        if (item is MainMenuItem)
                        {
                            ((MainMenuItem)item).Visible = show;
                            // Second-level items are cast to MenuItem by the foreach, so a child
                            // of another type throws and leaves the remaining menu items
                            // unchanged.
                            foreach (MenuItem _menuItem in ((MainMenuItem)item).Items)
                            {
                                _menuItem.Visible = show;
                                if (_menuItem is PopupMenuItem)
                                {
                                    foreach (MenuItem _subitem in _menuItem.Items)
                                    {
                                        _subitem.Visible = show;
                                    }
                                }
                            }
                            

                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Errors are logged and the stack trace is shown; the toolbar may already be
                // updated while the menu is only partly updated.
                GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                MessageBox.Show(e.StackTrace);
            }
        }
    }//slut class
}//slut namespace
