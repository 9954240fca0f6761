using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Net.Sockets;
using ComInterfaces;
using FarmOverviewInterfaces;
using FarmDatabase.SharedClasses;

namespace Lanrarex.Ixvario.UI.Data
{
	public partial class ScalesCC : SuperCC
	{
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponentPart5()
		{
			txtDFMaxIndicationTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			txtDFMaxIndicationTime.Location = new System.Drawing.Point(304, 48);
			txtDFMaxIndicationTime.MaxLength = 5;
			txtDFMaxIndicationTime.Name = "txtDFMaxIndicationTime";
			txtDFMaxIndicationTime.Size = new System.Drawing.Size(64, 20);
			txtDFMaxIndicationTime.TabIndex = 79;
			txtDFMaxIndicationTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			txtDFMaxIndicationTime.TextChanged += new System.EventHandler(txtMaximumTank_TextChanged);
			txtDFMaxIndicationTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtMaximumTank_KeyPress);
			txtDFMaxIndicationTime.KeyUp += new System.Windows.Forms.KeyEventHandler(txtMaximumTank_KeyUp);
			txtDFMaxIndicationTime.Validating += new System.ComponentModel.CancelEventHandler(txtMaximumTank_Validating);
			// 
			// lblDFPostIntakePauseTime
			// 
			lblDFPostIntakePauseTime.AutoSize = true;
			lblDFPostIntakePauseTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			lblDFPostIntakePauseTime.Location = new System.Drawing.Point(16, 24);
			lblDFPostIntakePauseTime.Name = "lblDFPostIntakePauseTime";
			lblDFPostIntakePauseTime.Size = new System.Drawing.Size(143, 13);
			lblDFPostIntakePauseTime.TabIndex = 72;
			lblDFPostIntakePauseTime.Text = "Scale post intake pause time";
			// 
			// lblDFSec1
			// 
			lblDFSec1.AutoSize = true;
			lblDFSec1.Location = new System.Drawing.Point(376, 24);
			lblDFSec1.Name = "lblDFSec1";
			lblDFSec1.Size = new System.Drawing.Size(27, 13);
			lblDFSec1.TabIndex = 71;
			lblDFSec1.Text = "sec.";
			// 
			// txtDFPostIntakePauseTime
			// 
			txtDFPostIntakePauseTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			txtDFPostIntakePauseTime.Location = new System.Drawing.Point(304, 24);
			txtDFPostIntakePauseTime.MaxLength = 5;
			txtDFPostIntakePauseTime.Name = "txtDFPostIntakePauseTime";
			txtDFPostIntakePauseTime.Size = new System.Drawing.Size(64, 20);
			txtDFPostIntakePauseTime.TabIndex = 70;
			txtDFPostIntakePauseTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			txtDFPostIntakePauseTime.TextChanged += new System.EventHandler(txtMaximumTank_TextChanged);
			txtDFPostIntakePauseTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtMaximumTank_KeyPress);
			txtDFPostIntakePauseTime.KeyUp += new System.Windows.Forms.KeyEventHandler(txtMaximumTank_KeyUp);
			txtDFPostIntakePauseTime.Validating += new System.ComponentModel.CancelEventHandler(txtMaximumTank_Validating);
			// 
			// gbDFFunctionCodes
			// 
			gbDFFunctionCodes.Controls.Add(cbDFWithLoadCell);
			gbDFFunctionCodes.Controls.Add(cbDFLogPerPen);
			gbDFFunctionCodes.Controls.Add(cbDFAlarmAfterflow);
			gbDFFunctionCodes.Dock = DockStyle.Top;
			gbDFFunctionCodes.FlatStyle = System.Windows.Forms.FlatStyle.System;
			gbDFFunctionCodes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			gbDFFunctionCodes.Location = new System.Drawing.Point(0, 0);
			gbDFFunctionCodes.Name = "gbDFFunctionCodes";
			gbDFFunctionCodes.Size = new System.Drawing.Size(416, 104);
			gbDFFunctionCodes.TabIndex = 33;
			gbDFFunctionCodes.TabStop = false;
			gbDFFunctionCodes.Text = "Function codes";
			// 
			// cbDFWithLoadCell
			// 
			cbDFWithLoadCell.FlatStyle = System.Windows.Forms.FlatStyle.System;
			cbDFWithLoadCell.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			cbDFWithLoadCell.Location = new System.Drawing.Point(16, 72);
			cbDFWithLoadCell.Name = "cbDFWithLoadCell";
			cbDFWithLoadCell.Size = new System.Drawing.Size(288, 24);
			cbDFWithLoadCell.TabIndex = 6;
			cbDFWithLoadCell.Text = "With load cell";
			cbDFWithLoadCell.KeyUp += new System.Windows.Forms.KeyEventHandler(cbAlarmOverflow_KeyUp);
			cbDFWithLoadCell.MouseUp += new System.Windows.Forms.MouseEventHandler(cbAlarmOverflow_MouseUp);
			// 
			// cbDFLogPerPen
			// 
			cbDFLogPerPen.FlatStyle = System.Windows.Forms.FlatStyle.System;
			cbDFLogPerPen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			cbDFLogPerPen.Location = new System.Drawing.Point(16, 48);
			cbDFLogPerPen.Name = "cbDFLogPerPen";
			cbDFLogPerPen.Size = new System.Drawing.Size(288, 24);
			cbDFLogPerPen.TabIndex = 5;
			cbDFLogPerPen.Text = "Log line per pen";
			cbDFLogPerPen.KeyUp += new System.Windows.Forms.KeyEventHandler(cbAlarmOverflow_KeyUp);
			cbDFLogPerPen.MouseUp += new System.Windows.Forms.MouseEventHandler(cbAlarmOverflow_MouseUp);
			// 
			// cbDFAlarmAfterflow
			// 
			cbDFAlarmAfterflow.FlatStyle = System.Windows.Forms.FlatStyle.System;
			cbDFAlarmAfterflow.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			cbDFAlarmAfterflow.Location = new System.Drawing.Point(16, 24);
			cbDFAlarmAfterflow.Name = "cbDFAlarmAfterflow";
			cbDFAlarmAfterflow.Size = new System.Drawing.Size(288, 24);
			cbDFAlarmAfterflow.TabIndex = 4;
			cbDFAlarmAfterflow.Text = "Alarm for afterflow --> intake quantities";
			cbDFAlarmAfterflow.KeyUp += new System.Windows.Forms.KeyEventHandler(cbAlarmOverflow_KeyUp);
			cbDFAlarmAfterflow.MouseUp += new System.Windows.Forms.MouseEventHandler(cbAlarmOverflow_MouseUp);
			// 
			// pnlDFLeft
			// 
			pnlDFLeft.Controls.Add(gbDFRunningMode);
			pnlDFLeft.Dock = DockStyle.Left;
			pnlDFLeft.Location = new System.Drawing.Point(0, 0);
			pnlDFLeft.Name = "pnlDFLeft";
			pnlDFLeft.Size = new System.Drawing.Size(160, 800);
			pnlDFLeft.TabIndex = 34;
			// 
			// gbDFRunningMode
			// 
			gbDFRunningMode.BackColor = System.Drawing.Color.WhiteSmoke;
			gbDFRunningMode.Controls.Add(btnDFAuto);
			gbDFRunningMode.Controls.Add(btnDFManual);
			gbDFRunningMode.Controls.Add(btnDFStop);
			gbDFRunningMode.Controls.Add(txtDFOperationMode);
			gbDFRunningMode.Dock = DockStyle.Fill;
			gbDFRunningMode.FlatStyle = System.Windows.Forms.FlatStyle.System;
			gbDFRunningMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			gbDFRunningMode.Location = new System.Drawing.Point(0, 0);
			gbDFRunningMode.Name = "gbDFRunningMode";
			gbDFRunningMode.Size = new System.Drawing.Size(160, 800);
			gbDFRunningMode.TabIndex = 26;
			gbDFRunningMode.TabStop = false;
			gbDFRunningMode.Text = "Runningmode";
			// 
			// btnDFAuto
			// 
			btnDFAuto.BackColor = System.Drawing.Color.WhiteSmoke;
			btnDFAuto.FlatStyle = System.Windows.Forms.FlatStyle.System;
			btnDFAuto.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			btnDFAuto.Location = new System.Drawing.Point(24, 144);
			btnDFAuto.Name = "btnDFAuto";
			btnDFAuto.Size = new System.Drawing.Size(106, 23);
			btnDFAuto.TabIndex = 2;
			btnDFAuto.Text = "Auto";
			btnDFAuto.UseVisualStyleBackColor = false;
			btnDFAuto.Click += new System.EventHandler(btnAuto_Click);
			// 
			// btnDFManual
			// 
			btnDFManual.BackColor = System.Drawing.Color.WhiteSmoke;
			btnDFManual.FlatStyle = System.Windows.Forms.FlatStyle.System;
			btnDFManual.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			btnDFManual.Location = new System.Drawing.Point(24, 104);
			btnDFManual.Name = "btnDFManual";
			btnDFManual.Size = new System.Drawing.Size(106, 23);
			btnDFManual.TabIndex = 1;
			btnDFManual.Text = "Manual";
			btnDFManual.UseVisualStyleBackColor = false;
			btnDFManual.Click += new System.EventHandler(btnManual_Click);
			// 
			// btnDFStop
			// 
			btnDFStop.BackColor = System.Drawing.Color.WhiteSmoke;
			btnDFStop.FlatStyle = System.Windows.Forms.FlatStyle.System;
			btnDFStop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			btnDFStop.Location = new System.Drawing.Point(24, 64);
			btnDFStop.Name = "btnDFStop";
			btnDFStop.Size = new System.Drawing.Size(106, 23);
			btnDFStop.TabIndex = 0;
			btnDFStop.Text = "Stop";
			btnDFStop.UseVisualStyleBackColor = false;
			btnDFStop.Click += new System.EventHandler(btnStop_Click);
			// 
			// txtDFOperationMode
			// 
			txtDFOperationMode.Cursor = System.Windows.Forms.Cursors.No;
			txtDFOperationMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			txtDFOperationMode.Location = new System.Drawing.Point(24, 32);
			txtDFOperationMode.Name = "txtDFOperationMode";
			txtDFOperationMode.ReadOnly = true;
			txtDFOperationMode.Size = new System.Drawing.Size(105, 20);
			txtDFOperationMode.TabIndex = 2;
			txtDFOperationMode.TabStop = false;
			txtDFOperationMode.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// cbStopAgitatorAtHaralarm
			// 
			cbStopAgitatorAtHaralarm.AutoSize = true;
			cbStopAgitatorAtHaralarm.Location = new System.Drawing.Point(16, 122);
			cbStopAgitatorAtHaralarm.Name = "cbStopAgitatorAtHaralarm";
			cbStopAgitatorAtHaralarm.Size = new System.Drawing.Size(147, 17);
			cbStopAgitatorAtHaralarm.TabIndex = 24;
			cbStopAgitatorAtHaralarm.Text = "Stop agitator at hardalarm";
			cbStopAgitatorAtHaralarm.UseVisualStyleBackColor = true;
			cbStopAgitatorAtHaralarm.CheckedChanged += new System.EventHandler(this.cbStopAgitatorAtHaralarm_CheckedChanged);
			// 
			// cbMPStopAgitatorAtHaralarm
			// 
			cbMPStopAgitatorAtHaralarm.AutoSize = true;
			cbMPStopAgitatorAtHaralarm.Location = new System.Drawing.Point(432, 180);
			cbMPStopAgitatorAtHaralarm.Name = "cbMPStopAgitatorAtHaralarm";
			cbMPStopAgitatorAtHaralarm.Size = new System.Drawing.Size(147, 17);
			cbMPStopAgitatorAtHaralarm.TabIndex = 98;
			cbMPStopAgitatorAtHaralarm.Text = "Stop agitator at hardalarm";
			cbMPStopAgitatorAtHaralarm.UseVisualStyleBackColor = true;
			//
			// ScalesCC
			//
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.WhiteSmoke;			
			this.Controls.Add(panel3);
			this.Controls.Add(panel1);
			helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Name = "ScalesCC";
			helpProvider1.SetShowHelp(this, true);
			this.Size = new System.Drawing.Size(992, 1128);
			this.Tag = "";
			panel1.ResumeLayout(false);
			panel1.PerformLayout();
			panel2.ResumeLayout(false);
			panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(cbScaleNo)).EndInit();
			gbFunctionCodes.ResumeLayout(false);
			gbFunctionCodes.PerformLayout();
			gbFlowControl.ResumeLayout(false);
			gbFlowControl.PerformLayout();
			gbControlQuantity.ResumeLayout(false);
			gbControlQuantity.PerformLayout();
			gbRunmode.ResumeLayout(false);
			gbRunmode.PerformLayout();
			panel3.ResumeLayout(false);
			pnlMill.ResumeLayout(false);
			panel10.ResumeLayout(false);
			groupBox2.ResumeLayout(false);
			groupBox2.PerformLayout();
			groupBox3.ResumeLayout(false);
			groupBox3.PerformLayout();
			panel6.ResumeLayout(false);
			groupBox1.ResumeLayout(false);
			groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(cbScaleNo_Mill)).EndInit();
			pnlLiquidMineralsTop1.ResumeLayout(false);
			panel13.ResumeLayout(false);
			gbLMControlQuantity.ResumeLayout(false);
			gbLMControlQuantity.PerformLayout();
			panel11.ResumeLayout(false);
			gbLMRunmode.ResumeLayout(false);
			gbLMRunmode.PerformLayout();
			pnlLiquidFeedingTop2.ResumeLayout(false);
			panel9.ResumeLayout(false);
			pnlLiquidFeedingButtomLeft.ResumeLayout(false);
			pnlLiquidFeedingTop1.ResumeLayout(false);
			panel8.ResumeLayout(false);
			pnlLiquidFeedingTopRight.ResumeLayout(false);
			panel7.ResumeLayout(false);
			pnlLiquidFeedingTopLeft.ResumeLayout(false);
			panel5.ResumeLayout(false);
			panel4.ResumeLayout(false);
			pnlDF.ResumeLayout(false);
			pnlDFMain.ResumeLayout(false);
			pnlDFMainRight.ResumeLayout(false);
			gbDFDeliveryPlant2.ResumeLayout(false);
			gbDFDeliveryPlant2.PerformLayout();
			gbDFSubcontainer2.ResumeLayout(false);
			gbDFSubcontainer2.PerformLayout();
			gbDFControlQuantities.ResumeLayout(false);
			gbDFControlQuantities.PerformLayout();
			pnlDFMainLeft.ResumeLayout(false);
			gbDFFunctionCodes2.ResumeLayout(false);
			gbDFDeliveryPlant1.ResumeLayout(false);
			gbDFDeliveryPlant1.PerformLayout();
			gbDFSubcontainer1.ResumeLayout(false);
			gbDFSubcontainer1.PerformLayout();
			gbDFFlowControl.ResumeLayout(false);
			gbDFFlowControl.PerformLayout();
			gbDFFunctionCodes.ResumeLayout(false);
			pnlDFLeft.ResumeLayout(false);
			gbDFRunningMode.ResumeLayout(false);
			gbDFRunningMode.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
