/*
 * Sets up group boxes, labels, text boxes and one check box for the tank, flow-control,
 * subcontainer and delivery-plant settings, wiring shared input handlers.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;


namespace Lanrarex.Ixvario.UI.Data
{
    /// <summary> 
    /// Scales control user control
    /// </summary>
    public partial class ScalesCC : SuperCC
    {
        /// <summary>
        /// Group boxes docked Top stack in reverse order of adding, so gbDFFunctionCodes2, added
        /// first, sits lowest at y=440.
        /// </summary>
        private void InitializeComponentPart4()
        {
            // 
            // gbDFDeliveryPlant2
            // 
            gbDFDeliveryPlant2.Controls.Add(this.txtDFDeliveryPlantSpeedInDiscPrMin2);
            gbDFDeliveryPlant2.Controls.Add(this.lblDFDeliveryPlantName2);
            gbDFDeliveryPlant2.Controls.Add(this.txtDFDeliveryPlantName2);
            gbDFDeliveryPlant2.Dock = System.Windows.Forms.DockStyle.Top;
            gbDFDeliveryPlant2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            gbDFDeliveryPlant2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            gbDFDeliveryPlant2.Location = new System.Drawing.Point(0, 288);
            gbDFDeliveryPlant2.Name = "gbDFDeliveryPlant2";
            gbDFDeliveryPlant2.Size = new System.Drawing.Size(416, 128);
            gbDFDeliveryPlant2.TabIndex = 32;
            gbDFDeliveryPlant2.TabStop = false;
            gbDFDeliveryPlant2.Text = "Delivery plant 2";
            // 
            // lblDFDeliveryPlantMinimumSpeedInDiscs2
            // 
            this.lblDFDeliveryPlantMinimumSpeedInDiscs2.AutoSize = true;
            this.lblDFDeliveryPlantMinimumSpeedInDiscs2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDFDeliveryPlantMinimumSpeedInDiscs2.Location = new System.Drawing.Point(16, 96);
            this.lblDFDeliveryPlantMinimumSpeedInDiscs2.Name = "lblDFDeliveryPlantMinimumSpeedInDiscs2";
            this.lblDFDeliveryPlantMinimumSpeedInDiscs2.Size = new System.Drawing.Size(118, 13);
            this.lblDFDeliveryPlantMinimumSpeedInDiscs2.TabIndex = 96;
            this.lblDFDeliveryPlantMinimumSpeedInDiscs2.Text = "Minimum speed in discs";
            // 
            // txtDFDeliveryPlantMinimumSpeedInDiscs2
            // 
            this.txtDFDeliveryPlantMinimumSpeedInDiscs2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDFDeliveryPlantMinimumSpeedInDiscs2.Location = new System.Drawing.Point(304, 96);
            this.txtDFDeliveryPlantMinimumSpeedInDiscs2.MaxLength = 5;
            this.txtDFDeliveryPlantMinimumSpeedInDiscs2.Name = "txtDFDeliveryPlantMinimumSpeedInDiscs2";
            this.txtDFDeliveryPlantMinimumSpeedInDiscs2.Size = new System.Drawing.Size(64, 20);
            this.txtDFDeliveryPlantMinimumSpeedInDiscs2.TabIndex = 95;
            this.txtDFDeliveryPlantMinimumSpeedInDiscs2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDFDeliveryPlantMinimumSpeedInDiscs2.TextChanged += new System.EventHandler(this.txtMaximumTank_TextChanged);
            this.txtDFDeliveryPlantMinimumSpeedInDiscs2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMaximumTank_KeyUp);
            this.txtDFDeliveryPlantMinimumSpeedInDiscs2.Validating += new System.ComponentModel.CancelEventHandler(this.txtMaximumTank_Validating);
            // 
            // lblDFDeliveryPlantMinimumSpeedInSec2
            // 
            this.lblDFDeliveryPlantMinimumSpeedInSec2.AutoSize = true;
            this.lblDFDeliveryPlantMinimumSpeedInSec2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDFDeliveryPlantMinimumSpeedInSec2.Location = new System.Drawing.Point(16, 72);
            this.lblDFDeliveryPlantMinimumSpeedInSec2.Name = "lblDFDeliveryPlantMinimumSpeedInSec2";
            this.lblDFDeliveryPlantMinimumSpeedInSec2.Size = new System.Drawing.Size(116, 13);
            this.lblDFDeliveryPlantMinimumSpeedInSec2.TabIndex = 94;
            this.lblDFDeliveryPlantMinimumSpeedInSec2.Text = "Minimum speed in secs";
            // 
            // lblDFSec4
            // 
            this.lblDFSec4.AutoSize = true;
            this.lblDFSec4.Location = new System.Drawing.Point(376, 72);
            this.lblDFSec4.Name = "lblDFSec4";
            this.lblDFSec4.Size = new System.Drawing.Size(27, 13);
            this.lblDFSec4.TabIndex = 93;
            this.lblDFSec4.Text = "sec.";
            // 
            // txtDFDeliveryPlantMinimumSpeedInSec2
            // 
            this.txtDFDeliveryPlantMinimumSpeedInSec2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDFDeliveryPlantMinimumSpeedInSec2.Location = new System.Drawing.Point(304, 72);
            this.txtDFDeliveryPlantMinimumSpeedInSec2.MaxLength = 5;
            this.txtDFDeliveryPlantMinimumSpeedInSec2.Name = "txtDFDeliveryPlantMinimumSpeedInSec2";
            this.txtDFDeliveryPlantMinimumSpeedInSec2.Size = new System.Drawing.Size(64, 20);
            this.txtDFDeliveryPlantMinimumSpeedInSec2.TabIndex = 92;
            this.txtDFDeliveryPlantMinimumSpeedInSec2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDFDeliveryPlantMinimumSpeedInSec2.TextChanged += new System.EventHandler(this.txtMaximumTank_TextChanged);
            this.txtDFDeliveryPlantMinimumSpeedInSec2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMaximumTank_KeyUp);
            this.txtDFDeliveryPlantMinimumSpeedInSec2.Validating += new System.ComponentModel.CancelEventHandler(this.txtMaximumTank_Validating);
            // 
            // lblDFDeliveryPlantSpeedInDiscPrMin2
            // 
            this.lblDFDeliveryPlantSpeedInDiscPrMin2.AutoSize = true;
            this.lblDFDeliveryPlantSpeedInDiscPrMin2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDFDeliveryPlantSpeedInDiscPrMin2.Location = new System.Drawing.Point(16, 48);
            this.lblDFDeliveryPlantSpeedInDiscPrMin2.Name = "lblDFDeliveryPlantSpeedInDiscPrMin2";
            this.lblDFDeliveryPlantSpeedInDiscPrMin2.Size = new System.Drawing.Size(187, 13);
            this.lblDFDeliveryPlantSpeedInDiscPrMin2.TabIndex = 91;
            this.lblDFDeliveryPlantSpeedInDiscPrMin2.Text = "Delivery plant 2 speed in discs pr. min.";
            // 
            // txtDFDeliveryPlantSpeedInDiscPrMin2
            // 
            this.txtDFDeliveryPlantSpeedInDiscPrMin2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDFDeliveryPlantSpeedInDiscPrMin2.Location = new System.Drawing.Point(304, 48);
            this.txtDFDeliveryPlantSpeedInDiscPrMin2.MaxLength = 5;
            this.txtDFDeliveryPlantSpeedInDiscPrMin2.Name = "txtDFDeliveryPlantSpeedInDiscPrMin2";
            this.txtDFDeliveryPlantSpeedInDiscPrMin2.Size = new System.Drawing.Size(64, 20);
            this.txtDFDeliveryPlantSpeedInDiscPrMin2.TabIndex = 89;
            this.txtDFDeliveryPlantSpeedInDiscPrMin2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDFDeliveryPlantSpeedInDiscPrMin2.TextChanged += new System.EventHandler(this.txtMaximumTank_TextChanged);
            this.txtDFDeliveryPlantSpeedInDiscPrMin2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaximumTank_KeyPress);
            this.txtDFDeliveryPlantSpeedInDiscPrMin2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMaximumTank_KeyUp);
            this.txtDFDeliveryPlantSpeedInDiscPrMin2.Validating += new System.ComponentModel.CancelEventHandler(this.txtMaximumTank_Validating);
            // 
            // lblDFDeliveryPlantName2
            // 
            this.lblDFDeliveryPlantName2.AutoSize = true;
            this.lblDFDeliveryPlantName2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDFDeliveryPlantName2.Location = new System.Drawing.Point(16, 24);
            this.lblDFDeliveryPlantName2.Name = "lblDFDeliveryPlantName2";
            this.lblDFDeliveryPlantName2.Size = new System.Drawing.Size(109, 13);
            this.lblDFDeliveryPlantName2.TabIndex = 88;
            this.lblDFDeliveryPlantName2.Text = "Delivery plant 2 name";
            // 
            // txtDFDeliveryPlantName2
            // 
            this.txtDFDeliveryPlantName2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDFDeliveryPlantName2.Location = new System.Drawing.Point(304, 24);
            this.txtDFDeliveryPlantName2.MaxLength = 255;
            this.txtDFDeliveryPlantName2.Name = "txtDFDeliveryPlantName2";
            this.txtDFDeliveryPlantName2.Size = new System.Drawing.Size(64, 20);
            this.txtDFDeliveryPlantName2.TabIndex = 87;
            this.txtDFDeliveryPlantName2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDFDeliveryPlantName2.TextChanged += new System.EventHandler(this.txtMaximumTank_TextChanged);
            this.txtDFDeliveryPlantName2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMaximumTank_KeyUp);
            this.txtDFDeliveryPlantName2.Validating += new System.ComponentModel.CancelEventHandler(this.txtMaximumTank_Validating);
            // 
            // gbDFSubcontainer2
            // 
            gbDFSubcontainer2.Controls.Add(this.txtDFSubcontainerBatch2);
            gbDFSubcontainer2.Controls.Add(this.txtDFSubcontainerActualAmount2);
            gbDFSubcontainer2.Controls.Add(this.txtDFSubcontainerOrderId2);
            gbDFSubcontainer2.Controls.Add(this.lblDFSubcontainerBatch2);
            gbDFSubcontainer2.Controls.Add(this.lblDFKg4);
            gbDFSubcontainer2.Controls.Add(this.lblDFSubcontainerActualAmount2);
            gbDFSubcontainer2.Controls.Add(this.lblDFSubcontainerOrderId2);
            gbDFSubcontainer2.Dock = System.Windows.Forms.DockStyle.Top;
            gbDFSubcontainer2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            gbDFSubcontainer2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            gbDFSubcontainer2.Location = new System.Drawing.Point(0, 184);
            gbDFSubcontainer2.Name = "gbDFSubcontainer2";
            gbDFSubcontainer2.Size = new System.Drawing.Size(416, 104);
            gbDFSubcontainer2.TabIndex = 30;
            gbDFSubcontainer2.TabStop = false;
            gbDFSubcontainer2.Text = "Subcontainer 2";
            // 
            // txtDFSubcontainerBatch2
            // 
            this.txtDFSubcontainerBatch2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDFSubcontainerBatch2.Location = new System.Drawing.Point(304, 24);
            this.txtDFSubcontainerBatch2.MaxLength = 5;
            this.txtDFSubcontainerBatch2.Name = "txtDFSubcontainerBatch2";
            this.txtDFSubcontainerBatch2.ReadOnly = true;
            this.txtDFSubcontainerBatch2.Size = new System.Drawing.Size(64, 20);
            this.txtDFSubcontainerBatch2.TabIndex = 105;
            this.txtDFSubcontainerBatch2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDFSubcontainerBatch2.TextChanged += new System.EventHandler(this.txtMaximumTank_TextChanged);
            this.txtDFSubcontainerBatch2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaximumTank_KeyPress);
            this.txtDFSubcontainerBatch2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMaximumTank_KeyUp);
            this.txtDFSubcontainerBatch2.Validating += new System.ComponentModel.CancelEventHandler(this.txtMaximumTank_Validating);
            // 
            // txtDFSubcontainerActualAmount2
            // 
            this.txtDFSubcontainerActualAmount2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDFSubcontainerActualAmount2.Location = new System.Drawing.Point(304, 72);
            this.txtDFSubcontainerActualAmount2.MaxLength = 5;
            this.txtDFSubcontainerActualAmount2.Name = "txtDFSubcontainerActualAmount2";
            this.txtDFSubcontainerActualAmount2.ReadOnly = true;
            this.txtDFSubcontainerActualAmount2.Size = new System.Drawing.Size(64, 20);
            this.txtDFSubcontainerActualAmount2.TabIndex = 104;
            this.txtDFSubcontainerActualAmount2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDFSubcontainerActualAmount2.TextChanged += new System.EventHandler(this.txtMaximumTank_TextChanged);
            this.txtDFSubcontainerActualAmount2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaximumTank_KeyPress);
            this.txtDFSubcontainerActualAmount2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMaximumTank_KeyUp);
            this.txtDFSubcontainerActualAmount2.Validating += new System.ComponentModel.CancelEventHandler(this.txtMaximumTank_Validating);
            // 
            // txtDFSubcontainerOrderId2
            // 
            this.txtDFSubcontainerOrderId2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDFSubcontainerOrderId2.Location = new System.Drawing.Point(304, 48);
            this.txtDFSubcontainerOrderId2.MaxLength = 5;
            this.txtDFSubcontainerOrderId2.Name = "txtDFSubcontainerOrderId2";
            this.txtDFSubcontainerOrderId2.ReadOnly = true;
            this.txtDFSubcontainerOrderId2.Size = new System.Drawing.Size(64, 20);
            this.txtDFSubcontainerOrderId2.TabIndex = 103;
            this.txtDFSubcontainerOrderId2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDFSubcontainerOrderId2.TextChanged += new System.EventHandler(this.txtMaximumTank_TextChanged);
            this.txtDFSubcontainerOrderId2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaximumTank_KeyPress);
            this.txtDFSubcontainerOrderId2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMaximumTank_KeyUp);
            this.txtDFSubcontainerOrderId2.Validating += new System.ComponentModel.CancelEventHandler(this.txtMaximumTank_Validating);
            // 
            // lblDFSubcontainerBatch2
            // 
            this.lblDFSubcontainerBatch2.AutoSize = true;
            this.lblDFSubcontainerBatch2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDFSubcontainerBatch2.Location = new System.Drawing.Point(19, 28);
            this.lblDFSubcontainerBatch2.Name = "lblDFSubcontainerBatch2";
            this.lblDFSubcontainerBatch2.Size = new System.Drawing.Size(50, 13);
            this.lblDFSubcontainerBatch2.TabIndex = 102;
            this.lblDFSubcontainerBatch2.Text = "Batch no";
            // 
            // lblDFKg4
            // 
            this.lblDFKg4.AutoSize = true;
            this.lblDFKg4.Location = new System.Drawing.Point(379, 76);
            this.lblDFKg4.Name = "lblDFKg4";
            this.lblDFKg4.Size = new System.Drawing.Size(22, 13);
            this.lblDFKg4.TabIndex = 101;
            this.lblDFKg4.Text = "kg.";
            // 
            // lblDFSubcontainerActualAmount2
            // 
            this.lblDFSubcontainerActualAmount2.AutoSize = true;
            this.lblDFSubcontainerActualAmount2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDFSubcontainerActualAmount2.Location = new System.Drawing.Point(19, 76);
            this.lblDFSubcontainerActualAmount2.Name = "lblDFSubcontainerActualAmount2";
            this.lblDFSubcontainerActualAmount2.Size = new System.Drawing.Size(75, 13);
            this.lblDFSubcontainerActualAmount2.TabIndex = 100;
            this.lblDFSubcontainerActualAmount2.Text = "Actual amount";
            // 
            // lblDFSubcontainerOrderId2
            // 
            this.lblDFSubcontainerOrderId2.AutoSize = true;
            this.lblDFSubcontainerOrderId2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDFSubcontainerOrderId2.Location = new System.Drawing.Point(19, 52);
            this.lblDFSubcontainerOrderId2.Name = "lblDFSubcontainerOrderId2";
            this.lblDFSubcontainerOrderId2.Size = new System.Drawing.Size(44, 13);
            this.lblDFSubcontainerOrderId2.TabIndex = 99;
            this.lblDFSubcontainerOrderId2.Text = "Order id";
            // 
            // gbDFControlQuantities
            // 
            this.gbDFControlQuantities.Controls.Add(this.txtDFMixNo);
            this.gbDFControlQuantities.Controls.Add(this.lblDFMixNo);
            this.gbDFControlQuantities.Controls.Add(this.txtDFBatchNo);
            this.gbDFControlQuantities.Controls.Add(this.lblDFBatchNo);
            this.gbDFControlQuantities.Controls.Add(this.lblDFKg2);
            this.gbDFControlQuantities.Controls.Add(this.txtDFTankEmptyAtKg);
            this.gbDFControlQuantities.Controls.Add(this.lblDFTankEmptyAtKg);
            this.gbDFControlQuantities.Controls.Add(this.lblDFKg1);
            this.gbDFControlQuantities.Controls.Add(this.txtDFMaxInTank);
            this.gbDFControlQuantities.Controls.Add(this.lblDFMaxInTank);
            this.gbDFControlQuantities.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbDFControlQuantities.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbDFControlQuantities.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.gbDFControlQuantities.Location = new System.Drawing.Point(0, 0);
            this.gbDFControlQuantities.Name = "gbDFControlQuantities";
            this.gbDFControlQuantities.Size = new System.Drawing.Size(416, 184);
            this.gbDFControlQuantities.TabIndex = 27;
            this.gbDFControlQuantities.TabStop = false;
            this.gbDFControlQuantities.Text = "Control quantities";
            // 
            // txtDFMixNo
            // 
            this.txtDFMixNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDFMixNo.Location = new System.Drawing.Point(304, 96);
            this.txtDFMixNo.MaxLength = 5;
            this.txtDFMixNo.Name = "txtDFMixNo";
            this.txtDFMixNo.ReadOnly = true;
            this.txtDFMixNo.Size = new System.Drawing.Size(64, 20);
            this.txtDFMixNo.TabIndex = 88;
            this.txtDFMixNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDFMixNo.TextChanged += new System.EventHandler(this.txtMaximumTank_TextChanged);
            this.txtDFMixNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaximumTank_KeyPress);
            this.txtDFMixNo.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMaximumTank_KeyUp);
            this.txtDFMixNo.Validating += new System.ComponentModel.CancelEventHandler(this.txtMaximumTank_Validating);
            // 
            // lblDFMixNo
            // 
            this.lblDFMixNo.AutoSize = true;
            this.lblDFMixNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDFMixNo.Location = new System.Drawing.Point(16, 96);
            this.lblDFMixNo.Name = "lblDFMixNo";
            this.lblDFMixNo.Size = new System.Drawing.Size(38, 13);
            this.lblDFMixNo.TabIndex = 89;
            this.lblDFMixNo.Text = "Mix no";
            // 
            // txtDFBatchNo
            // 
            this.txtDFBatchNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDFBatchNo.Location = new System.Drawing.Point(304, 72);
            this.txtDFBatchNo.MaxLength = 5;
            this.txtDFBatchNo.Name = "txtDFBatchNo";
            this.txtDFBatchNo.ReadOnly = true;
            this.txtDFBatchNo.Size = new System.Drawing.Size(64, 20);
            this.txtDFBatchNo.TabIndex = 85;
            this.txtDFBatchNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDFBatchNo.TextChanged += new System.EventHandler(this.txtMaximumTank_TextChanged);
            this.txtDFBatchNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaximumTank_KeyPress);
            this.txtDFBatchNo.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMaximumTank_KeyUp);
            this.txtDFBatchNo.Validating += new System.ComponentModel.CancelEventHandler(this.txtMaximumTank_Validating);
            // 
            // lblDFBatchNo
            // 
            this.lblDFBatchNo.AutoSize = true;
            this.lblDFBatchNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDFBatchNo.Location = new System.Drawing.Point(16, 72);
            this.lblDFBatchNo.Name = "lblDFBatchNo";
            this.lblDFBatchNo.Size = new System.Drawing.Size(50, 13);
            this.lblDFBatchNo.TabIndex = 86;
            this.lblDFBatchNo.Text = "Batch no";
            // 
            // lblDFKg2
            // 
            this.lblDFKg2.AutoSize = true;
            this.lblDFKg2.Location = new System.Drawing.Point(376, 48);
            this.lblDFKg2.Name = "lblDFKg2";
            this.lblDFKg2.Size = new System.Drawing.Size(22, 13);
            this.lblDFKg2.TabIndex = 84;
            this.lblDFKg2.Text = "kg.";
            // 
            // txtDFTankEmptyAtKg
            // 
            this.txtDFTankEmptyAtKg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDFTankEmptyAtKg.Location = new System.Drawing.Point(304, 48);
            this.txtDFTankEmptyAtKg.MaxLength = 5;
            this.txtDFTankEmptyAtKg.Name = "txtDFTankEmptyAtKg";
            this.txtDFTankEmptyAtKg.Size = new System.Drawing.Size(64, 20);
            this.txtDFTankEmptyAtKg.TabIndex = 82;
            this.txtDFTankEmptyAtKg.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDFTankEmptyAtKg.TextChanged += new System.EventHandler(this.txtMaximumTank_TextChanged);
            this.txtDFTankEmptyAtKg.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaximumTank_KeyPress);
            this.txtDFTankEmptyAtKg.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMaximumTank_KeyUp);
            this.txtDFTankEmptyAtKg.Validating += new System.ComponentModel.CancelEventHandler(this.txtMaximumTank_Validating);
            // 
            // lblDFTankEmptyAtKg
            // 
            this.lblDFTankEmptyAtKg.AutoSize = true;
            this.lblDFTankEmptyAtKg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDFTankEmptyAtKg.Location = new System.Drawing.Point(16, 48);
            this.lblDFTankEmptyAtKg.Name = "lblDFTankEmptyAtKg";
            this.lblDFTankEmptyAtKg.Size = new System.Drawing.Size(75, 13);
            this.lblDFTankEmptyAtKg.TabIndex = 83;
            this.lblDFTankEmptyAtKg.Text = "Tank empty at";
            // 
            // lblDFKg1
            // 
            this.lblDFKg1.AutoSize = true;
            this.lblDFKg1.Location = new System.Drawing.Point(376, 24);
            this.lblDFKg1.Name = "lblDFKg1";
            this.lblDFKg1.Size = new System.Drawing.Size(22, 13);
            this.lblDFKg1.TabIndex = 81;
            this.lblDFKg1.Text = "kg.";
            // 
            // txtDFMaxInTank
            // 
            this.txtDFMaxInTank.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDFMaxInTank.Location = new System.Drawing.Point(304, 24);
            this.txtDFMaxInTank.MaxLength = 5;
            this.txtDFMaxInTank.Name = "txtDFMaxInTank";
            this.txtDFMaxInTank.Size = new System.Drawing.Size(64, 20);
            this.txtDFMaxInTank.TabIndex = 79;
            this.txtDFMaxInTank.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDFMaxInTank.TextChanged += new System.EventHandler(this.txtMaximumTank_TextChanged);
            this.txtDFMaxInTank.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaximumTank_KeyPress);
            this.txtDFMaxInTank.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMaximumTank_KeyUp);
            this.txtDFMaxInTank.Validating += new System.ComponentModel.CancelEventHandler(this.txtMaximumTank_Validating);
            // 
            // lblDFMaxInTank
            // 
            this.lblDFMaxInTank.AutoSize = true;
            this.lblDFMaxInTank.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDFMaxInTank.Location = new System.Drawing.Point(16, 24);
            this.lblDFMaxInTank.Name = "lblDFMaxInTank";
            this.lblDFMaxInTank.Size = new System.Drawing.Size(86, 13);
            this.lblDFMaxInTank.TabIndex = 80;
            this.lblDFMaxInTank.Text = "Maximum in tank";
            // 
            // pnlDFMainLeft
            // 
            this.pnlDFMainLeft.Controls.Add(this.gbDFFunctionCodes2);
            this.pnlDFMainLeft.Controls.Add(this.gbDFDeliveryPlant1);
            this.pnlDFMainLeft.Controls.Add(this.gbDFSubcontainer1);
            this.pnlDFMainLeft.Controls.Add(this.gbDFFlowControl);
            this.pnlDFMainLeft.Controls.Add(this.gbDFFunctionCodes);
            this.pnlDFMainLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlDFMainLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlDFMainLeft.Name = "pnlDFMainLeft";
            this.pnlDFMainLeft.Size = new System.Drawing.Size(416, 800);
            this.pnlDFMainLeft.TabIndex = 35;
            // 
            // gbDFFunctionCodes2
            // 
            gbDFFunctionCodes2.Controls.Add(this.cbDFLogPerPen2);
            gbDFFunctionCodes2.Dock = System.Windows.Forms.DockStyle.Top;
            gbDFFunctionCodes2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            gbDFFunctionCodes2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            gbDFFunctionCodes2.Location = new System.Drawing.Point(0, 440);
            gbDFFunctionCodes2.Name = "gbDFFunctionCodes2";
            gbDFFunctionCodes2.Size = new System.Drawing.Size(416, 64);
            gbDFFunctionCodes2.TabIndex = 34;
            gbDFFunctionCodes2.TabStop = false;
            gbDFFunctionCodes2.Text = "Function codes";
            // 
            // cbDFLogPerPen2
            // 
            this.cbDFLogPerPen2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbDFLogPerPen2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbDFLogPerPen2.Location = new System.Drawing.Point(16, 24);
            this.cbDFLogPerPen2.Name = "cbDFLogPerPen2";
            this.cbDFLogPerPen2.Size = new System.Drawing.Size(288, 24);
            this.cbDFLogPerPen2.TabIndex = 5;
            this.cbDFLogPerPen2.Text = "Log line per pen";
            this.cbDFLogPerPen2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cbAlarmOverflow_KeyUp);
            this.cbDFLogPerPen2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.cbAlarmOverflow_MouseUp);
            // 
            // gbDFDeliveryPlant1
            // 
            gbDFDeliveryPlant1.Controls.Add(this.lblDFDeliveryPlantMinimumSpeedInDiscs1);
            gbDFDeliveryPlant1.Controls.Add(this.txtDFDeliveryPlantMinimumSpeedInDiscs1);
            gbDFDeliveryPlant1.Controls.Add(this.lblDFDeliveryPlantMinimumSpeedInSec1);
            gbDFDeliveryPlant1.Controls.Add(this.lblDFSec3);
            gbDFDeliveryPlant1.Controls.Add(this.txtDFDeliveryPlantMinimumSpeedInSec1);
            gbDFDeliveryPlant1.Controls.Add(this.lblDFDeliveryPlantSpeedInDiscPrMin1);
            gbDFDeliveryPlant1.Controls.Add(this.txtDFDeliveryPlantSpeedInDiscPrMin1);
            gbDFDeliveryPlant1.Controls.Add(this.lblDFDeliveryPlantName1);
            gbDFDeliveryPlant1.Controls.Add(this.txtDFDeliveryPlantName1);
            gbDFDeliveryPlant1.Dock = System.Windows.Forms.DockStyle.Top;
            gbDFDeliveryPlant1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            gbDFDeliveryPlant1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            gbDFDeliveryPlant1.Location = new System.Drawing.Point(0, 312);
            gbDFDeliveryPlant1.Name = "gbDFDeliveryPlant1";
            gbDFDeliveryPlant1.Size = new System.Drawing.Size(416, 128);
            gbDFDeliveryPlant1.TabIndex = 31;
            gbDFDeliveryPlant1.TabStop = false;
            gbDFDeliveryPlant1.Text = "Delivery plant 1";
            // 
            // lblDFDeliveryPlantMinimumSpeedInDiscs1
            // 
            this.lblDFDeliveryPlantMinimumSpeedInDiscs1.AutoSize = true;
            this.lblDFDeliveryPlantMinimumSpeedInDiscs1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDFDeliveryPlantMinimumSpeedInDiscs1.Location = new System.Drawing.Point(16, 96);
            this.lblDFDeliveryPlantMinimumSpeedInDiscs1.Name = "lblDFDeliveryPlantMinimumSpeedInDiscs1";
            this.lblDFDeliveryPlantMinimumSpeedInDiscs1.Size = new System.Drawing.Size(118, 13);
            this.lblDFDeliveryPlantMinimumSpeedInDiscs1.TabIndex = 91;
            this.lblDFDeliveryPlantMinimumSpeedInDiscs1.Text = "Minimum speed in discs";
            // 
            // txtDFDeliveryPlantMinimumSpeedInDiscs1
            // 
            this.txtDFDeliveryPlantMinimumSpeedInDiscs1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDFDeliveryPlantMinimumSpeedInDiscs1.Location = new System.Drawing.Point(304, 96);
            this.txtDFDeliveryPlantMinimumSpeedInDiscs1.MaxLength = 5;
            this.txtDFDeliveryPlantMinimumSpeedInDiscs1.Name = "txtDFDeliveryPlantMinimumSpeedInDiscs1";
            this.txtDFDeliveryPlantMinimumSpeedInDiscs1.Size = new System.Drawing.Size(64, 20);
            this.txtDFDeliveryPlantMinimumSpeedInDiscs1.TabIndex = 90;
            this.txtDFDeliveryPlantMinimumSpeedInDiscs1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDFDeliveryPlantMinimumSpeedInDiscs1.TextChanged += new System.EventHandler(this.txtMaximumTank_TextChanged);
            this.txtDFDeliveryPlantMinimumSpeedInDiscs1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMaximumTank_KeyUp);
            this.txtDFDeliveryPlantMinimumSpeedInDiscs1.Validating += new System.ComponentModel.CancelEventHandler(this.txtMaximumTank_Validating);
            // 
            // lblDFDeliveryPlantMinimumSpeedInSec1
            // 
            this.lblDFDeliveryPlantMinimumSpeedInSec1.AutoSize = true;
            this.lblDFDeliveryPlantMinimumSpeedInSec1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDFDeliveryPlantMinimumSpeedInSec1.Location = new System.Drawing.Point(16, 72);
            this.lblDFDeliveryPlantMinimumSpeedInSec1.Name = "lblDFDeliveryPlantMinimumSpeedInSec1";
            this.lblDFDeliveryPlantMinimumSpeedInSec1.Size = new System.Drawing.Size(116, 13);
            this.lblDFDeliveryPlantMinimumSpeedInSec1.TabIndex = 89;
            this.lblDFDeliveryPlantMinimumSpeedInSec1.Text = "Minimum speed in secs";
            // 
            // lblDFSec3
            // 
            this.lblDFSec3.AutoSize = true;
            this.lblDFSec3.Location = new System.Drawing.Point(376, 72);
            this.lblDFSec3.Name = "lblDFSec3";
            this.lblDFSec3.Size = new System.Drawing.Size(27, 13);
            this.lblDFSec3.TabIndex = 88;
            this.lblDFSec3.Text = "sec.";
            // 
            // txtDFDeliveryPlantMinimumSpeedInSec1
            // 
            this.txtDFDeliveryPlantMinimumSpeedInSec1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDFDeliveryPlantMinimumSpeedInSec1.Location = new System.Drawing.Point(304, 72);
            this.txtDFDeliveryPlantMinimumSpeedInSec1.MaxLength = 5;
            this.txtDFDeliveryPlantMinimumSpeedInSec1.Name = "txtDFDeliveryPlantMinimumSpeedInSec1";
            this.txtDFDeliveryPlantMinimumSpeedInSec1.Size = new System.Drawing.Size(64, 20);
            this.txtDFDeliveryPlantMinimumSpeedInSec1.TabIndex = 87;
            this.txtDFDeliveryPlantMinimumSpeedInSec1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDFDeliveryPlantMinimumSpeedInSec1.TextChanged += new System.EventHandler(this.txtMaximumTank_TextChanged);
            this.txtDFDeliveryPlantMinimumSpeedInSec1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMaximumTank_KeyUp);
            this.txtDFDeliveryPlantMinimumSpeedInSec1.Validating += new System.ComponentModel.CancelEventHandler(this.txtMaximumTank_Validating);
            // 
            // lblDFDeliveryPlantSpeedInDiscPrMin1
            // 
            this.lblDFDeliveryPlantSpeedInDiscPrMin1.AutoSize = true;
            this.lblDFDeliveryPlantSpeedInDiscPrMin1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDFDeliveryPlantSpeedInDiscPrMin1.Location = new System.Drawing.Point(16, 48);
            this.lblDFDeliveryPlantSpeedInDiscPrMin1.Name = "lblDFDeliveryPlantSpeedInDiscPrMin1";
            this.lblDFDeliveryPlantSpeedInDiscPrMin1.Size = new System.Drawing.Size(187, 13);
            this.lblDFDeliveryPlantSpeedInDiscPrMin1.TabIndex = 86;
            this.lblDFDeliveryPlantSpeedInDiscPrMin1.Text = "Delivery plant 1 speed in discs pr. min.";
            // 
            // txtDFDeliveryPlantSpeedInDiscPrMin1
            // 
            this.txtDFDeliveryPlantSpeedInDiscPrMin1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDFDeliveryPlantSpeedInDiscPrMin1.Location = new System.Drawing.Point(304, 48);
            this.txtDFDeliveryPlantSpeedInDiscPrMin1.MaxLength = 5;
            this.txtDFDeliveryPlantSpeedInDiscPrMin1.Name = "txtDFDeliveryPlantSpeedInDiscPrMin1";
            this.txtDFDeliveryPlantSpeedInDiscPrMin1.Size = new System.Drawing.Size(64, 20);
            this.txtDFDeliveryPlantSpeedInDiscPrMin1.TabIndex = 84;
            this.txtDFDeliveryPlantSpeedInDiscPrMin1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDFDeliveryPlantSpeedInDiscPrMin1.TextChanged += new System.EventHandler(this.txtMaximumTank_TextChanged);
            this.txtDFDeliveryPlantSpeedInDiscPrMin1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaximumTank_KeyPress);
            this.txtDFDeliveryPlantSpeedInDiscPrMin1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMaximumTank_KeyUp);
            this.txtDFDeliveryPlantSpeedInDiscPrMin1.Validating += new System.ComponentModel.CancelEventHandler(this.txtMaximumTank_Validating);
            // 
            // lblDFDeliveryPlantName1
            // 
            this.lblDFDeliveryPlantName1.AutoSize = true;
            this.lblDFDeliveryPlantName1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDFDeliveryPlantName1.Location = new System.Drawing.Point(16, 24);
            this.lblDFDeliveryPlantName1.Name = "lblDFDeliveryPlantName1";
            this.lblDFDeliveryPlantName1.Size = new System.Drawing.Size(109, 13);
            this.lblDFDeliveryPlantName1.TabIndex = 83;
            this.lblDFDeliveryPlantName1.Text = "Delivery plant 1 name";
            // 
            // txtDFDeliveryPlantName1
            // 
            this.txtDFDeliveryPlantName1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDFDeliveryPlantName1.Location = new System.Drawing.Point(304, 24);
            this.txtDFDeliveryPlantName1.MaxLength = 255;
            this.txtDFDeliveryPlantName1.Name = "txtDFDeliveryPlantName1";
            this.txtDFDeliveryPlantName1.Size = new System.Drawing.Size(64, 20);
            this.txtDFDeliveryPlantName1.TabIndex = 82;
            this.txtDFDeliveryPlantName1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDFDeliveryPlantName1.TextChanged += new System.EventHandler(this.txtMaximumTank_TextChanged);
            this.txtDFDeliveryPlantName1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMaximumTank_KeyUp);
            this.txtDFDeliveryPlantName1.Validating += new System.ComponentModel.CancelEventHandler(this.txtMaximumTank_Validating);
            // 
            // gbDFSubcontainer1
            // 
            gbDFSubcontainer1.Controls.Add(this.txtDFSubcontainerBatch1);
            gbDFSubcontainer1.Controls.Add(this.lblDFSubcontainerBatch1);
            gbDFSubcontainer1.Controls.Add(this.lblDFKg3);
            gbDFSubcontainer1.Controls.Add(this.txtDFSubcontainerActualAmount1);
            gbDFSubcontainer1.Controls.Add(this.lblDFSubcontainerActualAmount1);
            gbDFSubcontainer1.Controls.Add(this.txtDFSubcontainerOrderId1);
            gbDFSubcontainer1.Controls.Add(this.lblDFSubcontainerOrderId1);
            gbDFSubcontainer1.Dock = System.Windows.Forms.DockStyle.Top;
            gbDFSubcontainer1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            gbDFSubcontainer1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            gbDFSubcontainer1.Location = new System.Drawing.Point(0, 208);
            gbDFSubcontainer1.Name = "gbDFSubcontainer1";
            gbDFSubcontainer1.Size = new System.Drawing.Size(416, 104);
            gbDFSubcontainer1.TabIndex = 29;
            gbDFSubcontainer1.TabStop = false;
            gbDFSubcontainer1.Text = "Subcontainer 1";
            // 
            // txtDFSubcontainerBatch1
            // 
            this.txtDFSubcontainerBatch1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDFSubcontainerBatch1.Location = new System.Drawing.Point(307, 24);
            this.txtDFSubcontainerBatch1.MaxLength = 5;
            this.txtDFSubcontainerBatch1.Name = "txtDFSubcontainerBatch1";
            this.txtDFSubcontainerBatch1.ReadOnly = true;
            this.txtDFSubcontainerBatch1.Size = new System.Drawing.Size(64, 20);
            this.txtDFSubcontainerBatch1.TabIndex = 93;
            this.txtDFSubcontainerBatch1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDFSubcontainerBatch1.TextChanged += new System.EventHandler(this.txtMaximumTank_TextChanged);
            this.txtDFSubcontainerBatch1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaximumTank_KeyPress);
            this.txtDFSubcontainerBatch1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMaximumTank_KeyUp);
            this.txtDFSubcontainerBatch1.Validating += new System.ComponentModel.CancelEventHandler(this.txtMaximumTank_Validating);
            // 
            // lblDFSubcontainerBatch1
            // 
            this.lblDFSubcontainerBatch1.AutoSize = true;
            this.lblDFSubcontainerBatch1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDFSubcontainerBatch1.Location = new System.Drawing.Point(19, 24);
            this.lblDFSubcontainerBatch1.Name = "lblDFSubcontainerBatch1";
            this.lblDFSubcontainerBatch1.Size = new System.Drawing.Size(50, 13);
            this.lblDFSubcontainerBatch1.TabIndex = 94;
            this.lblDFSubcontainerBatch1.Text = "Batch no";
            // 
            // lblDFKg3
            // 
            this.lblDFKg3.AutoSize = true;
            this.lblDFKg3.Location = new System.Drawing.Point(379, 72);
            this.lblDFKg3.Name = "lblDFKg3";
            this.lblDFKg3.Size = new System.Drawing.Size(22, 13);
            this.lblDFKg3.TabIndex = 92;
            this.lblDFKg3.Text = "kg.";
            // 
            // txtDFSubcontainerActualAmount1
            // 
            this.txtDFSubcontainerActualAmount1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDFSubcontainerActualAmount1.Location = new System.Drawing.Point(307, 72);
            this.txtDFSubcontainerActualAmount1.MaxLength = 5;
            this.txtDFSubcontainerActualAmount1.Name = "txtDFSubcontainerActualAmount1";
            this.txtDFSubcontainerActualAmount1.ReadOnly = true;
            this.txtDFSubcontainerActualAmount1.Size = new System.Drawing.Size(64, 20);
            this.txtDFSubcontainerActualAmount1.TabIndex = 90;
            this.txtDFSubcontainerActualAmount1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDFSubcontainerActualAmount1.TextChanged += new System.EventHandler(this.txtMaximumTank_TextChanged);
            this.txtDFSubcontainerActualAmount1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaximumTank_KeyPress);
            this.txtDFSubcontainerActualAmount1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMaximumTank_KeyUp);
            this.txtDFSubcontainerActualAmount1.Validating += new System.ComponentModel.CancelEventHandler(this.txtMaximumTank_Validating);
            // 
            // lblDFSubcontainerActualAmount1
            // 
            this.lblDFSubcontainerActualAmount1.AutoSize = true;
            this.lblDFSubcontainerActualAmount1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDFSubcontainerActualAmount1.Location = new System.Drawing.Point(19, 72);
            this.lblDFSubcontainerActualAmount1.Name = "lblDFSubcontainerActualAmount1";
            this.lblDFSubcontainerActualAmount1.Size = new System.Drawing.Size(75, 13);
            this.lblDFSubcontainerActualAmount1.TabIndex = 91;
            this.lblDFSubcontainerActualAmount1.Text = "Actual amount";
            // 
            // txtDFSubcontainerOrderId1
            // 
            this.txtDFSubcontainerOrderId1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDFSubcontainerOrderId1.Location = new System.Drawing.Point(307, 48);
            this.txtDFSubcontainerOrderId1.MaxLength = 5;
            this.txtDFSubcontainerOrderId1.Name = "txtDFSubcontainerOrderId1";
            this.txtDFSubcontainerOrderId1.ReadOnly = true;
            this.txtDFSubcontainerOrderId1.Size = new System.Drawing.Size(64, 20);
            this.txtDFSubcontainerOrderId1.TabIndex = 87;
            this.txtDFSubcontainerOrderId1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDFSubcontainerOrderId1.TextChanged += new System.EventHandler(this.txtMaximumTank_TextChanged);
            this.txtDFSubcontainerOrderId1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaximumTank_KeyPress);
            this.txtDFSubcontainerOrderId1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMaximumTank_KeyUp);
            this.txtDFSubcontainerOrderId1.Validating += new System.ComponentModel.CancelEventHandler(this.txtMaximumTank_Validating);
            // 
            // lblDFSubcontainerOrderId1
            // 
            this.lblDFSubcontainerOrderId1.AutoSize = true;
            this.lblDFSubcontainerOrderId1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDFSubcontainerOrderId1.Location = new System.Drawing.Point(19, 48);
            this.lblDFSubcontainerOrderId1.Name = "lblDFSubcontainerOrderId1";
            this.lblDFSubcontainerOrderId1.Size = new System.Drawing.Size(44, 13);
            this.lblDFSubcontainerOrderId1.TabIndex = 88;
            this.lblDFSubcontainerOrderId1.Text = "Order id";
            // 
            // gbDFFlowControl
            // 
            this.gbDFFlowControl.Controls.Add(this.lblSubcontainerEmptyingTime);
            this.gbDFFlowControl.Controls.Add(this.lblDFSec);
            this.gbDFFlowControl.Controls.Add(this.txtSubcontainerEmptyingTime);
            this.gbDFFlowControl.Controls.Add(this.lblDFMaxIndicationTime);
            this.gbDFFlowControl.Controls.Add(this.lblDFSec2);
            this.gbDFFlowControl.Controls.Add(this.txtDFMaxIndicationTime);
            this.gbDFFlowControl.Controls.Add(this.lblDFPostIntakePauseTime);
            this.gbDFFlowControl.Controls.Add(this.lblDFSec1);
            this.gbDFFlowControl.Controls.Add(this.txtDFPostIntakePauseTime);
            this.gbDFFlowControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbDFFlowControl.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbDFFlowControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.gbDFFlowControl.Location = new System.Drawing.Point(0, 104);
            this.gbDFFlowControl.Name = "gbDFFlowControl";
            this.gbDFFlowControl.Size = new System.Drawing.Size(416, 104);
            this.gbDFFlowControl.TabIndex = 28;
            this.gbDFFlowControl.TabStop = false;
            this.gbDFFlowControl.Text = "Flow control";
            // 
            // lblSubcontainerEmptyingTime
            // 
            this.lblSubcontainerEmptyingTime.AutoSize = true;
            this.lblSubcontainerEmptyingTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSubcontainerEmptyingTime.Location = new System.Drawing.Point(16, 72);
            this.lblSubcontainerEmptyingTime.Name = "lblSubcontainerEmptyingTime";
            this.lblSubcontainerEmptyingTime.Size = new System.Drawing.Size(137, 13);
            this.lblSubcontainerEmptyingTime.TabIndex = 84;
            this.lblSubcontainerEmptyingTime.Text = "Subcontainer emptying time";
            // 
            // lblDFSec
            // 
            this.lblDFSec.AutoSize = true;
            this.lblDFSec.Location = new System.Drawing.Point(376, 72);
            this.lblDFSec.Name = "lblDFSec";
            this.lblDFSec.Size = new System.Drawing.Size(27, 13);
            this.lblDFSec.TabIndex = 83;
            this.lblDFSec.Text = "sec.";
            // 
            // txtSubcontainerEmptyingTime
            // 
            this.txtSubcontainerEmptyingTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSubcontainerEmptyingTime.Location = new System.Drawing.Point(304, 72);
            this.txtSubcontainerEmptyingTime.MaxLength = 5;
            this.txtSubcontainerEmptyingTime.Name = "txtSubcontainerEmptyingTime";
            this.txtSubcontainerEmptyingTime.Size = new System.Drawing.Size(64, 20);
            this.txtSubcontainerEmptyingTime.TabIndex = 82;
            this.txtSubcontainerEmptyingTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSubcontainerEmptyingTime.TextChanged += new System.EventHandler(this.txtMaximumTank_TextChanged);
            this.txtSubcontainerEmptyingTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaximumTank_KeyPress);
            this.txtSubcontainerEmptyingTime.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMaximumTank_KeyUp);
            this.txtSubcontainerEmptyingTime.Validating += new System.ComponentModel.CancelEventHandler(this.txtMaximumTank_Validating);
            // 
            // lblDFMaxIndicationTime
            // 
            this.lblDFMaxIndicationTime.AutoSize = true;
            this.lblDFMaxIndicationTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDFMaxIndicationTime.Location = new System.Drawing.Point(16, 48);
            this.lblDFMaxIndicationTime.Name = "lblDFMaxIndicationTime";
            this.lblDFMaxIndicationTime.Size = new System.Drawing.Size(97, 13);
            this.lblDFMaxIndicationTime.TabIndex = 81;
            this.lblDFMaxIndicationTime.Text = "Max indication time";
            // 
            // lblDFSec2
            // 
            this.lblDFSec2.AutoSize = true;
            this.lblDFSec2.Location = new System.Drawing.Point(376, 48);
            this.lblDFSec2.Name = "lblDFSec2";
            this.lblDFSec2.Size = new System.Drawing.Size(27, 13);
            this.lblDFSec2.TabIndex = 80;
            this.lblDFSec2.Text = "sec.";
        }

    }
}
