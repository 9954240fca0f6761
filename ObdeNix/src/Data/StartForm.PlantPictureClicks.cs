/*
 * Routes left-button releases on the plant overview panel to the scales, components or mill-silo
 * views, using fixed pixel rectangles picked by plant type; the LM and OIL regions first read a
 * permission value from the user by reflection. Before a view switch, any grid edit on the active
 * user control is cancelled. The same form part also fills localized label texts, sets tooltip
 * timing, sets the window title and starts the progress bar when the form becomes visible, wraps
 * the process-view index through 1 to 5, and raises a commit event matched to the type of the
 * active control. These pieces share the coh holder, the guiDelegate event hub and hashLanguage,
 * which setupLanguageOnLabels loads before it applies it to the panels.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Function;
using Lanrarex.Ixvario.UI.Util;

namespace Lanrarex.Ixvario.UI.Data
{
	public partial class StartForm : System.Windows.Forms.Form
	{
        /// <summary>
        /// Hit tests use the client coordinates in MouseEventArgs with inclusive bounds, and the
        /// else-if chains mean the first matching region wins. For example, an LM click at (500,
        /// 300) lies in 475..595 by 220..360 and opens the scales. Clicks that match no region, and
        /// non-left buttons inside a region, do nothing.
        /// </summary>
        private void pnlPlantOverview_MouseUp(object sender, MouseEventArgs e)
        {
            // The timestamp is set before the user check and before any region test, so every
            // release on the panel updates LastUsed, even one that hits nothing.
            coh.LastUsed = DateTime.Now;
            try
            {
                // Without a logged-in user the whole handler is a no-op, so the later reflection
                // calls never run against a null user.
                UserData user = coh.getUser();
                if (user != null)
                {

                    // LM has three regions: a large scale area and two narrow component columns at
                    // the top, from 20 to 100 in Y.
                    if (coh.Plant_type == PLANT_TYPE.LM)
                    {
                        // Scale region for LM, 120 pixels wide by 140 high. A click at (475, 220)
                        // is still inside because both bounds are inclusive.
                        if (e.X >= 475 && e.X <= 595 && e.Y >= 220 && e.Y <= 360)
                        {
                            if (e.Button == MouseButtons.Left)
                            {
                                // The property is looked up by name at run time. If UserData has
                                // no public property called P_scalescc, GetProperty returns null
                                // and the click is silently ignored.
                                Lanrarex.Ixvario.PDBServer.BusinessEntities.UserData user1 = coh.getUser();
                                user1.GetType().GetProperties();
                                PropertyInfo p = user1.GetType().GetProperty("P_scalescc");

                                if (p != null)
                                {
                                    int p_scale = -1;
                                    // The boxed value is cast to int. A null value or one that
                                    // cannot be unboxed to int throws here, and the outer catch
                                    // logs it and shows it.
                                    p_scale = (int)p.GetValue(user1, null);

                                    // Only FORBIDDEN blocks the view. Any other permission value
                                    // falls through to the else branch and opens the scales.
                                    if (p_scale == (int)Lanrarex.Ixvario.UI.Util.PERMISSION.FORBIDDEN)
                                    {
                                        // The refusal text comes from the constant-text table in
                                        // the user's language and is shown with an empty caption.
                                        String str = coh.getConstText(CLIENT_LANGUAGE.NO_PERMISSION, coh.getUser().Language);
                                        MessageBox.Show(str, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                    else
                                    {
                                        // Edits on the current control's grids are cancelled
                                        // first, so a cell still in edit mode is dropped rather
                                        // than left open when showScales replaces the view.
                                        UserControl control1 = getActiveUserControl();
                                        if (control1 != null)
                                        {
                                            cancelAllEditOnGrids(control1);
                                        }

                                        showScales();
                                    }
                                }
                            }
                        }
                        else if (e.X >= 572 && e.X <= 608 && e.Y >= 20 && e.Y <= 100) // Alternativ Ingrediens
                        {
                            // Alternative-ingredient column for LM, 572..608 by 20..100. It shares
                            // the P_componentcc permission with the primary column.
                            if (e.Button == MouseButtons.Left)
                            {
                                Lanrarex.Ixvario.PDBServer.BusinessEntities.UserData user1 = coh.getUser();
                                user1.GetType().GetProperties();
                                PropertyInfo p = user1.GetType().GetProperty("P_componentcc");

                                if (p != null)
                                {
                                    int p_component = -1;
                                    p_component = (int)p.GetValue(user1, null);

                                    if (p_component == (int)Lanrarex.Ixvario.UI.Util.PERMISSION.FORBIDDEN)
                                    {
                                        String str = coh.getConstText(CLIENT_LANGUAGE.NO_PERMISSION, coh.getUser().Language);
                                        MessageBox.Show(str, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                    else
                                    {
                                        // This branch needs both flags. If showPrimaryComp is
                                        // false, a permitted click on the alternative column does
                                        // nothing, even when showAlternativeComp is true.
                                        if (showAlternativeComp && showPrimaryComp)
                                        {
                                            UserControl control1 = getActiveUserControl();
                                            if (control1 != null)
                                            {
                                                cancelAllEditOnGrids(control1);
                                            }

                                            showComponents();
                                        }
                                    }
                                }
                            }
                        }
                        else if (e.X >= 462 && e.X <= 498 && e.Y >= 20 && e.Y <= 100) // Primary Ingredient
                        {
                            // Primary-ingredient column for LM, 462..498 by 20..100. Clicks
                            // between 499 and 571 in X fall through both component tests.
                            if (e.Button == MouseButtons.Left)
                            {
                                Lanrarex.Ixvario.PDBServer.BusinessEntities.UserData user1 = coh.getUser();
                                user1.GetType().GetProperties();
                                PropertyInfo p = user1.GetType().GetProperty("P_componentcc");

                                if (p != null)
                                {
                                    int p_component = -1;
                                    p_component = (int)p.GetValue(user1, null);

                                    if (p_component == (int)Lanrarex.Ixvario.UI.Util.PERMISSION.FORBIDDEN)
                                    {
                                        String str = coh.getConstText(CLIENT_LANGUAGE.NO_PERMISSION, coh.getUser().Language);
                                        MessageBox.Show(str, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                    else
                                    {
                                        // Only showPrimaryComp is checked here, unlike the
                                        // alternative column, which also needs the primary flag.
                                        if (showPrimaryComp)
                                        {
                                            UserControl control1 = getActiveUserControl();
                                            if (control1 != null)
                                            {
                                                cancelAllEditOnGrids(control1);
                                            }

                                            showComponents();
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (coh.Plant_type == PLANT_TYPE.OIL)
                    {
                        // OIL has two stacked regions in the same X band, and both open the scales
                        // after the same P_scalescc check. Y from 221 to 243 matches neither, and
                        // Y = 220 belongs to this upper region.
                        if (e.X >= 475 && e.X <= 595 && e.Y >= 120 && e.Y <= 220) // Tank Overview
                        {
                            if (e.Button == MouseButtons.Left)
                            {
                                Lanrarex.Ixvario.PDBServer.BusinessEntities.UserData user1 = coh.getUser();
                                user1.GetType().GetProperties();
                                PropertyInfo p = user1.GetType().GetProperty("P_scalescc");

                                if (p != null)
                                {
                                    int p_scale = -1;
                                    p_scale = (int)p.GetValue(user1, null);

                                    if (p_scale == (int)Lanrarex.Ixvario.UI.Util.PERMISSION.FORBIDDEN)
                                    {
                                        String str = coh.getConstText(CLIENT_LANGUAGE.NO_PERMISSION, coh.getUser().Language);
                                        MessageBox.Show(str, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                    else
                                    {
                                        UserControl control1 = getActiveUserControl();
                                        if (control1 != null)
                                        {
                                            cancelAllEditOnGrids(control1);
                                        }

                                        showScales();
                                    }
                                }
                            }
                        }
                        else if (e.X >= 475 && e.X <= 595 && e.Y >= 244 && e.Y <= 394) // Scale Overview
                        {
                            // Lower OIL region, 244..394. Its behaviour is identical to the upper
                            // one, so the two are told apart only by position.
                            if (e.Button == MouseButtons.Left)
                            {
                                Lanrarex.Ixvario.PDBServer.BusinessEntities.UserData user1 = coh.getUser();
                                user1.GetType().GetProperties();
                                PropertyInfo p = user1.GetType().GetProperty("P_scalescc");

                                if (p != null)
                                {
                                    int p_scale = -1;
                                    p_scale = (int)p.GetValue(user1, null);

                                    if (p_scale == (int)Lanrarex.Ixvario.UI.Util.PERMISSION.FORBIDDEN)
                                    {
                                        String str = coh.getConstText(CLIENT_LANGUAGE.NO_PERMISSION, coh.getUser().Language);
                                        MessageBox.Show(str, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                    else
                                    {
                                        UserControl control1 = getActiveUserControl();
                                        if (control1 != null)
                                        {
                                            cancelAllEditOnGrids(control1);
                                        }

                                        showScales();
                                    }
                                }
                            }
                        }
                    }
                    else if (coh.Plant_type == PLANT_TYPE.FEED)
                    {
                        // No FEED region reads a permission property. This one calls
                        // toolMillSilo_Click with null sender and args, so that handler must
                        // tolerate nulls when reached this way.
                        if (e.X >= 750 && e.X <= 826 && e.Y >= 220 && e.Y <= 350) // Trough Silo
                        {
                            if (e.Button == MouseButtons.Left)
                            {
                                UserControl control1 = getActiveUserControl();
                                if (control1 != null)
                                {
                                    cancelAllEditOnGrids(control1);
                                }

                                toolMillSilo_Click(null, null);
                            }
                        }
                        else if (e.X >= 485 && e.X <= 585 && e.Y >= 295 && e.Y <= 345) // Mixer Undercontainer
                        {
                            // In FEED the visibility flag is tested before the button, the reverse
                            // of LM and OIL; the outcome is the same. The undercontainer band is
                            // 295..345, and a click at Y = 295 lands here because this test comes
                            // before the overcontainer one.
                            if (showHorizontalMixerUndercontainer)
                            {
                                if (e.Button == MouseButtons.Left)
                                {
                                    UserControl control1 = getActiveUserControl();
                                    if (control1 != null)
                                    {
                                        cancelAllEditOnGrids(control1);
                                    }

                                    showScales();
                                }
                            }
                        }
                        else if (e.X >= 485 && e.X <= 585 && e.Y >= 245 && e.Y <= 295) // Mixer Overcontainer
                        {
                            // Overcontainer band, 245..295. It opens the scales only when
                            // showHorizontalMixerOvercontainer is set.
                            if (showHorizontalMixerOvercontainer)
                            {
                                if (e.Button == MouseButtons.Left)
                                {
                                    UserControl control1 = getActiveUserControl();
                                    if (control1 != null)
                                    {
                                        cancelAllEditOnGrids(control1);
                                    }
                                    showScales();
                                }
                            }
                        }
                        else if (e.X >= 422 && e.X <= 498 && e.Y >= 20 && e.Y <= 150) // Primary Ingredient
                        {
                            // The FEED primary column is wider and taller than LM's, 422..498 by
                            // 20..150. It needs only showPrimaryComp.
                            if (showPrimaryComp)
                            {
                                if (e.Button == MouseButtons.Left)
                                {
                                    UserControl control1 = getActiveUserControl();
                                    if (control1 != null)
                                    {
                                        cancelAllEditOnGrids(control1);
                                    }
                                    showComponents();
                                }
                            }
                        }
                        else if (e.X >= 568 && e.X <= 644 && e.Y >= 20 && e.Y <= 150) // Alternativ Ingrediens
                        {
                            // The FEED alternative column, 568..644 by 20..150, needs only
                            // showAlternativeComp. Under LM, the alternative column also required
                            // showPrimaryComp.
                            if (showAlternativeComp)
                            {
                                if (e.Button == MouseButtons.Left)
                                {
                                    UserControl control1 = getActiveUserControl();
                                    if (control1 != null)
                                    {
                                        cancelAllEditOnGrids(control1);
                                    }

                                    showComponents();
                                }

                            }
                        }
                        else if (mill_path.IsVisible(e.X, e.Y))
                        {
                            // This fallback tests the point against mill_path's shape rather than
                            // a rectangle. A FEED click reaches it only when no rectangle above
                            // matched.
                            if (e.Button == MouseButtons.Left)
                            {
                                UserControl control1 = getActiveUserControl();
                                if (control1 != null)
                                {
                                    cancelAllEditOnGrids(control1);
                                }

                                showScales();
                            }
                        }
                    }
                }
			} 

			catch ( Exception Error ) 
			{ 
				// Every exception from the handler, including the reflection lookups and the int
				// cast, is logged with its stack trace and then shown to the user. Nothing is
				// rethrown to the event loop.
				GUI_Logger.Instance.logMessage( "Message: " + Error.Message + "\nStackTrace: " + Error.StackTrace );
				MessageBox.Show( Error.Message + " " + Error.StackTrace ); 
			} 
		}

		/// <summary>
		/// Pulls constant texts in the current user's language for the unit strings and the fixed
		/// labels, then loads the form-specific language table and applies it to six plant panels.
		/// With no user, getUser().Language throws on the first line and the catch shows only a
		/// stack trace, leaving every label unchanged.
		/// </summary>
		public void setupLanguageOnLabels() 
		{ 
			try 
			{
                // The unit texts are kept in the kg, sec and kgSec fields, not on labels, so they
                // hold whatever language was current when this last ran.
                kg = coh.getConstText(CLIENT_LANGUAGE.KILO_GRAM, ClientObjectHolder.Instance.getUser().Language);
                sec = coh.getConstText(CLIENT_LANGUAGE.SECONDS, ClientObjectHolder.Instance.getUser().Language);
                kgSec = coh.getConstText(CLIENT_LANGUAGE.KILOGRAM_PER_SECOND, ClientObjectHolder.Instance.getUser().Language);
                lblALTERNATIVE_COMPONENT.Text = coh.getConstText(CLIENT_LANGUAGE.ALTERNATIV_INGREDIENT, ClientObjectHolder.Instance.getUser().Language);

                lblPRIMARY_COMPONENT.Text = coh.getConstText(CLIENT_LANGUAGE.PRIMARY_INGREDIENT, ClientObjectHolder.Instance.getUser().Language);

                lblSATELLITTANK.Text = coh.getConstText(CLIENT_LANGUAGE.SATELLITE_TANK, ClientObjectHolder.Instance.getUser().Language);

                lblINTAKETANK.Text = coh.getConstText(CLIENT_LANGUAGE.INTAKE_TANK, ClientObjectHolder.Instance.getUser().Language);
                lblIntakeTankPCID.Text = coh.getConstText(CLIENT_LANGUAGE.PCID, ClientObjectHolder.Instance.getUser().Language);
                lblSatTankPCID.Text = coh.getConstText(CLIENT_LANGUAGE.PCID, ClientObjectHolder.Instance.getUser().Language);

                lblIntaketank_ScaleNo.Text = coh.getConstText(CLIENT_LANGUAGE.SCALE_NO, ClientObjectHolder.Instance.getUser().Language);
                lblIntaketankActual.Text = coh.getConstText(CLIENT_LANGUAGE.WEIGHT, ClientObjectHolder.Instance.getUser().Language);

                lblSatellittank_ScaleNo.Text = coh.getConstText(CLIENT_LANGUAGE.SATELLITE_TANK_SCALE_NO, ClientObjectHolder.Instance.getUser().Language);
                lblSatellittankActual.Text = coh.getConstText(CLIENT_LANGUAGE.SATELLITE_TANK_WEIGHT, ClientObjectHolder.Instance.getUser().Language);

                lblPrimaryNo.Text = coh.getConstText(CLIENT_LANGUAGE.INGREDIENT_NO, ClientObjectHolder.Instance.getUser().Language);
                lblPrimaryStock.Text = coh.getConstText(CLIENT_LANGUAGE.STOCK_NO, ClientObjectHolder.Instance.getUser().Language);
                lblPrimarySetpoint.Text = coh.getConstText(CLIENT_LANGUAGE.SETPOINT, ClientObjectHolder.Instance.getUser().Language);
                lblPrimaryActual.Text = coh.getConstText(CLIENT_LANGUAGE.ACTUAL, ClientObjectHolder.Instance.getUser().Language);

                lblAlternativeNo.Text = coh.getConstText(CLIENT_LANGUAGE.ALTERNATIVE_INGREDIENT_NO, ClientObjectHolder.Instance.getUser().Language);
                lblAlternativeStock.Text = coh.getConstText(CLIENT_LANGUAGE.ALTERNATIVE_STOCK_NO, ClientObjectHolder.Instance.getUser().Language);
                lblAlternativeSetpoint.Text = coh.getConstText(CLIENT_LANGUAGE.ALTERNATIVE_SETPOINT, ClientObjectHolder.Instance.getUser().Language);
                lblAlternativeActual.Text = coh.getConstText(CLIENT_LANGUAGE.ALTERNATIVE_ACTUAL, ClientObjectHolder.Instance.getUser().Language);

                lblTroughSektionNo.Text = coh.getConstText(CLIENT_LANGUAGE.SECTION_NO, ClientObjectHolder.Instance.getUser().Language);
                // The dual and single trough setpoint labels get the same SET_POINT_WEIGHT text,
                // as do the two actual labels below.
                lblTroughSetpointDual.Text = coh.getConstText(CLIENT_LANGUAGE.SET_POINT_WEIGHT, ClientObjectHolder.Instance.getUser().Language);

                lblTroughPenNo.Text = coh.getConstText(CLIENT_LANGUAGE.PEN_NO, ClientObjectHolder.Instance.getUser().Language);
                lblTroughSetpoint.Text = coh.getConstText(CLIENT_LANGUAGE.SET_POINT_WEIGHT, ClientObjectHolder.Instance.getUser().Language);
                lblTroughActualDual.Text = coh.getConstText(CLIENT_LANGUAGE.TROUGH_ACTUAL, ClientObjectHolder.Instance.getUser().Language);
                lblTroughActual.Text = coh.getConstText(CLIENT_LANGUAGE.TROUGH_ACTUAL, ClientObjectHolder.Instance.getUser().Language);

                lblMix.Text = coh.getConstText(CLIENT_LANGUAGE.MIX_NO, ClientObjectHolder.Instance.getUser().Language);
                lblScaleNoOnPlantOverview.Text = coh.getConstText(CLIENT_LANGUAGE.PLANT_OVERVIEW_SCALE_NO, ClientObjectHolder.Instance.getUser().Language);

                lblMixActual.Text = coh.getConstText(CLIENT_LANGUAGE.MIX_ACTUAL, ClientObjectHolder.Instance.getUser().Language);
                // One MIX_ACTUAL text is reused for three labels, so changing that constant
                // changes all of them together.
                lblMixActualLM_scale.Text = coh.getConstText(CLIENT_LANGUAGE.MIX_ACTUAL, ClientObjectHolder.Instance.getUser().Language);
                lblMixActualLM_tank.Text = coh.getConstText(CLIENT_LANGUAGE.MIX_ACTUAL, ClientObjectHolder.Instance.getUser().Language);
                lblFeedDistribuationRate.Text = coh.getConstText(CLIENT_LANGUAGE.FEED_DISTRIBUATION_RATE, ClientObjectHolder.Instance.getUser().Language);
                lblFeedDistribuationRateDual.Text = coh.getConstText(CLIENT_LANGUAGE.FEED_DISTRIBUATION_RATE, ClientObjectHolder.Instance.getUser().Language);

                lblHorisontalBlanderMixNo.Text = coh.getConstText(CLIENT_LANGUAGE.MIXER_MIX_NO, ClientObjectHolder.Instance.getUser().Language);
                lblHorisontalBlanderActualWeight.Text = coh.getConstText(CLIENT_LANGUAGE.ACTUAL_WEIGHT, ClientObjectHolder.Instance.getUser().Language);

                lblForbeholderMixNo.Text = coh.getConstText(CLIENT_LANGUAGE.MIXER_MIX_NO, ClientObjectHolder.Instance.getUser().Language);
                lblForbeholderActualWeight.Text = coh.getConstText(CLIENT_LANGUAGE.ACTUAL_WEIGHT, ClientObjectHolder.Instance.getUser().Language);

                lblFaerdigvaresiloNo.Text = coh.getConstText(CLIENT_LANGUAGE.SILO_NO, ClientObjectHolder.Instance.getUser().Language);
                lblFaerdigvareMixNo.Text = coh.getConstText(CLIENT_LANGUAGE.FINISHED_GOODS_MIX_NO, ClientObjectHolder.Instance.getUser().Language);
                lblFaerdigvareTimeLeft.Text = coh.getConstText(CLIENT_LANGUAGE.TIME_LEFT, ClientObjectHolder.Instance.getUser().Language);

                lblTransferFromBufferSilo.Text = coh.getConstText(CLIENT_LANGUAGE.TRANSFER_FROM_BUFFER_SILO, ClientObjectHolder.Instance.getUser().Language);

                // hashLanguage is keyed by this form's Name and must be loaded before the panel
                // calls below, because languageHelper reads it for every child control.
                hashLanguage = ClientObjectHolder.Instance.getLanguage(ClientObjectHolder.Instance.getUser().Language, this.Name);

                // The same helper runs for both plants' feed hopper, receiver and return outlet
                // panels, so their labels resolve to shared keys with the plant prefix removed.
                changeLanguageOnPanel(pnlPlant1Feedhopper);
                changeLanguageOnPanel(pnlPlant1Receiver);
                changeLanguageOnPanel(pnlPlant1ReturnOutlet);
                changeLanguageOnPanel(pnlPlant2Feedhopper);
                changeLanguageOnPanel(pnlPlant2Receiver);
                changeLanguageOnPanel(pnlPlant2ReturnOutlet);
            }
            catch (Exception Error)
            {
                GUI_Logger.Instance.logMessage("Message: " + Error.Message + "\nStackTrace: " + Error.StackTrace);
                // Unlike the mouse handler, only the stack trace is shown here, not the exception
                // message.
                System.Windows.Forms.MessageBox.Show(Error.StackTrace);
            }
        }
        
        /// <summary>
        /// Only direct children of the panel are visited; controls nested inside them are not
        /// translated. Any control whose name contains "_Value", such as lblPlant1Weight_Value, is
        /// skipped, so live value labels keep their text.
        /// </summary>
        private void changeLanguageOnPanel(Panel pnl)
        {
            foreach (Control c in pnl.Controls)
            {
                if (c.Name.IndexOf("_Value") == -1)
                    languageHelper(c);
            }
        }
        /// <summary>
        /// The text is replaced only when the derived key exists in hashLanguage; otherwise the
        /// control keeps its current text. A stored value that is not a string makes the cast throw
        /// into the caller's catch.
        /// </summary>
        private void languageHelper(Control control)
        {
            string name = getControlName(control);
            if (hashLanguage.ContainsKey(name))
            {
                control.Text = (string)hashLanguage[name];
            }
        }

        /// <summary>
        /// TrimEnd removes any run of trailing '1', '2' or '3' characters, then the plant prefixes
        /// are removed. Example: "lblPlant2Speed1" becomes "lblPlant2Speed" and then "Speed". Edge
        /// case: the name "lblPlant1" alone trims to "lblPlant", which no longer matches either
        /// prefix.
        /// </summary>
        private string getControlName(Control control)
        {
            string name = control.Name.TrimEnd('1', '2', '3');
            name = name.Replace("lblPlant1", "").Replace("lblPlant2", "");
            return name;
        }

        /// <summary>
        /// The delays are in milliseconds: a tooltip appears after 0.1 s, stays 8 s and takes 0.3 s
        /// to move to another control. ShowAlways lets tooltips appear even when the form is not
        /// the active window.
        /// </summary>
        private void setupToolTip()
        {
            try
            {
                tt.AutoPopDelay = 8000;
                tt.InitialDelay = 100;
                tt.ReshowDelay = 300;
                tt.ShowAlways = true;
            }
            catch (Exception Error)
            {
                GUI_Logger.Instance.logMessage("Message: " + Error.Message + "\nStackTrace: " + Error.StackTrace);
                System.Windows.Forms.MessageBox.Show(Error.StackTrace);
            }
        }

        /// <summary>
        /// Hiding the form stops its timers. Showing it again does not restart them here.
        /// </summary>
        private void StartForm_VisibleChanged(object sender, EventArgs e)
        {
            if (!Visible)
                stopTimers();
        }
		/// <summary>
		/// Calls the base method, which raises VisibleChanged for subscribers, and then, when the
		/// form is shown with a user logged in, sets the window title and starts the progress bar.
		/// Failures are written to the console only, with no log entry or message box.
		/// </summary>
		protected override void OnVisibleChanged(EventArgs e)
		{
            System.Console.WriteLine(Visible);
            try
            {
                // The base call runs first, so VisibleChanged subscribers see the change before
                // the title is rewritten.
                base.OnVisibleChanged(e);
                //start progress bar if this is called after login is finished
                if (this.Visible && coh != null && coh.getUser() != null)
                {
                    // setting form title
                    if (coh.Plant_type == PLANT_TYPE.ALTFOR)
                    {
                        // The title format is "ObdeNix v.<ProductVersion> - <plant text> -
                        // <PC_ID>(<FARM_ID>)"; for example, PC_ID "PC3" and FARM_ID "12" end it
                        // with "PC3(12)". It is set on TopLevelControl, so a hosted form titles
                        // its outer window.
                        this.TopLevelControl.Text = "ObdeNix v." + Application.ProductVersion + " - " + coh.getConstText(CLIENT_LANGUAGE.ALT_FOR, coh.getUser().Language) + " - " + coh.PC_ID + "(" + coh.FARM_ID + ")";
                    }
                    else if (coh.Plant_type == PLANT_TYPE.LM)
                    {
                        this.TopLevelControl.Text = "ObdeNix v." + Application.ProductVersion + " - " + coh.getConstText(CLIENT_LANGUAGE.LM, coh.getUser().Language) + " - " + coh.PC_ID + "(" + coh.FARM_ID + ")";
                    }
                    else if (coh.Plant_type == PLANT_TYPE.OIL)
                    {
                        this.TopLevelControl.Text = "ObdeNix v." + Application.ProductVersion + " - " + coh.getConstText(CLIENT_LANGUAGE.OIL, coh.getUser().Language) + " - " + coh.PC_ID + "(" + coh.FARM_ID + ")";
                    }
                    else if (coh.Plant_type == PLANT_TYPE.FEED)
                    {
                        this.TopLevelControl.Text = "ObdeNix v." + Application.ProductVersion + " - " + coh.getConstText(CLIENT_LANGUAGE.FEED_PLANT, coh.getUser().Language) + " - " + coh.PC_ID + "(" + coh.FARM_ID + ")";
                    }
                    else if (coh.Plant_type == PLANT_TYPE.GRAIN)
                    {
                        this.TopLevelControl.Text = "ObdeNix v." + Application.ProductVersion + " - " + coh.getConstText(CLIENT_LANGUAGE.GRAIN, coh.getUser().Language) + " - " + coh.PC_ID + "(" + coh.FARM_ID + ")";
                    }
                    else if (coh.Plant_type == PLANT_TYPE.WEIGHT)
                    {
                        // The weight station title omits PC_ID and ends with " - (<FARM_ID>)"
                        // instead.
                        this.TopLevelControl.Text = "ObdeNix v." + Application.ProductVersion + " - " + coh.getConstText(CLIENT_LANGUAGE.WEIGHT_STATION, coh.getUser().Language) + " - (" + coh.FARM_ID + ")";
                    }

                    // The progress bar starts for any logged-in show, even for a plant type that
                    // matched no branch above and so left the title unchanged.
                    guiDelegate.callStartStopProgressBarEvent(1);
                }

                
            }
            catch (Exception err)
            {
                Console.WriteLine(err.StackTrace);
            }
		}

        /// <summary>
        /// Moves the view index forward through a ring of 1 to 5: 3 gives 4, and 5 wraps to 1.
        /// Values outside the ring are not clamped, so 0 gives 1 and 7 gives 8. The -1 default is
        /// returned only when reading coh throws.
        /// </summary>
        private int getNextProcessView()
        {
            int nextView = -1;
            try
            {
                int activeView = coh.ActiveTabOnStartForm;

                if (activeView == 5)
                {
                    nextView = 1;
                }
                else
                {
                    nextView = activeView + 1;
                }
            }
            catch (Exception Error)
            {
                GUI_Logger.Instance.logMessage("Message: " + Error.Message + "\nStackTrace: " + Error.StackTrace);
                System.Windows.Forms.MessageBox.Show(Error.StackTrace);
            }
            return nextView;
        }

        /// <summary>
        /// Moves the view index backward through the same ring: 1 wraps to 5, and 4 gives 3. An
        /// active view of 0 yields -1, the same value the failure path returns, so callers cannot
        /// tell the two apart.
        /// </summary>
        private int getPreviousProcessView()
        {
            int nextView = -1;
            try
            {
                int activeView = coh.ActiveTabOnStartForm;

                if (activeView == 1)
                {
                    nextView = 5;
                }
                else
                {
                    nextView = activeView - 1;
                }
            }
            catch (Exception Error)
            {
                GUI_Logger.Instance.logMessage("Message: " + Error.Message + "\nStackTrace: " + Error.StackTrace);
                System.Windows.Forms.MessageBox.Show(Error.StackTrace);
            }
            return nextView;
        }



        /// <summary>
        /// Maps the active user control's type to a commit kind and raises it through guiDelegate,
        /// so the matching control can commit its pending input. The is-tests run in order and the
        /// first match wins. A null control, or any type not listed, raises nothing.
        /// </summary>
        private void commitAnyActiveControlBeforeContinue()
        {
            try
            {
                UserControl activeControl = getActiveUserControl();

                if (activeControl != null)
                {
                    if (activeControl is Lanrarex.Ixvario.UI.Data.SectionCC)
                    {
                        guiDelegate.call_commitAnyActiveControlEvent(COMMIT_ANY_ACTIVE_CONTROL_TYPE.SECTION);
                    }
                    else if (activeControl is Lanrarex.Ixvario.UI.Data.MixesCC)
                    {
                        guiDelegate.call_commitAnyActiveControlEvent(COMMIT_ANY_ACTIVE_CONTROL_TYPE.MIX);
                    }
                    else if (activeControl is Lanrarex.Ixvario.UI.Data.CurvesCC)
                    {
                        guiDelegate.call_commitAnyActiveControlEvent(COMMIT_ANY_ACTIVE_CONTROL_TYPE.CURVE);
                    }
                    else if (activeControl is Lanrarex.Ixvario.UI.Data.ProgramProcessesCC)
                    {
                        guiDelegate.call_commitAnyActiveControlEvent(COMMIT_ANY_ACTIVE_CONTROL_TYPE.PROGRAMPROCESS);
                    }
                    else if (activeControl is Lanrarex.Ixvario.UI.Data.ManuelCC)
                    {
                        guiDelegate.call_commitAnyActiveControlEvent(COMMIT_ANY_ACTIVE_CONTROL_TYPE.MANUAL_OPERATION);
                    }
                    else if (activeControl is Lanrarex.Ixvario.UI.Function.TaringOfScaleCC)
                    {
                        guiDelegate.call_commitAnyActiveControlEvent(COMMIT_ANY_ACTIVE_CONTROL_TYPE.TARING_OF_SCALE);
                    }
                    else if (activeControl is Lanrarex.Ixvario.UI.Data.ScalesCC)
                    {
                        guiDelegate.call_commitAnyActiveControlEvent(COMMIT_ANY_ACTIVE_CONTROL_TYPE.SCALE);
                    }
                }
            }
            catch (Exception Error)
            {
                GUI_Logger.Instance.logMessage("Message: " + Error.Message + "\nStackTrace: " + Error.StackTrace);
                // As in the other helpers, only the stack trace is shown. Whatever the commit
                // event handlers throw while being raised is caught here.
                System.Windows.Forms.MessageBox.Show(Error.StackTrace);
            }

        }
    }
}
