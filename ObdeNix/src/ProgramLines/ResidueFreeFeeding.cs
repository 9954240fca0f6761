/*
 * Editor panel for one residue-free feeding program line. setData stores the entity, fills the
 * numeric text boxes and the checkbox, and builds each drop-down list, choosing the entry whose
 * key matches the entity's stored value. The inherited isEditing flag stays true during that load,
 * so the combo TextChanged handlers ignore changes made by code; globalTextChanged is cleared
 * afterwards. User edits go out through handlers that call inherited set methods, or the validate
 * methods of a ProgramProcessesCC found four Parent levels up. The Paint handler enables or
 * disables the mix combo according to the selected feed distribution type.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Util;
using Lanrarex.Ixvario.UI.Data;

namespace Lanrarex.Ixvario.UI.ProgramLines
{
	/// <summary>
	/// Derives from SuperProgramLine. It uses isEditing, globalTextChanged, coh, scaleNoList,
	/// agitatorSpeedList, allowedKeyPress, helpProvider1 and the set* methods from that base
	/// without declaring any of them here.
	/// </summary>
	public class ResidueFreeFeeding : SuperProgramLine
	{
        /// <summary>
        /// Header strip docked at the top. It holds lblD, whose designer text setData replaces with
        /// a translated title.
        /// </summary>
        private System.Windows.Forms.Panel pnlProgramLineCC;
		private System.Windows.Forms.Label lblResidualQuantityPriority;
		private System.Windows.Forms.Label lblPauseBetweenFeedValves;
		private System.Windows.Forms.Label lblThrottleValves;
		private System.Windows.Forms.Label lblPumpDirection;
		/// <summary>
		/// lbl1 to lbl19 only show row numbers down the left edge. lbl19 starts hidden, like the
		/// residual quantity priority row at the same height.
		/// </summary>
		private System.Windows.Forms.Label lbl10;
		private System.Windows.Forms.Label lblMix;
		private System.Windows.Forms.Label lbl9;
		private System.Windows.Forms.Label lblDistributionForPensToInclNo;
		private System.Windows.Forms.Label lbl8;
		private System.Windows.Forms.Label lblDistributionForPensFromInclNo;
		private System.Windows.Forms.Label lbl7;
		private System.Windows.Forms.Label lblMaximumDistributionforPen;
		private System.Windows.Forms.Label lbl6;
		private System.Windows.Forms.Label lblDistributionNo;
		private System.Windows.Forms.Label lbl5;
		private System.Windows.Forms.Label lblDistributionPctOfDailyQuantity;
		private System.Windows.Forms.Label lbl4;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtAnalogAgitatorSpeed;
		private System.Windows.Forms.Label lblAnalogAgitatorSpeed;
		private System.Windows.Forms.Label lblDigitalAgitatorSpeed;
		private System.Windows.Forms.Label lbl3;
		private System.Windows.Forms.Label lbl2;
		private System.Windows.Forms.Label lblScaleNo;
		private System.Windows.Forms.Label lbl1;
        /// <summary>
        /// buildScaleCombo binds this combo to the inherited scaleNoList with Key as ValueMember.
        /// Its Value therefore holds the scale key, not the text shown.
        /// </summary>
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbScaleNo;
        /// <summary>
        /// Its ValueMember is Value, unlike cbScaleNo, so its Value holds the display text of the
        /// selected agitatorSpeedList entry.
        /// </summary>
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbDigitalAgitatorSpeed;
        /// <summary>
        /// Backing lists for the fixed-choice combos. Each builder clears its own list, refills it
        /// and binds it again, so the same list instance serves across repeated setData calls.
        /// </summary>
        private ArrayList pumpDirectionAL = new ArrayList();
        private ArrayList throttleValvesAL = new ArrayList();
        private ArrayList pauseBetweenFeedValvesAL = new ArrayList();
        private ArrayList residualQuantityPriorityAL = new ArrayList();
        private ArrayList residueFreeAL = new ArrayList();
        private ArrayList mixAL = new ArrayList();
        private ArrayList sekundaryMixAL = new ArrayList();
        private ArrayList mixesDefinitionAL = new ArrayList();

        /// <summary>
        /// The entity being edited. setData assigns it, and setFields and the builders read it, so
        /// reading it before setData has run throws a NullReferenceException, which the catch
        /// blocks report.
        /// </summary>
        private Lanrarex.Ixvario.PDBServer.BusinessEntities.ResidueFreeFeeding residueFreeFeeding;
		/// <summary>
		/// The designer wires every numeric text box, not only the analog speed box, to
		/// txtAllowedKeyPress and to the txtAnalogAgitatorSpeed TextChanged, KeyUp and Validating
		/// handlers.
		/// </summary>
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtDistributionForPensToInclNoResidueFreeFeeding;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtDistributionForPensFromInclNoResidueFreeFeeding;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtDistributionPctOfDailyQuantityResidueFreeFeeding;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbPumpDirectionResidueFreeFeeding;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbThrottleValvesResidueFreeFeeding;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtDistributionNoResidueFreeFeeding;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbPauseBetweenFeedValvesResidueFreeFeeding;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtMaximumDistributionforPenResidueFreeFeeding;
		/// <summary>
		/// Filled and selected like the other combos, but the designer creates it with Visible
		/// false, and its label too.
		/// </summary>
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbResidualQuantityPriorityResidueFreeFeeding;
        /// <summary>
        /// ResidueFreeFeeding_Paint sets its Enabled state: it is disabled while the selected feed
        /// distribution type has the NWAY key.
        /// </summary>
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbMixResidueFreeFeeding;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
		/// <summary>
		/// First control in tab order. Its text decides whether the mix combo is enabled, and its
		/// TextChanged handler updates that state before validating.
		/// </summary>
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbFeedDistributionTypeResidueFreeFeeding;
		private System.Windows.Forms.Label lblFeedDistributionType;
		private System.Windows.Forms.Label lbl11;
		private System.Windows.Forms.Label lblD;
		private System.Windows.Forms.Label lbl13;
		private System.Windows.Forms.Label lbl12;
		private System.Windows.Forms.Label lblShoveScaleId;
		/// <summary>
		/// Bound to the same scaleNoList object as cbScaleNo, but with the column layout reversed:
		/// column 0 is shown at 120 pixels and column 1 is hidden.
		/// </summary>
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbSecondaryScaleIdResidueFreeFeeding;
		private System.Windows.Forms.Label lbl15;
		private System.Windows.Forms.Label lbl14;
		private System.Windows.Forms.Label lblBuffertankRemotePcId;
		private System.Windows.Forms.Label lbl17;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtBuffertankRemotePcIdResidueFreeFeeding;
		private System.Windows.Forms.Label lblFeedingTankBuffertankId;
		private System.Windows.Forms.Label lbl16;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtFeedingBuffertankIdResidueFreeFeeding;
		private System.Windows.Forms.Label lblShoveTankBuffertankId;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtShoveBuffertankIdResidueFreeFeeding;		
		private System.Windows.Forms.Label lbl18;
		private System.Windows.Forms.Label lbl19;
		private System.Windows.Forms.Label lblSplitFeedingPrPipe;
		/// <summary>
		/// Plain CheckBox. Its changes go to validation from the KeyUp (Space) and MouseUp (left
		/// button) handlers; no CheckedChanged handler is used.
		/// </summary>
		private System.Windows.Forms.CheckBox cbSplitFeedingPrPipe;
		/// <summary>
		/// Two-entry list behind cbFeedDistributionTypeResidueFreeFeeding. ResidueFreeFeeding_Paint
		/// scans it through the combo's DataSource property.
		/// </summary>
		private ArrayList feedDistributionTypeAL = new ArrayList();

		/// <summary>
		/// Only creates and lays out the controls. No list is bound and no value is filled until
		/// setData runs.
		/// </summary>
		public ResidueFreeFeeding()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Loads programLine into the panel. isEditing is raised first, so combo TextChanged events
		/// raised while lists are bound and values chosen return without validating. The finally
		/// block lowers isEditing and clears globalTextChanged, which setFields sets through the
		/// text boxes' TextChanged handler. Without that reset, the first Enter or focus change
		/// would resubmit the values just loaded.
		/// </summary>
		public void setData(Lanrarex.Ixvario.PDBServer.BusinessEntities.ResidueFreeFeeding programLine)
		{
			try
			{
				
                
				setupHelpProvider();
				isEditing = true;
				residueFreeFeeding=programLine;
				// Replaces the designer's fixed header text with the text coh returns for this
				// constant in the current user's language.
				lblD.Text=coh.getConstText(CLIENT_LANGUAGE.DISTRIBUTOR_TRAIT_EDITOR,coh.getUser().Language);
				setSuperAgitatorSpeed();
				setSuperScaleNo();
				// buildScaleCombo and buildSecondaryScaleIdCombo bind the inherited scaleNoList,
				// and buildAgitatorSpeedCombo binds agitatorSpeedList. The inherited setSuper
				// calls above run before these builders.
				buildScaleCombo();
				buildMixCombo();
				buildAgitatorSpeedCombo();
				setFields();
                // This builder selects the type entry but does not call ResidueFreeFeeding_Paint.
                // The mix combo's Enabled state catches up on the control's next Paint event.
                buildFeedDistributionTypeCombo();
                buildPumpDirectionCombo();
                buildThrottleValvesCombo();
                buildPauseBetweenFeedValvesCombo();
                buildResidualQuantityPriorityCombo();
			    buildSecondaryScaleIdCombo();
			}
			catch(Exception exc)
			{
				// Error pattern used throughout this control. A DataValidatingException, thrown
				// directly or carried as InnerException, goes to the translated validation
				// message. Anything else is logged with its stack trace and shown in a plain error
				// box, so no exception escapes to the caller.
				if (exc is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated((DataValidatingException)exc);
				}
				else if (exc.InnerException !=null && exc.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: "+exc.Message+"\nStackTrace: "+exc.StackTrace);
					MessageBox.Show(exc.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}            
			}
			finally
			{
				// Runs even after a failed load, so a partly filled panel still responds to the
				// user's edits afterwards.
				isEditing=false;
				globalTextChanged=false;
			}
		}
		
		private void setupHelpProvider()
		{            
		    // Sets the F1 help keyword for this whole control on the inherited helpProvider1.
		    helpProvider1.SetHelpKeyword(this,"Stier.htm");
		}

        /// <summary>
        /// Binds scaleNoList to the scale combo and selects the entry matching the entity's
        /// ScaleId. If no entry matches, the combo's Value is not touched.
        /// </summary>
        private void buildScaleCombo()
        {
            try	
            {				
                cbScaleNo.DropDownList.DataSource = scaleNoList;
                cbScaleNo.DropDownList.DisplayMember = "Value";
                cbScaleNo.DropDownList.ValueMember = "Key";
                // RetrieveStructure creates grid columns from the DictionaryEntry items. Column 1
                // is then stretched to the combo width and column 0 hidden, so the drop-down shows
                // a single column.
                cbScaleNo.DropDownList.RetrieveStructure();
                cbScaleNo.DropDownList.Columns[1].Width = cbScaleNo.Width;
                cbScaleNo.DropDownList.Columns[0].Visible = false;

                ArrayList tempAL=(ArrayList)cbScaleNo.DropDownList.DataSource;
                for(int i=0; i<tempAL.Count;i++)
                {
                    DictionaryEntry oDictionaryEntry=(DictionaryEntry)tempAL[i];
                    // Both sides are compared as strings. For example, ScaleId 2 gives "2", and a
                    // key of 2 gives 2+"" = "2", so that entry matches. Key+"" turns a null key
                    // into an empty string instead of throwing.
                    if (residueFreeFeeding.ScaleId.ToString()==oDictionaryEntry.Key+"")
                    {
                     // The matched entry is read again at index i through the combo's own
                     // DataSource property. This index lookup relies on that property exposing the
                     // same list bound to DropDownList above. The loop stops at the first match.
                     cbScaleNo.Value=((DictionaryEntry)((ArrayList)cbScaleNo.DataSource)[i]).Key;
                     break;
                               
                    }
                 }
                
            }
            catch(Exception exc)
            {
                if (exc is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated((DataValidatingException)exc);
                }
                else if (exc.InnerException !=null && exc.InnerException is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: "+exc.Message+"\nStackTrace: "+exc.StackTrace);
                    MessageBox.Show(exc.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
                }            
            }
        }

        /// <summary>
        /// Matches on Key in the same way as buildScaleCombo, but assigns the matched entry's
        /// Value, because ValueMember is Value here. The combo's Value is therefore the display
        /// text, not the key.
        /// </summary>
        private void buildAgitatorSpeedCombo()
        {
            try	
            {				
                cbDigitalAgitatorSpeed.DropDownList.DataSource = agitatorSpeedList;
                cbDigitalAgitatorSpeed.DropDownList.DisplayMember = "Value";
                cbDigitalAgitatorSpeed.DropDownList.ValueMember = "Value";
                cbDigitalAgitatorSpeed.DropDownList.RetrieveStructure();
                // Same single-column layout as cbScaleNo: column 1 takes the full width and column
                // 0 is hidden.
                cbDigitalAgitatorSpeed.DropDownList.Columns[1].Width = cbDigitalAgitatorSpeed.Width;
                cbDigitalAgitatorSpeed.DropDownList.Columns[0].Visible = false;

                ArrayList tempAL=(ArrayList)cbDigitalAgitatorSpeed.DropDownList.DataSource;
                for(int i=0; i<tempAL.Count;i++)
                {
                    DictionaryEntry oDictionaryEntry=(DictionaryEntry)tempAL[i];
                    if (residueFreeFeeding.DigitalAgitatorSpeed.ToString()==oDictionaryEntry.Key+"")
                    {
                        // Assigns Value, not Key. If agitatorSpeedList holds entries with equal
                        // Value text, the first one in the list is the one shown as selected.
                        cbDigitalAgitatorSpeed.Value=((DictionaryEntry)((ArrayList)cbDigitalAgitatorSpeed.DataSource)[i]).Value;
                        break;
                               
                    }
                }
                
            }
            catch(Exception exc)
            {
                if (exc is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated((DataValidatingException)exc);
                }
                else if (exc.InnerException !=null && exc.InnerException is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: "+exc.Message+"\nStackTrace: "+exc.StackTrace);
                    MessageBox.Show(exc.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
                } 
            }
        }

		/// <summary>
		/// Copies the entity's numeric settings into the text boxes as their string forms and sets
		/// the checkbox directly. Each Text assignment that changes a box raises TextChanged and
		/// sets globalTextChanged, which setData clears when loading ends.
		/// </summary>
		private void setFields()
		{
			try
			{
                txtAnalogAgitatorSpeed.Text=residueFreeFeeding.AnalogAgitatorSpeed+"";
                txtDistributionPctOfDailyQuantityResidueFreeFeeding.Text=residueFreeFeeding.DistributionPctOfDailyQuantity.ToString();
                txtDistributionNoResidueFreeFeeding.Text=residueFreeFeeding.DistributionNo.ToString();
                txtMaximumDistributionforPenResidueFreeFeeding.Text=residueFreeFeeding.MaximumDistributionforPen.ToString();
                txtDistributionForPensFromInclNoResidueFreeFeeding.Text=residueFreeFeeding.DistributionForPensFromInclNo.ToString();
                txtDistributionForPensToInclNoResidueFreeFeeding.Text=residueFreeFeeding.DistributionForPensToInclNo.ToString();
				txtFeedingBuffertankIdResidueFreeFeeding.Text=residueFreeFeeding.FeedingTankBuffertankId.ToString();
				txtShoveBuffertankIdResidueFreeFeeding.Text=residueFreeFeeding.ShoveTankBuffertankId.ToString();
				txtBuffertankRemotePcIdResidueFreeFeeding.Text=residueFreeFeeding.BuffertankPcid.ToString();
				// Setting Checked from code raises neither MouseUp nor KeyUp, so loading this
				// value does not call validateCheckBox.
				cbSplitFeedingPrPipe.Checked=residueFreeFeeding.SplitFeedingPrPipe;
				
			}
			catch(Exception exc)
			{
				if (exc is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated((DataValidatingException)exc);
				}
				else if (exc.InnerException !=null && exc.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: "+exc.Message+"\nStackTrace: "+exc.StackTrace);
					MessageBox.Show(exc.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}            
			}
		}
		/// <summary>
		/// Fills the mix combo from the mix definitions held by the EntityHolder singleton and
		/// selects the entity's Mix by key.
		/// </summary>
		private void buildMixCombo()
		{
			try	
			{
                System.Collections.ArrayList tmpAL = new System.Collections.ArrayList();
			  	ArrayList mixDefAL=Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.getMixesDef();
                // With no definitions, one "0"/"0" entry is added to the list returned by
                // getMixesDef, so the combo is never empty. A stored Mix of 0 then still matches,
                // because Mix 0 gives "0", which equals that key.
                if(mixDefAL.Count==0)
                {
                    mixDefAL.Add(new DictionaryEntry(""+0,""+0));
                }
                cbMixResidueFreeFeeding.DropDownList.DataSource = mixDefAL;
                // Both members are Key, so the mix key is what the user sees and what the combo
                // stores. Both columns are auto-sized; neither is hidden.
                cbMixResidueFreeFeeding.DropDownList.DisplayMember = "Key";
                cbMixResidueFreeFeeding.DropDownList.ValueMember = "Key";
                cbMixResidueFreeFeeding.DropDownList.RetrieveStructure();
                cbMixResidueFreeFeeding.DropDownList.Columns[1].AutoSize();
                cbMixResidueFreeFeeding.DropDownList.Columns[0].AutoSize();

                tmpAL=(ArrayList)cbMixResidueFreeFeeding.DropDownList.DataSource;
                
                for(int i=0; i<tmpAL.Count; ++i)
                {
                    DictionaryEntry oDictionaryEntry=(DictionaryEntry)tmpAL[i];
                    
                    // Key.ToString() is called directly here, so a null key throws and the catch
                    // below reports it; the entry is not skipped.
                    if (residueFreeFeeding.Mix.ToString()==oDictionaryEntry.Key.ToString())
                    {
                        // Reads entry i again through the combo's DataSource property, as
                        // buildScaleCombo does, and stores its Key.
                        cbMixResidueFreeFeeding.Value=((DictionaryEntry)((ArrayList)cbMixResidueFreeFeeding.DataSource)[i]).Key;
                        break;
                    }
                    
                }
				
			}
			catch(Exception exc)
			{
                if (exc is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated((DataValidatingException)exc);
                }
                else if (exc.InnerException !=null && exc.InnerException is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: "+exc.Message+"\nStackTrace: "+exc.StackTrace);
                    MessageBox.Show(exc.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
                } 
			}
		}

        /// <summary>
        /// Binds the same scaleNoList object as cbScaleNo and selects the entry whose key string
        /// equals SecondaryScaleId's string. Only the column layout differs.
        /// </summary>
        private void buildSecondaryScaleIdCombo()
        {
            try	
            {				
                cbSecondaryScaleIdResidueFreeFeeding.DropDownList.DataSource = scaleNoList;
                cbSecondaryScaleIdResidueFreeFeeding.DropDownList.DisplayMember = "Value";
                cbSecondaryScaleIdResidueFreeFeeding.DropDownList.ValueMember = "Key";
                cbSecondaryScaleIdResidueFreeFeeding.DropDownList.RetrieveStructure();
                // Unlike cbScaleNo, column 0 stays visible at a fixed 120 pixels and column 1 is
                // hidden.
                cbSecondaryScaleIdResidueFreeFeeding.DropDownList.Columns[0].Width = 120;
                cbSecondaryScaleIdResidueFreeFeeding.DropDownList.Columns[1].Visible = false;

                ArrayList tempAL=(ArrayList)cbSecondaryScaleIdResidueFreeFeeding.DropDownList.DataSource;
                for(int i=0; i<tempAL.Count;i++)
                {
                    DictionaryEntry oDictionaryEntry=(DictionaryEntry)tempAL[i];
                    if (residueFreeFeeding.SecondaryScaleId.ToString()==oDictionaryEntry.Key+"")
                    {
                        cbSecondaryScaleIdResidueFreeFeeding.Value=((DictionaryEntry)((ArrayList)cbSecondaryScaleIdResidueFreeFeeding.DataSource)[i]).Key;
                        break;
                               
                    }
                }
                
            }
            catch(Exception exc)
            {
                if (exc is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated((DataValidatingException)exc);
                }
                else if (exc.InnerException !=null && exc.InnerException is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: "+exc.Message+"\nStackTrace: "+exc.StackTrace);
                    MessageBox.Show(exc.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
                } 
            }
        }


        /// <summary>
        /// Rebuilds the pump direction choices and selects the entity's PumpDirection. The list is
        /// cleared first, so it holds exactly four entries even when setData runs again on the same
        /// control.
        /// </summary>
        private void buildPumpDirectionCombo()	
        {
            try	
            {				
                pumpDirectionAL.Clear();
			    // Each entry pairs a PUMP_DIRECTION value with the caption coh returns for the
			    // user's language, so the drop-down text follows that language while the key stays
			    // fixed.
			    pumpDirectionAL.Add(new DictionaryEntry(PUMP_DIRECTION.OFF,coh.getConstText(CLIENT_LANGUAGE.DO_NOT_USE,coh.getUser().Language)));
                pumpDirectionAL.Add(new DictionaryEntry(PUMP_DIRECTION.FORWARD,coh.getConstText(CLIENT_LANGUAGE.COM_RECIRCULATION_FORW,coh.getUser().Language)));
                pumpDirectionAL.Add(new DictionaryEntry(PUMP_DIRECTION.REVERSE,coh.getConstText(CLIENT_LANGUAGE.COM_RECIRCULATION_REV,coh.getUser().Language)));
			    pumpDirectionAL.Add(new DictionaryEntry(PUMP_DIRECTION.CONTINUOUS,coh.getConstText(CLIENT_LANGUAGE.COM_RECIRCULATION_CONT,coh.getUser().Language)));
                cbPumpDirectionResidueFreeFeeding.DropDownList.DataSource = pumpDirectionAL;
                cbPumpDirectionResidueFreeFeeding.DropDownList.DisplayMember = "Value";
                // ValueMember is Value, so the combo's Value is the translated caption. The enum
                // key is used only to find the starting entry.
                cbPumpDirectionResidueFreeFeeding.DropDownList.ValueMember = "Value";
                cbPumpDirectionResidueFreeFeeding.DropDownList.RetrieveStructure();
                cbPumpDirectionResidueFreeFeeding.DropDownList.Columns[1].Width = cbPumpDirectionResidueFreeFeeding.Width;
                cbPumpDirectionResidueFreeFeeding.DropDownList.Columns[0].Visible = false;

                ArrayList tempAL=(ArrayList)cbPumpDirectionResidueFreeFeeding.DropDownList.DataSource;
                for(int i=0; i<tempAL.Count;i++)
                {
                    DictionaryEntry oDictionaryEntry=(DictionaryEntry)tempAL[i];
                    // Compares the string forms of the stored PumpDirection and the key. They
                    // match only if both render the same text; with no match, the combo's Value
                    // stays as it was.
                    if (residueFreeFeeding.PumpDirection.ToString()==oDictionaryEntry.Key.ToString())
                    {
                        cbPumpDirectionResidueFreeFeeding.Value=((DictionaryEntry)((ArrayList)cbPumpDirectionResidueFreeFeeding.DataSource)[i]).Value;
                        break;
                               
                    }
                }
                
            }
            catch(Exception exc)
            {
                if (exc is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated((DataValidatingException)exc);
                }
                else if (exc.InnerException !=null && exc.InnerException is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: "+exc.Message+"\nStackTrace: "+exc.StackTrace);
                    MessageBox.Show(exc.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
                } 
            }
        }


        /// <summary>
        /// Builds eight throttle choices, CLOSED followed by VALVE_0 to VALVE_6, each with a
        /// translated caption. The stored ThrottleValves is selected by key string, as in
        /// buildPumpDirectionCombo.
        /// </summary>
        private void buildThrottleValvesCombo()	
        {
            try	
            {				
                // Cleared before refilling so that a repeated setData does not leave sixteen
                // entries.
                throttleValvesAL.Clear();
				throttleValvesAL.Add(new DictionaryEntry(THROTTLE_VALVE.CLOSED,coh.getConstText(CLIENT_LANGUAGE.PUMP_TYPE,coh.getUser().Language)));
				throttleValvesAL.Add(new DictionaryEntry(THROTTLE_VALVE.VALVE_0,coh.getConstText(CLIENT_LANGUAGE.VERY_SLOW,coh.getUser().Language)));
				throttleValvesAL.Add(new DictionaryEntry(THROTTLE_VALVE.VALVE_1,coh.getConstText(CLIENT_LANGUAGE.SLOW,coh.getUser().Language)));
				throttleValvesAL.Add(new DictionaryEntry(THROTTLE_VALVE.VALVE_2,coh.getConstText(CLIENT_LANGUAGE.MEDIUM,coh.getUser().Language)));
				throttleValvesAL.Add(new DictionaryEntry(THROTTLE_VALVE.VALVE_3,coh.getConstText(CLIENT_LANGUAGE.FAST,coh.getUser().Language)));
				throttleValvesAL.Add(new DictionaryEntry(THROTTLE_VALVE.VALVE_4,coh.getConstText(CLIENT_LANGUAGE.VERY_FAST,coh.getUser().Language)));
				throttleValvesAL.Add(new DictionaryEntry(THROTTLE_VALVE.VALVE_5,coh.getConstText(CLIENT_LANGUAGE.FULL_POWER,coh.getUser().Language)));
				throttleValvesAL.Add(new DictionaryEntry(THROTTLE_VALVE.VALVE_6,coh.getConstText(CLIENT_LANGUAGE.RECIRCULATION_VALVE,coh.getUser().Language)));

                cbThrottleValvesResidueFreeFeeding.DropDownList.DataSource = throttleValvesAL;
                cbThrottleValvesResidueFreeFeeding.DropDownList.DisplayMember = "Value";
                cbThrottleValvesResidueFreeFeeding.DropDownList.ValueMember = "Value";
                cbThrottleValvesResidueFreeFeeding.DropDownList.RetrieveStructure();
                cbThrottleValvesResidueFreeFeeding.DropDownList.Columns[1].Width = cbThrottleValvesResidueFreeFeeding.Width;
                cbThrottleValvesResidueFreeFeeding.DropDownList.Columns[0].Visible = false;

                ArrayList tempAL=(ArrayList)cbThrottleValvesResidueFreeFeeding.DropDownList.DataSource;
                for(int i=0; i<tempAL.Count;i++)
                {
                    DictionaryEntry oDictionaryEntry=(DictionaryEntry)tempAL[i];
                    if (residueFreeFeeding.ThrottleValves.ToString()==oDictionaryEntry.Key.ToString())
                    {
                        // The combo's Value becomes the matched entry's translated caption,
                        // because ValueMember is Value.
                        cbThrottleValvesResidueFreeFeeding.Value=((DictionaryEntry)((ArrayList)cbThrottleValvesResidueFreeFeeding.DataSource)[i]).Value;
                        break;
                               
                    }
                }
                
            }
            catch(Exception exc)
            {
                if (exc is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated((DataValidatingException)exc);
                }
                else if (exc.InnerException !=null && exc.InnerException is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: "+exc.Message+"\nStackTrace: "+exc.StackTrace);
                    MessageBox.Show(exc.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
                } 
            }
        }

        /// <summary>
        /// Builds eight choices, NOT_USED followed by VALVE_1 to VALVE_7. Their captions come from
        /// the SEC_2 to SEC_30 and MIN_1 text constants in the user's language.
        /// </summary>
        private void buildPauseBetweenFeedValvesCombo()	
        {
            try	
            {				
                pauseBetweenFeedValvesAL.Clear();
				pauseBetweenFeedValvesAL.Add(new DictionaryEntry(PAUSE_BETWEEN_FEEDINGVALVES.NOT_USED,coh.getConstText(CLIENT_LANGUAGE.NOT_USED,coh.getUser().Language)));
				pauseBetweenFeedValvesAL.Add(new DictionaryEntry(PAUSE_BETWEEN_FEEDINGVALVES.VALVE_1,coh.getConstText(CLIENT_LANGUAGE.SEC_2,coh.getUser().Language)));
				pauseBetweenFeedValvesAL.Add(new DictionaryEntry(PAUSE_BETWEEN_FEEDINGVALVES.VALVE_2,coh.getConstText(CLIENT_LANGUAGE.SEC_4,coh.getUser().Language)));
				pauseBetweenFeedValvesAL.Add(new DictionaryEntry(PAUSE_BETWEEN_FEEDINGVALVES.VALVE_3,coh.getConstText(CLIENT_LANGUAGE.SEC_6,coh.getUser().Language)));
				pauseBetweenFeedValvesAL.Add(new DictionaryEntry(PAUSE_BETWEEN_FEEDINGVALVES.VALVE_4,coh.getConstText(CLIENT_LANGUAGE.SEC_8,coh.getUser().Language)));
				pauseBetweenFeedValvesAL.Add(new DictionaryEntry(PAUSE_BETWEEN_FEEDINGVALVES.VALVE_5,coh.getConstText(CLIENT_LANGUAGE.SEC_10,coh.getUser().Language)));
				pauseBetweenFeedValvesAL.Add(new DictionaryEntry(PAUSE_BETWEEN_FEEDINGVALVES.VALVE_6,coh.getConstText(CLIENT_LANGUAGE.SEC_30,coh.getUser().Language)));
				pauseBetweenFeedValvesAL.Add(new DictionaryEntry(PAUSE_BETWEEN_FEEDINGVALVES.VALVE_7,coh.getConstText(CLIENT_LANGUAGE.MIN_1,coh.getUser().Language)));

                cbPauseBetweenFeedValvesResidueFreeFeeding.DropDownList.DataSource = pauseBetweenFeedValvesAL;
                cbPauseBetweenFeedValvesResidueFreeFeeding.DropDownList.DisplayMember = "Value";
                cbPauseBetweenFeedValvesResidueFreeFeeding.DropDownList.ValueMember = "Value";
                cbPauseBetweenFeedValvesResidueFreeFeeding.DropDownList.RetrieveStructure();
                cbPauseBetweenFeedValvesResidueFreeFeeding.DropDownList.Columns[1].Width = cbPauseBetweenFeedValvesResidueFreeFeeding.Width;
                cbPauseBetweenFeedValvesResidueFreeFeeding.DropDownList.Columns[0].Visible = false;

                ArrayList tempAL=(ArrayList)cbPauseBetweenFeedValvesResidueFreeFeeding.DropDownList.DataSource;
                for(int i=0; i<tempAL.Count;i++)
                {
                    DictionaryEntry oDictionaryEntry=(DictionaryEntry)tempAL[i];
                    // Chosen by comparing the string form of PauseBetweenFeedValves with each key.
                    // The first equal entry wins, and its caption becomes the Value.
                    if (residueFreeFeeding.PauseBetweenFeedValves.ToString()==oDictionaryEntry.Key.ToString())
                    {
                        cbPauseBetweenFeedValvesResidueFreeFeeding.Value=((DictionaryEntry)((ArrayList)cbPauseBetweenFeedValvesResidueFreeFeeding.DataSource)[i]).Value;
                        break;
                    }
                }
                
            }
            catch(Exception exc)
            {
                // This catch has no DataValidatingException branch, so every failure here is
                // logged and shown in the plain error box.
                GUI_Logger.Instance.logMessage("Message: "+exc.Message+"\nStackTrace: "+exc.StackTrace);
                MessageBox.Show(exc.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Builds the two residual quantity priority choices and selects the stored one. The combo
        /// and its label start hidden, but the list is still bound, so the combo holds the entity's
        /// choice while hidden.
        /// </summary>
        private void buildResidualQuantityPriorityCombo()	
        {
             
            try	
            {				
                residualQuantityPriorityAL.Clear();
				residualQuantityPriorityAL.Add(new DictionaryEntry(RESIDUAL_QUANTITY_PRIORITY.THIS_PEN_IS_SEEN_NOT_AS_EMPTY,coh.getConstText(CLIENT_LANGUAGE.QUANTITY_IS_VALID_WHILE_PEN_IS_NOT_EMPTY,coh.getUser().Language)));
				residualQuantityPriorityAL.Add(new DictionaryEntry(RESIDUAL_QUANTITY_PRIORITY.LAST_PIG_IS_SEEN_AS_EMPTY,coh.getConstText(CLIENT_LANGUAGE.QUANTITY_IS_DELETED_WHEN_PEN_IS_ASSIGNED_NEW_PIGS,coh.getUser().Language)));

                cbResidualQuantityPriorityResidueFreeFeeding.DropDownList.DataSource = residualQuantityPriorityAL;
                cbResidualQuantityPriorityResidueFreeFeeding.DropDownList.DisplayMember = "Value";
                cbResidualQuantityPriorityResidueFreeFeeding.DropDownList.ValueMember = "Value";
                cbResidualQuantityPriorityResidueFreeFeeding.DropDownList.RetrieveStructure();
                cbResidualQuantityPriorityResidueFreeFeeding.DropDownList.Columns[1].Width = cbResidualQuantityPriorityResidueFreeFeeding.Width;
                cbResidualQuantityPriorityResidueFreeFeeding.DropDownList.Columns[0].Visible = false;

                ArrayList tempAL=(ArrayList)cbResidualQuantityPriorityResidueFreeFeeding.DropDownList.DataSource;
                for(int i=0; i<tempAL.Count;i++)
                {
                    DictionaryEntry oDictionaryEntry=(DictionaryEntry)tempAL[i];
                    // Same string comparison of the stored enum against each key as the other
                    // fixed-choice builders.
                    if (residueFreeFeeding.ResidualQuantityPriority.ToString()==oDictionaryEntry.Key.ToString())
                    {
                        cbResidualQuantityPriorityResidueFreeFeeding.Value=((DictionaryEntry)((ArrayList)cbResidualQuantityPriorityResidueFreeFeeding.DataSource)[i]).Value;
                        break;
                               
                    }
                }
                
            }
            catch(Exception exc)
            {
                if (exc is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated((DataValidatingException)exc);
                }
                else if (exc.InnerException !=null && exc.InnerException is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: "+exc.Message+"\nStackTrace: "+exc.StackTrace);
                    MessageBox.Show(exc.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
                } 
            }
        }

        /// <summary>
        /// Builds the ONEWAY and NWAY choices and selects the stored FeedDistributionType.
        /// ResidueFreeFeeding_Paint matches the combo's text against these captions. If both
        /// captions were ever equal, the later NWAY entry would decide the mix combo's state.
        /// </summary>
        private void buildFeedDistributionTypeCombo()	
        {
            try	
            {				
                feedDistributionTypeAL.Clear();
                feedDistributionTypeAL.Add(new DictionaryEntry(FEED_DISTRIBUTION_TYPE.ONEWAY,coh.getConstText(CLIENT_LANGUAGE.FEED_FROM_1_TO_N,coh.getUser().Language)));
                feedDistributionTypeAL.Add(new DictionaryEntry(FEED_DISTRIBUTION_TYPE.NWAY,coh.getConstText(CLIENT_LANGUAGE.FEED_FROM_1_TO_1_ONLY,coh.getUser().Language)));
                cbFeedDistributionTypeResidueFreeFeeding.DropDownList.DataSource = feedDistributionTypeAL;
                cbFeedDistributionTypeResidueFreeFeeding.DropDownList.DisplayMember = "Value";
                cbFeedDistributionTypeResidueFreeFeeding.DropDownList.ValueMember = "Value";
                cbFeedDistributionTypeResidueFreeFeeding.DropDownList.RetrieveStructure();
                cbFeedDistributionTypeResidueFreeFeeding.DropDownList.Columns[1].Width = cbFeedDistributionTypeResidueFreeFeeding.Width;
                cbFeedDistributionTypeResidueFreeFeeding.DropDownList.Columns[0].Visible = false;

                ArrayList tempAL=(ArrayList)cbFeedDistributionTypeResidueFreeFeeding.DropDownList.DataSource;
                for(int i=0; i<tempAL.Count;i++)
                {
                    DictionaryEntry oDictionaryEntry=(DictionaryEntry)tempAL[i];
                    if (residueFreeFeeding.FeedDistributionType.ToString()==oDictionaryEntry.Key.ToString())
                    {
                        // The combo's text becomes the matched caption, which is what
                        // ResidueFreeFeeding_Paint reads.
                        cbFeedDistributionTypeResidueFreeFeeding.Value=((DictionaryEntry)((ArrayList)cbFeedDistributionTypeResidueFreeFeeding.DataSource)[i]).Value;
                        break;
                               
                    }
                }
                
            }
            catch(Exception exc)
            {
                if (exc is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated((DataValidatingException)exc);
                }
                else if (exc.InnerException !=null && exc.InnerException is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: "+exc.Message+"\nStackTrace: "+exc.StackTrace);
                    MessageBox.Show(exc.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
                }
            }
        }
		
		#region EventHandlers ...
		/// <summary>
		/// Does nothing while isEditing is set. That covers loading in setData and any nested
		/// TextChanged raised while this handler is running. Otherwise it passes the change to the
		/// inherited setScaleNo.
		/// </summary>
		private void cbScaleNo_TextChanged(object sender, System.EventArgs e)
		{
			if (!isEditing)
			{
				try
				{
					// Raised before the call, so a text change made during setScaleNo re-enters
					// this handler and returns at once.
					isEditing=true;
					setScaleNo(sender,e);
				}
				catch(Exception exc)
				{
                    if (exc is DataValidatingException)
                    {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated((DataValidatingException)exc);
                    }
                    else if (exc.InnerException !=null && exc.InnerException is DataValidatingException)
                    {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                    }
                    else
                    {
                        GUI_Logger.Instance.logMessage("Message: "+exc.Message+"\nStackTrace: "+exc.StackTrace);
                        MessageBox.Show(exc.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
                    }
				}
				finally
				{
					// Cleared in finally, so a failed update does not leave every guarded combo
					// handler ignoring later user changes.
					isEditing=false;
				}
			}
		}
		/// <summary>
		/// Same guard and error handling as cbScaleNo_TextChanged; the change goes to the inherited
		/// setDigitalAgitatorSpeed.
		/// </summary>
		private void cbDigitalAgitatorSpeed_TextChanged(object sender, System.EventArgs e)
		{
			if (!isEditing)
			{
				try
				{
					isEditing=true;
					setDigitalAgitatorSpeed(sender,e);
				}
				catch(Exception exc)
				{
                    if (exc is DataValidatingException)
                    {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated((DataValidatingException)exc);
                    }
                    else if (exc.InnerException !=null && exc.InnerException is DataValidatingException)
                    {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                    }
                    else
                    {
                        GUI_Logger.Instance.logMessage("Message: "+exc.Message+"\nStackTrace: "+exc.StackTrace);
                        MessageBox.Show(exc.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
                    }
				}
				finally
				{
					isEditing=false;
				}
			}
		}

		/// <summary>
		/// Submits a numeric text box when Return is released, but only if a text box has changed
		/// since the last submission. Because the designer wires every numeric box here,
		/// setAnalogAgitatorSpeedKey receives whichever box raised the event.
		/// </summary>
		private void txtAnalogAgitatorSpeed_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (globalTextChanged)
			{
					// Both operands test Keys.Return, so Return is the only key that submits.
					if ((e.KeyCode==System.Windows.Forms.Keys.Return)||(e.KeyCode==System.Windows.Forms.Keys.Return))
				{
					try
					{
						
						setAnalogAgitatorSpeedKey(sender,e);						
					}
					catch(Exception exc)
					{
                        if (exc is DataValidatingException)
                        {
                            GUI_Message.Instance.showDataValidatingExceptionTranslated((DataValidatingException)exc);
                        }
                        else if (exc.InnerException !=null && exc.InnerException is DataValidatingException)
                        {
                            GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                        }
                        else
                        {
                            GUI_Logger.Instance.logMessage("Message: "+exc.Message+"\nStackTrace: "+exc.StackTrace);
                            MessageBox.Show(exc.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
                        }
					}
					finally
					{
						// Cleared even when submission fails, so the Validating event that follows
						// on focus loss does not submit the same text a second time.
						globalTextChanged=false;
					}
				}
			}
		}
		/// <summary>
		/// Submits pending text when a numeric box loses focus. It passes the CancelEventArgs to
		/// setAnalogAgitatorSpeedValidating; in WinForms, setting Cancel on it would keep focus in
		/// the box.
		/// </summary>
		private void txtAnalogAgitatorSpeed_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (globalTextChanged)
			{
				try
				{
					
					setAnalogAgitatorSpeedValidating(sender,e);
				}
				catch(Exception exc)
				{
                    if (exc is DataValidatingException)
                    {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated((DataValidatingException)exc);
                    }
                    else if (exc.InnerException !=null && exc.InnerException is DataValidatingException)
                    {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                    }
                    else
                    {
                        GUI_Logger.Instance.logMessage("Message: "+exc.Message+"\nStackTrace: "+exc.StackTrace);
                        MessageBox.Show(exc.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
                    }
				}
				finally
				{
					// Clearing the shared flag here also stops a later Enter from resubmitting
					// until the text changes again.
					globalTextChanged=false;
				}
			}
		
		}

		/// <summary>
		/// Same guard as the other combo handlers. Validation is passed to the ProgramProcessesCC
		/// exactly four Parent levels up; at any other nesting depth, the cast or a null Parent
		/// throws and the generic error branch reports it.
		/// </summary>
		private void cbMixFeedDistribution_TextChanged(object sender, System.EventArgs e)
		{
			if (!isEditing)
			{
				try
				{
					isEditing=true;
					((ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateCombo(sender,e);
				}
				catch(Exception exc)
				{
					if (exc is DataValidatingException)
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated((DataValidatingException)exc);
					}
					else if (exc.InnerException !=null && exc.InnerException is DataValidatingException)
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
					}
					else
					{
						GUI_Logger.Instance.logMessage("Message: "+exc.Message+"\nStackTrace: "+exc.StackTrace);
						MessageBox.Show(exc.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
				}
				finally
				{
					isEditing=false;
				}
			}
		}

        /// <summary>
        /// Wired to the residual quantity priority combo. It validates the sender through the same
        /// four-level parent lookup.
        /// </summary>
        private void cbResidueFreeFeedDistribution_TextChanged(object sender, System.EventArgs e)
        {
            if (!isEditing)
            {
                try
                {
                    isEditing=true;
                    ((ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateCombo(sender,e);
                    
                }
                catch(Exception exc)
                {
                    if (exc is DataValidatingException)
                    {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated((DataValidatingException)exc);
                    }
                    else if (exc.InnerException !=null && exc.InnerException is DataValidatingException)
                    {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                    }
                    else
                    {
                        GUI_Logger.Instance.logMessage("Message: "+exc.Message+"\nStackTrace: "+exc.StackTrace);
                        MessageBox.Show(exc.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
                    }
                }
                finally
                {
                    isEditing=false;
                }
            }
        }

        /// <summary>
        /// Wired to the pump direction combo. The guarded flow is the same as
        /// cbMixFeedDistribution_TextChanged.
        /// </summary>
        private void cbPumpDirectionFeedDistribution_TextChanged(object sender, System.EventArgs e)
        {
            if (!isEditing)
            {
                try
                {
                    isEditing=true;
                    ((ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateCombo(sender,e);
                    
                }
                catch(Exception exc)
                {
                    if (exc is DataValidatingException)
                    {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated((DataValidatingException)exc);
                    }
                    else if (exc.InnerException !=null && exc.InnerException is DataValidatingException)
                    {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                    }
                    else
                    {
                        GUI_Logger.Instance.logMessage("Message: "+exc.Message+"\nStackTrace: "+exc.StackTrace);
                        MessageBox.Show(exc.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
                    }
                }
                finally
                {
                    isEditing=false;
                }
            }
        }
        /// <summary>
        /// Wired to the throttle valves combo. The guarded flow is the same as
        /// cbMixFeedDistribution_TextChanged.
        /// </summary>
        private void cbThrottleValvesFeedDistribution_TextChanged(object sender, System.EventArgs e)
        {
            if (!isEditing)
            {
                try
                {
                    isEditing=true;
                    ((ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateCombo(sender,e);
                    
                }
                catch(Exception exc)
                {
                    if (exc is DataValidatingException)
                    {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated((DataValidatingException)exc);
                    }
                    else if (exc.InnerException !=null && exc.InnerException is DataValidatingException)
                    {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                    }
                    else
                    {
                        GUI_Logger.Instance.logMessage("Message: "+exc.Message+"\nStackTrace: "+exc.StackTrace);
                        MessageBox.Show(exc.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
                    }
                }
                finally
                {
                    isEditing=false;
                }
            }
        }
        /// <summary>
        /// Wired to the pause combo. The guarded flow is the same as
        /// cbMixFeedDistribution_TextChanged.
        /// </summary>
        private void cbPauseBetweenFeedValvesFeedDistribution_TextChanged(object sender, System.EventArgs e)
        {
            if (!isEditing)
            {
                try
                {
                    isEditing=true;
                    ((ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateCombo(sender,e);
                    
                }
                catch(Exception exc)
                {
                    if (exc is DataValidatingException)
                    {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated((DataValidatingException)exc);
                    }
                    else if (exc.InnerException !=null && exc.InnerException is DataValidatingException)
                    {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                    }
                    else
                    {
                        GUI_Logger.Instance.logMessage("Message: "+exc.Message+"\nStackTrace: "+exc.StackTrace);
                        MessageBox.Show(exc.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
                    }
                }
                finally
                {
                    isEditing=false;
                }
            }
        }
        /// <summary>
        /// Same guarded hand-off of the sender to the parent's validateCombo as the other combo
        /// handlers.
        /// </summary>
        private void cbResidualQuantityPriorityFeedDistribution_TextChanged(object sender, System.EventArgs e)
        {
            if (!isEditing)
            {
                try
                {
                    isEditing=true;
                    ((ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateCombo(sender,e);
                    
                }
                catch(Exception exc)
                {
                    if (exc is DataValidatingException)
                    {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated((DataValidatingException)exc);
                    }
                    else if (exc.InnerException !=null && exc.InnerException is DataValidatingException)
                    {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                    }
                    else
                    {
                        GUI_Logger.Instance.logMessage("Message: "+exc.Message+"\nStackTrace: "+exc.StackTrace);
                        MessageBox.Show(exc.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
                    } 
                }
                finally
                {
                    isEditing=false;
                }
            }
        }
        
        /// <summary>
        /// Calls ResidueFreeFeeding_Paint directly before validating, so the mix combo is enabled
        /// or disabled as soon as the type text changes, without waiting for a repaint. Passing
        /// nulls is harmless, because Paint uses neither argument.
        /// </summary>
        private void cbFeedDistributionTypeFeedDistribution_TextChanged(object sender, System.EventArgs e)
        {
            if (!isEditing)
            {
                try
                {
                    isEditing=true;
                    ResidueFreeFeeding_Paint(null,null);
                    ((ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateCombo(sender,e);
                    
                }
                catch(Exception exc)
                {
                    if (exc is DataValidatingException)
                    {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated((DataValidatingException)exc);
                    }
                    else if (exc.InnerException !=null && exc.InnerException is DataValidatingException)
                    {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                    }
                    else
                    {
                        GUI_Logger.Instance.logMessage("Message: "+exc.Message+"\nStackTrace: "+exc.StackTrace);
                        MessageBox.Show(exc.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
                    } 
                }
                finally
                {
                    isEditing=false;
                }
            }
        }

        /// <summary>
        /// Also refreshes the mix combo state first. The Paint logic looks only at the feed
        /// distribution type text, so the call changes nothing unless that text has changed.
        /// </summary>
        private void cbSecondaryScaleIdFeedDistribution_TextChanged(object sender, System.EventArgs e)
        {
            if (!isEditing)
            {
                try
                {
                    isEditing=true;
					ResidueFreeFeeding_Paint(null,null);
                    ((ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateCombo(sender,e);
                    
                }
                catch(Exception exc)
                {
                    if (exc is DataValidatingException)
                    {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated((DataValidatingException)exc);
                    }
                    else if (exc.InnerException !=null && exc.InnerException is DataValidatingException)
                    {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                    }
                    else
                    {
                        GUI_Logger.Instance.logMessage("Message: "+exc.Message+"\nStackTrace: "+exc.StackTrace);
                        MessageBox.Show(exc.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
                    } 
                }
                finally
                {
                    isEditing=false;
                }
            }
		}

		/// <summary>
		/// Same steps as cbSecondaryScaleIdFeedDistribution_TextChanged: refresh the mix combo
		/// state, then validate the sender through the parent.
		/// </summary>
		private void cbSecondaryMixFeedDistribution_TextChanged(object sender, System.EventArgs e)
		{
			if (!isEditing)
			{
				try
				{
					isEditing=true;
					ResidueFreeFeeding_Paint(null,null);
					((ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateCombo(sender,e);
                    
				}
				catch(Exception exc)
				{
					if (exc is DataValidatingException)
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated((DataValidatingException)exc);
					}
					else if (exc.InnerException !=null && exc.InnerException is DataValidatingException)
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
					}
					else
					{
						GUI_Logger.Instance.logMessage("Message: "+exc.Message+"\nStackTrace: "+exc.StackTrace);
						MessageBox.Show(exc.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
					} 
				}
				finally
				{
					isEditing=false;
				}
			}
		}
		/// <summary>
		/// Text-box validation on focus loss. When text has changed, it passes the AdvTextBox text
		/// and the CancelEventArgs to the parent's validateTextbox, with null in place of key
		/// arguments. A sender that is not an AdvTextBox makes the cast throw.
		/// </summary>
		private void txtValidating(object sender, CancelEventArgs e)
		{
			if (globalTextChanged)
			{
				try
				{
                    ((ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateTextbox(((AdvTextBox)sender).Text, sender,null,e);
				}
				catch(Exception exc)
				{
                    if (exc is DataValidatingException)
                    {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated((DataValidatingException)exc);
                    }
                    else if (exc.InnerException !=null && exc.InnerException is DataValidatingException)
                    {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                    }
                    else
                    {
                        GUI_Logger.Instance.logMessage("Message: "+exc.Message+"\nStackTrace: "+exc.StackTrace);
                        MessageBox.Show(exc.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
                    }
				}
				finally
				{
					// Reset even after an error, so the same unchanged text is not validated again
					// on the next event.
					globalTextChanged=false;
				}
			}
		
		}
		/// <summary>
		/// Key counterpart of txtValidating. On Return it passes the KeyEventArgs and uses null in
		/// place of the CancelEventArgs.
		/// </summary>
		private void txtKeyUp(object sender, KeyEventArgs e)
		{
			if (globalTextChanged)
			{
				// Both operands test Keys.Return, so only Return submits.
				if ((e.KeyCode==Keys.Return)||(e.KeyCode==Keys.Return))
				{
				
					try
					{
                        ((ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateTextbox(((AdvTextBox)sender).Text, sender,e,null);
					}
					catch(Exception exc)
					{
                        if (exc is DataValidatingException)
                        {
                            GUI_Message.Instance.showDataValidatingExceptionTranslated((DataValidatingException)exc);
                        }
                        else if (exc.InnerException !=null && exc.InnerException is DataValidatingException)
                        {
                            GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                        }
                        else
                        {
                            GUI_Logger.Instance.logMessage("Message: "+exc.Message+"\nStackTrace: "+exc.StackTrace);
                            MessageBox.Show(exc.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
                        }
					}
					finally
					{
						globalTextChanged=false;
					}
				}
			}
		}
		#endregion ... EventHandlers  


		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            Janus.Windows.GridEX.GridEXLayout cbPumpDirectionResidueFreeFeeding_Layout_0 = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout cbThrottleValvesResidueFreeFeeding_Layout_0 = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout cbScaleNo_Layout_0 = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout cbDigitalAgitatorSpeed_Layout_0 = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout cbPauseBetweenFeedValvesResidueFreeFeeding_Layout_0 = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout cbResidualQuantityPriorityResidueFreeFeeding_Layout_0 = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout cbMixResidueFreeFeeding_Layout_0 = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout cbFeedDistributionTypeResidueFreeFeeding_Layout_0 = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout cbSecondaryScaleIdResidueFreeFeeding_Layout_0 = new Janus.Windows.GridEX.GridEXLayout();
            this.pnlProgramLineCC = new System.Windows.Forms.Panel();
            this.lblD = new System.Windows.Forms.Label();
            this.lblResidualQuantityPriority = new System.Windows.Forms.Label();
            this.lblPauseBetweenFeedValves = new System.Windows.Forms.Label();
            this.lblThrottleValves = new System.Windows.Forms.Label();
            this.lblPumpDirection = new System.Windows.Forms.Label();
            this.lbl10 = new System.Windows.Forms.Label();
            this.lblMix = new System.Windows.Forms.Label();
            this.lbl9 = new System.Windows.Forms.Label();
            this.txtDistributionForPensToInclNoResidueFreeFeeding = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblDistributionForPensToInclNo = new System.Windows.Forms.Label();
            this.lbl8 = new System.Windows.Forms.Label();
            this.txtDistributionForPensFromInclNoResidueFreeFeeding = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblDistributionForPensFromInclNo = new System.Windows.Forms.Label();
            this.lbl7 = new System.Windows.Forms.Label();
            this.lblMaximumDistributionforPen = new System.Windows.Forms.Label();
            this.lbl6 = new System.Windows.Forms.Label();
            this.lblDistributionNo = new System.Windows.Forms.Label();
            this.lbl5 = new System.Windows.Forms.Label();
            this.txtDistributionPctOfDailyQuantityResidueFreeFeeding = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblDistributionPctOfDailyQuantity = new System.Windows.Forms.Label();
            this.lbl4 = new System.Windows.Forms.Label();
            this.txtAnalogAgitatorSpeed = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblAnalogAgitatorSpeed = new System.Windows.Forms.Label();
            this.lblDigitalAgitatorSpeed = new System.Windows.Forms.Label();
            this.lbl3 = new System.Windows.Forms.Label();
            this.lbl2 = new System.Windows.Forms.Label();
            this.lblScaleNo = new System.Windows.Forms.Label();
            this.lbl1 = new System.Windows.Forms.Label();
            this.cbPumpDirectionResidueFreeFeeding = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.cbThrottleValvesResidueFreeFeeding = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.cbScaleNo = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.cbDigitalAgitatorSpeed = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.txtDistributionNoResidueFreeFeeding = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.cbPauseBetweenFeedValvesResidueFreeFeeding = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.txtMaximumDistributionforPenResidueFreeFeeding = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.cbResidualQuantityPriorityResidueFreeFeeding = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.cbMixResidueFreeFeeding = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.cbFeedDistributionTypeResidueFreeFeeding = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.lblFeedDistributionType = new System.Windows.Forms.Label();
            this.lbl11 = new System.Windows.Forms.Label();
            this.lbl13 = new System.Windows.Forms.Label();
            this.lbl12 = new System.Windows.Forms.Label();
            this.cbSecondaryScaleIdResidueFreeFeeding = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.lblShoveScaleId = new System.Windows.Forms.Label();
            this.lbl15 = new System.Windows.Forms.Label();
            this.lbl14 = new System.Windows.Forms.Label();
            this.lblBuffertankRemotePcId = new System.Windows.Forms.Label();
            this.lbl17 = new System.Windows.Forms.Label();
            this.txtBuffertankRemotePcIdResidueFreeFeeding = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblFeedingTankBuffertankId = new System.Windows.Forms.Label();
            this.lbl16 = new System.Windows.Forms.Label();
            this.txtFeedingBuffertankIdResidueFreeFeeding = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblShoveTankBuffertankId = new System.Windows.Forms.Label();
            this.txtShoveBuffertankIdResidueFreeFeeding = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lbl18 = new System.Windows.Forms.Label();
            this.lbl19 = new System.Windows.Forms.Label();
            this.lblSplitFeedingPrPipe = new System.Windows.Forms.Label();
            this.cbSplitFeedingPrPipe = new System.Windows.Forms.CheckBox();
            this.pnlProgramLineCC.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlProgramLineCC
            // 
            this.pnlProgramLineCC.Controls.Add(this.lblD);
            this.pnlProgramLineCC.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlProgramLineCC.Location = new System.Drawing.Point(0, 0);
            this.pnlProgramLineCC.Name = "pnlProgramLineCC";
            this.pnlProgramLineCC.Size = new System.Drawing.Size(376, 24);
            this.pnlProgramLineCC.TabIndex = 147;
            // 
            // lblD
            // 
            this.lblD.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblD.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte) (0)));
            this.lblD.Location = new System.Drawing.Point(0, 0);
            this.lblD.Name = "lblD";
            this.lblD.Size = new System.Drawing.Size(376, 24);
            this.lblD.TabIndex = 1000;
            this.lblD.Text = "Residue free feeding";
            this.lblD.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblResidualQuantityPriority
            // 
            this.lblResidualQuantityPriority.AutoSize = true;
            this.lblResidualQuantityPriority.Location = new System.Drawing.Point(32, 472);
            this.lblResidualQuantityPriority.Name = "lblResidualQuantityPriority";
            this.lblResidualQuantityPriority.Size = new System.Drawing.Size(128, 16);
            this.lblResidualQuantityPriority.TabIndex = 146;
            this.lblResidualQuantityPriority.Text = "Residual quantity priority";
            this.lblResidualQuantityPriority.Visible = false;
            // 
            // lblPauseBetweenFeedValves
            // 
            this.lblPauseBetweenFeedValves.AutoSize = true;
            this.lblPauseBetweenFeedValves.Location = new System.Drawing.Point(32, 424);
            this.lblPauseBetweenFeedValves.Name = "lblPauseBetweenFeedValves";
            this.lblPauseBetweenFeedValves.Size = new System.Drawing.Size(142, 16);
            this.lblPauseBetweenFeedValves.TabIndex = 144;
            this.lblPauseBetweenFeedValves.Text = "Pause between feed valves";
            // 
            // lblThrottleValves
            // 
            this.lblThrottleValves.AutoSize = true;
            this.lblThrottleValves.Location = new System.Drawing.Point(32, 395);
            this.lblThrottleValves.Name = "lblThrottleValves";
            this.lblThrottleValves.Size = new System.Drawing.Size(78, 16);
            this.lblThrottleValves.TabIndex = 142;
            this.lblThrottleValves.Text = "Throttle valves";
            // 
            // lblPumpDirection
            // 
            this.lblPumpDirection.AutoSize = true;
            this.lblPumpDirection.Location = new System.Drawing.Point(32, 371);
            this.lblPumpDirection.Name = "lblPumpDirection";
            this.lblPumpDirection.Size = new System.Drawing.Size(80, 16);
            this.lblPumpDirection.TabIndex = 140;
            this.lblPumpDirection.Text = "Pump direction";
            // 
            // lbl10
            // 
            this.lbl10.AutoSize = true;
            this.lbl10.Location = new System.Drawing.Point(8, 248);
            this.lbl10.Name = "lbl10";
            this.lbl10.Size = new System.Drawing.Size(17, 16);
            this.lbl10.TabIndex = 137;
            this.lbl10.Text = "10";
            // 
            // lblMix
            // 
            this.lblMix.AutoSize = true;
            this.lblMix.Location = new System.Drawing.Point(32, 345);
            this.lblMix.Name = "lblMix";
            this.lblMix.Size = new System.Drawing.Size(41, 16);
            this.lblMix.TabIndex = 136;
            this.lblMix.Text = "Mixture";
            // 
            // lbl9
            // 
            this.lbl9.AutoSize = true;
            this.lbl9.Location = new System.Drawing.Point(8, 224);
            this.lbl9.Name = "lbl9";
            this.lbl9.Size = new System.Drawing.Size(10, 16);
            this.lbl9.TabIndex = 135;
            this.lbl9.Text = "9";
            // 
            // txtDistributionForPensToInclNoResidueFreeFeeding
            // 
            this.txtDistributionForPensToInclNoResidueFreeFeeding.Location = new System.Drawing.Point(240, 321);
            this.txtDistributionForPensToInclNoResidueFreeFeeding.MaxLength = 3;
            this.txtDistributionForPensToInclNoResidueFreeFeeding.Name = "txtDistributionForPensToInclNoResidueFreeFeeding";
            this.txtDistributionForPensToInclNoResidueFreeFeeding.Size = new System.Drawing.Size(120, 20);
            this.txtDistributionForPensToInclNoResidueFreeFeeding.TabIndex = 8;
            this.txtDistributionForPensToInclNoResidueFreeFeeding.Tag = "lblDistributionForPensToInclNo";
            this.txtDistributionForPensToInclNoResidueFreeFeeding.Text = "";
            this.txtDistributionForPensToInclNoResidueFreeFeeding.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDistributionForPensToInclNoResidueFreeFeeding.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
            this.txtDistributionForPensToInclNoResidueFreeFeeding.Validating += new System.ComponentModel.CancelEventHandler(this.txtAnalogAgitatorSpeed_Validating);
            this.txtDistributionForPensToInclNoResidueFreeFeeding.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtAnalogAgitatorSpeed_KeyUp);
            this.txtDistributionForPensToInclNoResidueFreeFeeding.TextChanged += new System.EventHandler(this.txtAnalogAgitatorSpeed_TextChanged);
            // 
            // lblDistributionForPensToInclNo
            // 
            this.lblDistributionForPensToInclNo.AutoSize = true;
            this.lblDistributionForPensToInclNo.Location = new System.Drawing.Point(32, 321);
            this.lblDistributionForPensToInclNo.Name = "lblDistributionForPensToInclNo";
            this.lblDistributionForPensToInclNo.Size = new System.Drawing.Size(156, 16);
            this.lblDistributionForPensToInclNo.TabIndex = 134;
            this.lblDistributionForPensToInclNo.Text = "Distribution for pens to incl. no";
            // 
            // lbl8
            // 
            this.lbl8.AutoSize = true;
            this.lbl8.Location = new System.Drawing.Point(8, 200);
            this.lbl8.Name = "lbl8";
            this.lbl8.Size = new System.Drawing.Size(10, 16);
            this.lbl8.TabIndex = 133;
            this.lbl8.Text = "8";
            // 
            // txtDistributionForPensFromInclNoResidueFreeFeeding
            // 
            this.txtDistributionForPensFromInclNoResidueFreeFeeding.Location = new System.Drawing.Point(240, 297);
            this.txtDistributionForPensFromInclNoResidueFreeFeeding.MaxLength = 3;
            this.txtDistributionForPensFromInclNoResidueFreeFeeding.Name = "txtDistributionForPensFromInclNoResidueFreeFeeding";
            this.txtDistributionForPensFromInclNoResidueFreeFeeding.Size = new System.Drawing.Size(120, 20);
            this.txtDistributionForPensFromInclNoResidueFreeFeeding.TabIndex = 7;
            this.txtDistributionForPensFromInclNoResidueFreeFeeding.Tag = "lblDistributionForPensFromInclNo";
            this.txtDistributionForPensFromInclNoResidueFreeFeeding.Text = "";
            this.txtDistributionForPensFromInclNoResidueFreeFeeding.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDistributionForPensFromInclNoResidueFreeFeeding.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
            this.txtDistributionForPensFromInclNoResidueFreeFeeding.Validating += new System.ComponentModel.CancelEventHandler(this.txtAnalogAgitatorSpeed_Validating);
            this.txtDistributionForPensFromInclNoResidueFreeFeeding.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtAnalogAgitatorSpeed_KeyUp);
            this.txtDistributionForPensFromInclNoResidueFreeFeeding.TextChanged += new System.EventHandler(this.txtAnalogAgitatorSpeed_TextChanged);
            // 
            // lblDistributionForPensFromInclNo
            // 
            this.lblDistributionForPensFromInclNo.AutoSize = true;
            this.lblDistributionForPensFromInclNo.Location = new System.Drawing.Point(32, 297);
            this.lblDistributionForPensFromInclNo.Name = "lblDistributionForPensFromInclNo";
            this.lblDistributionForPensFromInclNo.Size = new System.Drawing.Size(173, 16);
            this.lblDistributionForPensFromInclNo.TabIndex = 132;
            this.lblDistributionForPensFromInclNo.Text = "Distribution for pens from incl. no.";
            // 
            // lbl7
            // 
            this.lbl7.AutoSize = true;
            this.lbl7.Location = new System.Drawing.Point(8, 176);
            this.lbl7.Name = "lbl7";
            this.lbl7.Size = new System.Drawing.Size(10, 16);
            this.lbl7.TabIndex = 131;
            this.lbl7.Text = "7";
            // 
            // lblMaximumDistributionforPen
            // 
            this.lblMaximumDistributionforPen.AutoSize = true;
            this.lblMaximumDistributionforPen.Location = new System.Drawing.Point(32, 273);
            this.lblMaximumDistributionforPen.Name = "lblMaximumDistributionforPen";
            this.lblMaximumDistributionforPen.Size = new System.Drawing.Size(149, 16);
            this.lblMaximumDistributionforPen.TabIndex = 130;
            this.lblMaximumDistributionforPen.Text = "Maximum distribution for pen";
            // 
            // lbl6
            // 
            this.lbl6.AutoSize = true;
            this.lbl6.Location = new System.Drawing.Point(8, 152);
            this.lbl6.Name = "lbl6";
            this.lbl6.Size = new System.Drawing.Size(10, 16);
            this.lbl6.TabIndex = 129;
            this.lbl6.Text = "6";
            // 
            // lblDistributionNo
            // 
            this.lblDistributionNo.AutoSize = true;
            this.lblDistributionNo.Location = new System.Drawing.Point(32, 249);
            this.lblDistributionNo.Name = "lblDistributionNo";
            this.lblDistributionNo.Size = new System.Drawing.Size(82, 16);
            this.lblDistributionNo.TabIndex = 128;
            this.lblDistributionNo.Text = "Distribution No.";
            // 
            // lbl5
            // 
            this.lbl5.AutoSize = true;
            this.lbl5.Location = new System.Drawing.Point(8, 128);
            this.lbl5.Name = "lbl5";
            this.lbl5.Size = new System.Drawing.Size(10, 16);
            this.lbl5.TabIndex = 127;
            this.lbl5.Text = "5";
            // 
            // txtDistributionPctOfDailyQuantityResidueFreeFeeding
            // 
            this.txtDistributionPctOfDailyQuantityResidueFreeFeeding.Location = new System.Drawing.Point(240, 225);
            this.txtDistributionPctOfDailyQuantityResidueFreeFeeding.MaxLength = 3;
            this.txtDistributionPctOfDailyQuantityResidueFreeFeeding.Name = "txtDistributionPctOfDailyQuantityResidueFreeFeeding";
            this.txtDistributionPctOfDailyQuantityResidueFreeFeeding.Size = new System.Drawing.Size(120, 20);
            this.txtDistributionPctOfDailyQuantityResidueFreeFeeding.TabIndex = 4;
            this.txtDistributionPctOfDailyQuantityResidueFreeFeeding.Tag = "lblDistributionPctOfDailyQuantity";
            this.txtDistributionPctOfDailyQuantityResidueFreeFeeding.Text = "";
            this.txtDistributionPctOfDailyQuantityResidueFreeFeeding.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDistributionPctOfDailyQuantityResidueFreeFeeding.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
            this.txtDistributionPctOfDailyQuantityResidueFreeFeeding.Validating += new System.ComponentModel.CancelEventHandler(this.txtAnalogAgitatorSpeed_Validating);
            this.txtDistributionPctOfDailyQuantityResidueFreeFeeding.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtAnalogAgitatorSpeed_KeyUp);
            this.txtDistributionPctOfDailyQuantityResidueFreeFeeding.TextChanged += new System.EventHandler(this.txtAnalogAgitatorSpeed_TextChanged);
            // 
            // lblDistributionPctOfDailyQuantity
            // 
            this.lblDistributionPctOfDailyQuantity.AutoSize = true;
            this.lblDistributionPctOfDailyQuantity.Location = new System.Drawing.Point(32, 225);
            this.lblDistributionPctOfDailyQuantity.Name = "lblDistributionPctOfDailyQuantity";
            this.lblDistributionPctOfDailyQuantity.Size = new System.Drawing.Size(156, 16);
            this.lblDistributionPctOfDailyQuantity.TabIndex = 126;
            this.lblDistributionPctOfDailyQuantity.Text = "Distribution % of daily quantity";
            // 
            // lbl4
            // 
            this.lbl4.AutoSize = true;
            this.lbl4.Location = new System.Drawing.Point(8, 104);
            this.lbl4.Name = "lbl4";
            this.lbl4.Size = new System.Drawing.Size(10, 16);
            this.lbl4.TabIndex = 125;
            this.lbl4.Text = "4";
            // 
            // txtAnalogAgitatorSpeed
            // 
            this.txtAnalogAgitatorSpeed.Location = new System.Drawing.Point(240, 201);
            this.txtAnalogAgitatorSpeed.MaxLength = 3;
            this.txtAnalogAgitatorSpeed.Name = "txtAnalogAgitatorSpeed";
            this.txtAnalogAgitatorSpeed.Size = new System.Drawing.Size(120, 20);
            this.txtAnalogAgitatorSpeed.TabIndex = 3;
            this.txtAnalogAgitatorSpeed.Tag = "lblAnalogAgitatorSpeed";
            this.txtAnalogAgitatorSpeed.Text = "";
            this.txtAnalogAgitatorSpeed.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAnalogAgitatorSpeed.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
            this.txtAnalogAgitatorSpeed.Validating += new System.ComponentModel.CancelEventHandler(this.txtAnalogAgitatorSpeed_Validating);
            this.txtAnalogAgitatorSpeed.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtAnalogAgitatorSpeed_KeyUp);
            this.txtAnalogAgitatorSpeed.TextChanged += new System.EventHandler(this.txtAnalogAgitatorSpeed_TextChanged);
            // 
            // lblAnalogAgitatorSpeed
            // 
            this.lblAnalogAgitatorSpeed.AutoSize = true;
            this.lblAnalogAgitatorSpeed.Location = new System.Drawing.Point(32, 201);
            this.lblAnalogAgitatorSpeed.Name = "lblAnalogAgitatorSpeed";
            this.lblAnalogAgitatorSpeed.Size = new System.Drawing.Size(127, 16);
            this.lblAnalogAgitatorSpeed.TabIndex = 124;
            this.lblAnalogAgitatorSpeed.Text = "Analog agitator speed %";
            // 
            // lblDigitalAgitatorSpeed
            // 
            this.lblDigitalAgitatorSpeed.AutoSize = true;
            this.lblDigitalAgitatorSpeed.Location = new System.Drawing.Point(32, 177);
            this.lblDigitalAgitatorSpeed.Name = "lblDigitalAgitatorSpeed";
            this.lblDigitalAgitatorSpeed.Size = new System.Drawing.Size(111, 16);
            this.lblDigitalAgitatorSpeed.TabIndex = 123;
            this.lblDigitalAgitatorSpeed.Text = "Digital agitator speed";
            // 
            // lbl3
            // 
            this.lbl3.AutoSize = true;
            this.lbl3.Location = new System.Drawing.Point(8, 80);
            this.lbl3.Name = "lbl3";
            this.lbl3.Size = new System.Drawing.Size(10, 16);
            this.lbl3.TabIndex = 122;
            this.lbl3.Text = "3";
            // 
            // lbl2
            // 
            this.lbl2.AutoSize = true;
            this.lbl2.Location = new System.Drawing.Point(8, 56);
            this.lbl2.Name = "lbl2";
            this.lbl2.Size = new System.Drawing.Size(10, 16);
            this.lbl2.TabIndex = 121;
            this.lbl2.Text = "2";
            // 
            // lblScaleNo
            // 
            this.lblScaleNo.AutoSize = true;
            this.lblScaleNo.Location = new System.Drawing.Point(32, 56);
            this.lblScaleNo.Name = "lblScaleNo";
            this.lblScaleNo.Size = new System.Drawing.Size(53, 16);
            this.lblScaleNo.TabIndex = 120;
            this.lblScaleNo.Text = "Scale No.";
            // 
            // lbl1
            // 
            this.lbl1.AutoSize = true;
            this.lbl1.Location = new System.Drawing.Point(8, 32);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new System.Drawing.Size(10, 16);
            this.lbl1.TabIndex = 119;
            this.lbl1.Text = "1";
            // 
            // cbPumpDirectionResidueFreeFeeding
            // 
            this.cbPumpDirectionResidueFreeFeeding.BackColor = System.Drawing.SystemColors.Window;
            this.cbPumpDirectionResidueFreeFeeding.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.cbPumpDirectionResidueFreeFeeding.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            cbPumpDirectionResidueFreeFeeding_Layout_0.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage" +
                "/><Font>Microsoft Sans Serif, 8.25pt</Font><AllowEdit>False</AllowEdit><ColumnH" +
                "eaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByB" +
                "oxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></Gr" +
                "idEXLayoutData>";
            this.cbPumpDirectionResidueFreeFeeding.DesignTimeLayout = cbPumpDirectionResidueFreeFeeding_Layout_0;
            this.cbPumpDirectionResidueFreeFeeding.DisplayMember = "";
            this.cbPumpDirectionResidueFreeFeeding.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbPumpDirectionResidueFreeFeeding.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Middle;
            this.cbPumpDirectionResidueFreeFeeding.Location = new System.Drawing.Point(240, 371);
            this.cbPumpDirectionResidueFreeFeeding.Name = "cbPumpDirectionResidueFreeFeeding";
            this.cbPumpDirectionResidueFreeFeeding.Size = new System.Drawing.Size(120, 20);
            this.cbPumpDirectionResidueFreeFeeding.TabIndex = 12;
            this.cbPumpDirectionResidueFreeFeeding.Tag = "lblPumpDirection";
            this.cbPumpDirectionResidueFreeFeeding.ValueMember = "";
            this.cbPumpDirectionResidueFreeFeeding.TextChanged += new System.EventHandler(this.cbPumpDirectionFeedDistribution_TextChanged);
            // 
            // cbThrottleValvesResidueFreeFeeding
            // 
            this.cbThrottleValvesResidueFreeFeeding.BackColor = System.Drawing.SystemColors.Window;
            this.cbThrottleValvesResidueFreeFeeding.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.cbThrottleValvesResidueFreeFeeding.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            cbThrottleValvesResidueFreeFeeding_Layout_0.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage" +
                "/><Font>Microsoft Sans Serif, 8.25pt</Font><AllowEdit>False</AllowEdit><ColumnH" +
                "eaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByB" +
                "oxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></Gr" +
                "idEXLayoutData>";
            this.cbThrottleValvesResidueFreeFeeding.DesignTimeLayout = cbThrottleValvesResidueFreeFeeding_Layout_0;
            this.cbThrottleValvesResidueFreeFeeding.DisplayMember = "";
            this.cbThrottleValvesResidueFreeFeeding.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbThrottleValvesResidueFreeFeeding.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Middle;
            this.cbThrottleValvesResidueFreeFeeding.Location = new System.Drawing.Point(240, 395);
            this.cbThrottleValvesResidueFreeFeeding.Name = "cbThrottleValvesResidueFreeFeeding";
            this.cbThrottleValvesResidueFreeFeeding.Size = new System.Drawing.Size(120, 20);
            this.cbThrottleValvesResidueFreeFeeding.TabIndex = 13;
            this.cbThrottleValvesResidueFreeFeeding.Tag = "lblThrottleValves";
            this.cbThrottleValvesResidueFreeFeeding.ValueMember = "";
            this.cbThrottleValvesResidueFreeFeeding.TextChanged += new System.EventHandler(this.cbThrottleValvesFeedDistribution_TextChanged);
            // 
            // cbScaleNo
            // 
            this.cbScaleNo.BackColor = System.Drawing.SystemColors.Window;
            this.cbScaleNo.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.cbScaleNo.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            cbScaleNo_Layout_0.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage" +
                "/><Font>Microsoft Sans Serif, 8.25pt</Font><AllowEdit>False</AllowEdit><ColumnH" +
                "eaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByB" +
                "oxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></Gr" +
                "idEXLayoutData>";
            this.cbScaleNo.DesignTimeLayout = cbScaleNo_Layout_0;
            this.cbScaleNo.DisplayMember = "";
            this.cbScaleNo.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbScaleNo.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Middle;
            this.cbScaleNo.Location = new System.Drawing.Point(240, 56);
            this.cbScaleNo.Name = "cbScaleNo";
            this.cbScaleNo.Size = new System.Drawing.Size(120, 20);
            this.cbScaleNo.TabIndex = 1;
            this.cbScaleNo.Tag = "lblScaleNo";
            this.cbScaleNo.ValueMember = "";
            this.cbScaleNo.TextChanged += new System.EventHandler(this.cbScaleNo_TextChanged);
            // 
            // cbDigitalAgitatorSpeed
            // 
            this.cbDigitalAgitatorSpeed.BackColor = System.Drawing.SystemColors.Window;
            this.cbDigitalAgitatorSpeed.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.cbDigitalAgitatorSpeed.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            cbDigitalAgitatorSpeed_Layout_0.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage" +
                "/><Font>Microsoft Sans Serif, 8.25pt</Font><AllowEdit>False</AllowEdit><ColumnH" +
                "eaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByB" +
                "oxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></Gr" +
                "idEXLayoutData>";
            this.cbDigitalAgitatorSpeed.DesignTimeLayout = cbDigitalAgitatorSpeed_Layout_0;
            this.cbDigitalAgitatorSpeed.DisplayMember = "";
            this.cbDigitalAgitatorSpeed.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbDigitalAgitatorSpeed.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Middle;
            this.cbDigitalAgitatorSpeed.Location = new System.Drawing.Point(240, 177);
            this.cbDigitalAgitatorSpeed.Name = "cbDigitalAgitatorSpeed";
            this.cbDigitalAgitatorSpeed.Size = new System.Drawing.Size(120, 20);
            this.cbDigitalAgitatorSpeed.TabIndex = 2;
            this.cbDigitalAgitatorSpeed.Tag = "lblDigitalAgitatorSpeed";
            this.cbDigitalAgitatorSpeed.ValueMember = "";
            this.cbDigitalAgitatorSpeed.TextChanged += new System.EventHandler(this.cbDigitalAgitatorSpeed_TextChanged);
            // 
            // txtDistributionNoResidueFreeFeeding
            // 
            this.txtDistributionNoResidueFreeFeeding.Location = new System.Drawing.Point(240, 249);
            this.txtDistributionNoResidueFreeFeeding.MaxLength = 1;
            this.txtDistributionNoResidueFreeFeeding.Name = "txtDistributionNoResidueFreeFeeding";
            this.txtDistributionNoResidueFreeFeeding.Size = new System.Drawing.Size(120, 20);
            this.txtDistributionNoResidueFreeFeeding.TabIndex = 5;
            this.txtDistributionNoResidueFreeFeeding.Tag = "lblDistributionNo";
            this.txtDistributionNoResidueFreeFeeding.Text = "";
            this.txtDistributionNoResidueFreeFeeding.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDistributionNoResidueFreeFeeding.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
            this.txtDistributionNoResidueFreeFeeding.Validating += new System.ComponentModel.CancelEventHandler(this.txtAnalogAgitatorSpeed_Validating);
            this.txtDistributionNoResidueFreeFeeding.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtAnalogAgitatorSpeed_KeyUp);
            this.txtDistributionNoResidueFreeFeeding.TextChanged += new System.EventHandler(this.txtAnalogAgitatorSpeed_TextChanged);
            // 
            // cbPauseBetweenFeedValvesResidueFreeFeeding
            // 
            this.cbPauseBetweenFeedValvesResidueFreeFeeding.BackColor = System.Drawing.SystemColors.Window;
            this.cbPauseBetweenFeedValvesResidueFreeFeeding.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.cbPauseBetweenFeedValvesResidueFreeFeeding.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            cbPauseBetweenFeedValvesResidueFreeFeeding_Layout_0.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage" +
                "/><Font>Microsoft Sans Serif, 8.25pt</Font><AllowEdit>False</AllowEdit><ColumnH" +
                "eaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByB" +
                "oxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></Gr" +
                "idEXLayoutData>";
            this.cbPauseBetweenFeedValvesResidueFreeFeeding.DesignTimeLayout = cbPauseBetweenFeedValvesResidueFreeFeeding_Layout_0;
            this.cbPauseBetweenFeedValvesResidueFreeFeeding.DisplayMember = "";
            this.cbPauseBetweenFeedValvesResidueFreeFeeding.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbPauseBetweenFeedValvesResidueFreeFeeding.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Middle;
            this.cbPauseBetweenFeedValvesResidueFreeFeeding.Location = new System.Drawing.Point(240, 419);
            this.cbPauseBetweenFeedValvesResidueFreeFeeding.Name = "cbPauseBetweenFeedValvesResidueFreeFeeding";
            this.cbPauseBetweenFeedValvesResidueFreeFeeding.Size = new System.Drawing.Size(120, 20);
            this.cbPauseBetweenFeedValvesResidueFreeFeeding.TabIndex = 14;
            this.cbPauseBetweenFeedValvesResidueFreeFeeding.Tag = "lblPauseBetweenFeedValves";
            this.cbPauseBetweenFeedValvesResidueFreeFeeding.ValueMember = "";
            this.cbPauseBetweenFeedValvesResidueFreeFeeding.TextChanged += new System.EventHandler(this.cbPauseBetweenFeedValvesFeedDistribution_TextChanged);
            // 
            // txtMaximumDistributionforPenResidueFreeFeeding
            // 
            this.txtMaximumDistributionforPenResidueFreeFeeding.Location = new System.Drawing.Point(240, 273);
            this.txtMaximumDistributionforPenResidueFreeFeeding.MaxLength = 3;
            this.txtMaximumDistributionforPenResidueFreeFeeding.Name = "txtMaximumDistributionforPenResidueFreeFeeding";
            this.txtMaximumDistributionforPenResidueFreeFeeding.Size = new System.Drawing.Size(120, 20);
            this.txtMaximumDistributionforPenResidueFreeFeeding.TabIndex = 6;
            this.txtMaximumDistributionforPenResidueFreeFeeding.Tag = "lblMaximumDistributionforPen";
            this.txtMaximumDistributionforPenResidueFreeFeeding.Text = "";
            this.txtMaximumDistributionforPenResidueFreeFeeding.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMaximumDistributionforPenResidueFreeFeeding.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
            this.txtMaximumDistributionforPenResidueFreeFeeding.Validating += new System.ComponentModel.CancelEventHandler(this.txtAnalogAgitatorSpeed_Validating);
            this.txtMaximumDistributionforPenResidueFreeFeeding.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtAnalogAgitatorSpeed_KeyUp);
            this.txtMaximumDistributionforPenResidueFreeFeeding.TextChanged += new System.EventHandler(this.txtAnalogAgitatorSpeed_TextChanged);
            // 
            // cbResidualQuantityPriorityResidueFreeFeeding
            // 
            this.cbResidualQuantityPriorityResidueFreeFeeding.BackColor = System.Drawing.SystemColors.Window;
            this.cbResidualQuantityPriorityResidueFreeFeeding.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.cbResidualQuantityPriorityResidueFreeFeeding.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            cbResidualQuantityPriorityResidueFreeFeeding_Layout_0.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage" +
                "/><Font>Microsoft Sans Serif, 8.25pt</Font><AllowEdit>False</AllowEdit><ColumnH" +
                "eaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByB" +
                "oxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></Gr" +
                "idEXLayoutData>";
            this.cbResidualQuantityPriorityResidueFreeFeeding.DesignTimeLayout = cbResidualQuantityPriorityResidueFreeFeeding_Layout_0;
            this.cbResidualQuantityPriorityResidueFreeFeeding.DisplayMember = "";
            this.cbResidualQuantityPriorityResidueFreeFeeding.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbResidualQuantityPriorityResidueFreeFeeding.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Middle;
            this.cbResidualQuantityPriorityResidueFreeFeeding.Location = new System.Drawing.Point(240, 472);
            this.cbResidualQuantityPriorityResidueFreeFeeding.Name = "cbResidualQuantityPriorityResidueFreeFeeding";
            this.cbResidualQuantityPriorityResidueFreeFeeding.Size = new System.Drawing.Size(120, 20);
            this.cbResidualQuantityPriorityResidueFreeFeeding.TabIndex = 15;
            this.cbResidualQuantityPriorityResidueFreeFeeding.Tag = "lblResidualQuantityPriority";
            this.cbResidualQuantityPriorityResidueFreeFeeding.ValueMember = "";
            this.cbResidualQuantityPriorityResidueFreeFeeding.Visible = false;
            this.cbResidualQuantityPriorityResidueFreeFeeding.TextChanged += new System.EventHandler(this.cbResidueFreeFeedDistribution_TextChanged);
            // 
            // cbMixResidueFreeFeeding
            // 
            this.cbMixResidueFreeFeeding.BackColor = System.Drawing.SystemColors.Window;
            this.cbMixResidueFreeFeeding.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.cbMixResidueFreeFeeding.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            cbMixResidueFreeFeeding_Layout_0.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage" +
                "/><Font>Microsoft Sans Serif, 8.25pt</Font><AllowEdit>False</AllowEdit><ColumnH" +
                "eaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByB" +
                "oxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></Gr" +
                "idEXLayoutData>";
            this.cbMixResidueFreeFeeding.DesignTimeLayout = cbMixResidueFreeFeeding_Layout_0;
            this.cbMixResidueFreeFeeding.DisplayMember = "";
            this.cbMixResidueFreeFeeding.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbMixResidueFreeFeeding.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Middle;
            this.cbMixResidueFreeFeeding.Location = new System.Drawing.Point(240, 345);
            this.cbMixResidueFreeFeeding.Name = "cbMixResidueFreeFeeding";
            this.cbMixResidueFreeFeeding.Size = new System.Drawing.Size(120, 20);
            this.cbMixResidueFreeFeeding.TabIndex = 9;
            this.cbMixResidueFreeFeeding.Tag = "lblMix";
            this.cbMixResidueFreeFeeding.ValueMember = "";
            this.cbMixResidueFreeFeeding.TextChanged += new System.EventHandler(this.cbMixFeedDistribution_TextChanged);
            // 
            // cbFeedDistributionTypeResidueFreeFeeding
            // 
            this.cbFeedDistributionTypeResidueFreeFeeding.BackColor = System.Drawing.SystemColors.Window;
            this.cbFeedDistributionTypeResidueFreeFeeding.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.cbFeedDistributionTypeResidueFreeFeeding.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            cbFeedDistributionTypeResidueFreeFeeding_Layout_0.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage" +
                "/><Font>Microsoft Sans Serif, 8.25pt</Font><AllowEdit>False</AllowEdit><ColumnH" +
                "eaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByB" +
                "oxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></Gr" +
                "idEXLayoutData>";
            this.cbFeedDistributionTypeResidueFreeFeeding.DesignTimeLayout = cbFeedDistributionTypeResidueFreeFeeding_Layout_0;
            this.cbFeedDistributionTypeResidueFreeFeeding.DisplayMember = "";
            this.cbFeedDistributionTypeResidueFreeFeeding.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbFeedDistributionTypeResidueFreeFeeding.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Middle;
            this.cbFeedDistributionTypeResidueFreeFeeding.Location = new System.Drawing.Point(240, 32);
            this.cbFeedDistributionTypeResidueFreeFeeding.Name = "cbFeedDistributionTypeResidueFreeFeeding";
            this.cbFeedDistributionTypeResidueFreeFeeding.Size = new System.Drawing.Size(120, 20);
            this.cbFeedDistributionTypeResidueFreeFeeding.TabIndex = 0;
            this.cbFeedDistributionTypeResidueFreeFeeding.Tag = "lblFeedDistributionType";
            this.cbFeedDistributionTypeResidueFreeFeeding.ValueMember = "";
            this.cbFeedDistributionTypeResidueFreeFeeding.TextChanged += new System.EventHandler(this.cbFeedDistributionTypeFeedDistribution_TextChanged);
            // 
            // lblFeedDistributionType
            // 
            this.lblFeedDistributionType.AutoSize = true;
            this.lblFeedDistributionType.Location = new System.Drawing.Point(32, 32);
            this.lblFeedDistributionType.Name = "lblFeedDistributionType";
            this.lblFeedDistributionType.Size = new System.Drawing.Size(112, 16);
            this.lblFeedDistributionType.TabIndex = 152;
            this.lblFeedDistributionType.Text = "Feed distribution type";
            // 
            // lbl11
            // 
            this.lbl11.AutoSize = true;
            this.lbl11.Location = new System.Drawing.Point(8, 274);
            this.lbl11.Name = "lbl11";
            this.lbl11.Size = new System.Drawing.Size(17, 16);
            this.lbl11.TabIndex = 151;
            this.lbl11.Text = "11";
            // 
            // lbl13
            // 
            this.lbl13.AutoSize = true;
            this.lbl13.Location = new System.Drawing.Point(8, 322);
            this.lbl13.Name = "lbl13";
            this.lbl13.Size = new System.Drawing.Size(17, 16);
            this.lbl13.TabIndex = 158;
            this.lbl13.Text = "13";
            // 
            // lbl12
            // 
            this.lbl12.AutoSize = true;
            this.lbl12.Location = new System.Drawing.Point(8, 298);
            this.lbl12.Name = "lbl12";
            this.lbl12.Size = new System.Drawing.Size(17, 16);
            this.lbl12.TabIndex = 157;
            this.lbl12.Text = "12";
            // 
            // cbSecondaryScaleIdResidueFreeFeeding
            // 
            this.cbSecondaryScaleIdResidueFreeFeeding.BackColor = System.Drawing.SystemColors.Window;
            this.cbSecondaryScaleIdResidueFreeFeeding.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.cbSecondaryScaleIdResidueFreeFeeding.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            cbSecondaryScaleIdResidueFreeFeeding_Layout_0.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage" +
                "/><Font>Microsoft Sans Serif, 8.25pt</Font><AllowEdit>False</AllowEdit><ColumnH" +
                "eaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByB" +
                "oxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></Gr" +
                "idEXLayoutData>";
            this.cbSecondaryScaleIdResidueFreeFeeding.DesignTimeLayout = cbSecondaryScaleIdResidueFreeFeeding_Layout_0;
            this.cbSecondaryScaleIdResidueFreeFeeding.DisplayMember = "";
            this.cbSecondaryScaleIdResidueFreeFeeding.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbSecondaryScaleIdResidueFreeFeeding.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Middle;
            this.cbSecondaryScaleIdResidueFreeFeeding.Location = new System.Drawing.Point(240, 80);
            this.cbSecondaryScaleIdResidueFreeFeeding.Name = "cbSecondaryScaleIdResidueFreeFeeding";
            this.cbSecondaryScaleIdResidueFreeFeeding.Size = new System.Drawing.Size(120, 20);
            this.cbSecondaryScaleIdResidueFreeFeeding.TabIndex = 16;
            this.cbSecondaryScaleIdResidueFreeFeeding.Tag = "lblSecondaryScaleId";
            this.cbSecondaryScaleIdResidueFreeFeeding.ValueMember = "";
            this.cbSecondaryScaleIdResidueFreeFeeding.TextChanged += new System.EventHandler(this.cbSecondaryScaleIdFeedDistribution_TextChanged);
            // 
            // lblShoveScaleId
            // 
            this.lblShoveScaleId.AutoSize = true;
            this.lblShoveScaleId.Location = new System.Drawing.Point(32, 80);
            this.lblShoveScaleId.Name = "lblShoveScaleId";
            this.lblShoveScaleId.TabIndex = 155;
            this.lblShoveScaleId.Text = "Secondary scale id";
            // 
            // lbl15
            // 
            this.lbl15.AutoSize = true;
            this.lbl15.Location = new System.Drawing.Point(8, 370);
            this.lbl15.Name = "lbl15";
            this.lbl15.Size = new System.Drawing.Size(17, 16);
            this.lbl15.TabIndex = 165;
            this.lbl15.Tag = "";
            this.lbl15.Text = "15";
            // 
            // lbl14
            // 
            this.lbl14.AutoSize = true;
            this.lbl14.Location = new System.Drawing.Point(8, 346);
            this.lbl14.Name = "lbl14";
            this.lbl14.Size = new System.Drawing.Size(17, 16);
            this.lbl14.TabIndex = 162;
            this.lbl14.Tag = "";
            this.lbl14.Text = "14";
            // 
            // lblBuffertankRemotePcId
            // 
            this.lblBuffertankRemotePcId.AutoSize = true;
            this.lblBuffertankRemotePcId.Location = new System.Drawing.Point(32, 152);
            this.lblBuffertankRemotePcId.Name = "lblBuffertankRemotePcId";
            this.lblBuffertankRemotePcId.Size = new System.Drawing.Size(120, 16);
            this.lblBuffertankRemotePcId.TabIndex = 168;
            this.lblBuffertankRemotePcId.Text = "Buffertank remote PcId";
            // 
            // lbl17
            // 
            this.lbl17.AutoSize = true;
            this.lbl17.Location = new System.Drawing.Point(8, 424);
            this.lbl17.Name = "lbl17";
            this.lbl17.Size = new System.Drawing.Size(17, 16);
            this.lbl17.TabIndex = 171;
            this.lbl17.Tag = "";
            this.lbl17.Text = "17";
            // 
            // txtBuffertankRemotePcIdResidueFreeFeeding
            // 
            this.txtBuffertankRemotePcIdResidueFreeFeeding.Location = new System.Drawing.Point(240, 152);
            this.txtBuffertankRemotePcIdResidueFreeFeeding.MaxLength = 3;
            this.txtBuffertankRemotePcIdResidueFreeFeeding.Name = "txtBuffertankRemotePcIdResidueFreeFeeding";
            this.txtBuffertankRemotePcIdResidueFreeFeeding.Size = new System.Drawing.Size(120, 20);
            this.txtBuffertankRemotePcIdResidueFreeFeeding.TabIndex = 167;
            this.txtBuffertankRemotePcIdResidueFreeFeeding.Tag = "lblBuffertankRemotePcId";
            this.txtBuffertankRemotePcIdResidueFreeFeeding.Text = "";
            this.txtBuffertankRemotePcIdResidueFreeFeeding.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBuffertankRemotePcIdResidueFreeFeeding.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
            this.txtBuffertankRemotePcIdResidueFreeFeeding.Validating += new System.ComponentModel.CancelEventHandler(this.txtAnalogAgitatorSpeed_Validating);
            this.txtBuffertankRemotePcIdResidueFreeFeeding.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtAnalogAgitatorSpeed_KeyUp);
            this.txtBuffertankRemotePcIdResidueFreeFeeding.TextChanged += new System.EventHandler(this.txtAnalogAgitatorSpeed_TextChanged);
            // 
            // lblFeedingTankBuffertankId
            // 
            this.lblFeedingTankBuffertankId.AutoSize = true;
            this.lblFeedingTankBuffertankId.Location = new System.Drawing.Point(32, 104);
            this.lblFeedingTankBuffertankId.Name = "lblFeedingTankBuffertankId";
            this.lblFeedingTankBuffertankId.Size = new System.Drawing.Size(132, 16);
            this.lblFeedingTankBuffertankId.TabIndex = 169;
            this.lblFeedingTankBuffertankId.Text = "Feedingtank buffertank id";
            // 
            // lbl16
            // 
            this.lbl16.AutoSize = true;
            this.lbl16.Location = new System.Drawing.Point(8, 396);
            this.lbl16.Name = "lbl16";
            this.lbl16.Size = new System.Drawing.Size(17, 16);
            this.lbl16.TabIndex = 170;
            this.lbl16.Tag = "";
            this.lbl16.Text = "16";
            // 
            // txtFeedingBuffertankIdResidueFreeFeeding
            // 
            this.txtFeedingBuffertankIdResidueFreeFeeding.Location = new System.Drawing.Point(240, 104);
            this.txtFeedingBuffertankIdResidueFreeFeeding.MaxLength = 1;
            this.txtFeedingBuffertankIdResidueFreeFeeding.Name = "txtFeedingBuffertankIdResidueFreeFeeding";
            this.txtFeedingBuffertankIdResidueFreeFeeding.Size = new System.Drawing.Size(120, 20);
            this.txtFeedingBuffertankIdResidueFreeFeeding.TabIndex = 166;
            this.txtFeedingBuffertankIdResidueFreeFeeding.Tag = "lblBuffertankId";
            this.txtFeedingBuffertankIdResidueFreeFeeding.Text = "";
            this.txtFeedingBuffertankIdResidueFreeFeeding.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtFeedingBuffertankIdResidueFreeFeeding.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
            this.txtFeedingBuffertankIdResidueFreeFeeding.Validating += new System.ComponentModel.CancelEventHandler(this.txtAnalogAgitatorSpeed_Validating);
            this.txtFeedingBuffertankIdResidueFreeFeeding.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtAnalogAgitatorSpeed_KeyUp);
            this.txtFeedingBuffertankIdResidueFreeFeeding.TextChanged += new System.EventHandler(this.txtAnalogAgitatorSpeed_TextChanged);
            // 
            // lblShoveTankBuffertankId
            // 
            this.lblShoveTankBuffertankId.AutoSize = true;
            this.lblShoveTankBuffertankId.Location = new System.Drawing.Point(32, 128);
            this.lblShoveTankBuffertankId.Name = "lblShoveTankBuffertankId";
            this.lblShoveTankBuffertankId.Size = new System.Drawing.Size(123, 16);
            this.lblShoveTankBuffertankId.TabIndex = 173;
            this.lblShoveTankBuffertankId.Text = "Shovetank buffertank id";
            // 
            // txtShoveBuffertankIdResidueFreeFeeding
            // 
            this.txtShoveBuffertankIdResidueFreeFeeding.Location = new System.Drawing.Point(240, 128);
            this.txtShoveBuffertankIdResidueFreeFeeding.MaxLength = 1;
            this.txtShoveBuffertankIdResidueFreeFeeding.Name = "txtShoveBuffertankIdResidueFreeFeeding";
            this.txtShoveBuffertankIdResidueFreeFeeding.Size = new System.Drawing.Size(120, 20);
            this.txtShoveBuffertankIdResidueFreeFeeding.TabIndex = 172;
            this.txtShoveBuffertankIdResidueFreeFeeding.Tag = "lblBuffertankId";
            this.txtShoveBuffertankIdResidueFreeFeeding.Text = "";
            this.txtShoveBuffertankIdResidueFreeFeeding.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtShoveBuffertankIdResidueFreeFeeding.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
            this.txtShoveBuffertankIdResidueFreeFeeding.Validating += new System.ComponentModel.CancelEventHandler(this.txtAnalogAgitatorSpeed_Validating);
            this.txtShoveBuffertankIdResidueFreeFeeding.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtAnalogAgitatorSpeed_KeyUp);
            this.txtShoveBuffertankIdResidueFreeFeeding.TextChanged += new System.EventHandler(this.txtAnalogAgitatorSpeed_TextChanged);
            // 
            // lbl18
            // 
            this.lbl18.AutoSize = true;
            this.lbl18.Location = new System.Drawing.Point(8, 448);
            this.lbl18.Name = "lbl18";
            this.lbl18.Size = new System.Drawing.Size(17, 16);
            this.lbl18.TabIndex = 174;
            this.lbl18.Tag = "";
            this.lbl18.Text = "18";
            // 
            // lbl19
            // 
            this.lbl19.AutoSize = true;
            this.lbl19.Location = new System.Drawing.Point(8, 472);
            this.lbl19.Name = "lbl19";
            this.lbl19.Size = new System.Drawing.Size(17, 16);
            this.lbl19.TabIndex = 176;
            this.lbl19.Tag = "";
            this.lbl19.Text = "19";
            this.lbl19.Visible = false;
            // 
            // lblSplitFeedingPrPipe
            // 
            this.lblSplitFeedingPrPipe.AutoSize = true;
            this.lblSplitFeedingPrPipe.Location = new System.Drawing.Point(32, 448);
            this.lblSplitFeedingPrPipe.Name = "lblSplitFeedingPrPipe";
            this.lblSplitFeedingPrPipe.Size = new System.Drawing.Size(107, 16);
            this.lblSplitFeedingPrPipe.TabIndex = 175;
            this.lblSplitFeedingPrPipe.Text = "Split feeding pr. pipe";
            // 
            // cbSplitFeedingPrPipe
            // 
            this.cbSplitFeedingPrPipe.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbSplitFeedingPrPipe.Location = new System.Drawing.Point(344, 440);
            this.cbSplitFeedingPrPipe.Name = "cbSplitFeedingPrPipe";
            this.cbSplitFeedingPrPipe.Size = new System.Drawing.Size(16, 24);
            this.cbSplitFeedingPrPipe.TabIndex = 177;
            this.cbSplitFeedingPrPipe.MouseUp += new System.Windows.Forms.MouseEventHandler(this.cbSplitFeedingPrPipe_MouseUp);
            this.cbSplitFeedingPrPipe.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cbSplitFeedingPrPipe_KeyUp);
            // 
            // ResidueFreeFeeding
            // 
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.cbSplitFeedingPrPipe);
            this.Controls.Add(this.lbl19);
            this.Controls.Add(this.lblSplitFeedingPrPipe);
            this.Controls.Add(this.lbl18);
            this.Controls.Add(this.lblShoveTankBuffertankId);
            this.Controls.Add(this.txtShoveBuffertankIdResidueFreeFeeding);
            this.Controls.Add(this.lblBuffertankRemotePcId);
            this.Controls.Add(this.lbl17);
            this.Controls.Add(this.txtBuffertankRemotePcIdResidueFreeFeeding);
            this.Controls.Add(this.lblFeedingTankBuffertankId);
            this.Controls.Add(this.lbl16);
            this.Controls.Add(this.txtFeedingBuffertankIdResidueFreeFeeding);
            this.Controls.Add(this.lbl15);
            this.Controls.Add(this.lbl14);
            this.Controls.Add(this.lbl13);
            this.Controls.Add(this.lbl12);
            this.Controls.Add(this.cbSecondaryScaleIdResidueFreeFeeding);
            this.Controls.Add(this.lblShoveScaleId);
            this.Controls.Add(this.cbFeedDistributionTypeResidueFreeFeeding);
            this.Controls.Add(this.lblFeedDistributionType);
            this.Controls.Add(this.lbl11);
            this.Controls.Add(this.cbMixResidueFreeFeeding);
            this.Controls.Add(this.cbResidualQuantityPriorityResidueFreeFeeding);
            this.Controls.Add(this.txtMaximumDistributionforPenResidueFreeFeeding);
            this.Controls.Add(this.cbPauseBetweenFeedValvesResidueFreeFeeding);
            this.Controls.Add(this.txtDistributionNoResidueFreeFeeding);
            this.Controls.Add(this.cbDigitalAgitatorSpeed);
            this.Controls.Add(this.cbScaleNo);
            this.Controls.Add(this.cbThrottleValvesResidueFreeFeeding);
            this.Controls.Add(this.cbPumpDirectionResidueFreeFeeding);
            this.Controls.Add(this.pnlProgramLineCC);
            this.Controls.Add(this.lblResidualQuantityPriority);
            this.Controls.Add(this.lblPauseBetweenFeedValves);
            this.Controls.Add(this.lblThrottleValves);
            this.Controls.Add(this.lblPumpDirection);
            this.Controls.Add(this.lbl10);
            this.Controls.Add(this.lblMix);
            this.Controls.Add(this.lbl9);
            this.Controls.Add(this.txtDistributionForPensToInclNoResidueFreeFeeding);
            this.Controls.Add(this.lblDistributionForPensToInclNo);
            this.Controls.Add(this.lbl8);
            this.Controls.Add(this.txtDistributionForPensFromInclNoResidueFreeFeeding);
            this.Controls.Add(this.lblDistributionForPensFromInclNo);
            this.Controls.Add(this.lbl7);
            this.Controls.Add(this.lblMaximumDistributionforPen);
            this.Controls.Add(this.lbl6);
            this.Controls.Add(this.lblDistributionNo);
            this.Controls.Add(this.lbl5);
            this.Controls.Add(this.txtDistributionPctOfDailyQuantityResidueFreeFeeding);
            this.Controls.Add(this.lblDistributionPctOfDailyQuantity);
            this.Controls.Add(this.lbl4);
            this.Controls.Add(this.txtAnalogAgitatorSpeed);
            this.Controls.Add(this.lblAnalogAgitatorSpeed);
            this.Controls.Add(this.lblDigitalAgitatorSpeed);
            this.Controls.Add(this.lbl3);
            this.Controls.Add(this.lbl2);
            this.Controls.Add(this.lblScaleNo);
            this.Controls.Add(this.lbl1);
            this.Name = "ResidueFreeFeeding";
            this.Size = new System.Drawing.Size(376, 712);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ResidueFreeFeeding_Paint);
            this.pnlProgramLineCC.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
 
		/// <summary>
		/// Marks any typed character missing from the inherited allowedKeyPress set as handled, so
		/// the box never receives it. Control characters such as Backspace are dropped too unless
		/// the set contains them.
		/// </summary>
		private void txtAllowedKeyPress(object sender, KeyPressEventArgs e)
		{
			if (!allowedKeyPress.Contains(e.KeyChar))
			{
				e.Handled=true;
			}
		}
		/// <summary>
		/// Disposes the designer's component container, if one was created, and then lets the base
		/// class dispose the rest.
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
		/// <summary>
		/// Sets one flag shared by all numeric boxes, so the KeyUp and Validating handlers act only
		/// after a change. Text assigned by code raises it too, which is why setData clears it at
		/// the end.
		/// </summary>
		private void txtAnalogAgitatorSpeed_TextChanged(object sender, System.EventArgs e)
		{
			globalTextChanged=true;
		}
		/// <summary>
		/// Releasing Space is the keyboard way to toggle a CheckBox, so that key submits the box to
		/// the parent's validateCheckBox; other keys are ignored. Neither checkbox handler checks
		/// isEditing or globalTextChanged.
		/// </summary>
		private void cbSplitFeedingPrPipe_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode==Keys.Space)
			{
				try
				{
					((ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateCheckBox(sender,e);
				}
				catch(Exception exc)
				{
					if (exc is DataValidatingException)
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated((DataValidatingException)exc);
					}
					else if (exc.InnerException !=null && exc.InnerException is DataValidatingException)
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
					}
					else
					{
						GUI_Logger.Instance.logMessage("Message: "+exc.Message+"\nStackTrace: "+exc.StackTrace);
						MessageBox.Show(exc.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
				}
			}
		}

		private void cbSplitFeedingPrPipe_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Only a left-button release is submitted; right and middle clicks do not reach
			// validateCheckBox.
			if (e.Button==MouseButtons.Left)
			{
				try
				{
					((ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateCheckBox(sender,e);
				}
				catch(Exception exc)
				{
					if (exc is DataValidatingException)
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated((DataValidatingException)exc);
					}
					else if (exc.InnerException !=null && exc.InnerException is DataValidatingException)
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
					}
					else
					{
						GUI_Logger.Instance.logMessage("Message: "+exc.Message+"\nStackTrace: "+exc.StackTrace);
						MessageBox.Show(exc.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
				}
			}

		}
		/// <summary>
		/// Enables cbMixResidueFreeFeeding unless the entry whose caption equals the trimmed feed
		/// distribution text has the NWAY key. For example, text matching the NWAY entry's caption
		/// disables the mix combo, and text matching the ONEWAY caption enables it. Text matching
		/// no caption leaves Enabled as it was.
		/// </summary>
		private void ResidueFreeFeeding_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			ArrayList tmpAL;
			// Read through the combo's DataSource property. When no list is bound, the method
			// returns without touching the mix combo.
			tmpAL=(ArrayList)cbFeedDistributionTypeResidueFreeFeeding.DataSource;
			if(tmpAL != null)
			{
			
			 
				// The SyncRoot lock is held only for the scan. The loop checks every entry and
				// does not stop at the first caption match.
				lock(tmpAL.SyncRoot)
				{
					foreach (DictionaryEntry d in tmpAL)
					{
						if(d.Value.ToString() == cbFeedDistributionTypeResidueFreeFeeding.Text.Trim())
						{
							// Keys are compared as strings against the string form of
							// FEED_DISTRIBUTION_TYPE.NWAY.
							if(d.Key.ToString() == FEED_DISTRIBUTION_TYPE.NWAY.ToString())
							{
								cbMixResidueFreeFeeding.Enabled=false;
							}
							else
							{
								cbMixResidueFreeFeeding.Enabled=true;
							}
						}
					}

				}
			}
		}

	} 
}
