/*
 * Lays out the scale control's labels, quantity boxes, run-mode buttons and mill panel, sharing
 * one set of text-box handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms;

using System.Timers;

namespace Lanrarex.Ixvario.UI.Data
{
    public partial class ScalesCC : SuperCC
    {
        #region Initialize

        /// <summary>
        /// Only sets properties and events, so every control used here must already be created.
        /// </summary>
        private void InitializeComponentPart2()
        {
           
            // 
            // lblMaximumDeviation
            // 

            this.lblMaximumDeviation.Name = "lblMaximumDeviation";
            this.lblMaximumDeviation.Size = new System.Drawing.Size(97, 13);
            this.lblMaximumDeviation.TabIndex = 3;
            this.lblMaximumDeviation.Text = "Maximum deviation";

            // 
            // lblBalacingFactor
            // 

            this.lblBalacingFactor.AutoSize = true;
            this.lblBalacingFactor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBalacingFactor.Location = new System.Drawing.Point(16, 70);
            this.lblBalacingFactor.Name = "lblBalacingFactor";
            this.lblBalacingFactor.Size = new System.Drawing.Size(84, 13);
            this.lblBalacingFactor.TabIndex = 2;
            this.lblBalacingFactor.Text = "Balancing factor";

            // 
            // lblActualFeedRate
            // 
            this.lblActualFeedRate.AutoSize = true;
            this.lblActualFeedRate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblActualFeedRate.Location = new System.Drawing.Point(16, 46);
            this.lblActualFeedRate.Name = "lblActualFeedRate";
            this.lblActualFeedRate.Size = new System.Drawing.Size(135, 13);
            this.lblActualFeedRate.TabIndex = 1;
            this.lblActualFeedRate.Text = "Actual feed distribution rate";

            // 
            // lblSetpoint
            // 
            this.lblSetpoint.AutoSize = true;
            this.lblSetpoint.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSetpoint.Location = new System.Drawing.Point(16, 24);
            this.lblSetpoint.Name = "lblSetpoint";
            this.lblSetpoint.Size = new System.Drawing.Size(46, 13);
            this.lblSetpoint.TabIndex = 0;
            this.lblSetpoint.Text = "Setpoint";


            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(544, 144);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(15, 13);
            this.label2.TabIndex = 34;
            this.label2.Text = "%";

            // 
            // gbControlQuantity
            // 
            this.gbControlQuantity.BackColor = System.Drawing.Color.WhiteSmoke;
            this.gbControlQuantity.Controls.Add(this.txtBatchNo);
            this.gbControlQuantity.Controls.Add(this.lblBatchNo);
            this.gbControlQuantity.Controls.Add(this.txtActualContentBatch);
            this.gbControlQuantity.Controls.Add(this.lblActualContentBatch);
            this.gbControlQuantity.Controls.Add(this.lblSec1);
            this.gbControlQuantity.Controls.Add(this.lblKg6);
            this.gbControlQuantity.Controls.Add(this.lblKg5);
            this.gbControlQuantity.Controls.Add(this.lblKg3);
            this.gbControlQuantity.Controls.Add(this.lblKg2);
            this.gbControlQuantity.Controls.Add(this.lblKg1);
            this.gbControlQuantity.Controls.Add(this.lblMinWeighingRateDelimiter);
            this.gbControlQuantity.Controls.Add(this.txtMinWeighingRateSek);
            this.gbControlQuantity.Controls.Add(this.txtMinWeighingRateKg);
            this.gbControlQuantity.Controls.Add(this.lblMinWeighingRate);
            this.gbControlQuantity.Controls.Add(this.txtStopAgitator);
            this.gbControlQuantity.Controls.Add(this.txtAlarmMin);
            this.gbControlQuantity.Controls.Add(this.txtMinTank);
            this.gbControlQuantity.Controls.Add(this.txtMaximumTank);
            this.gbControlQuantity.Controls.Add(this.lblStopAgitator);
            this.gbControlQuantity.Controls.Add(this.lblAlarmMin);
            this.gbControlQuantity.Controls.Add(this.lblMinTank);
            this.gbControlQuantity.Controls.Add(this.lblMaximumTank);
            this.gbControlQuantity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbControlQuantity.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbControlQuantity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbControlQuantity.Location = new System.Drawing.Point(0, 0);
            this.gbControlQuantity.Name = "gbControlQuantity";
            this.gbControlQuantity.Size = new System.Drawing.Size(416, 232);
            this.gbControlQuantity.TabIndex = 12;
            this.gbControlQuantity.TabStop = false;
            this.gbControlQuantity.Text = "Control quantity";
            // 
            // txtBatchNo
            // 
            this.txtBatchNo.Cursor = System.Windows.Forms.Cursors.No;
            this.txtBatchNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBatchNo.Location = new System.Drawing.Point(204, 170);
            this.txtBatchNo.MaxLength = 9;

            this.txtBatchNo.Name = "txtBatchNo";
            this.txtBatchNo.ReadOnly = true;
            this.txtBatchNo.Size = new System.Drawing.Size(64, 20);
            this.txtBatchNo.TabIndex = 34;
            this.txtBatchNo.TabStop = false;
            this.txtBatchNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblBatchNo
            // 
            this.lblBatchNo.AutoSize = true;
            this.lblBatchNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBatchNo.Location = new System.Drawing.Point(16, 172);
            this.lblBatchNo.Name = "lblBatchNo";
            this.lblBatchNo.Size = new System.Drawing.Size(53, 13);
            this.lblBatchNo.TabIndex = 33;
            this.lblBatchNo.Text = "Batch no.";
            // 
            // txtActualContentBatch
            // 
            this.txtActualContentBatch.Cursor = System.Windows.Forms.Cursors.No;
            this.txtActualContentBatch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtActualContentBatch.Location = new System.Drawing.Point(204, 145);
            this.txtActualContentBatch.MaxLength = 9;

            this.txtActualContentBatch.Name = "txtActualContentBatch";
            this.txtActualContentBatch.ReadOnly = true;
            this.txtActualContentBatch.Size = new System.Drawing.Size(64, 20);
            this.txtActualContentBatch.TabIndex = 32;
            this.txtActualContentBatch.TabStop = false;
            this.txtActualContentBatch.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblActualContentBatch
            // 
            this.lblActualContentBatch.AutoSize = true;
            this.lblActualContentBatch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblActualContentBatch.Location = new System.Drawing.Point(16, 147);
            this.lblActualContentBatch.Name = "lblActualContentBatch";
            this.lblActualContentBatch.Size = new System.Drawing.Size(41, 13);
            this.lblActualContentBatch.TabIndex = 31;
            this.lblActualContentBatch.Text = "Mix no.";
            // 
            // lblSec1
            // 
            this.lblSec1.AutoSize = true;
            this.lblSec1.Location = new System.Drawing.Point(356, 122);
            this.lblSec1.Name = "lblSec1";
            this.lblSec1.Size = new System.Drawing.Size(27, 13);
            this.lblSec1.TabIndex = 30;
            this.lblSec1.Text = "sek.";
            // 
            // lblKg6
            // 
            this.lblKg6.AutoSize = true;
            this.lblKg6.Location = new System.Drawing.Point(276, 121);
            this.lblKg6.Name = "lblKg6";
            this.lblKg6.Size = new System.Drawing.Size(22, 13);
            this.lblKg6.TabIndex = 29;
            this.lblKg6.Text = "kg.";
            // 
            // lblKg5
            // 
            this.lblKg5.AutoSize = true;
            this.lblKg5.Location = new System.Drawing.Point(276, 97);
            this.lblKg5.Name = "lblKg5";
            this.lblKg5.Size = new System.Drawing.Size(22, 13);
            this.lblKg5.TabIndex = 28;
            this.lblKg5.Text = "kg.";
            // 
            // lblKg3
            // 
            this.lblKg3.AutoSize = true;
            this.lblKg3.Location = new System.Drawing.Point(276, 73);
            this.lblKg3.Name = "lblKg3";
            this.lblKg3.Size = new System.Drawing.Size(22, 13);
            this.lblKg3.TabIndex = 26;
            this.lblKg3.Text = "kg.";
            // 
            // lblKg2
            // 
            this.lblKg2.AutoSize = true;
            this.lblKg2.Location = new System.Drawing.Point(276, 49);
            this.lblKg2.Name = "lblKg2";
            this.lblKg2.Size = new System.Drawing.Size(22, 13);
            this.lblKg2.TabIndex = 25;
            this.lblKg2.Text = "kg.";
            // 
            // lblKg1
            // 
            this.lblKg1.AutoSize = true;
            this.lblKg1.Location = new System.Drawing.Point(276, 23);
            this.lblKg1.Name = "lblKg1";
            this.lblKg1.Size = new System.Drawing.Size(22, 13);
            this.lblKg1.TabIndex = 24;
            this.lblKg1.Text = "kg.";
            // 
            // lblMinWeighingRateDelimiter
            // 
            this.lblMinWeighingRateDelimiter.Location = new System.Drawing.Point(300, 121);
            this.lblMinWeighingRateDelimiter.Name = "lblMinWeighingRateDelimiter";
            this.lblMinWeighingRateDelimiter.Size = new System.Drawing.Size(8, 23);
            this.lblMinWeighingRateDelimiter.TabIndex = 23;
            this.lblMinWeighingRateDelimiter.Text = "/";
            // 
            // txtMinWeighingRateSek
            // 
            this.txtMinWeighingRateSek.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMinWeighingRateSek.Location = new System.Drawing.Point(316, 120);
            this.txtMinWeighingRateSek.MaxLength = 2;

            this.txtMinWeighingRateSek.Name = "txtMinWeighingRateSek";
            this.txtMinWeighingRateSek.Size = new System.Drawing.Size(32, 20);
            this.txtMinWeighingRateSek.TabIndex = 5;
            this.txtMinWeighingRateSek.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMinWeighingRateSek.TextChanged += new System.EventHandler(this.txtMaximumTank_TextChanged);
            this.txtMinWeighingRateSek.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaximumTank_KeyPress);
            this.txtMinWeighingRateSek.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMaximumTank_KeyUp);
            this.txtMinWeighingRateSek.Validating += new System.ComponentModel.CancelEventHandler(this.txtMaximumTank_Validating);
            // 
            // txtMinWeighingRateKg
            // 
            this.txtMinWeighingRateKg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMinWeighingRateKg.Location = new System.Drawing.Point(204, 120);
            this.txtMinWeighingRateKg.MaxLength = 2;

            this.txtMinWeighingRateKg.Name = "txtMinWeighingRateKg";
            this.txtMinWeighingRateKg.Size = new System.Drawing.Size(64, 20);
            this.txtMinWeighingRateKg.TabIndex = 4;
            this.txtMinWeighingRateKg.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMinWeighingRateKg.TextChanged += new System.EventHandler(this.txtMaximumTank_TextChanged);
            this.txtMinWeighingRateKg.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaximumTank_KeyPress);
            this.txtMinWeighingRateKg.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMaximumTank_KeyUp);
            this.txtMinWeighingRateKg.Validating += new System.ComponentModel.CancelEventHandler(this.txtMaximumTank_Validating);
            // 
            // lblMinWeighingRate
            // 
            this.lblMinWeighingRate.AutoSize = true;
            this.lblMinWeighingRate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMinWeighingRate.Location = new System.Drawing.Point(16, 123);
            this.lblMinWeighingRate.Name = "lblMinWeighingRate";
            this.lblMinWeighingRate.Size = new System.Drawing.Size(114, 13);
            this.lblMinWeighingRate.TabIndex = 20;
            this.lblMinWeighingRate.Text = "Minimum weighing rate";
            // 
            // txtStopAgitator
            // 
            this.txtStopAgitator.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtStopAgitator.Location = new System.Drawing.Point(204, 95);
            this.txtStopAgitator.MaxLength = 3;

            this.txtStopAgitator.Name = "txtStopAgitator";
            this.txtStopAgitator.Size = new System.Drawing.Size(64, 20);
            this.txtStopAgitator.TabIndex = 3;
            this.txtStopAgitator.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtStopAgitator.TextChanged += new System.EventHandler(this.txtMaximumTank_TextChanged);
            this.txtStopAgitator.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaximumTank_KeyPress);
            this.txtStopAgitator.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMaximumTank_KeyUp);
            this.txtStopAgitator.Validating += new System.ComponentModel.CancelEventHandler(this.txtMaximumTank_Validating);
            // 
            // txtAlarmMin
            // 
            this.txtAlarmMin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAlarmMin.Location = new System.Drawing.Point(204, 70);
            this.txtAlarmMin.MaxLength = 3;

            this.txtAlarmMin.Name = "txtAlarmMin";
            this.txtAlarmMin.Size = new System.Drawing.Size(64, 20);
            this.txtAlarmMin.TabIndex = 2;
            this.txtAlarmMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAlarmMin.TextChanged += new System.EventHandler(this.txtMaximumTank_TextChanged);
            this.txtAlarmMin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaximumTank_KeyPress);
            this.txtAlarmMin.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMaximumTank_KeyUp);
            this.txtAlarmMin.Validating += new System.ComponentModel.CancelEventHandler(this.txtMaximumTank_Validating);
            // 
            // txtMinTank
            // 
            this.txtMinTank.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMinTank.Location = new System.Drawing.Point(204, 45);
            this.txtMinTank.MaxLength = 4;

            this.txtMinTank.Name = "txtMinTank";
            this.txtMinTank.Size = new System.Drawing.Size(64, 20);
            this.txtMinTank.TabIndex = 1;
            this.txtMinTank.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMinTank.TextChanged += new System.EventHandler(this.txtMaximumTank_TextChanged);
            this.txtMinTank.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaximumTank_KeyPress);
            this.txtMinTank.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMaximumTank_KeyUp);
            this.txtMinTank.Validating += new System.ComponentModel.CancelEventHandler(this.txtMaximumTank_Validating);
            // 
            // txtMaximumTank
            // 
            this.txtMaximumTank.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMaximumTank.Location = new System.Drawing.Point(204, 20);
            this.txtMaximumTank.MaxLength = 5;

            this.txtMaximumTank.Name = "txtMaximumTank";
            this.txtMaximumTank.Size = new System.Drawing.Size(64, 20);
            this.txtMaximumTank.TabIndex = 0;
            this.txtMaximumTank.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMaximumTank.TextChanged += new System.EventHandler(this.txtMaximumTank_TextChanged);
            this.txtMaximumTank.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaximumTank_KeyPress);
            this.txtMaximumTank.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMaximumTank_KeyUp);
            this.txtMaximumTank.Validating += new System.ComponentModel.CancelEventHandler(this.txtMaximumTank_Validating);
            // 
            // lblStopAgitator
            // 
            this.lblStopAgitator.AutoSize = true;
            this.lblStopAgitator.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStopAgitator.Location = new System.Drawing.Point(16, 97);
            this.lblStopAgitator.Name = "lblStopAgitator";
            this.lblStopAgitator.Size = new System.Drawing.Size(67, 13);
            this.lblStopAgitator.TabIndex = 14;
            this.lblStopAgitator.Text = "Stop agitator";
            // 
            // lblAlarmMin
            // 
            this.lblAlarmMin.AutoSize = true;
            this.lblAlarmMin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAlarmMin.Location = new System.Drawing.Point(16, 72);
            this.lblAlarmMin.Name = "lblAlarmMin";
            this.lblAlarmMin.Size = new System.Drawing.Size(76, 13);
            this.lblAlarmMin.TabIndex = 12;
            this.lblAlarmMin.Text = "Alarm minimum";
            // 
            // lblMinTank
            // 
            this.lblMinTank.AutoSize = true;
            this.lblMinTank.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMinTank.Location = new System.Drawing.Point(16, 47);
            this.lblMinTank.Name = "lblMinTank";
            this.lblMinTank.Size = new System.Drawing.Size(83, 13);
            this.lblMinTank.TabIndex = 11;
            this.lblMinTank.Text = "Minimum in tank";
            // 
            // lblMaximumTank
            // 
            this.lblMaximumTank.AutoSize = true;
            this.lblMaximumTank.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMaximumTank.Location = new System.Drawing.Point(16, 21);
            this.lblMaximumTank.Name = "lblMaximumTank";
            this.lblMaximumTank.Size = new System.Drawing.Size(86, 13);
            this.lblMaximumTank.TabIndex = 10;
            this.lblMaximumTank.Text = "Maximum in tank";
            // 
            // gbRunmode
            // 
            this.gbRunmode.BackColor = System.Drawing.Color.WhiteSmoke;
            this.gbRunmode.Controls.Add(this.btnAuto);
            this.gbRunmode.Controls.Add(this.btnManual);
            this.gbRunmode.Controls.Add(this.btnStop);
            this.gbRunmode.Controls.Add(this.txtOperationMode);
            this.gbRunmode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbRunmode.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbRunmode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbRunmode.Location = new System.Drawing.Point(0, 0);
            this.gbRunmode.Name = "gbRunmode";
            this.gbRunmode.Size = new System.Drawing.Size(216, 256);
            this.gbRunmode.TabIndex = 11;
            this.gbRunmode.TabStop = false;
            this.gbRunmode.Text = "Runningmode";
            // 
            // btnAuto
            // 
            this.btnAuto.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnAuto.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnAuto.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAuto.Location = new System.Drawing.Point(22, 128);
            this.btnAuto.Name = "btnAuto";
            this.btnAuto.Size = new System.Drawing.Size(106, 23);
            this.btnAuto.TabIndex = 2;
            this.btnAuto.Text = "Auto";
            this.btnAuto.UseVisualStyleBackColor = false;
            this.btnAuto.Click += new System.EventHandler(this.btnAuto_Click);
            // 
            // btnManual
            // 
            this.btnManual.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnManual.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnManual.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnManual.Location = new System.Drawing.Point(22, 96);
            this.btnManual.Name = "btnManual";
            this.btnManual.Size = new System.Drawing.Size(106, 23);
            this.btnManual.TabIndex = 1;
            this.btnManual.Text = "Manual";
            this.btnManual.UseVisualStyleBackColor = false;
            this.btnManual.Click += new System.EventHandler(this.btnManual_Click);
            // 
            // btnStop
            // 
            this.btnStop.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnStop.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnStop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStop.Location = new System.Drawing.Point(22, 56);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(106, 23);
            this.btnStop.TabIndex = 0;
            this.btnStop.Text = "Stop";
            this.btnStop.UseVisualStyleBackColor = false;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // txtOperationMode
            // 
            this.txtOperationMode.Cursor = System.Windows.Forms.Cursors.No;
            this.txtOperationMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOperationMode.Location = new System.Drawing.Point(23, 24);
            this.txtOperationMode.Name = "txtOperationMode";
            this.txtOperationMode.ReadOnly = true;
            this.txtOperationMode.Size = new System.Drawing.Size(105, 20);
            this.txtOperationMode.TabIndex = 2;
            this.txtOperationMode.TabStop = false;
            this.txtOperationMode.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            // 
            // panel3
            // 
            this.panel3.AutoScroll = true;
            this.panel3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel3.Controls.Add(this.pnlDF);
            this.panel3.Controls.Add(this.pnlMill);
            this.panel3.Controls.Add(this.pnlLiquidMineralsTop1);
            this.panel3.Controls.Add(this.pnlLiquidFeedingTop2);
            this.panel3.Controls.Add(this.pnlLiquidFeedingTop1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(992, 1080);
            this.panel3.TabIndex = 15;
            // 
            // pnlMill
            // 
            this.pnlMill.Controls.Add(this.panel10);
            this.pnlMill.Controls.Add(this.panel6);
            this.pnlMill.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlMill.Location = new System.Drawing.Point(0, 696);
            this.pnlMill.Name = "pnlMill";
            this.pnlMill.Size = new System.Drawing.Size(992, 376);
            this.pnlMill.TabIndex = 15;
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.groupBox2);
            this.panel10.Controls.Add(this.groupBox3);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel10.Location = new System.Drawing.Point(160, 0);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(832, 376);
            this.panel10.TabIndex = 63;
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.groupBox2.Controls.Add(this.cbMPStopAgitatorAtHaralarm);
            this.groupBox2.Controls.Add(this.lblAmp1_Mill);
            this.groupBox2.Controls.Add(this.lblAmp2_Mill);
            this.groupBox2.Controls.Add(this.lblAmp3_Mill);
            this.groupBox2.Controls.Add(this.lblAmp4_Mill);
            this.groupBox2.Controls.Add(this.label22);
            this.groupBox2.Controls.Add(this.txtMillSetpoint_Mill);
            this.groupBox2.Controls.Add(this.txtComponentAnalogIntakeSpeed_Mill);
            this.groupBox2.Controls.Add(this.txtComponentAnalogChangeFactor_Mill);
            this.groupBox2.Controls.Add(this.lblComponentAnalogChangeFactor_Mill);
            this.groupBox2.Controls.Add(this.lblComponentIntakeSpeed_Mill);
            this.groupBox2.Controls.Add(this.txtMillBoostLimit_Mill);
            this.groupBox2.Controls.Add(this.lblMillBoostLimit_Mill);
            this.groupBox2.Controls.Add(this.txtMaxDeviationMill_Mill);
            this.groupBox2.Controls.Add(this.lblMaximumDeviationMill_Mill);
            this.groupBox2.Controls.Add(this.txtActualMillPower_Mill);
            this.groupBox2.Controls.Add(this.lblActualMillPower_Mill);
            this.groupBox2.Controls.Add(this.lblMillSetpoint_Mill);
            this.groupBox2.Controls.Add(this.label29);
            this.groupBox2.Controls.Add(this.lblKg8);
            this.groupBox2.Controls.Add(this.lblKg7);
            this.groupBox2.Controls.Add(this.txtMinTankMill);
            this.groupBox2.Controls.Add(this.txtMaximumTankMill);
            this.groupBox2.Controls.Add(this.lblMinTankMill);
            this.groupBox2.Controls.Add(this.lblMaximumTankMill);
            this.groupBox2.Controls.Add(this.lblSec14);
            this.groupBox2.Controls.Add(this.lblTankPostTransferPauseTimeMill);
            this.groupBox2.Controls.Add(this.txtTankPostTransferPauseTimeMill);
            this.groupBox2.Controls.Add(this.chSCALE_WITH_LOADCELLMill);
            this.groupBox2.Controls.Add(this.txtMillTankEmptyAtKgMill);
            this.groupBox2.Controls.Add(this.lblMillTankEmptyAtKg);
            this.groupBox2.Controls.Add(this.txtOutletIdMill);
            this.groupBox2.Controls.Add(this.lblOutletId);
            this.groupBox2.Controls.Add(this.cbAlarmOverflowMill);
            this.groupBox2.Controls.Add(this.txtBatchNoMill);
            this.groupBox2.Controls.Add(this.lblBatchNoMill);
            this.groupBox2.Controls.Add(this.txtActualContentBatchMill);
            this.groupBox2.Controls.Add(this.lblActualContentBatchMill);
            this.groupBox2.Controls.Add(this.txtMaxIntakeMill);
            this.groupBox2.Controls.Add(this.lblKg9);
            this.groupBox2.Controls.Add(this.lblMaxTimeForEmptyingTankMin);
            this.groupBox2.Controls.Add(this.txtMaxTimeForEmptyingTankMin);
            this.groupBox2.Controls.Add(this.lblMin);
            this.groupBox2.Controls.Add(this.lblMaxIntakeMill);
            this.groupBox2.Controls.Add(this.lblMinWeighingSec);
            this.groupBox2.Controls.Add(this.lblKg10);
            this.groupBox2.Controls.Add(this.txtMinWeighingSec);
            this.groupBox2.Controls.Add(this.txtMinWeighingKg);
            this.groupBox2.Controls.Add(this.lblMinWeighingKg);
            this.groupBox2.Controls.Add(this.lblSec15);
            this.groupBox2.Controls.Add(this.lblKg11);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(832, 376);
            this.groupBox2.TabIndex = 13;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Control quantity";
            // 
            // lblAmp1_Mill
            // 
            this.lblAmp1_Mill.AutoSize = true;
            this.lblAmp1_Mill.Location = new System.Drawing.Point(288, 232);
            this.lblAmp1_Mill.Name = "lblAmp1_Mill";
            this.lblAmp1_Mill.Size = new System.Drawing.Size(28, 13);
            this.lblAmp1_Mill.TabIndex = 97;
            this.lblAmp1_Mill.Text = "Amp";
            // 
            // lblAmp2_Mill
            // 
            this.lblAmp2_Mill.AutoSize = true;
            this.lblAmp2_Mill.Location = new System.Drawing.Point(288, 256);
            this.lblAmp2_Mill.Name = "lblAmp2_Mill";
            this.lblAmp2_Mill.Size = new System.Drawing.Size(28, 13);
            this.lblAmp2_Mill.TabIndex = 96;
            this.lblAmp2_Mill.Text = "Amp";
            // 
            // lblAmp3_Mill
            // 
            this.lblAmp3_Mill.AutoSize = true;
            this.lblAmp3_Mill.Location = new System.Drawing.Point(288, 280);
            this.lblAmp3_Mill.Name = "lblAmp3_Mill";
            this.lblAmp3_Mill.Size = new System.Drawing.Size(28, 13);
            this.lblAmp3_Mill.TabIndex = 95;
            this.lblAmp3_Mill.Text = "Amp";
            // 
            // lblAmp4_Mill
            // 
            this.lblAmp4_Mill.AutoSize = true;
            this.lblAmp4_Mill.Location = new System.Drawing.Point(288, 304);
            this.lblAmp4_Mill.Name = "lblAmp4_Mill";
            this.lblAmp4_Mill.Size = new System.Drawing.Size(28, 13);
            this.lblAmp4_Mill.TabIndex = 94;
            this.lblAmp4_Mill.Text = "Amp";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(704, 256);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(15, 13);
            this.label22.TabIndex = 93;
            this.label22.Text = "%";
            // 
            // txtMillSetpoint_Mill
            // 
            this.txtMillSetpoint_Mill.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMillSetpoint_Mill.Location = new System.Drawing.Point(208, 224);
            this.txtMillSetpoint_Mill.MaxLength = 4;
            this.txtMillSetpoint_Mill.Name = "txtMillSetpoint_Mill";
            this.txtMillSetpoint_Mill.Size = new System.Drawing.Size(64, 20);
            this.txtMillSetpoint_Mill.TabIndex = 11;
            this.txtMillSetpoint_Mill.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMillSetpoint_Mill.TextChanged += new System.EventHandler(this.txtMaximumTank_TextChanged);
            this.txtMillSetpoint_Mill.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaximumTank_KeyPress);
            this.txtMillSetpoint_Mill.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMaximumTank_KeyUp);
            this.txtMillSetpoint_Mill.Validating += new System.ComponentModel.CancelEventHandler(this.txtMaximumTank_Validating);
            // 
            // txtComponentAnalogIntakeSpeed_Mill
            // 
            this.txtComponentAnalogIntakeSpeed_Mill.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtComponentAnalogIntakeSpeed_Mill.Location = new System.Drawing.Point(632, 232);
            this.txtComponentAnalogIntakeSpeed_Mill.MaxLength = 1;
            this.txtComponentAnalogIntakeSpeed_Mill.Name = "txtComponentAnalogIntakeSpeed_Mill";
            this.txtComponentAnalogIntakeSpeed_Mill.ReadOnly = true;
            this.txtComponentAnalogIntakeSpeed_Mill.Size = new System.Drawing.Size(64, 20);
            this.txtComponentAnalogIntakeSpeed_Mill.TabIndex = 91;
            this.txtComponentAnalogIntakeSpeed_Mill.TabStop = false;
            this.txtComponentAnalogIntakeSpeed_Mill.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtComponentAnalogIntakeSpeed_Mill.TextChanged += new System.EventHandler(this.txtMaximumTank_TextChanged);
            this.txtComponentAnalogIntakeSpeed_Mill.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaximumTank_KeyPress);
            this.txtComponentAnalogIntakeSpeed_Mill.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMaximumTank_KeyUp);
            this.txtComponentAnalogIntakeSpeed_Mill.Validating += new System.ComponentModel.CancelEventHandler(this.txtMaximumTank_Validating);
            // 
            // txtComponentAnalogChangeFactor_Mill
            // 
            this.txtComponentAnalogChangeFactor_Mill.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtComponentAnalogChangeFactor_Mill.Location = new System.Drawing.Point(632, 256);
            this.txtComponentAnalogChangeFactor_Mill.MaxLength = 2;
            this.txtComponentAnalogChangeFactor_Mill.Name = "txtComponentAnalogChangeFactor_Mill";
            this.txtComponentAnalogChangeFactor_Mill.Size = new System.Drawing.Size(64, 20);
            this.txtComponentAnalogChangeFactor_Mill.TabIndex = 14;
            this.txtComponentAnalogChangeFactor_Mill.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtComponentAnalogChangeFactor_Mill.TextChanged += new System.EventHandler(this.txtMaximumTank_TextChanged);
            this.txtComponentAnalogChangeFactor_Mill.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaximumTank_KeyPress);
            this.txtComponentAnalogChangeFactor_Mill.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMaximumTank_KeyUp);
            this.txtComponentAnalogChangeFactor_Mill.Validating += new System.ComponentModel.CancelEventHandler(this.txtMaximumTank_Validating);
            // 
            // lblComponentAnalogChangeFactor_Mill
            // 
            this.lblComponentAnalogChangeFactor_Mill.AutoSize = true;
            this.lblComponentAnalogChangeFactor_Mill.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblComponentAnalogChangeFactor_Mill.Location = new System.Drawing.Point(432, 256);
            this.lblComponentAnalogChangeFactor_Mill.Name = "lblComponentAnalogChangeFactor_Mill";
            this.lblComponentAnalogChangeFactor_Mill.Size = new System.Drawing.Size(109, 13);
            this.lblComponentAnalogChangeFactor_Mill.TabIndex = 89;
            this.lblComponentAnalogChangeFactor_Mill.Text = "Analog change factor";
            // 
            // lblComponentIntakeSpeed_Mill
            // 
            this.lblComponentIntakeSpeed_Mill.AutoSize = true;
            this.lblComponentIntakeSpeed_Mill.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblComponentIntakeSpeed_Mill.Location = new System.Drawing.Point(432, 232);
            this.lblComponentIntakeSpeed_Mill.Name = "lblComponentIntakeSpeed_Mill";
            this.lblComponentIntakeSpeed_Mill.Size = new System.Drawing.Size(104, 13);
            this.lblComponentIntakeSpeed_Mill.TabIndex = 88;
            this.lblComponentIntakeSpeed_Mill.Text = "Analog intake speed";
            // 
            // txtMillBoostLimit_Mill
            // 
            this.txtMillBoostLimit_Mill.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMillBoostLimit_Mill.Location = new System.Drawing.Point(208, 304);
            this.txtMillBoostLimit_Mill.MaxLength = 3;
            this.txtMillBoostLimit_Mill.Name = "txtMillBoostLimit_Mill";
            this.txtMillBoostLimit_Mill.Size = new System.Drawing.Size(64, 20);
            this.txtMillBoostLimit_Mill.TabIndex = 13;
            this.txtMillBoostLimit_Mill.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMillBoostLimit_Mill.TextChanged += new System.EventHandler(this.txtMaximumTank_TextChanged);
            this.txtMillBoostLimit_Mill.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaximumTank_KeyPress);
            this.txtMillBoostLimit_Mill.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMaximumTank_KeyUp);
            this.txtMillBoostLimit_Mill.Validating += new System.ComponentModel.CancelEventHandler(this.txtMaximumTank_Validating);
            // 
            // lblMillBoostLimit_Mill
            // 
            this.lblMillBoostLimit_Mill.AutoSize = true;
            this.lblMillBoostLimit_Mill.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMillBoostLimit_Mill.Location = new System.Drawing.Point(16, 304);
            this.lblMillBoostLimit_Mill.Name = "lblMillBoostLimit_Mill";
            this.lblMillBoostLimit_Mill.Size = new System.Drawing.Size(71, 13);
            this.lblMillBoostLimit_Mill.TabIndex = 86;
            this.lblMillBoostLimit_Mill.Text = "Mill boost limit";
            // 
            // txtMaxDeviationMill_Mill
            // 
            this.txtMaxDeviationMill_Mill.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMaxDeviationMill_Mill.Location = new System.Drawing.Point(208, 280);
            this.txtMaxDeviationMill_Mill.MaxLength = 4;
            this.txtMaxDeviationMill_Mill.Name = "txtMaxDeviationMill_Mill";
            this.txtMaxDeviationMill_Mill.Size = new System.Drawing.Size(64, 20);
            this.txtMaxDeviationMill_Mill.TabIndex = 12;
            this.txtMaxDeviationMill_Mill.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMaxDeviationMill_Mill.TextChanged += new System.EventHandler(this.txtMaximumTank_TextChanged);
            this.txtMaxDeviationMill_Mill.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaximumTank_KeyPress);
            this.txtMaxDeviationMill_Mill.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMaximumTank_KeyUp);
            this.txtMaxDeviationMill_Mill.Validating += new System.ComponentModel.CancelEventHandler(this.txtMaximumTank_Validating);
            // 
            // lblMaximumDeviationMill_Mill
            // 
            this.lblMaximumDeviationMill_Mill.AutoSize = true;
            this.lblMaximumDeviationMill_Mill.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMaximumDeviationMill_Mill.Location = new System.Drawing.Point(16, 280);
            this.lblMaximumDeviationMill_Mill.Name = "lblMaximumDeviationMill_Mill";
            this.lblMaximumDeviationMill_Mill.Size = new System.Drawing.Size(97, 13);
            this.lblMaximumDeviationMill_Mill.TabIndex = 84;
            this.lblMaximumDeviationMill_Mill.Text = "Maximum deviation";
            // 
            // txtActualMillPower_Mill
            // 
            this.txtActualMillPower_Mill.Cursor = System.Windows.Forms.Cursors.No;
            this.txtActualMillPower_Mill.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtActualMillPower_Mill.Location = new System.Drawing.Point(208, 256);
            this.txtActualMillPower_Mill.Name = "txtActualMillPower_Mill";
            this.txtActualMillPower_Mill.ReadOnly = true;
            this.txtActualMillPower_Mill.Size = new System.Drawing.Size(64, 20);
            this.txtActualMillPower_Mill.TabIndex = 83;
            this.txtActualMillPower_Mill.TabStop = false;
            this.txtActualMillPower_Mill.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtActualMillPower_Mill.TextChanged += new System.EventHandler(this.txtMaximumTank_TextChanged);
            this.txtActualMillPower_Mill.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaximumTank_KeyPress);
            this.txtActualMillPower_Mill.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMaximumTank_KeyUp);
            this.txtActualMillPower_Mill.Validating += new System.ComponentModel.CancelEventHandler(this.txtMaximumTank_Validating);
            // 
            // lblActualMillPower_Mill
            // 
            this.lblActualMillPower_Mill.AutoSize = true;
            this.lblActualMillPower_Mill.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblActualMillPower_Mill.Location = new System.Drawing.Point(16, 256);
            this.lblActualMillPower_Mill.Name = "lblActualMillPower_Mill";
            this.lblActualMillPower_Mill.Size = new System.Drawing.Size(86, 13);
            this.lblActualMillPower_Mill.TabIndex = 82;
            this.lblActualMillPower_Mill.Text = "Actual mill power";
            // 
            // lblMillSetpoint_Mill
            // 
            this.lblMillSetpoint_Mill.AutoSize = true;
            this.lblMillSetpoint_Mill.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMillSetpoint_Mill.Location = new System.Drawing.Point(16, 232);
            this.lblMillSetpoint_Mill.Name = "lblMillSetpoint_Mill";
            this.lblMillSetpoint_Mill.Size = new System.Drawing.Size(64, 13);
            this.lblMillSetpoint_Mill.TabIndex = 81;
            this.lblMillSetpoint_Mill.Text = "Mill Setpoint";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(704, 232);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(15, 13);
            this.label29.TabIndex = 80;
            this.label29.Text = "%";
            // 
            // lblKg8
            // 
            this.lblKg8.AutoSize = true;
            this.lblKg8.Location = new System.Drawing.Point(280, 52);
            this.lblKg8.Name = "lblKg8";
            this.lblKg8.Size = new System.Drawing.Size(22, 13);
            this.lblKg8.TabIndex = 79;
            this.lblKg8.Text = "kg.";
            // 
            // lblKg7
            // 
            this.lblKg7.AutoSize = true;
            this.lblKg7.Location = new System.Drawing.Point(696, 24);
            this.lblKg7.Name = "lblKg7";
            this.lblKg7.Size = new System.Drawing.Size(22, 13);
            this.lblKg7.TabIndex = 78;
            this.lblKg7.Text = "kg.";
            // 
            // txtMinTankMill
            // 
            this.txtMinTankMill.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMinTankMill.Location = new System.Drawing.Point(208, 48);
            this.txtMinTankMill.MaxLength = 4;
            this.txtMinTankMill.Name = "txtMinTankMill";
            this.txtMinTankMill.Size = new System.Drawing.Size(64, 20);
            this.txtMinTankMill.TabIndex = 1;
            this.txtMinTankMill.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMinTankMill.TextChanged += new System.EventHandler(this.txtMaximumTank_TextChanged);
            this.txtMinTankMill.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaximumTank_KeyPress);
            this.txtMinTankMill.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMaximumTank_KeyUp);
            this.txtMinTankMill.Validating += new System.ComponentModel.CancelEventHandler(this.txtMaximumTank_Validating);
            // 
            // txtMaximumTankMill
            // 
            this.txtMaximumTankMill.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMaximumTankMill.Location = new System.Drawing.Point(624, 24);
            this.txtMaximumTankMill.MaxLength = 5;
            this.txtMaximumTankMill.Name = "txtMaximumTankMill";
            this.txtMaximumTankMill.Size = new System.Drawing.Size(64, 20);
            this.txtMaximumTankMill.TabIndex = 5;
            this.txtMaximumTankMill.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMaximumTankMill.TextChanged += new System.EventHandler(this.txtMaximumTank_TextChanged);
            this.txtMaximumTankMill.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaximumTank_KeyPress);
            this.txtMaximumTankMill.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMaximumTank_KeyUp);
            this.txtMaximumTankMill.Validating += new System.ComponentModel.CancelEventHandler(this.txtMaximumTank_Validating);
            // 
            // lblMinTankMill
            // 
            this.lblMinTankMill.AutoSize = true;
            this.lblMinTankMill.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMinTankMill.Location = new System.Drawing.Point(16, 48);
            this.lblMinTankMill.Name = "lblMinTankMill";
            this.lblMinTankMill.Size = new System.Drawing.Size(83, 13);
            this.lblMinTankMill.TabIndex = 77;
            this.lblMinTankMill.Text = "Minimum in tank";
            // 
            // lblMaximumTankMill
            // 
            this.lblMaximumTankMill.AutoSize = true;
            this.lblMaximumTankMill.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMaximumTankMill.Location = new System.Drawing.Point(432, 24);
            this.lblMaximumTankMill.Name = "lblMaximumTankMill";
            this.lblMaximumTankMill.Size = new System.Drawing.Size(86, 13);
            this.lblMaximumTankMill.TabIndex = 76;
            this.lblMaximumTankMill.Text = "Maximum in tank";
            // 
            // lblSec14
            // 
            this.lblSec14.AutoSize = true;
            this.lblSec14.Location = new System.Drawing.Point(280, 122);
            this.lblSec14.Name = "lblSec14";
            this.lblSec14.Size = new System.Drawing.Size(27, 13);
            this.lblSec14.TabIndex = 73;
            this.lblSec14.Text = "sek.";
            // 
            // lblTankPostTransferPauseTimeMill
            // 
            this.lblTankPostTransferPauseTimeMill.AutoSize = true;
            this.lblTankPostTransferPauseTimeMill.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTankPostTransferPauseTimeMill.Location = new System.Drawing.Point(16, 120);
            this.lblTankPostTransferPauseTimeMill.Name = "lblTankPostTransferPauseTimeMill";
            this.lblTankPostTransferPauseTimeMill.Size = new System.Drawing.Size(147, 13);
            this.lblTankPostTransferPauseTimeMill.TabIndex = 72;
            this.lblTankPostTransferPauseTimeMill.Text = "Tank post transfer pause time";
            // 
            // txtTankPostTransferPauseTimeMill
            // 
            this.txtTankPostTransferPauseTimeMill.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTankPostTransferPauseTimeMill.Location = new System.Drawing.Point(208, 120);
            this.txtTankPostTransferPauseTimeMill.MaxLength = 3;
            this.txtTankPostTransferPauseTimeMill.Name = "txtTankPostTransferPauseTimeMill";
            this.txtTankPostTransferPauseTimeMill.Size = new System.Drawing.Size(64, 20);
            this.txtTankPostTransferPauseTimeMill.TabIndex = 4;
            this.txtTankPostTransferPauseTimeMill.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTankPostTransferPauseTimeMill.TextChanged += new System.EventHandler(this.txtMaximumTank_TextChanged);
            this.txtTankPostTransferPauseTimeMill.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaximumTank_KeyPress);
            this.txtTankPostTransferPauseTimeMill.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMaximumTank_KeyUp);
            this.txtTankPostTransferPauseTimeMill.Validating += new System.ComponentModel.CancelEventHandler(this.txtMaximumTank_Validating);
            // 
            // chSCALE_WITH_LOADCELLMill
            // 
            this.chSCALE_WITH_LOADCELLMill.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chSCALE_WITH_LOADCELLMill.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chSCALE_WITH_LOADCELLMill.Location = new System.Drawing.Point(432, 128);
            this.chSCALE_WITH_LOADCELLMill.Name = "chSCALE_WITH_LOADCELLMill";
            this.chSCALE_WITH_LOADCELLMill.Size = new System.Drawing.Size(288, 24);
            this.chSCALE_WITH_LOADCELLMill.TabIndex = 9;
            this.chSCALE_WITH_LOADCELLMill.Text = "With load cell";
            this.chSCALE_WITH_LOADCELLMill.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cbAlarmOverflow_KeyUp);
            this.chSCALE_WITH_LOADCELLMill.MouseUp += new System.Windows.Forms.MouseEventHandler(this.cbAlarmOverflow_MouseUp);
            // 
            // txtMillTankEmptyAtKgMill
            // 
            this.txtMillTankEmptyAtKgMill.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMillTankEmptyAtKgMill.Location = new System.Drawing.Point(208, 96);
            this.txtMillTankEmptyAtKgMill.MaxLength = 2;
            this.txtMillTankEmptyAtKgMill.Name = "txtMillTankEmptyAtKgMill";
            this.txtMillTankEmptyAtKgMill.Size = new System.Drawing.Size(64, 20);
            this.txtMillTankEmptyAtKgMill.TabIndex = 3;
            this.txtMillTankEmptyAtKgMill.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMillTankEmptyAtKgMill.TextChanged += new System.EventHandler(this.txtMaximumTank_TextChanged);
            this.txtMillTankEmptyAtKgMill.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaximumTank_KeyPress);
            this.txtMillTankEmptyAtKgMill.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMaximumTank_KeyUp);
            this.txtMillTankEmptyAtKgMill.Validating += new System.ComponentModel.CancelEventHandler(this.txtMaximumTank_Validating);
            // 
            // lblMillTankEmptyAtKg
            // 
            this.lblMillTankEmptyAtKg.AutoSize = true;
            this.lblMillTankEmptyAtKg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMillTankEmptyAtKg.Location = new System.Drawing.Point(16, 96);
            this.lblMillTankEmptyAtKg.Name = "lblMillTankEmptyAtKg";
            this.lblMillTankEmptyAtKg.Size = new System.Drawing.Size(104, 13);
            this.lblMillTankEmptyAtKg.TabIndex = 43;
            this.lblMillTankEmptyAtKg.Text = "Mill tank empty at kg";
            // 
            // txtOutletIdMill
            // 
            this.txtOutletIdMill.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOutletIdMill.Location = new System.Drawing.Point(208, 72);
            this.txtOutletIdMill.MaxLength = 2;
            this.txtOutletIdMill.Name = "txtOutletIdMill";
            this.txtOutletIdMill.Size = new System.Drawing.Size(64, 20);
            this.txtOutletIdMill.TabIndex = 2;
            this.txtOutletIdMill.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtOutletIdMill.TextChanged += new System.EventHandler(this.txtMaximumTank_TextChanged);
            this.txtOutletIdMill.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaximumTank_KeyPress);
            this.txtOutletIdMill.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMaximumTank_KeyUp);
            this.txtOutletIdMill.Validating += new System.ComponentModel.CancelEventHandler(this.txtMaximumTank_Validating);
            // 
            // lblOutletId
            // 
            this.lblOutletId.AutoSize = true;
            this.lblOutletId.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOutletId.Location = new System.Drawing.Point(16, 72);
            this.lblOutletId.Name = "lblOutletId";
            this.lblOutletId.Size = new System.Drawing.Size(46, 13);
            this.lblOutletId.TabIndex = 41;
            this.lblOutletId.Text = "Outlet id";
            // 
            // cbAlarmOverflowMill
            // 
            this.cbAlarmOverflowMill.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbAlarmOverflowMill.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbAlarmOverflowMill.Location = new System.Drawing.Point(432, 152);
            this.cbAlarmOverflowMill.Name = "cbAlarmOverflowMill";
            this.cbAlarmOverflowMill.Size = new System.Drawing.Size(288, 24);
            this.cbAlarmOverflowMill.TabIndex = 10;
            this.cbAlarmOverflowMill.Text = "Alarm for afterflow --> intake quantities";
            this.cbAlarmOverflowMill.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cbAlarmOverflow_KeyUp);
            this.cbAlarmOverflowMill.MouseUp += new System.Windows.Forms.MouseEventHandler(this.cbAlarmOverflow_MouseUp);
            // 
            // txtBatchNoMill
            // 
            this.txtBatchNoMill.Cursor = System.Windows.Forms.Cursors.No;
            this.txtBatchNoMill.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBatchNoMill.Location = new System.Drawing.Point(208, 168);
            this.txtBatchNoMill.MaxLength = 9;
            this.txtBatchNoMill.Name = "txtBatchNoMill";
            this.txtBatchNoMill.ReadOnly = true;
            this.txtBatchNoMill.Size = new System.Drawing.Size(64, 20);
            this.txtBatchNoMill.TabIndex = 38;
            this.txtBatchNoMill.TabStop = false;
            this.txtBatchNoMill.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblBatchNoMill
            // 
            this.lblBatchNoMill.AutoSize = true;
            this.lblBatchNoMill.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBatchNoMill.Location = new System.Drawing.Point(16, 168);
            this.lblBatchNoMill.Name = "lblBatchNoMill";
            this.lblBatchNoMill.Size = new System.Drawing.Size(53, 13);
            this.lblBatchNoMill.TabIndex = 37;
            this.lblBatchNoMill.Text = "Batch no.";
            // 
            // txtActualContentBatchMill
            // 
            this.txtActualContentBatchMill.Cursor = System.Windows.Forms.Cursors.No;
            this.txtActualContentBatchMill.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtActualContentBatchMill.Location = new System.Drawing.Point(208, 144);
            this.txtActualContentBatchMill.MaxLength = 9;
            this.txtActualContentBatchMill.Name = "txtActualContentBatchMill";
            this.txtActualContentBatchMill.ReadOnly = true;
            this.txtActualContentBatchMill.Size = new System.Drawing.Size(64, 20);
            this.txtActualContentBatchMill.TabIndex = 36;
            this.txtActualContentBatchMill.TabStop = false;
            this.txtActualContentBatchMill.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblActualContentBatchMill
            // 
            this.lblActualContentBatchMill.AutoSize = true;
            this.lblActualContentBatchMill.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblActualContentBatchMill.Location = new System.Drawing.Point(16, 144);
            this.lblActualContentBatchMill.Name = "lblActualContentBatchMill";
            this.lblActualContentBatchMill.Size = new System.Drawing.Size(41, 13);
            this.lblActualContentBatchMill.TabIndex = 35;
            this.lblActualContentBatchMill.Text = "Mix no.";
            // 
            // txtMaxIntakeMill
            // 
            this.txtMaxIntakeMill.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMaxIntakeMill.Location = new System.Drawing.Point(208, 24);
            this.txtMaxIntakeMill.MaxLength = 5;
            this.txtMaxIntakeMill.Name = "txtMaxIntakeMill";
            this.txtMaxIntakeMill.Size = new System.Drawing.Size(64, 20);
            this.txtMaxIntakeMill.TabIndex = 0;
            this.txtMaxIntakeMill.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMaxIntakeMill.TextChanged += new System.EventHandler(this.txtMaximumTank_TextChanged);
            this.txtMaxIntakeMill.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaximumTank_KeyPress);
            this.txtMaxIntakeMill.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMaximumTank_KeyUp);
            this.txtMaxIntakeMill.Validating += new System.ComponentModel.CancelEventHandler(this.txtMaximumTank_Validating);
            // 
            // lblKg9
            // 
            this.lblKg9.AutoSize = true;
            this.lblKg9.Location = new System.Drawing.Point(280, 24);
            this.lblKg9.Name = "lblKg9";
            this.lblKg9.Size = new System.Drawing.Size(22, 13);
            this.lblKg9.TabIndex = 78;
            this.lblKg9.Text = "kg.";
            // 
            // lblMaxTimeForEmptyingTankMin
            // 
            this.lblMaxTimeForEmptyingTankMin.AutoSize = true;
            this.lblMaxTimeForEmptyingTankMin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMaxTimeForEmptyingTankMin.Location = new System.Drawing.Point(432, 48);
            this.lblMaxTimeForEmptyingTankMin.Name = "lblMaxTimeForEmptyingTankMin";
            this.lblMaxTimeForEmptyingTankMin.Size = new System.Drawing.Size(89, 13);
            this.lblMaxTimeForEmptyingTankMin.TabIndex = 41;
            this.lblMaxTimeForEmptyingTankMin.Text = "Max empting time";
            // 
            // txtMaxTimeForEmptyingTankMin
            // 
            this.txtMaxTimeForEmptyingTankMin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMaxTimeForEmptyingTankMin.Location = new System.Drawing.Point(624, 48);
            this.txtMaxTimeForEmptyingTankMin.MaxLength = 3;
            this.txtMaxTimeForEmptyingTankMin.Name = "txtMaxTimeForEmptyingTankMin";
            this.txtMaxTimeForEmptyingTankMin.Size = new System.Drawing.Size(64, 20);
            this.txtMaxTimeForEmptyingTankMin.TabIndex = 6;
            this.txtMaxTimeForEmptyingTankMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMaxTimeForEmptyingTankMin.TextChanged += new System.EventHandler(this.txtMaximumTank_TextChanged);
            this.txtMaxTimeForEmptyingTankMin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaximumTank_KeyPress);
            this.txtMaxTimeForEmptyingTankMin.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMaximumTank_KeyUp);
            this.txtMaxTimeForEmptyingTankMin.Validating += new System.ComponentModel.CancelEventHandler(this.txtMaximumTank_Validating);
            // 
            // lblMin
            // 
            this.lblMin.AutoSize = true;
            this.lblMin.Location = new System.Drawing.Point(696, 48);
            this.lblMin.Name = "lblMin";
            this.lblMin.Size = new System.Drawing.Size(26, 13);
            this.lblMin.TabIndex = 73;
            this.lblMin.Text = "min.";
            // 
            // lblMaxIntakeMill
            // 
            this.lblMaxIntakeMill.AutoSize = true;
            this.lblMaxIntakeMill.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMaxIntakeMill.Location = new System.Drawing.Point(16, 24);
            this.lblMaxIntakeMill.Name = "lblMaxIntakeMill";
            this.lblMaxIntakeMill.Size = new System.Drawing.Size(83, 13);
            this.lblMaxIntakeMill.TabIndex = 76;
            this.lblMaxIntakeMill.Text = "Maximum intake";
            // 
            // lblMinWeighingSec
            // 
            this.lblMinWeighingSec.AutoSize = true;
            this.lblMinWeighingSec.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMinWeighingSec.Location = new System.Drawing.Point(432, 96);
            this.lblMinWeighingSec.Name = "lblMinWeighingSec";
            this.lblMinWeighingSec.Size = new System.Drawing.Size(96, 13);
            this.lblMinWeighingSec.TabIndex = 41;
            this.lblMinWeighingSec.Text = "Minimum weighting";
            // 
            // lblKg10
            // 
            this.lblKg10.AutoSize = true;
            this.lblKg10.Location = new System.Drawing.Point(696, 72);
            this.lblKg10.Name = "lblKg10";
            this.lblKg10.Size = new System.Drawing.Size(22, 13);
            this.lblKg10.TabIndex = 78;
            this.lblKg10.Text = "kg.";
            // 
            // txtMinWeighingSec
            // 
            this.txtMinWeighingSec.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMinWeighingSec.Location = new System.Drawing.Point(624, 96);
            this.txtMinWeighingSec.MaxLength = 2;
            this.txtMinWeighingSec.Name = "txtMinWeighingSec";
            this.txtMinWeighingSec.Size = new System.Drawing.Size(64, 20);
            this.txtMinWeighingSec.TabIndex = 8;
            this.txtMinWeighingSec.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMinWeighingSec.TextChanged += new System.EventHandler(this.txtMaximumTank_TextChanged);
            this.txtMinWeighingSec.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaximumTank_KeyPress);
            this.txtMinWeighingSec.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMaximumTank_KeyUp);
            this.txtMinWeighingSec.Validating += new System.ComponentModel.CancelEventHandler(this.txtMaximumTank_Validating);
            // 
            // txtMinWeighingKg
            // 
            this.txtMinWeighingKg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMinWeighingKg.Location = new System.Drawing.Point(624, 72);
            this.txtMinWeighingKg.MaxLength = 5;
            this.txtMinWeighingKg.Name = "txtMinWeighingKg";
            this.txtMinWeighingKg.Size = new System.Drawing.Size(64, 20);
            this.txtMinWeighingKg.TabIndex = 7;
            this.txtMinWeighingKg.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMinWeighingKg.TextChanged += new System.EventHandler(this.txtMaximumTank_TextChanged);
            this.txtMinWeighingKg.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaximumTank_KeyPress);
            this.txtMinWeighingKg.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMaximumTank_KeyUp);
            this.txtMinWeighingKg.Validating += new System.ComponentModel.CancelEventHandler(this.txtMaximumTank_Validating);
            // 
            // lblMinWeighingKg
            // 
            this.lblMinWeighingKg.AutoSize = true;
            this.lblMinWeighingKg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMinWeighingKg.Location = new System.Drawing.Point(432, 72);
            this.lblMinWeighingKg.Name = "lblMinWeighingKg";
            this.lblMinWeighingKg.Size = new System.Drawing.Size(99, 13);
            this.lblMinWeighingKg.TabIndex = 76;
            this.lblMinWeighingKg.Text = "Minimum  weighting";
            // 
            // lblSec15
            // 
            this.lblSec15.AutoSize = true;
        }
        

        #endregion
    }
}
