/*
 * Shows and edits one transfer-mix program line in a user control. setData takes a business
 * entity, copies its numbers into text boxes and a check box, then fills four drop-down combos
 * from shared key/value lists and selects the entry whose key matches the entity. While loading,
 * the isEditing flag mutes the combo change handlers, and globalTextChanged is cleared afterwards
 * so loaded values are not sent back for validation. Later user edits go to the ProgramProcessesCC
 * found four Parent levels up: combos on text change, text boxes on Enter or on focus loss, and
 * the check box on Space or a left click. The outlet id box stays editable only when the receiver
 * tank key is 3, and changing the receiver tank PC id rebuilds the receiver tank combo from
 * another list.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using Janus.Windows.GridEX;
using Lanrarex.Ixvario.UI.Util;
using Lanrarex.Ixvario.UI;
using Lanrarex.Ixvario.UI.Data;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;




namespace Lanrarex.Ixvario.UI.ProgramLines
{
	public class MP_TransferMix : SuperProgramLine
	{
		#region Variables
		private System.Windows.Forms.Panel pnlProgramLineCC;
		private System.Windows.Forms.Label lblA;
		private System.Windows.Forms.Label lbl2;
		private System.Windows.Forms.Label lbl1;
		private System.Windows.Forms.Label lblDigitalAgitatorSpeed;
		private System.Windows.Forms.Label lblReceiverTank;
		private System.Windows.Forms.Label lblReceivertankPCID;
		private System.Windows.Forms.Label lblOutletID;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbDigitalAgitatorSpeed;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbScaleNo;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtReceivertankPCIDMP_TransferMix;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtOutletIDMP_TransferMix;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbReceiverTankMP_TransferMix;
		private System.Windows.Forms.Label lblScaleNo;
		private System.Windows.Forms.Label lblReceivertankDigitalAgitatorSpeed;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbReceivertankDigitalAgitatorSpeedMP_TransferMix;
		private System.Windows.Forms.Label lbl4;
		private System.Windows.Forms.Label lbl6;
		private System.Windows.Forms.Label lbl5;
		private System.Windows.Forms.Label lbl7;
		private System.Windows.Forms.Label lbl3;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtAnalogAgitatorSpeed;
		private System.Windows.Forms.Label lblAnalogAgitatorSpeed;
		private System.Windows.Forms.Label lbl8;
		private System.Windows.Forms.Label lblTransferToBuffersilo;
		private System.Windows.Forms.CheckBox cbTransferToBuffersilo;
		/// <summary>
		/// Entity being edited, set by setData. setFields and all four build methods dereference
		/// it, so calling them before setData throws NullReferenceException, which their catch
		/// blocks show to the user.
		/// </summary>
		private Lanrarex.Ixvario.PDBServer.BusinessEntities.MP_TransferMix mp_TransferMix;
        #endregion

		#region Constructor
		/// <summary>
		/// Creates and places the controls; the combos stay empty and unselected until setData
		/// supplies an entity.
		/// </summary>
		public MP_TransferMix()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();		
		}
		#endregion

		#region SetData
		/// <summary>
		/// Loads an entity into the controls. setFields runs before the combo builders because
		/// buildRecieverTankCombo parses the PC id text written by setFields, and buildScaleCombo
		/// may overwrite the outlet id text that setFields wrote.
		/// </summary>
		public void setData(Lanrarex.Ixvario.PDBServer.BusinessEntities.MP_TransferMix programLine)
		{
			try
			{
				// Set first so that every combo TextChanged handler returns at once while the
				// builders below assign values, and no validateCombo call fires during loading.
				isEditing = true;

				mp_TransferMix= programLine;

				setSuperAgitatorSpeed();
				setSuperScaleNo();
				// Example: with ReceiverTank 2 and OutletId 7, this writes "7", then
				// buildScaleCombo replaces it with "0" and makes the box read-only.
				setFields();
                
				buildScaleCombo();
				buildRecieverTankCombo();
				buildAgitatorSpeedCombo();
				buildReceivertankAgitatorSpeedCombo();

				// Replaces the fixed header text with the translation for the current user's
				// language.
				lblA.Text = coh.getConstText(CLIENT_LANGUAGE.IXVARIO_TRANSFERMIX,coh.getUser().Language);
			}
			catch (Exception e)
			{
				// Error pattern used throughout: a DataValidatingException, whether thrown
				// directly or wrapped as the inner exception, is shown as a translated validation
				// message built from the outer exception. Any other error is logged with its
				// message and stack trace and shown in an error box, so no exception leaves the
				// method.
				if (e != null && e is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				}
				else if (e != null && e.InnerException != null && e.InnerException is DataValidatingException)
				{
					// Show exception caused by the validating error in an envelope exception
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
					System.Windows.Forms.MessageBox.Show(e.Message, "Error",
						System.Windows.Forms.MessageBoxButtons.OK,
						System.Windows.Forms.MessageBoxIcon.Error);
				}
			}
			finally
			{
				// Runs even after a failure. globalTextChanged is cleared because the Text
				// assignments in setFields raised TextChanged and set it; left true, the next
				// Enter or focus loss would revalidate the loaded values.
				isEditing = false;
				globalTextChanged = false;
			}
		}
		#endregion

		#region Dispose
		/// <summary>
		/// When disposing is true, disposes the component container if one exists, then lets the
		/// base class release the rest.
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
		#endregion

		#region Component Designer generated code
		//! Required method for Designer support. Do not modify the contents of this method with the code editor.
		private void InitializeComponent()
		{
			Janus.Windows.GridEX.GridEXLayout cbDigitalAgitatorSpeed_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MP_TransferMix));
			Janus.Windows.GridEX.GridEXLayout cbScaleNo_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout cbReceiverTankMP_TransferMix_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout cbReceivertankDigitalAgitatorSpeedMP_TransferMix_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			this.pnlProgramLineCC = new System.Windows.Forms.Panel();
			this.lblA = new System.Windows.Forms.Label();
			this.lblReceiverTank = new System.Windows.Forms.Label();
			this.lblDigitalAgitatorSpeed = new System.Windows.Forms.Label();
			this.lblScaleNo = new System.Windows.Forms.Label();
			this.lbl4 = new System.Windows.Forms.Label();
			this.lbl2 = new System.Windows.Forms.Label();
			this.lbl1 = new System.Windows.Forms.Label();
			this.cbDigitalAgitatorSpeed = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.txtReceivertankPCIDMP_TransferMix = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.txtOutletIDMP_TransferMix = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblOutletID = new System.Windows.Forms.Label();
			this.lblReceivertankPCID = new System.Windows.Forms.Label();
			this.lbl6 = new System.Windows.Forms.Label();
			this.lbl5 = new System.Windows.Forms.Label();
			this.cbScaleNo = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.cbReceiverTankMP_TransferMix = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.cbReceivertankDigitalAgitatorSpeedMP_TransferMix = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.lblReceivertankDigitalAgitatorSpeed = new System.Windows.Forms.Label();
			this.lbl7 = new System.Windows.Forms.Label();
			this.lbl3 = new System.Windows.Forms.Label();
			this.txtAnalogAgitatorSpeed = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblAnalogAgitatorSpeed = new System.Windows.Forms.Label();
			this.lbl8 = new System.Windows.Forms.Label();
			this.lblTransferToBuffersilo = new System.Windows.Forms.Label();
			this.cbTransferToBuffersilo = new System.Windows.Forms.CheckBox();
			this.pnlProgramLineCC.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbDigitalAgitatorSpeed)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbScaleNo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbReceiverTankMP_TransferMix)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbReceivertankDigitalAgitatorSpeedMP_TransferMix)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlProgramLineCC
			// 
			this.pnlProgramLineCC.Controls.Add(this.lblA);
			this.pnlProgramLineCC.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlProgramLineCC.Location = new System.Drawing.Point(0, 0);
			this.pnlProgramLineCC.Name = "pnlProgramLineCC";
			this.pnlProgramLineCC.Size = new System.Drawing.Size(376, 24);
			this.pnlProgramLineCC.TabIndex = 90;
			// 
			// lblA
			// 
			this.lblA.BackColor = System.Drawing.Color.WhiteSmoke;
			this.lblA.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblA.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblA.Location = new System.Drawing.Point(0, 0);
			this.lblA.Name = "lblA";
			this.lblA.Size = new System.Drawing.Size(376, 24);
			this.lblA.TabIndex = 1000;
			this.lblA.Text = "Transfer mix";
			this.lblA.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblReceiverTank
			// 
			this.lblReceiverTank.AutoSize = true;
			this.lblReceiverTank.Location = new System.Drawing.Point(32, 104);
			this.lblReceiverTank.Name = "lblReceiverTank";
			this.lblReceiverTank.Size = new System.Drawing.Size(74, 13);
			this.lblReceiverTank.TabIndex = 140;
			this.lblReceiverTank.Text = "Receiver tank";
			// 
			// lblDigitalAgitatorSpeed
			// 
			this.lblDigitalAgitatorSpeed.AutoSize = true;
			this.lblDigitalAgitatorSpeed.Location = new System.Drawing.Point(32, 56);
			this.lblDigitalAgitatorSpeed.Name = "lblDigitalAgitatorSpeed";
			this.lblDigitalAgitatorSpeed.Size = new System.Drawing.Size(106, 13);
			this.lblDigitalAgitatorSpeed.TabIndex = 139;
			this.lblDigitalAgitatorSpeed.Text = "Digital agitator speed";
			// 
			// lblScaleNo
			// 
			this.lblScaleNo.Location = new System.Drawing.Point(32, 32);
			this.lblScaleNo.Name = "lblScaleNo";
			this.lblScaleNo.Size = new System.Drawing.Size(100, 16);
			this.lblScaleNo.TabIndex = 155;
			this.lblScaleNo.Text = "Scale Id";
			// 
			// lbl4
			// 
			this.lbl4.AutoSize = true;
			this.lbl4.Location = new System.Drawing.Point(8, 104);
			this.lbl4.Name = "lbl4";
			this.lbl4.Size = new System.Drawing.Size(13, 13);
			this.lbl4.TabIndex = 128;
			this.lbl4.Text = "4";
			// 
			// lbl2
			// 
			this.lbl2.AutoSize = true;
			this.lbl2.Location = new System.Drawing.Point(8, 56);
			this.lbl2.Name = "lbl2";
			this.lbl2.Size = new System.Drawing.Size(13, 13);
			this.lbl2.TabIndex = 127;
			this.lbl2.Text = "2";
			// 
			// lbl1
			// 
			this.lbl1.AutoSize = true;
			this.lbl1.Location = new System.Drawing.Point(8, 32);
			this.lbl1.Name = "lbl1";
			this.lbl1.Size = new System.Drawing.Size(13, 13);
			this.lbl1.TabIndex = 126;
			this.lbl1.Text = "1";
			// 
			// cbDigitalAgitatorSpeed
			// 
			this.cbDigitalAgitatorSpeed.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
			cbDigitalAgitatorSpeed_DesignTimeLayout.LayoutString = resources.GetString("cbDigitalAgitatorSpeed_DesignTimeLayout.LayoutString");
			this.cbDigitalAgitatorSpeed.DesignTimeLayout = cbDigitalAgitatorSpeed_DesignTimeLayout;
			this.cbDigitalAgitatorSpeed.Location = new System.Drawing.Point(240, 56);
			this.cbDigitalAgitatorSpeed.Name = "cbDigitalAgitatorSpeed";
			this.cbDigitalAgitatorSpeed.SelectedIndex = -1;
			this.cbDigitalAgitatorSpeed.SelectedItem = null;
			this.cbDigitalAgitatorSpeed.Size = new System.Drawing.Size(120, 20);
			this.cbDigitalAgitatorSpeed.TabIndex = 1;
			this.cbDigitalAgitatorSpeed.Tag = "lblActivationMethod";
			this.cbDigitalAgitatorSpeed.TextChanged += new System.EventHandler(this.cbDigitalAgitatorSpeed_TextChanged);
			// 
			// txtReceivertankPCIDMP_TransferMix
			// 
			this.txtReceivertankPCIDMP_TransferMix.Location = new System.Drawing.Point(240, 128);
			this.txtReceivertankPCIDMP_TransferMix.MaxLength = 5;
			this.txtReceivertankPCIDMP_TransferMix.Name = "txtReceivertankPCIDMP_TransferMix";
			this.txtReceivertankPCIDMP_TransferMix.Size = new System.Drawing.Size(120, 20);
			this.txtReceivertankPCIDMP_TransferMix.TabIndex = 4;
			this.txtReceivertankPCIDMP_TransferMix.Tag = "label10";
			this.txtReceivertankPCIDMP_TransferMix.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtReceivertankPCIDMP_TransferMix.TextChanged += new System.EventHandler(this.txtReceiverTankMP_TransferMix_TextChanged);
			this.txtReceivertankPCIDMP_TransferMix.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtReceiverTankMP_TransferMix_KeyPress);
			this.txtReceivertankPCIDMP_TransferMix.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtReceiverTankMP_TransferMix_KeyUp);
			this.txtReceivertankPCIDMP_TransferMix.Validating += new System.ComponentModel.CancelEventHandler(this.txtReceiverTankMP_TransferMix_Validating);
			// 
			// txtOutletIDMP_TransferMix
			// 
			this.txtOutletIDMP_TransferMix.Location = new System.Drawing.Point(240, 152);
			this.txtOutletIDMP_TransferMix.MaxLength = 5;
			this.txtOutletIDMP_TransferMix.Name = "txtOutletIDMP_TransferMix";
			this.txtOutletIDMP_TransferMix.Size = new System.Drawing.Size(120, 20);
			this.txtOutletIDMP_TransferMix.TabIndex = 5;
			this.txtOutletIDMP_TransferMix.Tag = "label1";
			this.txtOutletIDMP_TransferMix.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtOutletIDMP_TransferMix.TextChanged += new System.EventHandler(this.txtReceiverTankMP_TransferMix_TextChanged);
			this.txtOutletIDMP_TransferMix.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtReceiverTankMP_TransferMix_KeyPress);
			this.txtOutletIDMP_TransferMix.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtReceiverTankMP_TransferMix_KeyUp);
			this.txtOutletIDMP_TransferMix.Validating += new System.ComponentModel.CancelEventHandler(this.txtReceiverTankMP_TransferMix_Validating);
			// 
			// lblOutletID
			// 
			this.lblOutletID.AutoSize = true;
			this.lblOutletID.Location = new System.Drawing.Point(32, 152);
			this.lblOutletID.Name = "lblOutletID";
			this.lblOutletID.Size = new System.Drawing.Size(46, 13);
			this.lblOutletID.TabIndex = 154;
			this.lblOutletID.Text = "Outlet id";
			// 
			// lblReceivertankPCID
			// 
			this.lblReceivertankPCID.AutoSize = true;
			this.lblReceivertankPCID.Location = new System.Drawing.Point(32, 128);
			this.lblReceivertankPCID.Name = "lblReceivertankPCID";
			this.lblReceivertankPCID.Size = new System.Drawing.Size(99, 13);
			this.lblReceivertankPCID.TabIndex = 153;
			this.lblReceivertankPCID.Text = "Receivertank PC id";
			// 
			// lbl6
			// 
			this.lbl6.AutoSize = true;
			this.lbl6.Location = new System.Drawing.Point(8, 152);
			this.lbl6.Name = "lbl6";
			this.lbl6.Size = new System.Drawing.Size(13, 13);
			this.lbl6.TabIndex = 152;
			this.lbl6.Text = "6";
			// 
			// lbl5
			// 
			this.lbl5.AutoSize = true;
			this.lbl5.Location = new System.Drawing.Point(8, 128);
			this.lbl5.Name = "lbl5";
			this.lbl5.Size = new System.Drawing.Size(13, 13);
			this.lbl5.TabIndex = 151;
			this.lbl5.Text = "5";
			// 
			// cbScaleNo
			// 
			this.cbScaleNo.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
			cbScaleNo_DesignTimeLayout.LayoutString = resources.GetString("cbScaleNo_DesignTimeLayout.LayoutString");
			this.cbScaleNo.DesignTimeLayout = cbScaleNo_DesignTimeLayout;
			this.cbScaleNo.Location = new System.Drawing.Point(240, 32);
			this.cbScaleNo.Name = "cbScaleNo";
			this.cbScaleNo.SelectedIndex = -1;
			this.cbScaleNo.SelectedItem = null;
			this.cbScaleNo.Size = new System.Drawing.Size(120, 20);
			this.cbScaleNo.TabIndex = 0;
			this.cbScaleNo.Tag = "lblActivationMethod";
			this.cbScaleNo.TextChanged += new System.EventHandler(this.cbScaleNo_TextChanged);
			// 
			// cbReceiverTankMP_TransferMix
			// 
			this.cbReceiverTankMP_TransferMix.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
			cbReceiverTankMP_TransferMix_DesignTimeLayout.LayoutString = resources.GetString("cbReceiverTankMP_TransferMix_DesignTimeLayout.LayoutString");
			this.cbReceiverTankMP_TransferMix.DesignTimeLayout = cbReceiverTankMP_TransferMix_DesignTimeLayout;
			this.cbReceiverTankMP_TransferMix.Location = new System.Drawing.Point(240, 104);
			this.cbReceiverTankMP_TransferMix.Name = "cbReceiverTankMP_TransferMix";
			this.cbReceiverTankMP_TransferMix.SelectedIndex = -1;
			this.cbReceiverTankMP_TransferMix.SelectedItem = null;
			this.cbReceiverTankMP_TransferMix.Size = new System.Drawing.Size(120, 20);
			this.cbReceiverTankMP_TransferMix.TabIndex = 3;
			this.cbReceiverTankMP_TransferMix.Tag = "lblActivationMethod";
			this.cbReceiverTankMP_TransferMix.TextChanged += new System.EventHandler(this.cbReceiverTankMP_TransferMix_TextChanged);
			// 
			// cbReceivertankDigitalAgitatorSpeedMP_TransferMix
			// 
			this.cbReceivertankDigitalAgitatorSpeedMP_TransferMix.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
			cbReceivertankDigitalAgitatorSpeedMP_TransferMix_DesignTimeLayout.LayoutString = resources.GetString("cbReceivertankDigitalAgitatorSpeedMP_TransferMix_DesignTimeLayout.LayoutString");
			this.cbReceivertankDigitalAgitatorSpeedMP_TransferMix.DesignTimeLayout = cbReceivertankDigitalAgitatorSpeedMP_TransferMix_DesignTimeLayout;
			this.cbReceivertankDigitalAgitatorSpeedMP_TransferMix.Location = new System.Drawing.Point(240, 176);
			this.cbReceivertankDigitalAgitatorSpeedMP_TransferMix.Name = "cbReceivertankDigitalAgitatorSpeedMP_TransferMix";
			this.cbReceivertankDigitalAgitatorSpeedMP_TransferMix.SelectedIndex = -1;
			this.cbReceivertankDigitalAgitatorSpeedMP_TransferMix.SelectedItem = null;
			this.cbReceivertankDigitalAgitatorSpeedMP_TransferMix.Size = new System.Drawing.Size(120, 20);
			this.cbReceivertankDigitalAgitatorSpeedMP_TransferMix.TabIndex = 6;
			this.cbReceivertankDigitalAgitatorSpeedMP_TransferMix.Tag = "lblActivationMethod";
			this.cbReceivertankDigitalAgitatorSpeedMP_TransferMix.TextChanged += new System.EventHandler(this.cbDigitalAgitatorSpeed_TextChanged);
			// 
			// lblReceivertankDigitalAgitatorSpeed
			// 
			this.lblReceivertankDigitalAgitatorSpeed.AutoSize = true;
			this.lblReceivertankDigitalAgitatorSpeed.Location = new System.Drawing.Point(32, 176);
			this.lblReceivertankDigitalAgitatorSpeed.Name = "lblReceivertankDigitalAgitatorSpeed";
			this.lblReceivertankDigitalAgitatorSpeed.Size = new System.Drawing.Size(173, 13);
			this.lblReceivertankDigitalAgitatorSpeed.TabIndex = 158;
			this.lblReceivertankDigitalAgitatorSpeed.Text = "Receivertank Digital agitator speed";
			// 
			// lbl7
			// 
			this.lbl7.AutoSize = true;
			this.lbl7.Location = new System.Drawing.Point(8, 176);
			this.lbl7.Name = "lbl7";
			this.lbl7.Size = new System.Drawing.Size(13, 13);
			this.lbl7.TabIndex = 157;
			this.lbl7.Text = "7";
			// 
			// lbl3
			// 
			this.lbl3.AutoSize = true;
			this.lbl3.Location = new System.Drawing.Point(8, 80);
			this.lbl3.Name = "lbl3";
			this.lbl3.Size = new System.Drawing.Size(13, 13);
			this.lbl3.TabIndex = 161;
			this.lbl3.Text = "3";
			// 
			// txtAnalogAgitatorSpeed
			// 
			this.txtAnalogAgitatorSpeed.Location = new System.Drawing.Point(240, 80);
			this.txtAnalogAgitatorSpeed.MaxLength = 3;
			this.txtAnalogAgitatorSpeed.Name = "txtAnalogAgitatorSpeed";
			this.txtAnalogAgitatorSpeed.Size = new System.Drawing.Size(120, 20);
			this.txtAnalogAgitatorSpeed.TabIndex = 2;
			this.txtAnalogAgitatorSpeed.Tag = "lblAnalogAgitatorSpeed";
			this.txtAnalogAgitatorSpeed.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtAnalogAgitatorSpeed.TextChanged += new System.EventHandler(this.txtReceiverTankMP_TransferMix_TextChanged);
			this.txtAnalogAgitatorSpeed.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
			this.txtAnalogAgitatorSpeed.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtReceiverTankMP_TransferMix_KeyUp);
			this.txtAnalogAgitatorSpeed.Validating += new System.ComponentModel.CancelEventHandler(this.txtReceiverTankMP_TransferMix_Validating);
			// 
			// lblAnalogAgitatorSpeed
			// 
			this.lblAnalogAgitatorSpeed.AutoSize = true;
			this.lblAnalogAgitatorSpeed.Location = new System.Drawing.Point(32, 80);
			this.lblAnalogAgitatorSpeed.Name = "lblAnalogAgitatorSpeed";
			this.lblAnalogAgitatorSpeed.Size = new System.Drawing.Size(121, 13);
			this.lblAnalogAgitatorSpeed.TabIndex = 160;
			this.lblAnalogAgitatorSpeed.Text = "Analog agitator speed %";
			// 
			// lbl8
			// 
			this.lbl8.AutoSize = true;
			this.lbl8.Location = new System.Drawing.Point(8, 203);
			this.lbl8.Name = "lbl8";
			this.lbl8.Size = new System.Drawing.Size(13, 13);
			this.lbl8.TabIndex = 162;
			this.lbl8.Text = "8";
			// 
			// lblTransferToBuffersilo
			// 
			this.lblTransferToBuffersilo.AutoSize = true;
			this.lblTransferToBuffersilo.Location = new System.Drawing.Point(32, 203);
			this.lblTransferToBuffersilo.Name = "lblTransferToBuffersilo";
			this.lblTransferToBuffersilo.Size = new System.Drawing.Size(103, 13);
			this.lblTransferToBuffersilo.TabIndex = 163;
			this.lblTransferToBuffersilo.Text = "Transfer to buffersilo";
			// 
			// cbTransferToBuffersilo
			// 
			this.cbTransferToBuffersilo.AutoSize = true;
			this.cbTransferToBuffersilo.Location = new System.Drawing.Point(345, 202);
			this.cbTransferToBuffersilo.Name = "cbTransferToBuffersilo";
			this.cbTransferToBuffersilo.Size = new System.Drawing.Size(15, 14);
			this.cbTransferToBuffersilo.TabIndex = 164;
			this.cbTransferToBuffersilo.UseVisualStyleBackColor = true;
			this.cbTransferToBuffersilo.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cbTransferTobuffersilo_KeyUp);
			this.cbTransferToBuffersilo.MouseUp += new System.Windows.Forms.MouseEventHandler(this.cbTransferTobuffersilo_MouseUp);
			// 
			// MP_TransferMix
			// 
			this.Controls.Add(this.cbTransferToBuffersilo);
			this.Controls.Add(this.lblTransferToBuffersilo);
			this.Controls.Add(this.lbl8);
			this.Controls.Add(this.lbl3);
			this.Controls.Add(this.txtAnalogAgitatorSpeed);
			this.Controls.Add(this.lblAnalogAgitatorSpeed);
			this.Controls.Add(this.cbReceivertankDigitalAgitatorSpeedMP_TransferMix);
			this.Controls.Add(this.lblReceivertankDigitalAgitatorSpeed);
			this.Controls.Add(this.lbl7);
			this.Controls.Add(this.cbScaleNo);
			this.Controls.Add(this.txtReceivertankPCIDMP_TransferMix);
			this.Controls.Add(this.txtOutletIDMP_TransferMix);
			this.Controls.Add(this.lblOutletID);
			this.Controls.Add(this.lblReceivertankPCID);
			this.Controls.Add(this.lbl6);
			this.Controls.Add(this.lbl5);
			this.Controls.Add(this.cbDigitalAgitatorSpeed);
			this.Controls.Add(this.lblReceiverTank);
			this.Controls.Add(this.lblDigitalAgitatorSpeed);
			this.Controls.Add(this.lblScaleNo);
			this.Controls.Add(this.lbl4);
			this.Controls.Add(this.lbl2);
			this.Controls.Add(this.lbl1);
			this.Controls.Add(this.pnlProgramLineCC);
			this.Controls.Add(this.cbReceiverTankMP_TransferMix);
			this.Name = "MP_TransferMix";
			this.Size = new System.Drawing.Size(376, 696);
			this.pnlProgramLineCC.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.cbDigitalAgitatorSpeed)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbScaleNo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbReceiverTankMP_TransferMix)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbReceivertankDigitalAgitatorSpeedMP_TransferMix)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		#region AllowedKeyPress
		/// <summary>
		/// Only keys contained in allowedKeyPress are accepted.
		/// If other keys are pressed, the key press event is cancelled and nothing 
		/// is shown in the text box.
		/// </summary>
		private void txtAllowedKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Marking the event handled suppresses any character missing from allowedKeyPress. The
			// analog speed box uses this filter directly; the PC id and outlet boxes reach it
			// through their KeyPress wrapper.
			if(!allowedKeyPress.Contains(e.KeyChar))
				e.Handled = true;
		}
		#endregion

		#region SetFields
		/// <summary>
		/// Public, so it can refresh the controls from the current entity on its own. Called
		/// outside setData, its Text assignments leave globalTextChanged set to true. Assigning
		/// Checked does not trigger validation, because the check box is validated only on key-up
		/// and mouse-up.
		/// </summary>
		public void setFields()
		{
			try
			{
				txtAnalogAgitatorSpeed.Text = mp_TransferMix.AnalogAgitatorSpeed.ToString();
				
				txtReceivertankPCIDMP_TransferMix.Text= mp_TransferMix.ReceiverTankPcid.ToString();
				txtOutletIDMP_TransferMix.Text = mp_TransferMix.OutletId.ToString();

				cbTransferToBuffersilo.Checked = mp_TransferMix.TransferToBuffersilo;

				setPlantTypeTextToLabel(lblScaleNo);
			}
			catch (Exception e)
			{
				if (e != null && e is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				}
				else if (e != null && e.InnerException != null && e.InnerException is DataValidatingException)
				{
					// Show exception caused by the validating error in an envelope exception
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
					System.Windows.Forms.MessageBox.Show(e.Message, "Error",
						System.Windows.Forms.MessageBoxButtons.OK,
						System.Windows.Forms.MessageBoxIcon.Error);
				}
			}
		}
		#endregion
		#region Combos
		#region buildScaleCombo
		/// <summary>
		/// Fills the scale combo from scaleNoList and selects the entity's ScaleId. It also applies
		/// the outlet id rule here, because during setData the receiver tank combo handler that
		/// normally applies it is muted by isEditing.
		/// </summary>
		private void buildScaleCombo()
		{
			try
			{
				
				// Items are DictionaryEntry pairs. RetrieveStructure builds the columns from them,
				// and it must run before Columns is indexed; column 0 holds Key and is hidden,
				// while column 1 shows Value at 120 pixels.
				cbScaleNo.DropDownList.DataSource = scaleNoList;
				cbScaleNo.DropDownList.DisplayMember = "Value";
				cbScaleNo.DropDownList.ValueMember = "Key";
				cbScaleNo.DropDownList.RetrieveStructure();
				cbScaleNo.DropDownList.Columns[1].Width = 120;
				cbScaleNo.DropDownList.Columns[0].Visible=false;

				ArrayList tmp = (ArrayList)cbScaleNo.DropDownList.DataSource;
				for (int i=0;i<tmp.Count;i++)
				{
					DictionaryEntry dt = (DictionaryEntry)tmp[i];
					// Compared as strings; string.Concat turns a null key into an empty string
					// instead of throwing. Only the first match is selected. With no match, the
					// combo stays unselected and the outlet box's ReadOnly state is left
					// unchanged.
					if (mp_TransferMix.ScaleId.ToString()==string.Concat(dt.Key))
					{
						cbScaleNo.Value=((DictionaryEntry)((ArrayList)cbScaleNo.DataSource)[i]).Key;
						// Example: ReceiverTank 3 leaves the outlet box editable with its loaded
						// value; any other value sets the text to "0" and locks it.
						if (mp_TransferMix.ReceiverTank == 3)
						{
							txtOutletIDMP_TransferMix.ReadOnly = false;
						}
						else
						{
							txtOutletIDMP_TransferMix.Text = "0";
							txtOutletIDMP_TransferMix.ReadOnly = true;
						}

						break;
					}

				}
			}
			catch (Exception e)
			{
				if (e != null && e is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				}
				else if (e != null && e.InnerException != null && e.InnerException is DataValidatingException)
				{
					// Show exception caused by the validating error in an envelope exception
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
					System.Windows.Forms.MessageBox.Show(e.Message, "Error",
						System.Windows.Forms.MessageBoxButtons.OK,
						System.Windows.Forms.MessageBoxIcon.Error);
				}
			}
		}
		#endregion

		#region buildRecieverTankCombo
		/// <summary>
		/// Chooses the receiver tank list from the PC id text box, not from the entity, so it
		/// reflects what the user typed. It is rebuilt after that box is validated.
		/// </summary>
		private void buildRecieverTankCombo()
		{
			try
			{		
				// A non-numeric or empty text makes Convert.ToInt32 throw FormatException, which
				// the catch block shows, leaving the combo unchanged. Example with PC_ID 4: "0" or
				// "4" selects scaleNoList, while "9" selects completeScaleNoList.
				if (Convert.ToInt32(txtReceivertankPCIDMP_TransferMix.Text) == 0 || 
					Convert.ToInt32(txtReceivertankPCIDMP_TransferMix.Text) == coh.PC_ID)
				{
					cbReceiverTankMP_TransferMix.DropDownList.DataSource = scaleNoList;
				}
				else
				{
					cbReceiverTankMP_TransferMix.DropDownList.DataSource = completeScaleNoList;
				}
				cbReceiverTankMP_TransferMix.DropDownList.DisplayMember = "Value";
				cbReceiverTankMP_TransferMix.DropDownList.ValueMember = "Key";
				cbReceiverTankMP_TransferMix.DropDownList.RetrieveStructure();
				cbReceiverTankMP_TransferMix.DropDownList.Columns[1].Width = 120;
				cbReceiverTankMP_TransferMix.DropDownList.Columns[0].Visible=false;

				ArrayList tmp = (ArrayList)cbReceiverTankMP_TransferMix.DropDownList.DataSource;
				for (int i=0;i<tmp.Count;i++)
				{
					DictionaryEntry dt = (DictionaryEntry)tmp[i];
					// If ReceiverTank is not a key in the chosen list, for example after switching
					// to the shorter list, this loop selects nothing.
					if (mp_TransferMix.ReceiverTank.ToString()==string.Concat(dt.Key))
					{
						cbReceiverTankMP_TransferMix.Value=((DictionaryEntry)((ArrayList)cbReceiverTankMP_TransferMix.DataSource)[i]).Key;
						break;
					}

				}
			}
			catch (Exception e)
			{
				if (e != null && e is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				}
				else if (e != null && e.InnerException != null && e.InnerException is DataValidatingException)
				{
					// Show exception caused by the validating error in an envelope exception
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
					System.Windows.Forms.MessageBox.Show(e.Message, "Error",
						System.Windows.Forms.MessageBoxButtons.OK,
						System.Windows.Forms.MessageBoxIcon.Error);
				}
			}
		}
		#endregion

		#region buildAgitatorSpeedCombo
		/// <summary>
		/// Unlike the scale combos, ValueMember is "Value", so the combo's Value holds the
		/// displayed text while the entity is matched by Key. Example: an entry with Key 2 matches
		/// DigitalAgitatorSpeed 2, and that entry's Value is assigned.
		/// </summary>
		private void buildAgitatorSpeedCombo()
		{
			try
			{
				cbDigitalAgitatorSpeed.DropDownList.DataSource = agitatorSpeedList;
				cbDigitalAgitatorSpeed.DropDownList.DisplayMember = "Value";
				cbDigitalAgitatorSpeed.DropDownList.ValueMember = "Value";
				cbDigitalAgitatorSpeed.DropDownList.RetrieveStructure();
				// The single visible column takes the full width of the combo, so it fills the
				// drop-down.
				cbDigitalAgitatorSpeed.DropDownList.Columns[1].Width = this.cbDigitalAgitatorSpeed.Width;
				cbDigitalAgitatorSpeed.DropDownList.Columns[0].Visible=false;
	
				ArrayList tmp = (ArrayList)cbDigitalAgitatorSpeed.DropDownList.DataSource;

				for (int i=0;i<tmp.Count;i++)
				{
					DictionaryEntry dt = (DictionaryEntry)tmp[i];


					if (mp_TransferMix.DigitalAgitatorSpeed.ToString()==dt.Key.ToString())
					{
						cbDigitalAgitatorSpeed.Value=((DictionaryEntry)((ArrayList)cbDigitalAgitatorSpeed.DataSource)[i]).Value; 
						break;
					}
				}
			}
			catch (Exception e)
			{
				if (e != null && e is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				}
				else if (e != null && e.InnerException != null && e.InnerException is DataValidatingException)
				{
					// Show exception caused by the validating error in an envelope exception
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
					System.Windows.Forms.MessageBox.Show(e.Message, "Error",
						System.Windows.Forms.MessageBoxButtons.OK,
						System.Windows.Forms.MessageBoxIcon.Error);
				}
			}
		}
		#endregion

		#region buildReceivertankAgitatorSpeedCombo
		/// <summary>
		/// Same as buildAgitatorSpeedCombo, but for the receiver tank speed, and it reads the same
		/// agitatorSpeedList. The column width is taken from the other speed combo, and both combos
		/// are 120 pixels wide.
		/// </summary>
		private void buildReceivertankAgitatorSpeedCombo()
		{
			try
			{
				cbReceivertankDigitalAgitatorSpeedMP_TransferMix.DropDownList.DataSource = agitatorSpeedList;
				cbReceivertankDigitalAgitatorSpeedMP_TransferMix.DropDownList.DisplayMember = "Value";
				cbReceivertankDigitalAgitatorSpeedMP_TransferMix.DropDownList.ValueMember = "Value";
				cbReceivertankDigitalAgitatorSpeedMP_TransferMix.DropDownList.RetrieveStructure();
				cbReceivertankDigitalAgitatorSpeedMP_TransferMix.DropDownList.Columns[1].Width = this.cbDigitalAgitatorSpeed.Width;
				cbReceivertankDigitalAgitatorSpeedMP_TransferMix.DropDownList.Columns[0].Visible=false;

				ArrayList tmp = (ArrayList)cbReceivertankDigitalAgitatorSpeedMP_TransferMix.DropDownList.DataSource;
				for (int i=0;i<tmp.Count;i++)
				{
					DictionaryEntry dt = (DictionaryEntry)tmp[i];
					if (mp_TransferMix.ReceiverTankDigitalAgitatorSpeed.ToString()==dt.Key.ToString())
					{
						cbReceivertankDigitalAgitatorSpeedMP_TransferMix.Value=((DictionaryEntry)((ArrayList)cbReceivertankDigitalAgitatorSpeedMP_TransferMix.DataSource)[i]).Value;
						break;
					}

				}
			}
			catch (Exception e)
			{
				if (e != null && e is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				}
				else if (e != null && e.InnerException != null && e.InnerException is DataValidatingException)
				{
					// Show exception caused by the validating error in an envelope exception
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
					System.Windows.Forms.MessageBox.Show(e.Message, "Error",
						System.Windows.Forms.MessageBoxButtons.OK,
						System.Windows.Forms.MessageBoxIcon.Error);
				}
			}
		}
		#endregion
		#endregion

		#region Combo validating
		#region cbScaleNo_TextChanged
		/// <summary>
		/// Skipped while isEditing is set. The flag is raised during validateCombo so any combo
		/// TextChanged raised by that call returns at once, and finally clears it. The cast
		/// requires this control to sit four levels below a ProgramProcessesCC; otherwise
		/// InvalidCastException, or NullReferenceException for a missing Parent, is caught and
		/// shown.
		/// </summary>
		private void cbScaleNo_TextChanged(object sender,System.EventArgs e)
		{
			
			if (!isEditing)
			{
				try
				{
					isEditing=true;
					((ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateCombo(sender,e);
					
				}
				catch (Exception ex)
				{
					if (ex != null && ex is DataValidatingException)
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					}
					else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
					{
						// Show exception caused by the validating error in an envelope exception
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					}
					else
					{
						GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
						System.Windows.Forms.MessageBox.Show(ex.Message, "Error",
							System.Windows.Forms.MessageBoxButtons.OK,
							System.Windows.Forms.MessageBoxIcon.Error);
					}
				}
				finally
				{
					isEditing=false;
				}
			}
		}
		#endregion

		#region cbDigitalAgitatorSpeed_TextChanged
		/// <summary>
		/// Shared by both digital agitator speed combos, with the same isEditing guard and parent
		/// lookup as the scale combo handler.
		/// </summary>
		private void cbDigitalAgitatorSpeed_TextChanged(object sender,System.EventArgs e)
		{
			if (!isEditing)
			{
				try
				{
					isEditing=true;
					((ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateCombo(sender,e);
					
				}
				catch (Exception ex)
				{
					if (ex != null && ex is DataValidatingException)
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					}
					else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
					{
						// Show exception caused by the validating error in an envelope exception
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					}
					else
					{
						GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
						System.Windows.Forms.MessageBox.Show(ex.Message, "Error",
							System.Windows.Forms.MessageBoxButtons.OK,
							System.Windows.Forms.MessageBoxIcon.Error);
					}
				}
				finally
				{
					isEditing=false;
				}
			}
		}

	
		#endregion
		#endregion

		#region Textbox validating
		/*############################################
		********* PPL TEXTBOX EVENT HANDLERS *********
		*-------------------------------------------
		*##########################################*/ 
		#region txtReceiverTankMP_TransferMix_KeyPress
		private void txtReceiverTankMP_TransferMix_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Applies the same character filter to the PC id and outlet boxes.
			txtAllowedKeyPress(sender, e);
		}
		#endregion

		#region txtReceiverTankMP_TransferMix_KeyUp
		/// <summary>
		/// Validates on Enter only if some text changed since the last validation. It passes the
		/// key args with null cancel args. Because the handler is shared with the outlet and analog
		/// boxes, the name check makes sure only the PC id box rebuilds the receiver tank combo.
		/// </summary>
		private void txtReceiverTankMP_TransferMix_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(globalTextChanged)
			{		
				// Enter key
				if(e.KeyCode == System.Windows.Forms.Keys.Return || e.KeyCode == System.Windows.Forms.Keys.Return )
				{
					try
					{
						((ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateTextbox(((AdvTextBox)sender).Text, sender,e,null);
						if (((AdvTextBox)sender).Name == "txtReceivertankPCIDMP_TransferMix")
						{
							buildRecieverTankCombo();
						}
					}
					catch (Exception ex)
					{
						if (ex != null && ex is DataValidatingException)
						{
							GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
						}
						else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
						{
							// Show exception caused by the validating error in an envelope exception
							GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
						}
						else
						{
							GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
							System.Windows.Forms.MessageBox.Show(ex.Message, "Error",
								System.Windows.Forms.MessageBoxButtons.OK,
								System.Windows.Forms.MessageBoxIcon.Error);
						}
					}
					finally
					{
						// Cleared even on failure, so the Validating event on the following focus
						// loss does not validate the same text a second time.
						globalTextChanged = false;
					}
				}
			}
		}
		#endregion

		#region txtReceiverTankMP_TransferMix_TextChanged
		/// <summary>
		/// Any text change, including one made in code, marks a validation as pending. A single
		/// flag serves all three boxes, so it is not kept per box.
		/// </summary>
		private void txtReceiverTankMP_TransferMix_TextChanged(object sender, System.EventArgs e)
		{
			globalTextChanged = true;
		}
		#endregion

		#region txtReceiverTankMP_TransferMix_Validating
		/// <summary>
		/// Same as the Enter path, but passes the cancel args instead of key args, so
		/// validateTextbox can get the cancel args of the focus change. Nothing happens when no
		/// text changed.
		/// </summary>
		private void txtReceiverTankMP_TransferMix_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if(globalTextChanged)
			{
				try
				{
					((ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateTextbox(((AdvTextBox)sender).Text, sender,null,e);
					if (((AdvTextBox)sender).Name == "txtReceivertankPCIDMP_TransferMix")
					{
						buildRecieverTankCombo();
					}
				}
				catch (Exception ex)
				{
					if (ex != null && ex is DataValidatingException)
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					}
					else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
					{
						// Show exception caused by the validating error in an envelope exception
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					}
					else
					{
						GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
						System.Windows.Forms.MessageBox.Show(ex.Message, "Error",
							System.Windows.Forms.MessageBoxButtons.OK,
							System.Windows.Forms.MessageBoxIcon.Error);
					}
				}
				finally
				{
					globalTextChanged = false;
				}
			}
		}
		#endregion
		#endregion

		#region Checkbox validating
		/// <summary>
		/// Validates the receiver tank choice, then applies the outlet id rule in finally, so the
		/// rule holds even when validation threw.
		/// </summary>
		private void cbReceiverTankMP_TransferMix_TextChanged(object sender, System.EventArgs e)
		{
			if (!isEditing)
			{
				try
				{
					isEditing=true;
					((ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateCombo(sender,e);
					
				}
				catch (Exception ex)
				{
					if (ex != null && ex is DataValidatingException)
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					}
					else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
					{
						// Show exception caused by the validating error in an envelope exception
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					}
					else
					{
						GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
						System.Windows.Forms.MessageBox.Show(ex.Message, "Error",
							System.Windows.Forms.MessageBoxButtons.OK,
							System.Windows.Forms.MessageBoxIcon.Error);
					}
				}
				finally
				{
					// Example: a selected key "3" unlocks the outlet box; "2" writes "0" and locks
					// it. Writing the text raises the outlet box's TextChanged, which sets
					// globalTextChanged.
					if((string)cbReceiverTankMP_TransferMix.Value == "3")
					{
						txtOutletIDMP_TransferMix.ReadOnly = false;
					}
					else
					{
						txtOutletIDMP_TransferMix.Text = "0";
						txtOutletIDMP_TransferMix.ReadOnly = true;
					}
					isEditing=false;
				}
			}
		}
		

		#region cbTransferToBuffersilo_KeyUp
		/// <summary>
		/// Validation runs on Space key-up rather than on CheckedChanged, so the Checked assignment
		/// in setFields never reaches validateCheckBox. No editing flags are involved here.
		/// </summary>
		private void cbTransferTobuffersilo_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			//Space key
				if(e.KeyCode == System.Windows.Forms.Keys.Space)
				{
					try
					{
						((ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateCheckBox(sender,e);
					}
					catch (Exception ex)
					{
						if (ex != null && ex is DataValidatingException)
						{
							GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
						}
						else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
						{
							// Show exception caused by the validating error in an envelope exception
							GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
						}
						else
						{
							GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
							System.Windows.Forms.MessageBox.Show(ex.Message, "Error",
								System.Windows.Forms.MessageBoxButtons.OK,
								System.Windows.Forms.MessageBoxIcon.Error);
						}
					}
				}
		}
		#endregion

		#region cbTransferToBuffersilo_MouseUp
		/// <summary>
		/// Only a left-button release validates; right and middle clicks do nothing here.
		/// </summary>
		private void cbTransferTobuffersilo_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(e.Button == System.Windows.Forms.MouseButtons.Left)
			{
				try
				{
					((ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateCheckBox(sender,e);
				}
				catch (Exception ex)
				{
					if (ex != null && ex is DataValidatingException)
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					}
					else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
					{
						// Show exception caused by the validating error in an envelope exception
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					}
					else
					{
						GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
						System.Windows.Forms.MessageBox.Show(ex.Message, "Error",
							System.Windows.Forms.MessageBoxButtons.OK,
							System.Windows.Forms.MessageBoxIcon.Error);
					}
				}
			}
		}
		#endregion
		#endregion
	}
}
