/*
 * Turns plant status messages into the trough labels and gives the plant drawing hover tooltips
 * and cursor changes. Three handlers take an OperationMessage for different feeding steps and
 * write setpoint, actual, pen and, during distribution, section and secondary values into labels,
 * treating -1 (or 0 for the section) as "no value". The mouse handler matches the pointer against
 * fixed pixel rectangles for the current plant type. It sets one tooltip per visit using the
 * shared toolTipOff flag and clears it when the pointer reaches empty space. All methods read the
 * form's show flags, so what appears depends on the plant layout.
 */
using System;
using System.Windows.Forms;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Util;

namespace Lanrarex.Ixvario.UI.Data
{
    public partial class StartForm : Form
    {
        #region openAndClose procedure

        /// <summary>
        /// Shows the trough's setpoint, actual weight and pen while a tank is being emptied. A
        /// value of -1 in any field means "no value" and clears that label rather than printing -1.
        /// </summary>
        private void programLineStatusTankEmptying(OperationMessage operationMessage)
        {
            // Any exception is logged and swallowed, so a bad message leaves the labels as they
            // were instead of stopping the caller.
            try
            {
                // A null message changes nothing, so the labels keep whatever the previous message
                // put there.
                if (operationMessage != null)
                {
                    // The trough labels are only written when the feeding pipe circuit is drawn.
                    // Otherwise they are left untouched.
                    if (showPipeCircuitForFeeding)
                    {
                        // Only the exact value -1 counts as missing. Any other number, including
                        // other negatives, is printed, so a setpoint of -2 would show as "-2"
                        // followed by the unit text.
                        if (operationMessage.SetPoint != -1)
                        {
                            // Weights get the unit text held in kg appended after a space. For
                            // example, a setpoint of 250 becomes "250 " followed by that unit.
                            lblTroughSetpoint_value.Text = operationMessage.SetPoint.ToString() + " " + kg;
                        }
                        else
                        {
                            // The label is blanked rather than left alone, so a message without a
                            // setpoint removes a setpoint shown by an earlier message.
                            lblTroughSetpoint_value.Text = "";
                        }

                        // Each field is tested on its own, so one message can fill the setpoint
                        // and blank the actual, or the other way round.
                        if (operationMessage.Actual != -1)
                        {
                            lblTroughActual_value.Text = operationMessage.Actual.ToString() + " " + kg;
                        }
                        else
                        {
                            lblTroughActual_value.Text = "";
                        }

                        // The pen number is printed bare, with no unit appended, so a PenId of 12
                        // shows as "12".
                        if (operationMessage.PenId != -1)
                        {
                            lblTroughPenNo_value.Text = operationMessage.PenId.ToString();
                        }
                        else
                        {
                            lblTroughPenNo_value.Text = "";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The log entry holds the exception message and, after a line break, the stack
                // trace. No dialog is shown here, unlike the mouse handler further down.
                GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
            }
        }

        /// <summary>
        /// During recirculation only the pen number is shown. Setpoint and actual are cleared
        /// whether or not they carry a value, so the trough weights from an earlier step do not
        /// stay on screen.
        /// </summary>
        private void programLineStatusRecirculation(OperationMessage operationMessage)
        {
            // The same log-and-continue handling as the tank emptying handler, so a failing
            // message leaves whatever labels were already written.
            try
            {
                // A null message skips all clearing too, so setpoint and actual from an earlier
                // step stay visible until a non-null message arrives.
                if (operationMessage != null)
                {
                    // When the feeding circuit is not drawn, the trough weights are not cleared
                    // either, so clearing depends on this flag as well as on the message.
                    if (showPipeCircuitForFeeding)
                    {
                        // Both branches give the same result. The -1 test is kept in the same
                        // shape as the other status handlers.
                        if (operationMessage.SetPoint != -1)
                        {
                            lblTroughSetpoint_value.Text = "";
                        }
                        else
                        {
                            lblTroughSetpoint_value.Text = "";
                        }

                        // Reading Actual here has no effect on the result, because both outcomes
                        // write an empty label.
                        if (operationMessage.Actual != -1)
                        {
                            lblTroughActual_value.Text = "";
                        }
                        else
                        {
                            lblTroughActual_value.Text = "";
                        }

                        // The pen uses the same -1 "no value" rule as in the other handlers.
                        if (operationMessage.PenId != -1)
                        {
                            // For example, a recirculation message with PenId 7 shows "7" in the
                            // pen label while both weight labels end up empty.
                            lblTroughPenNo_value.Text = operationMessage.PenId.ToString();
                        }
                        else
                        {
                            lblTroughPenNo_value.Text = "";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged the same way as the other status handlers, without showing a dialog.
                GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Shows the trough values during feed distribution. This is the only handler that also
        /// writes the section and the secondary (dual pipe) setpoint and actual.
        /// </summary>
        private void programLineStatusFeedDist(OperationMessage operationMessage)
        {
            try
            {
                if (operationMessage != null)
                {
                    if (showPipeCircuitForFeeding)
                    {
                        // Setpoint, actual and pen follow exactly the same rules as in the tank
                        // emptying handler, so the same message gives the same three trough labels
                        // in either step.
                        if (operationMessage.SetPoint != -1)
                        {
                            lblTroughSetpoint_value.Text = operationMessage.SetPoint.ToString() + " " + kg;
                        }
                        else
                        {
                            lblTroughSetpoint_value.Text = "";
                        }

                        if (operationMessage.Actual != -1)
                        {
                            lblTroughActual_value.Text = operationMessage.Actual.ToString() + " " + kg;
                        }
                        else
                        {
                            lblTroughActual_value.Text = "";
                        }

                        // The pen is written before the section. An exception from an earlier
                        // field would leave this and the following labels unchanged.
                        if (operationMessage.PenId != -1)
                        {
                            lblTroughPenNo_value.Text = operationMessage.PenId.ToString();
                        }
                        else
                        {
                            lblTroughPenNo_value.Text = "";
                        }

                        // The section uses 0 as "no value", not -1 like the other fields, so
                        // section 0 is never displayed.
                        if (operationMessage.SectionId != 0)
                        {
                            // For example, SectionId 4 shows "4". Because only 0 is tested, a
                            // SectionId of -1 is not treated as empty and would be printed as
                            // "-1".
                            lblTroughSektionNo_value.Text = operationMessage.SectionId.ToString();
                        }
                        else
                        {
                            // Section 0 blanks the label, so a section from an earlier message
                            // does not stay on screen.
                            lblTroughSektionNo_value.Text = "";
                        }
                    }
                    // The secondary labels need both the feeding circuit and the dual pipe layout.
                    // With a single pipe they are never written, so they keep their previous text.
                    if (showPipeCircuitForFeeding && showPipeCircuitForFeedingDualPipe)
                    {
                        // Secondary values use the -1 rule and the unit text the same way as the
                        // primary trough values.
                        if (operationMessage.SecondarySetPoint != -1)
                        {
                            lblTroughSetpointDual_value.Text = operationMessage.SecondarySetPoint.ToString() + " " + kg;
                        }
                        else
                        {
                            lblTroughSetpointDual_value.Text = "";
                        }

                        if (operationMessage.SecondaryActual != -1)
                        {
                            // For example, SecondaryActual 120 becomes "120 " followed by the unit
                            // text, while -1 blanks the dual actual label.
                            lblTroughActualDual_value.Text = operationMessage.SecondaryActual.ToString() + " " + kg;
                        }
                        else
                        {
                            lblTroughActualDual_value.Text = "";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged only. The primary labels written before the failure keep their new text.
                GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
            }
        }

        #endregion

        /// <summary>
        /// Hit-tests the mouse against fixed pixel rectangles on the plant drawing and sets a
        /// tooltip naming the part underneath. The coordinates belong to the drawing of each plant
        /// type, so they must change with the image.
        /// </summary>
        private void pnlPlantOverview_MouseMove(object sender, MouseEventArgs e)
        {
            // Any mouse movement counts as activity, even before the user check below, so hovering
            // keeps the session's last-used time fresh.
            coh.LastUsed = System.DateTime.Now;
            // With no logged-in user, no tooltip or cursor change happens at all.
            if (coh.getUser() != null)
            {
                // The whole hit test is guarded. Any exception is both logged and shown to the
                // user, unlike the status handlers, which only log.
                try
                {
                    // Coordinates are in pixels relative to the control that raised the event.
                    // Every rectangle below is in that same space, so the drawing must be shown
                    // unscaled and unshifted for the regions to line up.
                    int MouseY = e.Y;
                    int MouseX = e.X;
                    // Each plant type has its own layout. A plant type not listed here gets no
                    // tooltips and no cursor change.
                    switch (coh.Plant_type)
                    {                        
                        // Example: a pointer at (480, 50) falls inside x 462 to 498 and y 20 to
                        // 100, so it names the primary mill, but only when showPrimaryComp is set.
                        case PLANT_TYPE.SINGLEPATH:
                            // The else-if chain is first match wins. All bounds are inclusive, so
                            // a point on a shared edge belongs to whichever region is tested
                            // first. Reordering the chain can change which part a border pixel
                            // names.
                            if (MouseX >= 770 && MouseX <= 870 && MouseY >= 370 && MouseY <= 400)
                            {
                                // With the feeding circuit hidden, this region still matches and
                                // does nothing, so the pointer can sit here without any tooltip
                                // and without reaching the reset branch.
                                if (showPipeCircuitForFeeding)
                                {
                                    // toolTipOff makes SetToolTip run only once per visit. Moving
                                    // straight from one region into another without crossing empty
                                    // space keeps the first region's text, because the flag is
                                    // reset only in the final else.
                                    if (toolTipOff)
                                    {
                                        // The text comes from getConstText with a fixed key and
                                        // the language of the user from
                                        // ClientObjectHolder.Instance, so it follows that user's
                                        // language setting.
                                        tt.SetToolTip(this.pictureBoxPlantOverview, coh.getConstText(CLIENT_LANGUAGE.TT_Recirculation, Util.ClientObjectHolder.Instance.getUser().Language));
                                        toolTipOff = false;
                                    }
                                }
                            }
                            else if (MouseX >= 785 && MouseX <= 795 && MouseY >= 290 && MouseY <= 360)//bin
                            {
                                // Two flags are needed here: showTroughSensor and
                                // showPipeCircuitForFeeding. If either is off, the region matches
                                // silently.
                                if (showTroughSensor)
                                {
                                    if (showPipeCircuitForFeeding && toolTipOff)
                                    {
                                        tt.SetToolTip(this.pictureBoxPlantOverview, coh.getConstText(CLIENT_LANGUAGE.TT_Trough, Util.ClientObjectHolder.Instance.getUser().Language));
                                        toolTipOff = false;
                                    }
                                }
                            }
                            else if (MouseX >= 462 && MouseX <= 498 && MouseY >= 20 && MouseY <= 100)//mill zero side
                            {
                                // When showPrimaryComp is off, the cursor is left as it was and no
                                // tooltip is set, but the region still blocks the reset branch.
                                if (showPrimaryComp)
                                {
                                    // The hand cursor is set on entering a mill region but is only
                                    // reset to the default in the final else. Moving from here
                                    // into a region that does not set a cursor keeps the hand.
                                    this.Cursor = Cursors.Hand;
                                    if (toolTipOff)
                                    {
                                        // The key depends only on which rectangle matched, so the
                                        // pointer position picks the component text.
                                        tt.SetToolTip(this.pictureBoxPlantOverview, coh.getConstText(CLIENT_LANGUAGE.TT_PrimaryMill,
                                            Util.ClientObjectHolder.Instance.getUser().Language));
                                        toolTipOff = false;
                                    }
                                }
                            }
                            else if (MouseX >= 572 && MouseX <= 608 && MouseY >= 20 && MouseY <= 100)//mill cwa1 side
                            {
                                // The alternative mill is only offered when the primary component
                                // is also shown.
                                if (showAlternativeComp && showPrimaryComp)
                                {
                                    // The hand cursor is set on every move inside this region
                                    // while both component flags are on, not only on entry.
                                    this.Cursor = Cursors.Hand;
                                    if (toolTipOff)
                                    {
                                        tt.SetToolTip(this.pictureBoxPlantOverview, coh.getConstText(CLIENT_LANGUAGE.TT_AlternativeMill, Util.ClientObjectHolder.Instance.getUser().Language));
                                        toolTipOff = false;
                                    }
                                }
                            }
                            else if (MouseX >= 475 && MouseX <= 595 && MouseY >= 220 && MouseY <= 360)//mixing tank
                            {
                                // The mixing tank has no show flag, so for any logged-in user it
                                // always gets the hand cursor and its tooltip in this layout.
                                this.Cursor = Cursors.Hand;
                                if (toolTipOff)
                                {
                                    tt.SetToolTip(this.pictureBoxPlantOverview, coh.getConstText(CLIENT_LANGUAGE.TT_MixingTank, Util.ClientObjectHolder.Instance.getUser().Language));
                                    toolTipOff = false;
                                }
                            }
                            else if (MouseX >= 640 && MouseX <= 760 && MouseY >= 220 && MouseY <= 345)//liquid mixing tank
                            {
                                // The liquid mixing tank exists only in the dual pipe layout.
                                // Single pipe plants get no tooltip here, and the default branch
                                // is not taken either, because this region already matched.
                                if (showPipeCircuitForFeedingDualPipe)
                                {
                                    if (toolTipOff)
                                    {
                                        // This uses the same TT_MixingTank key as the main mixing
                                        // tank, so both tanks show identical text and are told
                                        // apart only by position.
                                        tt.SetToolTip(this.pictureBoxPlantOverview, coh.getConstText(CLIENT_LANGUAGE.TT_MixingTank, Util.ClientObjectHolder.Instance.getUser().Language));
                                        toolTipOff = false;
                                    }
                                }
                            }
                            else if (MouseX >= 45 && MouseX <= 130 && MouseY >= 20 && MouseY <= 115)//intake tank
                            {
                                // The intake tank region spans x 45 to 130 and y 20 to 115, which
                                // is 86 by 96 pixels because both ends count.
                                if (showIntaketank)
                                {
                                    if (toolTipOff)
                                    {
                                        tt.SetToolTip(this.pictureBoxPlantOverview, coh.getConstText(CLIENT_LANGUAGE.TT_IntakeTank, Util.ClientObjectHolder.Instance.getUser().Language));
                                        toolTipOff = false;
                                    }
                                }
                            }
                            else if (MouseX >= 45 && MouseX <= 130 && MouseY >= 400 && MouseY <= 495)//Satellit tank
                            {
                                // This is the only region that sets the default cursor explicitly,
                                // which clears a hand left over from a neighbouring region.
                                if (showSatellittank)
                                {
                                    // The cursor is reset only when showSatellittank is on. With
                                    // the flag off, a hand cursor from an earlier region stays.
                                    this.Cursor = Cursors.Default;
                                    if (toolTipOff)
                                    {
                                        tt.SetToolTip(this.pictureBoxPlantOverview, coh.getConstText(CLIENT_LANGUAGE.TT_SatelliteTank, Util.ClientObjectHolder.Instance.getUser().Language));
                                        toolTipOff = false;
                                    }
                                }
                            }
                            else if (MouseX >= 110 && MouseX <= 134 && MouseY >= 168 && MouseY <= 192)//pump on intake tank
                            {
                                // The intake tank pump sits at x 110 to 134, inside the intake
                                // tank's x range but below it in y, so the two regions do not
                                // meet.
                                if (showFeedPumpOnIntakeTank)
                                {
                                    if (toolTipOff)
                                    {
                                        tt.SetToolTip(this.pictureBoxPlantOverview, coh.getConstText(CLIENT_LANGUAGE.TT_PumpOnIntakeTank, Util.ClientObjectHolder.Instance.getUser().Language));
                                        toolTipOff = false;
                                    }
                                }
                            }
                            else if (MouseX >= 522 && MouseX <= 546 && MouseY >= 435 && MouseY <= 459)//pump valve
                            {
                                // The feeding pump is governed only by showFeedPump, unlike its
                                // liquid-side twin, which depends on the pipe circuit flags.
                                if (showFeedPump)
                                {
                                    if (toolTipOff)
                                    {
                                        tt.SetToolTip(this.pictureBoxPlantOverview, coh.getConstText(CLIENT_LANGUAGE.TT_FeedingPump, Util.ClientObjectHolder.Instance.getUser().Language));
                                        toolTipOff = false;
                                    }
                                }
                            }
                            else if (MouseX >= 688 && MouseX <= 712 && MouseY >= 404 && MouseY <= 427)//pump valve Liquid
                            {
                                // The liquid-side pump reuses the feeding pump text. The liquid
                                // side is told apart only by position.
                                if (showPipeCircuitForFeedingDualPipe && showPipeCircuitForFeeding)
                                {
                                    if (toolTipOff)
                                    {
                                        // This can only show when both pipe flags are on, so a
                                        // single pipe plant never gets a pump tooltip at this
                                        // position.
                                        tt.SetToolTip(this.pictureBoxPlantOverview, coh.getConstText(CLIENT_LANGUAGE.TT_FeedingPump, Util.ClientObjectHolder.Instance.getUser().Language));
                                        toolTipOff = false;
                                    }
                                }
                            }
                            else if (MouseX >= 600 && MouseX <= 628 && MouseY >= 159 && MouseY <= 185)//pump cross valve
                            {
                                // Each valve in the single pipe row has a dual pipe twin tested
                                // right after it. The twin needs showPipeCircuitForFeedingDualPipe
                                // as well, while this one needs only the feeding circuit.
                                if (showPipeCircuitForFeeding)
                                {
                                    if (toolTipOff)
                                    {
                                        tt.SetToolTip(this.pictureBoxPlantOverview, coh.getConstText(CLIENT_LANGUAGE.TT_CrossFlowValve, Util.ClientObjectHolder.Instance.getUser().Language));
                                        toolTipOff = false;
                                    }
                                }
                            }
                            else if (MouseX >= 670 && MouseX <= 698 && MouseY >= 189 && MouseY <= 211)
                            {
                                // This unlabelled rectangle is the dual pipe twin of the cross
                                // valve above and uses the same TT_CrossFlowValve text.
                                if (showPipeCircuitForFeedingDualPipe && showPipeCircuitForFeeding)
                                {
                                    if (toolTipOff)
                                    {
                                        tt.SetToolTip(this.pictureBoxPlantOverview, coh.getConstText(CLIENT_LANGUAGE.TT_CrossFlowValve, Util.ClientObjectHolder.Instance.getUser().Language));
                                        toolTipOff = false;
                                    }
                                }
                            }
                            else if (MouseX >= 700 && MouseX <= 728 && MouseY >= 159 && MouseY <= 185)//pump cross solid valve
                            {
                                // At x 700 to 728 this region ends before the return valve region
                                // starts at x 750, so the gap between them falls through to the
                                // reset branch.
                                if (showPipeCircuitForFeeding)
                                {
                                    if (toolTipOff)
                                    {
                                        tt.SetToolTip(this.pictureBoxPlantOverview, coh.getConstText(CLIENT_LANGUAGE.TT_CrossFlowValveSolid, Util.ClientObjectHolder.Instance.getUser().Language));
                                        toolTipOff = false;
                                    }
                                }
                            }
                            else if (MouseX >= 770 && MouseX <= 798 && MouseY >= 189 && MouseY <= 211)
                            {
                                // The dual pipe twin of the solid cross valve, using the same
                                // TT_CrossFlowValveSolid key.
                                if (showPipeCircuitForFeeding && showPipeCircuitForFeedingDualPipe)
                                {
                                    if (toolTipOff)
                                    {
                                        tt.SetToolTip(this.pictureBoxPlantOverview, coh.getConstText(CLIENT_LANGUAGE.TT_CrossFlowValveSolid, Util.ClientObjectHolder.Instance.getUser().Language));
                                        toolTipOff = false;
                                    }
                                }
                            }
                            else if (MouseX >= 750 && MouseX <= 778 && MouseY >= 159 && MouseY <= 185)//pump cross return
                            {
                                // The return valve uses showPipeCircuitForFeeding alone, so it
                                // appears on single pipe plants too.
                                if (showPipeCircuitForFeeding)
                                {
                                    if (toolTipOff)
                                    {
                                        tt.SetToolTip(this.pictureBoxPlantOverview, coh.getConstText(CLIENT_LANGUAGE.TT_CrossReturnValve, Util.ClientObjectHolder.Instance.getUser().Language));
                                        toolTipOff = false;
                                    }
                                }
                            }
                            else if (MouseX >= 810 && MouseX <= 838 && MouseY >= 189 && MouseY <= 211)
                            {
                                // The dual pipe twin of the return valve, starting 60 pixels to
                                // the right and 30 pixels lower than it.
                                if (showPipeCircuitForFeeding && showPipeCircuitForFeedingDualPipe)
                                {
                                    if (toolTipOff)
                                    {
                                        tt.SetToolTip(this.pictureBoxPlantOverview, coh.getConstText(CLIENT_LANGUAGE.TT_CrossReturnValve, Util.ClientObjectHolder.Instance.getUser().Language));
                                        toolTipOff = false;
                                    }
                                }
                            }
                            else if (MouseX >= 844 && MouseX <= 854 && MouseY >= 256 && MouseY <= 284)//port primary valve
                            {
                                // This target is narrow: x 844 to 854 and y 256 to 284 give 11 by
                                // 29 pixels, since both bounds are inclusive.
                                if (showPipeCircuitForFeeding)
                                {
                                    if (toolTipOff)
                                    {
                                        tt.SetToolTip(this.pictureBoxPlantOverview, coh.getConstText(CLIENT_LANGUAGE.TT_PortAlFlowValve, Util.ClientObjectHolder.Instance.getUser().Language));
                                        toolTipOff = false;
                                    }
                                }
                            }
                            else if (MouseX >= 884 && MouseX <= 894 && MouseY >= 256 && MouseY <= 284)
                            {
                                // The dual pipe twin of the port valve, moved 40 pixels to the
                                // right with the same rows.
                                if (showPipeCircuitForFeeding && showPipeCircuitForFeedingDualPipe)
                                {
                                    if (toolTipOff)
                                    {
                                        tt.SetToolTip(this.pictureBoxPlantOverview, coh.getConstText(CLIENT_LANGUAGE.TT_PortAlFlowValve, Util.ClientObjectHolder.Instance.getUser().Language));
                                        toolTipOff = false;
                                    }
                                }
                            }
                            else if (MouseX >= 770 && MouseX <= 798 && MouseY >= 490 && MouseY <= 500)//liquid recircualtion valve
                            {
                                // This valve region covers only rows 490 to 500, 11 pixels high,
                                // so the pointer must be placed closely.
                                if (showPipeCircuitForFeeding)
                                {
                                    if (toolTipOff)
                                    {
                                        tt.SetToolTip(this.pictureBoxPlantOverview, coh.getConstText(CLIENT_LANGUAGE.TT_RecirculationValve, Util.ClientObjectHolder.Instance.getUser().Language));
                                        toolTipOff = false;
                                    }
                                }
                            }
                            else if (MouseX >= 870 && MouseX <= 898 && MouseY >= 490 && MouseY <= 500)//solid recircualtion valve
                            {
                                // The solid recirculation valve shares its rows with the liquid
                                // one and sits 100 pixels to its right.
                                if (showPipeCircuitForFeeding)
                                {
                                    if (toolTipOff)
                                    {
                                        tt.SetToolTip(this.pictureBoxPlantOverview, coh.getConstText(CLIENT_LANGUAGE.TT_RecirculationValveSolid, Util.ClientObjectHolder.Instance.getUser().Language));
                                        toolTipOff = false;
                                    }
                                }
                            }
                            else if (MouseX >= 820 && MouseX <= 848 && MouseY >= 445 && MouseY <= 450)//liquid recircualtion valve DualPip
                            {
                                // The dual pipe recirculation regions use rows 445 to 450, only 6
                                // pixels high.
                                if (showPipeCircuitForFeeding && showPipeCircuitForFeedingDualPipe)
                                {
                                    if (toolTipOff)
                                    {
                                        tt.SetToolTip(this.pictureBoxPlantOverview, coh.getConstText(CLIENT_LANGUAGE.TT_RecirculationValve, Util.ClientObjectHolder.Instance.getUser().Language));
                                        toolTipOff = false;
                                    }
                                }
                            }
                            else if (MouseX >= 870 && MouseX <= 898 && MouseY >= 445 && MouseY <= 450)//solid recircualtion valve DualPipe
                            {
                                // This region shares x 870 to 898 with the single pipe solid valve
                                // but uses different rows, so the two never overlap.
                                if (showPipeCircuitForFeeding && showPipeCircuitForFeedingDualPipe)
                                {
                                    if (toolTipOff)
                                    {
                                        tt.SetToolTip(this.pictureBoxPlantOverview, coh.getConstText(CLIENT_LANGUAGE.TT_RecirculationValveSolid, Util.ClientObjectHolder.Instance.getUser().Language));
                                        toolTipOff = false;
                                    }
                                }
                            }
                            else if (MouseX >= 530 && MouseX <= 540 && MouseY >= 380 && MouseY <= 408)//Valve under mixing tank
                            {
                                // Governed by its own flag, showValveUnderMixingTank, not by the
                                // pipe circuit flags.
                                if (showValveUnderMixingTank)
                                {
                                    if (toolTipOff)
                                    {
                                        tt.SetToolTip(this.pictureBoxPlantOverview, coh.getConstText(CLIENT_LANGUAGE.TT_ValveUnderMixingTank, Util.ClientObjectHolder.Instance.getUser().Language));
                                        toolTipOff = false;
                                    }
                                }

                            }
                            else if (MouseX >= 695 && MouseX <= 705 && MouseY >= 367 && MouseY <= 395)//Valve under liquid mixing tank
                            {
                                // The valve under the liquid mixing tank reuses the
                                // TT_ValveUnderMixingTank text and needs both pipe flags.
                                if (showPipeCircuitForFeedingDualPipe && showPipeCircuitForFeeding)
                                {
                                    if (toolTipOff)
                                    {
                                        tt.SetToolTip(this.pictureBoxPlantOverview, coh.getConstText(CLIENT_LANGUAGE.TT_ValveUnderMixingTank, Util.ClientObjectHolder.Instance.getUser().Language));
                                        toolTipOff = false;
                                    }
                                }
                            }
                            else if (MouseX >= 430 && MouseX <= 458 && MouseY >= 490 && MouseY <= 500)//flow valv to Satellit tank
                            {
                                // The flow valve towards the satellite tank uses the same rows,
                                // 490 to 500, as the recirculation valves but lies far to their
                                // left.
                                if (showFlowValveToSatellitetank)
                                {
                                    if (toolTipOff)
                                    {
                                        tt.SetToolTip(this.pictureBoxPlantOverview, coh.getConstText(CLIENT_LANGUAGE.TT_FlowValveToSatellitetank, Util.ClientObjectHolder.Instance.getUser().Language));
                                        toolTipOff = false;
                                    }
                                }
                            }
                            else if (MouseX >= 150 && MouseX <= 178 && MouseY >= 345 && MouseY <= 355)//feed valv to Satellit tank
                            {
                                // This region is 29 by 11 pixels, from x 150 to 178 and y 345 to
                                // 355.
                                if (showFeedValveToSatelliteTank)
                                {
                                    if (toolTipOff)
                                    {
                                        tt.SetToolTip(this.pictureBoxPlantOverview, coh.getConstText(CLIENT_LANGUAGE.TT_FeedValveToSatellitetank, Util.ClientObjectHolder.Instance.getUser().Language));
                                        toolTipOff = false;
                                    }
                                }
                            }
                            else if (MouseX >= 300 && MouseX <= 328 && MouseY >= 175 && MouseY <= 185)//feed valv on intake tank
                            {
                                // The feed valve and the flow valve on the intake tank share rows
                                // 175 to 185. Columns 289 to 299 between them match neither and
                                // fall through to the reset branch.
                                if (showFeedValveOnIntakeTank)
                                {
                                    if (toolTipOff)
                                    {
                                        tt.SetToolTip(this.pictureBoxPlantOverview, coh.getConstText(CLIENT_LANGUAGE.TT_FeedValveOnIntakeTank, Util.ClientObjectHolder.Instance.getUser().Language));
                                        toolTipOff = false;
                                    }
                                }
                            }
                            else if (MouseX >= 200 && MouseX <= 288 && MouseY >= 175 && MouseY <= 185)//flow valv on intake tank
                            {
                                // The flow valve is the wider of the two at x 200 to 288, which is
                                // 89 pixels.
                                if (showFlowValveOnIntakeTank)
                                {
                                    if (toolTipOff)
                                    {
                                        tt.SetToolTip(this.pictureBoxPlantOverview, coh.getConstText(CLIENT_LANGUAGE.TT_FlowValveOnIntakeTank, Util.ClientObjectHolder.Instance.getUser().Language));
                                        toolTipOff = false;
                                    }
                                }
                            }
                            else
                            {
                                // Reached only when no rectangle matched at all. A matched region
                                // whose show flag is off never gets here, even though it shows
                                // nothing.
                                this.Cursor = Cursors.Default;
                                // Within this code mouseInControl is only ever cleared, here and
                                // in the matching branches of the other layouts.
                                if (mouseInControl)
                                {
                                    mouseInControl = false;
                                }
                                // Testing the flag first means RemoveAll runs once when leaving a
                                // region, not on every move over empty space.
                                if (!toolTipOff)
                                {
                                    // RemoveAll is called only when a tooltip was set, not on
                                    // every move over empty space.
                                    tt.RemoveAll();
                                    // Setting the flag back to true lets the next region entered
                                    // write its own tooltip text.
                                    toolTipOff = true;
                                }
                            }
                            // Each layout ends its own hit test here. A pointer position never
                            // checks the rectangles of another plant type.
                            break;
                        // No region in this layout checks a show flag, so every part is active for
                        // any logged-in user.
                        case PLANT_TYPE.LIQUID_MINERALS:
                            // The drum mixer (y 120 to 220), the valve under it (y 220 to 244) and
                            // the paddle part (y 244 to 394) share edges at y 220 and y 244. The
                            // earlier test takes each border row, so the valve region owns only
                            // rows 221 to 243.
                            if (MouseX >= 475 && MouseX <= 595 && MouseY >= 120 && MouseY <= 220)//mixing tank
                            {
                                // The drum mixer sets the hand cursor on every move inside it,
                                // before the toolTipOff test.
                                this.Cursor = Cursors.Hand;
                                if (toolTipOff)
                                {
                                    tt.SetToolTip(this.pictureBoxPlantOverview, coh.getConstText(CLIENT_LANGUAGE.TT_DrumMixer, Util.ClientObjectHolder.Instance.getUser().Language));
                                    toolTipOff = false;
                                }
                            }
                            else if (MouseX >= 475 && MouseX <= 595 && MouseY >= 244 && MouseY <= 394)//turn mixing tank
                            {
                                // The paddle region spans rows 244 to 394, 151 pixels, and takes
                                // row 244 from the valve region because it is tested first.
                                this.Cursor = Cursors.Hand;
                                if (toolTipOff)
                                {
                                    tt.SetToolTip(this.pictureBoxPlantOverview, coh.getConstText(CLIENT_LANGUAGE.TT_LeftRightPaddelDrumMixer, Util.ClientObjectHolder.Instance.getUser().Language));
                                    toolTipOff = false;
                                }
                            }
                            else if (MouseX >= 530 && MouseX <= 540 && MouseY >= 220 && MouseY <= 244)//flow valv on mixing tank
                            {
                                // The smaller regions here set the tooltip without changing the
                                // cursor, so a hand cursor from the drum regions can remain.
                                if (toolTipOff)
                                {
                                    // The valve region keeps only x 530 to 540 and rows 221 to
                                    // 243, an 11 by 23 pixel target.
                                    tt.SetToolTip(this.pictureBoxPlantOverview, coh.getConstText(CLIENT_LANGUAGE.TT_FlowValveUnderDrumMixer, Util.ClientObjectHolder.Instance.getUser().Language));
                                    toolTipOff = false;
                                }
                            }
                            else if (MouseX >= 595 && MouseX <= 610 && MouseY >= 130 && MouseY <= 150)//temp mixing tank
                            {
                                // This is a 16 by 21 pixel marker beside the drum. The text shown
                                // is whatever TT_Weight2 maps to in the user's language.
                                if (toolTipOff)
                                {
                                    // Column 595 is also inside the drum region, which is tested
                                    // first, so this marker in practice answers only for x 596 to
                                    // 610.
                                    tt.SetToolTip(this.pictureBoxPlantOverview, coh.getConstText(CLIENT_LANGUAGE.TT_Weight2, Util.ClientObjectHolder.Instance.getUser().Language));
                                    toolTipOff = false;
                                }
                            }
                            else if (MouseX >= 595 && MouseX <= 610 && MouseY >= 260 && MouseY <= 280)//vlue mixing tank
                            {
                                if (toolTipOff)
                                {
                                    // In the same way, column 595 at rows 260 to 280 goes to the
                                    // paddle region, leaving x 596 to 610 for this one.
                                    tt.SetToolTip(this.pictureBoxPlantOverview, coh.getConstText(CLIENT_LANGUAGE.TT_DrumMixerLoadCellScale, Util.ClientObjectHolder.Instance.getUser().Language));
                                    toolTipOff = false;
                                }
                            }
                            else if (MouseX >= 523 && MouseX <= 547 && MouseY >= 435 && MouseY <= 459)//Pump / valve mixing tank
                            {
                                if (toolTipOff)
                                {
                                    // The outlet door region spans x 523 to 547 and y 435 to 459,
                                    // a 25 by 25 pixel square below the paddle part.
                                    tt.SetToolTip(this.pictureBoxPlantOverview, coh.getConstText(CLIENT_LANGUAGE.TT_OutletDoor, Util.ClientObjectHolder.Instance.getUser().Language));
                                    toolTipOff = false;
                                }
                            }
                            else
                            {
                                // As in the other layouts, leaving every region resets the cursor,
                                // clears mouseInControl and removes the tooltip.
                                this.Cursor = Cursors.Default;
                                if (mouseInControl)
                                {
                                    mouseInControl = false;
                                }
                                if (!toolTipOff)
                                {
                                    // RemoveAll clears every tooltip held by tt, not only the one
                                    // set for the picture box.
                                    tt.RemoveAll();
                                    toolTipOff = true;
                                }
                            }
                            break;
                        // Example: (480, 50) falls in the Prim rectangle, x 422 to 498 and y 20 to
                        // 150, so with showPrimaryComp set it names the primary component.
                        case PLANT_TYPE.MILL:
                            // In this layout the cursor is set inside the toolTipOff test. Staying
                            // in a region after the tooltip is set does not reapply the cursor.
                            if (MouseX >= 422 && MouseX <= 498 && MouseY >= 20 && MouseY <= 150) //Prim
                            {
                                if (toolTipOff)
                                {
                                    // The hidden-component test is inside the toolTipOff test.
                                    // When the primary component is hidden, the flag stays true
                                    // and the region shows nothing. Because it still matches, the
                                    // reset branch is skipped too.
                                    if (showPrimaryComp)
                                    {
                                        // The cursor changes only when the tooltip is set, so the
                                        // hand appears on entering the region while toolTipOff is
                                        // still true.
                                        this.Cursor = Cursors.Hand;
                                        tt.SetToolTip(this.pictureBoxPlantOverview, coh.getConstText(CLIENT_LANGUAGE.TT_PrimaryComponent, Util.ClientObjectHolder.Instance.getUser().Language));
                                        toolTipOff = false;
                                    }
                                }
                            }
                            else if (MouseX >= 568 && MouseX <= 644 && MouseY >= 20 && MouseY <= 150)//CWA1
                            {
                                if (toolTipOff)
                                {
                                    // The alternative component needs both component flags,
                                    // matching the alternative mill rule in the single path
                                    // layout.
                                    if (showAlternativeComp && showPrimaryComp)
                                    {
                                        this.Cursor = Cursors.Hand;
                                        tt.SetToolTip(this.pictureBoxPlantOverview, coh.getConstText(CLIENT_LANGUAGE.TT_AlternativeComponent, Util.ClientObjectHolder.Instance.getUser().Language));
                                        toolTipOff = false;
                                    }
                                }
                            }
                            else if (MouseX >= 750 && MouseX <= 826 && MouseY >= 220 && MouseY <= 350)//mixing Tank
                            {
                                if (toolTipOff)
                                {
                                    // The dry mixing tank has no show flag, so it always shows for
                                    // a logged-in user.
                                    this.Cursor = Cursors.Hand;
                                    tt.SetToolTip(this.pictureBoxPlantOverview, coh.getConstText(CLIENT_LANGUAGE.TT_DryMixingTank, Util.ClientObjectHolder.Instance.getUser().Language));
                                    toolTipOff = false;
                                }
                            }
                            else if (MouseX >= 505 && MouseX <= 565 && MouseY >= 200 && MouseY <= 235)//valve under mixingn tank
                            {
                                if (toolTipOff)
                                {
                                    // This valve region never changes the cursor, so a hand cursor
                                    // from a neighbouring region can remain while it is shown.
                                    tt.SetToolTip(this.pictureBoxPlantOverview, coh.getConstText(CLIENT_LANGUAGE.TT_ValvContFeedMixingTank, Util.ClientObjectHolder.Instance.getUser().Language));
                                    toolTipOff = false;
                                }
                            }
                            else if (MouseX >= 485 && MouseX <= 585 && MouseY >= 295 && MouseY <= 345)//lower normal mixer
                            {
                                // The lower mixer is tested before the upper one, so row 295,
                                // shared by both, belongs to the lower mixer.
                                if (toolTipOff)
                                {
                                    if (showHorizontalMixerUndercontainer)
                                    {
                                        this.Cursor = Cursors.Hand;
                                        tt.SetToolTip(this.pictureBoxPlantOverview, coh.getConstText(CLIENT_LANGUAGE.TT_HorizontalMixerUndercontainer, Util.ClientObjectHolder.Instance.getUser().Language));
                                        toolTipOff = false;
                                    }
                                }
                            }
                            else if (MouseX >= 485 && MouseX <= 585 && MouseY >= 245 && MouseY <= 295)//upper normal mixer
                            {
                                // With the upper mixer hidden, this region still matches and shows
                                // nothing, and the tooltip stays off.
                                if (toolTipOff)
                                {
                                    if (showHorizontalMixerOvercontainer)
                                    {
                                        this.Cursor = Cursors.Hand;
                                        tt.SetToolTip(this.pictureBoxPlantOverview, coh.getConstText(CLIENT_LANGUAGE.TT_HorizontalMixerOvercontainer, Util.ClientObjectHolder.Instance.getUser().Language));
                                        toolTipOff = false;
                                    }
                                }
                            }
                            else if (mill_path.IsVisible(e.X, e.Y))   //Diagonal mixer
                            {
                                // The diagonal mixer shape is tested after every rectangle, so
                                // where it overlaps a rectangle the rectangle wins. It takes e.X
                                // and e.Y directly, which hold the same values as MouseX and
                                // MouseY.
                                if (toolTipOff)
                                {
                                    // A hidden diagonal mixer behaves like the other hidden parts:
                                    // the shape matches, nothing is shown and the reset branch is
                                    // skipped.
                                    if (showDiagonalMixer)
                                    {
                                        this.Cursor = Cursors.Hand;
                                        tt.SetToolTip(this.pictureBoxPlantOverview, coh.getConstText(CLIENT_LANGUAGE.TT_DiagonalMixer, Util.ClientObjectHolder.Instance.getUser().Language));
                                        toolTipOff = false;
                                    }
                                }
                            }
                            else
                            {
                                // The default cursor is restored only from here, or from the
                                // satellite tank region in the single path layout.
                                this.Cursor = Cursors.Default;
                                if (mouseInControl)
                                {
                                    mouseInControl = false;
                                }
                                if (!toolTipOff)
                                {
                                    // After this, toolTipOff is true again, so the next region
                                    // entered sets its own text and cursor.
                                    tt.RemoveAll();
                                    toolTipOff = true;
                                }
                            }
                            // The switch has no default case. For any other plant type the handler
                            // only refreshes LastUsed and leaves cursor and tooltip unchanged.
                            break;
                    }
                }
                catch (Exception ex)
                {
                    // The exception is logged in the same format as the status handlers before the
                    // dialog is shown.
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    // MessageBox.Show is modal, so the dialog with the message and stack trace
                    // blocks the form until the user closes it.
                    MessageBox.Show(ex.Message + " " + ex.StackTrace);
                }
            }
        }
    }
}
