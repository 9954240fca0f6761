/*
 * Lays out StartForm's plant overview: labels at fixed pixel positions, mostly hidden with
 * placeholder text such as "0 kg.", grouped into per-plant sub-panels, plus a ventilation grid and
 * the form's own event handlers.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;

using FarmOverviewInterfaces;
using NineRays.Reporting;
using FarmAgent;

using Xceed.SmartUI;
using Xceed.SmartUI.Controls.ButtonStrip;
using Xceed.SmartUI.Controls.HierarchicalList;
using Xceed.SmartUI.Controls.PropertyGrid;
using Xceed.SmartUI.Controls.RegularGrid;
using Xceed.SmartUI.Controls.TabStrip;
using Xceed.SmartUI.Controls.ToolStrip;
using Xceed.SmartUI.Drawing;
using Xceed.SmartUI.Thumbnail;
using Xceed.Grid;


namespace Lanrarex.Ixvario.UI.Data
{
	public partial class StartForm : System.Windows.Forms.Form
	{
		#region Code - Form

		/// <summary>
		/// Every control field must already be constructed; the EndInit and ResumeLayout(false)
		/// calls stay last so all properties are set before initialization ends, without forcing an
		/// immediate layout pass.
		/// </summary>
		private void InitializeComponentPart4()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(StartForm));
			// 
			// pnlPlantOverview
			// 
			this.pnlPlantOverview.Controls.Add(this.lblForbeholderMixNo);
			this.pnlPlantOverview.Controls.Add(this.lblTroughSetpointDual_value);
			this.pnlPlantOverview.Controls.Add(this.lblTroughActualDual_value);
			this.pnlPlantOverview.Controls.Add(this.lblTroughActualDual);
			this.pnlPlantOverview.Controls.Add(this.lblTroughSetpointDual);
			this.pnlPlantOverview.Controls.Add(this.lblScaleNoOnPlantOverview);
			this.pnlPlantOverview.Controls.Add(this.lblFeedDistribuationRateDual_value);
			this.pnlPlantOverview.Controls.Add(this.lblFeedDistribuationRateDual);
			this.pnlPlantOverview.Controls.Add(this.lblSatTankPCID_value);
			this.pnlPlantOverview.Controls.Add(this.lblSatTankPCID);
			this.pnlPlantOverview.Controls.Add(this.lblIntakeTankPCID_value);
			this.pnlPlantOverview.Controls.Add(this.lblIntakeTankPCID);
			this.pnlPlantOverview.Controls.Add(this.lblMixActualLM_scale);
			this.pnlPlantOverview.Controls.Add(this.lblMixActualLM_tank);
			this.pnlPlantOverview.Controls.Add(this.lbl_LM_Tank_value);
			this.pnlPlantOverview.Controls.Add(this.lbl_LM_Scale_value);
			this.pnlPlantOverview.Controls.Add(this.lblAlternativeStock_value);
			this.pnlPlantOverview.Controls.Add(this.lblTroughActual_value);
			this.pnlPlantOverview.Controls.Add(this.lblTroughSetpoint_value);
			this.pnlPlantOverview.Controls.Add(this.lblTroughPenNo_value);
			this.pnlPlantOverview.Controls.Add(this.lblTroughSektionNo_value);
			this.pnlPlantOverview.Controls.Add(this.lblTroughActual);
			this.pnlPlantOverview.Controls.Add(this.lblTroughSetpoint);
			this.pnlPlantOverview.Controls.Add(this.lblTroughPenNo);
			this.pnlPlantOverview.Controls.Add(this.lblTroughSektionNo);
			this.pnlPlantOverview.Controls.Add(this.lblSatellittank_ScaleNo_value);
			this.pnlPlantOverview.Controls.Add(this.lblSatellittankActual_value);
			this.pnlPlantOverview.Controls.Add(this.lblSatellittankActual);
			this.pnlPlantOverview.Controls.Add(this.lblSatellittank_ScaleNo);
			this.pnlPlantOverview.Controls.Add(this.lblSATELLITTANK);
			this.pnlPlantOverview.Controls.Add(this.lblFeedDistribuationRate_value);
			this.pnlPlantOverview.Controls.Add(this.lblFeedDistribuationRate);
			this.pnlPlantOverview.Controls.Add(this.lblIntaketank_ScaleNo_value);
			this.pnlPlantOverview.Controls.Add(this.lblIntaketankActual_value);
			this.pnlPlantOverview.Controls.Add(this.lblIntaketankActual);
			this.pnlPlantOverview.Controls.Add(this.lblIntaketank_ScaleNo);
			this.pnlPlantOverview.Controls.Add(this.lblINTAKETANK);
			this.pnlPlantOverview.Controls.Add(this.lblMixActual_value);
			this.pnlPlantOverview.Controls.Add(this.lblMixName);
			this.pnlPlantOverview.Controls.Add(this.lblMixActual);
			this.pnlPlantOverview.Controls.Add(this.lblMix);
			this.pnlPlantOverview.Controls.Add(this.lblAlternativeActual_value);
			this.pnlPlantOverview.Controls.Add(this.lblAlternativeSetpoint_value);
			this.pnlPlantOverview.Controls.Add(this.lblAlternativeNo_value);
			this.pnlPlantOverview.Controls.Add(this.lblAlternativeActual);
			this.pnlPlantOverview.Controls.Add(this.lblAlternativeSetpoint);
			this.pnlPlantOverview.Controls.Add(this.lblAlternativeStock);
			this.pnlPlantOverview.Controls.Add(this.lblAlternativeNo);
			this.pnlPlantOverview.Controls.Add(this.lblALTERNATIVE_COMPONENT);
			this.pnlPlantOverview.Controls.Add(this.lblFaerdigvareTimeLeft_value);
			this.pnlPlantOverview.Controls.Add(this.lblFaerdigvareTimeLeft);
			this.pnlPlantOverview.Controls.Add(this.pnlPlant1Feedhopper);
			this.pnlPlantOverview.Controls.Add(this.lblPrimarySetpoint);
			this.pnlPlantOverview.Controls.Add(this.pnlPlant1ReturnOutlet);
			this.pnlPlantOverview.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlPlantOverview.ForeColor = System.Drawing.Color.Black;
			this.pnlPlantOverview.Location = new System.Drawing.Point(0, 104);
			this.pnlPlantOverview.Name = "pnlPlantOverview";
			this.pnlPlantOverview.Size = new System.Drawing.Size(1002, 468);
			this.pnlPlantOverview.TabIndex = 18;

			// 
			// pnlPlant2ReturnOutlet
			// 
			this.pnlPlant2ReturnOutlet.Controls.Add(this.lblPlant2Actual_Value2);
			this.pnlPlant2ReturnOutlet.Controls.Add(this.lblPlant2SetPoint_Value2);
			this.pnlPlant2ReturnOutlet.Controls.Add(this.lblPlant2MixSiloNo_Value2);
			this.pnlPlant2ReturnOutlet.Controls.Add(this.lblPlant2Actual2);
			this.pnlPlant2ReturnOutlet.Controls.Add(this.lblPlant2SetPoint2);
			this.pnlPlant2ReturnOutlet.Controls.Add(this.lblPlant2MixSiloNo2);
			this.pnlPlant2ReturnOutlet.Location = new System.Drawing.Point(616, 40);
			this.pnlPlant2ReturnOutlet.Name = "pnlPlant2ReturnOutlet";
			this.pnlPlant2ReturnOutlet.Size = new System.Drawing.Size(176, 56);
			this.pnlPlant2ReturnOutlet.TabIndex = 262;
			this.pnlPlant2ReturnOutlet.Visible = false;
			// 
			// lblPlant2Actual_Value2
			// 
			this.lblPlant2Actual_Value2.AutoSize = true;
			this.lblPlant2Actual_Value2.ForeColor = System.Drawing.Color.Black;
			this.lblPlant2Actual_Value2.Location = new System.Drawing.Point(112, 16);
			this.lblPlant2Actual_Value2.Name = "lblPlant2Actual_Value2";
			this.lblPlant2Actual_Value2.Size = new System.Drawing.Size(10, 16);
			this.lblPlant2Actual_Value2.TabIndex = 261;
			this.lblPlant2Actual_Value2.Text = "0";
			this.lblPlant2Actual_Value2.Visible = false;
			// 
			// lblPlant2SetPoint_Value2
			// 
			this.lblPlant2SetPoint_Value2.AutoSize = true;
			this.lblPlant2SetPoint_Value2.ForeColor = System.Drawing.Color.Black;
			this.lblPlant2SetPoint_Value2.Location = new System.Drawing.Point(112, 32);
			this.lblPlant2SetPoint_Value2.Name = "lblPlant2SetPoint_Value2";
			this.lblPlant2SetPoint_Value2.Size = new System.Drawing.Size(10, 16);
			this.lblPlant2SetPoint_Value2.TabIndex = 260;
			this.lblPlant2SetPoint_Value2.Text = "0";
			this.lblPlant2SetPoint_Value2.Visible = false;
			// 
			// lblPlant2MixSiloNo_Value2
			// 
			this.lblPlant2MixSiloNo_Value2.AutoSize = true;
			this.lblPlant2MixSiloNo_Value2.ForeColor = System.Drawing.Color.Black;
			this.lblPlant2MixSiloNo_Value2.Location = new System.Drawing.Point(112, 0);
			this.lblPlant2MixSiloNo_Value2.Name = "lblPlant2MixSiloNo_Value2";
			this.lblPlant2MixSiloNo_Value2.Size = new System.Drawing.Size(10, 16);
			this.lblPlant2MixSiloNo_Value2.TabIndex = 258;
			this.lblPlant2MixSiloNo_Value2.Text = "0";
			this.lblPlant2MixSiloNo_Value2.Visible = false;
			// 
			// lblPlant2Actual2
			// 
			this.lblPlant2Actual2.ForeColor = System.Drawing.Color.Black;
			this.lblPlant2Actual2.Location = new System.Drawing.Point(0, 16);
			this.lblPlant2Actual2.Name = "lblPlant2Actual2";
			this.lblPlant2Actual2.Size = new System.Drawing.Size(112, 16);
			this.lblPlant2Actual2.TabIndex = 257;
			this.lblPlant2Actual2.Text = "lblPlant2Actual2";
			this.lblPlant2Actual2.Visible = false;
			// 
			// lblPlant2SetPoint2
			// 
			this.lblPlant2SetPoint2.ForeColor = System.Drawing.Color.Black;
			this.lblPlant2SetPoint2.Location = new System.Drawing.Point(0, 32);
			this.lblPlant2SetPoint2.Name = "lblPlant2SetPoint2";
			this.lblPlant2SetPoint2.Size = new System.Drawing.Size(112, 16);
			this.lblPlant2SetPoint2.TabIndex = 256;
			this.lblPlant2SetPoint2.Text = "lblPlant2SetPoint2";
			this.lblPlant2SetPoint2.Visible = false;
			// 
			// lblPlant2MixSiloNo2
			// 
			this.lblPlant2MixSiloNo2.ForeColor = System.Drawing.Color.Black;
			this.lblPlant2MixSiloNo2.Location = new System.Drawing.Point(0, 0);
			this.lblPlant2MixSiloNo2.Name = "lblPlant2MixSiloNo2";
			this.lblPlant2MixSiloNo2.Size = new System.Drawing.Size(112, 16);
			this.lblPlant2MixSiloNo2.TabIndex = 254;
			this.lblPlant2MixSiloNo2.Text = "lblPlant2MixSiloNo2";
			this.lblPlant2MixSiloNo2.Visible = false;
			// 
			// lblPrimaryStock_value
			// 
			this.lblPrimaryStock_value.AutoSize = true;
			this.lblPrimaryStock_value.ForeColor = System.Drawing.Color.Black;
			this.lblPrimaryStock_value.Location = new System.Drawing.Point(360, 56);
			this.lblPrimaryStock_value.Name = "lblPrimaryStock_value";
			this.lblPrimaryStock_value.Size = new System.Drawing.Size(29, 16);
			this.lblPrimaryStock_value.TabIndex = 275;
			this.lblPrimaryStock_value.Text = "0 kg.";
			this.lblPrimaryStock_value.Visible = false;
			// 
			// lblPrimaryActual_value
			// 
			this.lblPrimaryActual_value.AutoSize = true;
			this.lblPrimaryActual_value.ForeColor = System.Drawing.Color.Black;
			this.lblPrimaryActual_value.Location = new System.Drawing.Point(360, 88);
			this.lblPrimaryActual_value.Name = "lblPrimaryActual_value";
			this.lblPrimaryActual_value.Size = new System.Drawing.Size(29, 16);
			this.lblPrimaryActual_value.TabIndex = 274;
			this.lblPrimaryActual_value.Text = "0 kg.";
			this.lblPrimaryActual_value.Visible = false;
			// 
			// lblPrimarySetpoint_value
			// 
			this.lblPrimarySetpoint_value.AutoSize = true;
			this.lblPrimarySetpoint_value.ForeColor = System.Drawing.Color.Black;
			this.lblPrimarySetpoint_value.Location = new System.Drawing.Point(360, 72);
			this.lblPrimarySetpoint_value.Name = "lblPrimarySetpoint_value";
			this.lblPrimarySetpoint_value.Size = new System.Drawing.Size(29, 16);
			this.lblPrimarySetpoint_value.TabIndex = 273;
			this.lblPrimarySetpoint_value.Text = "0 kg.";
			this.lblPrimarySetpoint_value.Visible = false;
			// 
			// lblPrimaryNo_value
			// 
			this.lblPrimaryNo_value.AutoSize = true;
			this.lblPrimaryNo_value.ForeColor = System.Drawing.Color.Black;
			this.lblPrimaryNo_value.Location = new System.Drawing.Point(360, 40);
			this.lblPrimaryNo_value.Name = "lblPrimaryNo_value";
			this.lblPrimaryNo_value.Size = new System.Drawing.Size(10, 16);
			this.lblPrimaryNo_value.TabIndex = 272;
			this.lblPrimaryNo_value.Text = "0";
			this.lblPrimaryNo_value.Visible = false;
			// 
			// lblPrimaryActual
			// 
			this.lblPrimaryActual.ForeColor = System.Drawing.Color.Black;
			this.lblPrimaryActual.Location = new System.Drawing.Point(280, 88);
			this.lblPrimaryActual.Name = "lblPrimaryActual";
			this.lblPrimaryActual.Size = new System.Drawing.Size(72, 16);
			this.lblPrimaryActual.TabIndex = 271;
			this.lblPrimaryActual.Text = "Actual";
			this.lblPrimaryActual.Visible = false;
			// 
			// lblPrimaryStock
			// 
			this.lblPrimaryStock.ForeColor = System.Drawing.Color.Black;
			this.lblPrimaryStock.Location = new System.Drawing.Point(280, 56);
			this.lblPrimaryStock.Name = "lblPrimaryStock";
			this.lblPrimaryStock.Size = new System.Drawing.Size(64, 16);
			this.lblPrimaryStock.TabIndex = 269;
			this.lblPrimaryStock.Text = "Stock";
			this.lblPrimaryStock.Visible = false;
			// 
			// lblPrimaryNo
			// 
			this.lblPrimaryNo.ForeColor = System.Drawing.Color.Black;
			this.lblPrimaryNo.Location = new System.Drawing.Point(280, 40);
			this.lblPrimaryNo.Name = "lblPrimaryNo";
			this.lblPrimaryNo.Size = new System.Drawing.Size(64, 16);
			this.lblPrimaryNo.TabIndex = 268;
			this.lblPrimaryNo.Text = "No.";
			this.lblPrimaryNo.Visible = false;
			// 
			// lblPRIMARY_COMPONENT
			// 
			this.lblPRIMARY_COMPONENT.AutoSize = true;
			this.lblPRIMARY_COMPONENT.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblPRIMARY_COMPONENT.ForeColor = System.Drawing.Color.Black;
			this.lblPRIMARY_COMPONENT.Location = new System.Drawing.Point(280, 16);
			this.lblPRIMARY_COMPONENT.Name = "lblPRIMARY_COMPONENT";
			this.lblPRIMARY_COMPONENT.Size = new System.Drawing.Size(124, 19);
			this.lblPRIMARY_COMPONENT.TabIndex = 267;
			this.lblPRIMARY_COMPONENT.Text = "Primary component";
			this.lblPRIMARY_COMPONENT.Visible = false;
			// 
			// lblDFScaleActual_Value
			// 
			this.lblDFScaleActual_Value.AutoSize = true;
			this.lblDFScaleActual_Value.ForeColor = System.Drawing.Color.Black;
			this.lblDFScaleActual_Value.Location = new System.Drawing.Point(360, 240);
			this.lblDFScaleActual_Value.Name = "lblDFScaleActual_Value";
			this.lblDFScaleActual_Value.Size = new System.Drawing.Size(29, 16);
			this.lblDFScaleActual_Value.TabIndex = 266;
			this.lblDFScaleActual_Value.Text = "0 kg.";
			this.lblDFScaleActual_Value.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.lblDFScaleActual_Value.Visible = false;
			// 
			// lblDFScaleActual
			// 
			this.lblDFScaleActual.AutoSize = true;
			this.lblDFScaleActual.ForeColor = System.Drawing.Color.Black;
			this.lblDFScaleActual.Location = new System.Drawing.Point(256, 240);
			this.lblDFScaleActual.Name = "lblDFScaleActual";
			this.lblDFScaleActual.Size = new System.Drawing.Size(36, 16);
			this.lblDFScaleActual.TabIndex = 265;
			this.lblDFScaleActual.Text = "Actual";
			this.lblDFScaleActual.Visible = false;
			// 
			// pnlPlant2Feedhopper
			// 
			this.pnlPlant2Feedhopper.Controls.Add(this.lblPlant2ReceiverNo_Value3);
			this.pnlPlant2Feedhopper.Controls.Add(this.lblPlant2ReceiverNo3);
			this.pnlPlant2Feedhopper.Controls.Add(this.lblPlant2Actual_Value3);
			this.pnlPlant2Feedhopper.Controls.Add(this.lblPlant2SetPoint_Value3);
			this.pnlPlant2Feedhopper.Controls.Add(this.lblPlant2MixSiloNo_Value3);
			this.pnlPlant2Feedhopper.Controls.Add(this.lblPlant2Actual3);
			this.pnlPlant2Feedhopper.Controls.Add(this.lblPlant2SetPoint3);
			this.pnlPlant2Feedhopper.Controls.Add(this.lblPlant2MixSiloNo3);
			this.pnlPlant2Feedhopper.Location = new System.Drawing.Point(616, 344);
			this.pnlPlant2Feedhopper.Name = "pnlPlant2Feedhopper";
			this.pnlPlant2Feedhopper.Size = new System.Drawing.Size(176, 72);
			this.pnlPlant2Feedhopper.TabIndex = 264;
			this.pnlPlant2Feedhopper.Visible = false;
			// 
			// lblPlant2ReceiverNo_Value3
			// 
			this.lblPlant2ReceiverNo_Value3.AutoSize = true;
			this.lblPlant2ReceiverNo_Value3.ForeColor = System.Drawing.Color.Black;
			this.lblPlant2ReceiverNo_Value3.Location = new System.Drawing.Point(112, 16);
			this.lblPlant2ReceiverNo_Value3.Name = "lblPlant2ReceiverNo_Value3";
			this.lblPlant2ReceiverNo_Value3.Size = new System.Drawing.Size(10, 16);
			this.lblPlant2ReceiverNo_Value3.TabIndex = 283;
			this.lblPlant2ReceiverNo_Value3.Text = "0";
			this.lblPlant2ReceiverNo_Value3.Visible = false;
			// 
			// lblPlant2ReceiverNo3
			// 
			this.lblPlant2ReceiverNo3.ForeColor = System.Drawing.Color.Black;
			this.lblPlant2ReceiverNo3.Location = new System.Drawing.Point(0, 16);
			this.lblPlant2ReceiverNo3.Name = "lblPlant2ReceiverNo3";
			this.lblPlant2ReceiverNo3.Size = new System.Drawing.Size(112, 16);
			this.lblPlant2ReceiverNo3.TabIndex = 282;
			this.lblPlant2ReceiverNo3.Text = "lblPlant2ReceiverNo3";
			this.lblPlant2ReceiverNo3.Visible = false;
			// 
			// lblPlant2Actual_Value3
			// 
			this.lblPlant2Actual_Value3.AutoSize = true;
			this.lblPlant2Actual_Value3.ForeColor = System.Drawing.Color.Black;
			this.lblPlant2Actual_Value3.Location = new System.Drawing.Point(112, 32);
			this.lblPlant2Actual_Value3.Name = "lblPlant2Actual_Value3";
			this.lblPlant2Actual_Value3.Size = new System.Drawing.Size(10, 16);
			this.lblPlant2Actual_Value3.TabIndex = 281;
			this.lblPlant2Actual_Value3.Text = "0";
			this.lblPlant2Actual_Value3.Visible = false;
			// 
			// lblPlant2SetPoint_Value3
			// 
			this.lblPlant2SetPoint_Value3.AutoSize = true;
			this.lblPlant2SetPoint_Value3.ForeColor = System.Drawing.Color.Black;
			this.lblPlant2SetPoint_Value3.Location = new System.Drawing.Point(112, 48);
			this.lblPlant2SetPoint_Value3.Name = "lblPlant2SetPoint_Value3";
			this.lblPlant2SetPoint_Value3.Size = new System.Drawing.Size(10, 16);
			this.lblPlant2SetPoint_Value3.TabIndex = 280;
			this.lblPlant2SetPoint_Value3.Text = "0";
			this.lblPlant2SetPoint_Value3.Visible = false;
			// 
			// lblPlant2MixSiloNo_Value3
			// 
			this.lblPlant2MixSiloNo_Value3.AutoSize = true;
			this.lblPlant2MixSiloNo_Value3.ForeColor = System.Drawing.Color.Black;
			this.lblPlant2MixSiloNo_Value3.Location = new System.Drawing.Point(112, 0);
			this.lblPlant2MixSiloNo_Value3.Name = "lblPlant2MixSiloNo_Value3";
			this.lblPlant2MixSiloNo_Value3.Size = new System.Drawing.Size(10, 16);
			this.lblPlant2MixSiloNo_Value3.TabIndex = 278;
			this.lblPlant2MixSiloNo_Value3.Text = "0";
			this.lblPlant2MixSiloNo_Value3.Visible = false;
			// 
			// lblPlant2Actual3
			// 
			this.lblPlant2Actual3.ForeColor = System.Drawing.Color.Black;
			this.lblPlant2Actual3.Location = new System.Drawing.Point(0, 32);
			this.lblPlant2Actual3.Name = "lblPlant2Actual3";
			this.lblPlant2Actual3.Size = new System.Drawing.Size(112, 16);
			this.lblPlant2Actual3.TabIndex = 277;
			this.lblPlant2Actual3.Text = "lblPlant2Actual3";
			this.lblPlant2Actual3.Visible = false;
			// 
			// lblPlant2SetPoint3
			// 
			this.lblPlant2SetPoint3.ForeColor = System.Drawing.Color.Black;
			this.lblPlant2SetPoint3.Location = new System.Drawing.Point(0, 48);
			this.lblPlant2SetPoint3.Name = "lblPlant2SetPoint3";
			this.lblPlant2SetPoint3.Size = new System.Drawing.Size(112, 16);
			this.lblPlant2SetPoint3.TabIndex = 276;
			this.lblPlant2SetPoint3.Text = "lblPlant2SetPoint3";
			this.lblPlant2SetPoint3.Visible = false;
			// 
			// lblPlant2MixSiloNo3
			// 
			this.lblPlant2MixSiloNo3.ForeColor = System.Drawing.Color.Black;
			this.lblPlant2MixSiloNo3.Location = new System.Drawing.Point(0, 0);
			this.lblPlant2MixSiloNo3.Name = "lblPlant2MixSiloNo3";
			this.lblPlant2MixSiloNo3.Size = new System.Drawing.Size(112, 16);
			this.lblPlant2MixSiloNo3.TabIndex = 274;
			this.lblPlant2MixSiloNo3.Text = "lblPlant2MixSiloNo3";
			this.lblPlant2MixSiloNo3.Visible = false;
			// 
			// pnlPlant1ReturnOutlet
			// 
			this.pnlPlant1ReturnOutlet.Controls.Add(this.lblPlant1Actual_Value2);
			this.pnlPlant1ReturnOutlet.Controls.Add(this.lblPlant1SetPoint_Value2);
			this.pnlPlant1ReturnOutlet.Controls.Add(this.lblPlant1MixSiloNo_Value2);
			this.pnlPlant1ReturnOutlet.Controls.Add(this.lblPlant1Actual2);
			this.pnlPlant1ReturnOutlet.Controls.Add(this.lblPlant1MixSiloNo2);
			this.pnlPlant1ReturnOutlet.Controls.Add(this.lblPlant1SetPoint2);
			this.pnlPlant1ReturnOutlet.Location = new System.Drawing.Point(232, 40);
			this.pnlPlant1ReturnOutlet.Name = "pnlPlant1ReturnOutlet";
			this.pnlPlant1ReturnOutlet.Size = new System.Drawing.Size(176, 56);
			this.pnlPlant1ReturnOutlet.TabIndex = 261;
			this.pnlPlant1ReturnOutlet.Visible = false;
			// 
			// lblPlant1Actual_Value2
			// 
			this.lblPlant1Actual_Value2.AutoSize = true;
			this.lblPlant1Actual_Value2.ForeColor = System.Drawing.Color.Black;
			this.lblPlant1Actual_Value2.Location = new System.Drawing.Point(112, 16);
			this.lblPlant1Actual_Value2.Name = "lblPlant1Actual_Value2";
			this.lblPlant1Actual_Value2.Size = new System.Drawing.Size(10, 16);
			this.lblPlant1Actual_Value2.TabIndex = 245;
			this.lblPlant1Actual_Value2.Text = "0";
			this.lblPlant1Actual_Value2.Visible = false;
			// 
			// lblPlant1SetPoint_Value2
			// 
			this.lblPlant1SetPoint_Value2.AutoSize = true;
			this.lblPlant1SetPoint_Value2.ForeColor = System.Drawing.Color.Black;
			this.lblPlant1SetPoint_Value2.Location = new System.Drawing.Point(112, 32);
			this.lblPlant1SetPoint_Value2.Name = "lblPlant1SetPoint_Value2";
			this.lblPlant1SetPoint_Value2.Size = new System.Drawing.Size(10, 16);
			this.lblPlant1SetPoint_Value2.TabIndex = 244;
			this.lblPlant1SetPoint_Value2.Text = "0";
			this.lblPlant1SetPoint_Value2.Visible = false;
			// 
			// lblPlant1MixSiloNo_Value2
			// 
			this.lblPlant1MixSiloNo_Value2.AutoSize = true;
			this.lblPlant1MixSiloNo_Value2.ForeColor = System.Drawing.Color.Black;
			this.lblPlant1MixSiloNo_Value2.Location = new System.Drawing.Point(112, 0);
			this.lblPlant1MixSiloNo_Value2.Name = "lblPlant1MixSiloNo_Value2";
			this.lblPlant1MixSiloNo_Value2.Size = new System.Drawing.Size(10, 16);
			this.lblPlant1MixSiloNo_Value2.TabIndex = 242;
			this.lblPlant1MixSiloNo_Value2.Text = "0";
			this.lblPlant1MixSiloNo_Value2.Visible = false;
			// 
			// lblPlant1Actual2
			// 
			this.lblPlant1Actual2.ForeColor = System.Drawing.Color.Black;
			this.lblPlant1Actual2.Location = new System.Drawing.Point(0, 16);
			this.lblPlant1Actual2.Name = "lblPlant1Actual2";
			this.lblPlant1Actual2.Size = new System.Drawing.Size(112, 16);
			this.lblPlant1Actual2.TabIndex = 241;
			this.lblPlant1Actual2.Text = "lblPlant1Actual2";
			this.lblPlant1Actual2.Visible = false;
			// 
			// lblPlant1MixSiloNo2
			// 
			this.lblPlant1MixSiloNo2.ForeColor = System.Drawing.Color.Black;
			this.lblPlant1MixSiloNo2.Location = new System.Drawing.Point(0, 0);
			this.lblPlant1MixSiloNo2.Name = "lblPlant1MixSiloNo2";
			this.lblPlant1MixSiloNo2.Size = new System.Drawing.Size(112, 16);
			this.lblPlant1MixSiloNo2.TabIndex = 238;
			this.lblPlant1MixSiloNo2.Text = "lblPlant1MixSiloNo2";
			this.lblPlant1MixSiloNo2.Visible = false;
			// 
			// lblPlant1SetPoint2
			// 
			this.lblPlant1SetPoint2.ForeColor = System.Drawing.Color.Black;
			this.lblPlant1SetPoint2.Location = new System.Drawing.Point(0, 32);
			this.lblPlant1SetPoint2.Name = "lblPlant1SetPoint2";
			this.lblPlant1SetPoint2.Size = new System.Drawing.Size(112, 16);
			this.lblPlant1SetPoint2.TabIndex = 240;
			this.lblPlant1SetPoint2.Text = "lblPlant1SetPoint2";
			this.lblPlant1SetPoint2.Visible = false;
			// 
			// pnlPlant2Receiver
			// 
			this.pnlPlant2Receiver.Controls.Add(this.lblPlant2SetPoint_Value1);
			this.pnlPlant2Receiver.Controls.Add(this.lblPlant2Actual_Value1);
			this.pnlPlant2Receiver.Controls.Add(this.lblPlant2MixSiloNo_Value1);
			this.pnlPlant2Receiver.Controls.Add(this.lblPlant2ReceiverNo_Value1);
			this.pnlPlant2Receiver.Controls.Add(this.lblPlant2SetPoint1);
			this.pnlPlant2Receiver.Controls.Add(this.lblPlant2Actual1);
			this.pnlPlant2Receiver.Controls.Add(this.lblPlant2MixSiloNo1);
			this.pnlPlant2Receiver.Controls.Add(this.lblPlant2ReceiverNo1);
			this.pnlPlant2Receiver.Location = new System.Drawing.Point(816, 40);
			this.pnlPlant2Receiver.Name = "pnlPlant2Receiver";
			this.pnlPlant2Receiver.Size = new System.Drawing.Size(176, 72);
			this.pnlPlant2Receiver.TabIndex = 260;
			this.pnlPlant2Receiver.Visible = false;
			// 
			// lblPlant2SetPoint_Value1
			// 
			this.lblPlant2SetPoint_Value1.AutoSize = true;
			this.lblPlant2SetPoint_Value1.ForeColor = System.Drawing.Color.Black;
			this.lblPlant2SetPoint_Value1.Location = new System.Drawing.Point(112, 48);
			this.lblPlant2SetPoint_Value1.Name = "lblPlant2SetPoint_Value1";
			this.lblPlant2SetPoint_Value1.Size = new System.Drawing.Size(10, 16);
			this.lblPlant2SetPoint_Value1.TabIndex = 245;
			this.lblPlant2SetPoint_Value1.Text = "0";
			this.lblPlant2SetPoint_Value1.Visible = false;
			// 
			// lblPlant2Actual_Value1
			// 
			this.lblPlant2Actual_Value1.AutoSize = true;
			this.lblPlant2Actual_Value1.ForeColor = System.Drawing.Color.Black;
			this.lblPlant2Actual_Value1.Location = new System.Drawing.Point(112, 32);
			this.lblPlant2Actual_Value1.Name = "lblPlant2Actual_Value1";
			this.lblPlant2Actual_Value1.Size = new System.Drawing.Size(10, 16);
			this.lblPlant2Actual_Value1.TabIndex = 244;
			this.lblPlant2Actual_Value1.Text = "0";
			this.lblPlant2Actual_Value1.Visible = false;
			// 
			// lblPlant2MixSiloNo_Value1
			// 
			this.lblPlant2MixSiloNo_Value1.AutoSize = true;
			this.lblPlant2MixSiloNo_Value1.ForeColor = System.Drawing.Color.Black;
			this.lblPlant2MixSiloNo_Value1.Location = new System.Drawing.Point(112, 16);
			this.lblPlant2MixSiloNo_Value1.Name = "lblPlant2MixSiloNo_Value1";
			this.lblPlant2MixSiloNo_Value1.Size = new System.Drawing.Size(10, 16);
			this.lblPlant2MixSiloNo_Value1.TabIndex = 243;
			this.lblPlant2MixSiloNo_Value1.Text = "0";
			this.lblPlant2MixSiloNo_Value1.Visible = false;
			// 
			// lblPlant2ReceiverNo_Value1
			// 
			this.lblPlant2ReceiverNo_Value1.AutoSize = true;
			this.lblPlant2ReceiverNo_Value1.ForeColor = System.Drawing.Color.Black;
			this.lblPlant2ReceiverNo_Value1.Location = new System.Drawing.Point(112, 0);
			this.lblPlant2ReceiverNo_Value1.Name = "lblPlant2ReceiverNo_Value1";
			this.lblPlant2ReceiverNo_Value1.Size = new System.Drawing.Size(10, 16);
			this.lblPlant2ReceiverNo_Value1.TabIndex = 242;
			this.lblPlant2ReceiverNo_Value1.Text = "0";
			this.lblPlant2ReceiverNo_Value1.Visible = false;
			// 
			// lblPlant2SetPoint1
			// 
			this.lblPlant2SetPoint1.ForeColor = System.Drawing.Color.Black;
			this.lblPlant2SetPoint1.Location = new System.Drawing.Point(0, 48);
			this.lblPlant2SetPoint1.Name = "lblPlant2SetPoint1";
			this.lblPlant2SetPoint1.Size = new System.Drawing.Size(112, 16);
			this.lblPlant2SetPoint1.TabIndex = 241;
			this.lblPlant2SetPoint1.Text = "lblPlant2SetPoint1";
			this.lblPlant2SetPoint1.Visible = false;
			// 
			// lblPlant2Actual1
			// 
			this.lblPlant2Actual1.ForeColor = System.Drawing.Color.Black;
			this.lblPlant2Actual1.Location = new System.Drawing.Point(0, 32);
			this.lblPlant2Actual1.Name = "lblPlant2Actual1";
			this.lblPlant2Actual1.Size = new System.Drawing.Size(112, 16);
			this.lblPlant2Actual1.TabIndex = 240;
			this.lblPlant2Actual1.Text = "lblPlant2Actual1";
			this.lblPlant2Actual1.Visible = false;
			// 
			// lblPlant2MixSiloNo1
			// 
			this.lblPlant2MixSiloNo1.ForeColor = System.Drawing.Color.Black;
			this.lblPlant2MixSiloNo1.Location = new System.Drawing.Point(0, 16);
			this.lblPlant2MixSiloNo1.Name = "lblPlant2MixSiloNo1";
			this.lblPlant2MixSiloNo1.Size = new System.Drawing.Size(112, 16);
			this.lblPlant2MixSiloNo1.TabIndex = 239;
			this.lblPlant2MixSiloNo1.Text = "lblPlant2MixSiloNo1";
			this.lblPlant2MixSiloNo1.Visible = false;
			// 
			// lblPlant2ReceiverNo1
			// 
			this.lblPlant2ReceiverNo1.ForeColor = System.Drawing.Color.Black;
			this.lblPlant2ReceiverNo1.Location = new System.Drawing.Point(0, 0);
			this.lblPlant2ReceiverNo1.Name = "lblPlant2ReceiverNo1";
			this.lblPlant2ReceiverNo1.Size = new System.Drawing.Size(112, 16);
			this.lblPlant2ReceiverNo1.TabIndex = 238;
			this.lblPlant2ReceiverNo1.Text = "lblPlant2ReceiverNo1";
			this.lblPlant2ReceiverNo1.Visible = false;
			// 
			// pnlPlant1Receiver
			// 
			this.pnlPlant1Receiver.Controls.Add(this.lblPlant1SetPoint_Value1);
			this.pnlPlant1Receiver.Controls.Add(this.lblPlant1Actual_Value1);
			this.pnlPlant1Receiver.Controls.Add(this.lblPlant1MixSiloNo_Value1);
			this.pnlPlant1Receiver.Controls.Add(this.lblPlant1ReceiverNo_Value1);
			this.pnlPlant1Receiver.Controls.Add(this.lblPlant1SetPoint1);
			this.pnlPlant1Receiver.Controls.Add(this.lblPlant1Actual1);
			this.pnlPlant1Receiver.Controls.Add(this.lblPlant1MixSiloNo1);
			this.pnlPlant1Receiver.Controls.Add(this.lblPlant1ReceiverNo1);
			this.pnlPlant1Receiver.Location = new System.Drawing.Point(16, 40);
			this.pnlPlant1Receiver.Name = "pnlPlant1Receiver";
			this.pnlPlant1Receiver.Size = new System.Drawing.Size(176, 72);
			this.pnlPlant1Receiver.TabIndex = 259;
			this.pnlPlant1Receiver.Visible = false;
			// 
			// lblPlant1SetPoint_Value1
			// 
			this.lblPlant1SetPoint_Value1.AutoSize = true;
			this.lblPlant1SetPoint_Value1.ForeColor = System.Drawing.Color.Black;
			this.lblPlant1SetPoint_Value1.Location = new System.Drawing.Point(112, 48);
			this.lblPlant1SetPoint_Value1.Name = "lblPlant1SetPoint_Value1";
			this.lblPlant1SetPoint_Value1.Size = new System.Drawing.Size(10, 16);
			this.lblPlant1SetPoint_Value1.TabIndex = 237;
			this.lblPlant1SetPoint_Value1.Text = "0";
			this.lblPlant1SetPoint_Value1.Visible = false;
			// 
			// lblPlant1Actual_Value1
			// 
			this.lblPlant1Actual_Value1.AutoSize = true;
			this.lblPlant1Actual_Value1.ForeColor = System.Drawing.Color.Black;
			this.lblPlant1Actual_Value1.Location = new System.Drawing.Point(112, 32);
			this.lblPlant1Actual_Value1.Name = "lblPlant1Actual_Value1";
			this.lblPlant1Actual_Value1.Size = new System.Drawing.Size(10, 16);
			this.lblPlant1Actual_Value1.TabIndex = 236;
			this.lblPlant1Actual_Value1.Text = "0";
			this.lblPlant1Actual_Value1.Visible = false;
			// 
			// lblPlant1MixSiloNo_Value1
			// 
			this.lblPlant1MixSiloNo_Value1.AutoSize = true;
			this.lblPlant1MixSiloNo_Value1.ForeColor = System.Drawing.Color.Black;
			this.lblPlant1MixSiloNo_Value1.Location = new System.Drawing.Point(112, 16);
			this.lblPlant1MixSiloNo_Value1.Name = "lblPlant1MixSiloNo_Value1";
			this.lblPlant1MixSiloNo_Value1.Size = new System.Drawing.Size(10, 16);
			this.lblPlant1MixSiloNo_Value1.TabIndex = 235;
			this.lblPlant1MixSiloNo_Value1.Text = "0";
			this.lblPlant1MixSiloNo_Value1.Visible = false;
			// 
			// lblPlant1ReceiverNo_Value1
			// 
			this.lblPlant1ReceiverNo_Value1.AutoSize = true;
			this.lblPlant1ReceiverNo_Value1.ForeColor = System.Drawing.Color.Black;
			this.lblPlant1ReceiverNo_Value1.Location = new System.Drawing.Point(112, 0);
			this.lblPlant1ReceiverNo_Value1.Name = "lblPlant1ReceiverNo_Value1";
			this.lblPlant1ReceiverNo_Value1.Size = new System.Drawing.Size(10, 16);
			this.lblPlant1ReceiverNo_Value1.TabIndex = 234;
			this.lblPlant1ReceiverNo_Value1.Text = "0";
			this.lblPlant1ReceiverNo_Value1.Visible = false;
			// 
			// lblPlant1SetPoint1
			// 
			this.lblPlant1SetPoint1.ForeColor = System.Drawing.Color.Black;
			this.lblPlant1SetPoint1.Location = new System.Drawing.Point(0, 48);
			this.lblPlant1SetPoint1.Name = "lblPlant1SetPoint1";
			this.lblPlant1SetPoint1.Size = new System.Drawing.Size(112, 16);
			this.lblPlant1SetPoint1.TabIndex = 233;
			this.lblPlant1SetPoint1.Text = "lblPlant1SetPoint1";
			this.lblPlant1SetPoint1.Visible = false;
			// 
			// lblPlant1Actual1
			// 
			this.lblPlant1Actual1.ForeColor = System.Drawing.Color.Black;
			this.lblPlant1Actual1.Location = new System.Drawing.Point(0, 32);
			this.lblPlant1Actual1.Name = "lblPlant1Actual1";
			this.lblPlant1Actual1.Size = new System.Drawing.Size(112, 16);
			this.lblPlant1Actual1.TabIndex = 232;
			this.lblPlant1Actual1.Text = "lblPlant1Actual1";
			this.lblPlant1Actual1.Visible = false;
			// 
			// lblPlant1MixSiloNo1
			// 
			this.lblPlant1MixSiloNo1.ForeColor = System.Drawing.Color.Black;
			this.lblPlant1MixSiloNo1.Location = new System.Drawing.Point(0, 16);
			this.lblPlant1MixSiloNo1.Name = "lblPlant1MixSiloNo1";
			this.lblPlant1MixSiloNo1.Size = new System.Drawing.Size(112, 16);
			this.lblPlant1MixSiloNo1.TabIndex = 231;
			this.lblPlant1MixSiloNo1.Text = "lblPlant1MixSiloNo1";
			this.lblPlant1MixSiloNo1.Visible = false;
			// 
			// lblPlant1ReceiverNo1
			// 
			this.lblPlant1ReceiverNo1.ForeColor = System.Drawing.Color.Black;
			this.lblPlant1ReceiverNo1.Location = new System.Drawing.Point(0, 0);
			this.lblPlant1ReceiverNo1.Name = "lblPlant1ReceiverNo1";
			this.lblPlant1ReceiverNo1.Size = new System.Drawing.Size(112, 16);
			this.lblPlant1ReceiverNo1.TabIndex = 230;
			this.lblPlant1ReceiverNo1.Text = "lblPlant1ReceiverNo1";
			this.lblPlant1ReceiverNo1.Visible = false;
			// 
			// cbMPViewDelivery
			// 
			this.cbMPViewDelivery.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbMPViewDelivery.Location = new System.Drawing.Point(848, 205);
			this.cbMPViewDelivery.Name = "cbMPViewDelivery";
			this.cbMPViewDelivery.Size = new System.Drawing.Size(72, 21);
			this.cbMPViewDelivery.TabIndex = 258;
			this.cbMPViewDelivery.SelectedIndexChanged += new System.EventHandler(this.cbMPViewDelivery_SelectedIndexChanged);
			// 
			// lblTransferFromBufferSilo
			// 
			this.lblTransferFromBufferSilo.AutoSize = true;
			this.lblTransferFromBufferSilo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTransferFromBufferSilo.Location = new System.Drawing.Point(847, 272);
			this.lblTransferFromBufferSilo.Name = "lblTransferFromBufferSilo";
			this.lblTransferFromBufferSilo.Size = new System.Drawing.Size(82, 16);
			this.lblTransferFromBufferSilo.TabIndex = 256;
			this.lblTransferFromBufferSilo.Text = "Transfer to silo";
			this.lblTransferFromBufferSilo.Visible = false;
			// 
			// lblFaerdigvareMixNo_value
			// 
			this.lblFaerdigvareMixNo_value.AutoSize = true;
			this.lblFaerdigvareMixNo_value.Location = new System.Drawing.Point(952, 240);
			this.lblFaerdigvareMixNo_value.Name = "lblFaerdigvareMixNo_value";
			this.lblFaerdigvareMixNo_value.Size = new System.Drawing.Size(10, 16);
			this.lblFaerdigvareMixNo_value.TabIndex = 255;
			this.lblFaerdigvareMixNo_value.Text = "0";
			this.lblFaerdigvareMixNo_value.Visible = false;
			// 
			// lblFaerdigvareMixNo
			// 
			this.lblFaerdigvareMixNo.AutoSize = true;
			this.lblFaerdigvareMixNo.Location = new System.Drawing.Point(847, 240);
			this.lblFaerdigvareMixNo.Name = "lblFaerdigvareMixNo";
			this.lblFaerdigvareMixNo.Size = new System.Drawing.Size(37, 16);
			this.lblFaerdigvareMixNo.TabIndex = 254;
			this.lblFaerdigvareMixNo.Text = "Mix no";
			this.lblFaerdigvareMixNo.Visible = false;
			// 
			// lblHorisontalBlanderActualWeight_value
			// 
			this.lblHorisontalBlanderActualWeight_value.AutoSize = true;
			this.lblHorisontalBlanderActualWeight_value.Location = new System.Drawing.Point(421, 320);
			this.lblHorisontalBlanderActualWeight_value.Name = "lblHorisontalBlanderActualWeight_value";
			this.lblHorisontalBlanderActualWeight_value.Size = new System.Drawing.Size(29, 16);
			this.lblHorisontalBlanderActualWeight_value.TabIndex = 253;
			this.lblHorisontalBlanderActualWeight_value.Text = "0 kg.";
			this.lblHorisontalBlanderActualWeight_value.Visible = false;
			// 
			// lblHorisontalBlanderMixNo_value
			// 
			this.lblHorisontalBlanderMixNo_value.AutoSize = true;
			this.lblHorisontalBlanderMixNo_value.Location = new System.Drawing.Point(421, 300);
			this.lblHorisontalBlanderMixNo_value.Name = "lblHorisontalBlanderMixNo_value";
			this.lblHorisontalBlanderMixNo_value.Size = new System.Drawing.Size(10, 16);
			this.lblHorisontalBlanderMixNo_value.TabIndex = 251;
			this.lblHorisontalBlanderMixNo_value.Text = "0";
			this.lblHorisontalBlanderMixNo_value.Visible = false;
			// 
			// lblForbeholderActualWeight_value
			// 
			this.lblForbeholderActualWeight_value.AutoSize = true;
			this.lblForbeholderActualWeight_value.Location = new System.Drawing.Point(421, 266);
			this.lblForbeholderActualWeight_value.Name = "lblForbeholderActualWeight_value";
			this.lblForbeholderActualWeight_value.Size = new System.Drawing.Size(29, 16);
			this.lblForbeholderActualWeight_value.TabIndex = 250;
			this.lblForbeholderActualWeight_value.Text = "0 kg.";
			this.lblForbeholderActualWeight_value.Visible = false;
			// 
			// lblForbeholderMixNo_value
			// 
			this.lblForbeholderMixNo_value.AutoSize = true;
			this.lblForbeholderMixNo_value.Location = new System.Drawing.Point(421, 247);
			this.lblForbeholderMixNo_value.Name = "lblForbeholderMixNo_value";
			this.lblForbeholderMixNo_value.Size = new System.Drawing.Size(10, 16);
			this.lblForbeholderMixNo_value.TabIndex = 248;
			this.lblForbeholderMixNo_value.Text = "0";
			this.lblForbeholderMixNo_value.Visible = false;
			// 
			// lblFaerdigvaresiloNo
			// 
			this.lblFaerdigvaresiloNo.AutoSize = true;
			this.lblFaerdigvaresiloNo.Location = new System.Drawing.Point(847, 184);
			this.lblFaerdigvaresiloNo.Name = "lblFaerdigvaresiloNo";
			this.lblFaerdigvaresiloNo.Size = new System.Drawing.Size(42, 16);
			this.lblFaerdigvaresiloNo.TabIndex = 246;
			this.lblFaerdigvaresiloNo.Text = "Silo no.";
			this.lblFaerdigvaresiloNo.Visible = false;
			// 
			// lblHorisontalBlanderActualWeight
			// 
			this.lblHorisontalBlanderActualWeight.AutoSize = true;
			this.lblHorisontalBlanderActualWeight.Location = new System.Drawing.Point(325, 320);
			this.lblHorisontalBlanderActualWeight.Name = "lblHorisontalBlanderActualWeight";
			this.lblHorisontalBlanderActualWeight.Size = new System.Drawing.Size(39, 16);
			this.lblHorisontalBlanderActualWeight.TabIndex = 245;
			this.lblHorisontalBlanderActualWeight.Text = "Weight";
			this.lblHorisontalBlanderActualWeight.Visible = false;
			// 
			// lblHorisontalBlanderMixNo
			// 
			this.lblHorisontalBlanderMixNo.AutoSize = true;
			this.lblHorisontalBlanderMixNo.Location = new System.Drawing.Point(325, 300);
			this.lblHorisontalBlanderMixNo.Name = "lblHorisontalBlanderMixNo";
			this.lblHorisontalBlanderMixNo.Size = new System.Drawing.Size(41, 16);
			this.lblHorisontalBlanderMixNo.TabIndex = 243;
			this.lblHorisontalBlanderMixNo.Text = "Mix no.";
			this.lblHorisontalBlanderMixNo.Visible = false;
			// 
			// lblForbeholderActualWeight
			// 
			this.lblForbeholderActualWeight.AutoSize = true;
			this.lblForbeholderActualWeight.Location = new System.Drawing.Point(325, 266);
			this.lblForbeholderActualWeight.Name = "lblForbeholderActualWeight";
			this.lblForbeholderActualWeight.Size = new System.Drawing.Size(39, 16);
			this.lblForbeholderActualWeight.TabIndex = 242;
			this.lblForbeholderActualWeight.Text = "Weight";
			this.lblForbeholderActualWeight.Visible = false;
			// 
			// lblForbeholderMixNo
			// 
			this.lblForbeholderMixNo.AutoSize = true;
			this.lblForbeholderMixNo.Location = new System.Drawing.Point(325, 247);
			this.lblForbeholderMixNo.Name = "lblForbeholderMixNo";
			this.lblForbeholderMixNo.Size = new System.Drawing.Size(41, 16);
			this.lblForbeholderMixNo.TabIndex = 240;
			this.lblForbeholderMixNo.Text = "Mix no.";
			this.lblForbeholderMixNo.Visible = false;
			// 
			// lblTroughSetpointDual_value
			// 
			this.lblTroughSetpointDual_value.AutoSize = true;
			this.lblTroughSetpointDual_value.ForeColor = System.Drawing.Color.Black;
			this.lblTroughSetpointDual_value.Location = new System.Drawing.Point(944, 377);
			this.lblTroughSetpointDual_value.Name = "lblTroughSetpointDual_value";
			this.lblTroughSetpointDual_value.Size = new System.Drawing.Size(10, 16);
			this.lblTroughSetpointDual_value.TabIndex = 239;
			this.lblTroughSetpointDual_value.Text = "0";
			this.lblTroughSetpointDual_value.Visible = false;
			// 
			// lblTroughActualDual_value
			// 
			this.lblTroughActualDual_value.AutoSize = true;
			this.lblTroughActualDual_value.ForeColor = System.Drawing.Color.Black;
			this.lblTroughActualDual_value.Location = new System.Drawing.Point(944, 393);
			this.lblTroughActualDual_value.Name = "lblTroughActualDual_value";
			this.lblTroughActualDual_value.Size = new System.Drawing.Size(10, 16);
			this.lblTroughActualDual_value.TabIndex = 238;
			this.lblTroughActualDual_value.Text = "0";
			this.lblTroughActualDual_value.Visible = false;
			// 
			// lblTroughActualDual
			// 
			this.lblTroughActualDual.ForeColor = System.Drawing.Color.Black;
			this.lblTroughActualDual.Location = new System.Drawing.Point(873, 393);
			this.lblTroughActualDual.Name = "lblTroughActualDual";
			this.lblTroughActualDual.Size = new System.Drawing.Size(64, 16);
			this.lblTroughActualDual.TabIndex = 237;
			this.lblTroughActualDual.Text = "Actual";
			this.lblTroughActualDual.Visible = false;
			// 
			// lblTroughSetpointDual
			// 
			this.lblTroughSetpointDual.ForeColor = System.Drawing.Color.Black;
			this.lblTroughSetpointDual.Location = new System.Drawing.Point(873, 377);
			this.lblTroughSetpointDual.Name = "lblTroughSetpointDual";
			this.lblTroughSetpointDual.Size = new System.Drawing.Size(64, 16);
			this.lblTroughSetpointDual.TabIndex = 236;
			this.lblTroughSetpointDual.Text = "Setpoint";
			this.lblTroughSetpointDual.Visible = false;
			// 
			// lblScaleNoOnPlantOverview
			// 
			this.lblScaleNoOnPlantOverview.AutoSize = true;
			this.lblScaleNoOnPlantOverview.ForeColor = System.Drawing.Color.Black;
			this.lblScaleNoOnPlantOverview.Location = new System.Drawing.Point(320, 245);
			this.lblScaleNoOnPlantOverview.Name = "lblScaleNoOnPlantOverview";
			this.lblScaleNoOnPlantOverview.Size = new System.Drawing.Size(48, 16);
			this.lblScaleNoOnPlantOverview.TabIndex = 235;
			this.lblScaleNoOnPlantOverview.Text = "Scale no";
			this.lblScaleNoOnPlantOverview.Visible = false;
			// 
			// lblFeedDistribuationRateDual_value
			// 
			this.lblFeedDistribuationRateDual_value.AutoSize = true;
			this.lblFeedDistribuationRateDual_value.ForeColor = System.Drawing.Color.Black;
			this.lblFeedDistribuationRateDual_value.Location = new System.Drawing.Point(717, 423);
			this.lblFeedDistribuationRateDual_value.Name = "lblFeedDistribuationRateDual_value";
			this.lblFeedDistribuationRateDual_value.Size = new System.Drawing.Size(59, 16);
			this.lblFeedDistribuationRateDual_value.TabIndex = 234;
			this.lblFeedDistribuationRateDual_value.Text = "0,0 kg/sec.";
			this.lblFeedDistribuationRateDual_value.Visible = false;
			// 
			// lblFeedDistribuationRateDual
			// 
			this.lblFeedDistribuationRateDual.ForeColor = System.Drawing.Color.Black;
			this.lblFeedDistribuationRateDual.Location = new System.Drawing.Point(717, 407);
			this.lblFeedDistribuationRateDual.Name = "lblFeedDistribuationRateDual";
			this.lblFeedDistribuationRateDual.Size = new System.Drawing.Size(117, 16);
			this.lblFeedDistribuationRateDual.TabIndex = 233;
			this.lblFeedDistribuationRateDual.Text = "Feed distribution rate: ";
			this.lblFeedDistribuationRateDual.Visible = false;
			// 
			// lblFaerdigvareTimeLeft_value
			// 
			this.lblFaerdigvareTimeLeft_value.AutoSize = true;
			this.lblFaerdigvareTimeLeft_value.Location = new System.Drawing.Point(952, 256);
			this.lblFaerdigvareTimeLeft_value.Name = "lblFaerdigvareTimeLeft_value";
			this.lblFaerdigvareTimeLeft_value.Size = new System.Drawing.Size(10, 16);
			this.lblFaerdigvareTimeLeft_value.TabIndex = 257;
			this.lblFaerdigvareTimeLeft_value.Text = "0";
			this.lblFaerdigvareTimeLeft_value.Visible = false;
			// 
			// lblFaerdigvareTimeLeft
			// 
			this.lblFaerdigvareTimeLeft.AutoSize = true;
			this.lblFaerdigvareTimeLeft.Location = new System.Drawing.Point(848, 256);
			this.lblFaerdigvareTimeLeft.Name = "lblFaerdigvareTimeLeft";
			this.lblFaerdigvareTimeLeft.Size = new System.Drawing.Size(89, 16);
			this.lblFaerdigvareTimeLeft.TabIndex = 256;
			this.lblFaerdigvareTimeLeft.Text = "Transfer time left";
			this.lblFaerdigvareTimeLeft.Visible = false;
			// 
			// pnlPlant1Feedhopper
			// 
			this.pnlPlant1Feedhopper.Controls.Add(this.lblPlant1ReceiverNo_Value3);
			this.pnlPlant1Feedhopper.Controls.Add(this.lblPlant1ReceiverNo3);
			this.pnlPlant1Feedhopper.Controls.Add(this.lblPlant1Actual_Value3);
			this.pnlPlant1Feedhopper.Controls.Add(this.lblPlant1SetPoint_Value3);
			this.pnlPlant1Feedhopper.Controls.Add(this.lblPlant1MixSiloNo_Value3);
			this.pnlPlant1Feedhopper.Controls.Add(this.lblPlant1Actual3);
			this.pnlPlant1Feedhopper.Controls.Add(this.lblPlant1SetPoint3);
			this.pnlPlant1Feedhopper.Controls.Add(this.lblPlant1MixSiloNo3);
			this.pnlPlant1Feedhopper.Location = new System.Drawing.Point(208, 344);
			this.pnlPlant1Feedhopper.Name = "pnlPlant1Feedhopper";
			this.pnlPlant1Feedhopper.Size = new System.Drawing.Size(176, 72);
			this.pnlPlant1Feedhopper.TabIndex = 263;
			this.pnlPlant1Feedhopper.Visible = false;
			// 
			// lblPlant1ReceiverNo_Value3
			// 
			this.lblPlant1ReceiverNo_Value3.AutoSize = true;
			this.lblPlant1ReceiverNo_Value3.ForeColor = System.Drawing.Color.Black;
			this.lblPlant1ReceiverNo_Value3.Location = new System.Drawing.Point(112, 16);
			this.lblPlant1ReceiverNo_Value3.Name = "lblPlant1ReceiverNo_Value3";
			this.lblPlant1ReceiverNo_Value3.Size = new System.Drawing.Size(10, 16);
			this.lblPlant1ReceiverNo_Value3.TabIndex = 263;
			this.lblPlant1ReceiverNo_Value3.Text = "0";
			this.lblPlant1ReceiverNo_Value3.Visible = false;
			// 
			// lblPlant1ReceiverNo3
			// 
			this.lblPlant1ReceiverNo3.ForeColor = System.Drawing.Color.Black;
			this.lblPlant1ReceiverNo3.Location = new System.Drawing.Point(0, 16);
			this.lblPlant1ReceiverNo3.Name = "lblPlant1ReceiverNo3";
			this.lblPlant1ReceiverNo3.Size = new System.Drawing.Size(112, 16);
			this.lblPlant1ReceiverNo3.TabIndex = 262;
			this.lblPlant1ReceiverNo3.Text = "lblPlant1ReceiverNo3";
			this.lblPlant1ReceiverNo3.Visible = false;
			// 
			// lblPlant1Actual_Value3
			// 
			this.lblPlant1Actual_Value3.AutoSize = true;
			this.lblPlant1Actual_Value3.ForeColor = System.Drawing.Color.Black;
			this.lblPlant1Actual_Value3.Location = new System.Drawing.Point(112, 32);
			this.lblPlant1Actual_Value3.Name = "lblPlant1Actual_Value3";
			this.lblPlant1Actual_Value3.Size = new System.Drawing.Size(10, 16);
			this.lblPlant1Actual_Value3.TabIndex = 261;
			this.lblPlant1Actual_Value3.Text = "0";
			this.lblPlant1Actual_Value3.Visible = false;
			// 
			// lblPlant1SetPoint_Value3
			// 
			this.lblPlant1SetPoint_Value3.AutoSize = true;
			this.lblPlant1SetPoint_Value3.ForeColor = System.Drawing.Color.Black;
			this.lblPlant1SetPoint_Value3.Location = new System.Drawing.Point(112, 48);
			this.lblPlant1SetPoint_Value3.Name = "lblPlant1SetPoint_Value3";
			this.lblPlant1SetPoint_Value3.Size = new System.Drawing.Size(10, 16);
			this.lblPlant1SetPoint_Value3.TabIndex = 260;
			this.lblPlant1SetPoint_Value3.Text = "0";
			this.lblPlant1SetPoint_Value3.Visible = false;
			// 
			// lblPlant1MixSiloNo_Value3
			// 
			this.lblPlant1MixSiloNo_Value3.AutoSize = true;
			this.lblPlant1MixSiloNo_Value3.ForeColor = System.Drawing.Color.Black;
			this.lblPlant1MixSiloNo_Value3.Location = new System.Drawing.Point(112, 0);
			this.lblPlant1MixSiloNo_Value3.Name = "lblPlant1MixSiloNo_Value3";
			this.lblPlant1MixSiloNo_Value3.Size = new System.Drawing.Size(10, 16);
			this.lblPlant1MixSiloNo_Value3.TabIndex = 258;
			this.lblPlant1MixSiloNo_Value3.Text = "0";
			this.lblPlant1MixSiloNo_Value3.Visible = false;
			// 
			// lblPlant1Actual3
			// 
			this.lblPlant1Actual3.ForeColor = System.Drawing.Color.Black;
			this.lblPlant1Actual3.Location = new System.Drawing.Point(0, 32);
			this.lblPlant1Actual3.Name = "lblPlant1Actual3";
			this.lblPlant1Actual3.Size = new System.Drawing.Size(112, 16);
			this.lblPlant1Actual3.TabIndex = 257;
			this.lblPlant1Actual3.Text = "lblPlant1Actual3";
			this.lblPlant1Actual3.Visible = false;
			// 
			// lblPlant1SetPoint3
			// 
			this.lblPlant1SetPoint3.ForeColor = System.Drawing.Color.Black;
			this.lblPlant1SetPoint3.Location = new System.Drawing.Point(0, 48);
			this.lblPlant1SetPoint3.Name = "lblPlant1SetPoint3";
			this.lblPlant1SetPoint3.Size = new System.Drawing.Size(112, 16);
			this.lblPlant1SetPoint3.TabIndex = 256;
			this.lblPlant1SetPoint3.Text = "lblPlant1SetPoint3";
			this.lblPlant1SetPoint3.Visible = false;
			// 
			// lblPlant1MixSiloNo3
			// 
			this.lblPlant1MixSiloNo3.ForeColor = System.Drawing.Color.Black;
			this.lblPlant1MixSiloNo3.Location = new System.Drawing.Point(0, 0);
			this.lblPlant1MixSiloNo3.Name = "lblPlant1MixSiloNo3";
			this.lblPlant1MixSiloNo3.Size = new System.Drawing.Size(112, 16);
			this.lblPlant1MixSiloNo3.TabIndex = 254;
			this.lblPlant1MixSiloNo3.Text = "lblPlant1MixSiloNo3";
			this.lblPlant1MixSiloNo3.Visible = false;
			// 
			// lblPrimarySetpoint
			// 
			this.lblPrimarySetpoint.ForeColor = System.Drawing.Color.Black;
			this.lblPrimarySetpoint.Location = new System.Drawing.Point(280, 72);
			this.lblPrimarySetpoint.Name = "lblPrimarySetpoint";
			this.lblPrimarySetpoint.Size = new System.Drawing.Size(64, 16);
			this.lblPrimarySetpoint.TabIndex = 270;
			this.lblPrimarySetpoint.Text = "Setpoint";
			this.lblPrimarySetpoint.Visible = false;
			// 
			// menuItem1
			// 
			this.menuItem1.Cursor = System.Windows.Forms.Cursors.Default;
			this.menuItem1.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
			this.menuItem1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.menuItem1.Key = "miBackgroundRefillParams";
			this.menuItem1.Tag = "P_backgroundrefillparams";
			this.menuItem1.Text = "BackgroundRefillParams";

			// 
			// gridVentilation
			// 
			this.gridVentilation._AllowColumnnOrder = true;
			this.gridVentilation._AllowColumnnSort = true;
			this.gridVentilation._AllowColumnResize = true;
			this.gridVentilation._InsertRowVisible = false;
			this.gridVentilation._MayDeleteRow = true;
			this.gridVentilation._RowHeight = 16;
			this.gridVentilation._SetGridBackColor = System.Drawing.SystemColors.Window;
			this.gridVentilation._SetGridFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.gridVentilation._SetGridForeColor = System.Drawing.SystemColors.WindowText;
			this.gridVentilation._SetGridHeight = 100;
			this.gridVentilation._SetGridLeft = 0;
			this.gridVentilation._SetGridReadOnly = false;
			this.gridVentilation._SetGridTop = 0;
			this.gridVentilation._SetGridVisible = true;
			this.gridVentilation._SetGridWidth = 200;
			this.gridVentilation._SetGridWordWrap = true;
			this.gridVentilation._SetRowMaxHeight = -1;
			this.gridVentilation._SetRowMinHeight = 0;
			this.gridVentilation._ShowColumnRowGroupBox = false;
			this.gridVentilation._ShowContextmenu = true;
			this.gridVentilation._ShowLogControls = false;
			this.gridVentilation.BackColor = System.Drawing.Color.WhiteSmoke;
			this.gridVentilation.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridVentilation.HorizontalColumnFieldName = "";
			this.gridVentilation.Location = new System.Drawing.Point(0, 0);
			this.gridVentilation.Name = "gridVentilation";
			this.gridVentilation.ScroolGridToLeftWhenLostFocus = false;
			this.gridVentilation.Size = new System.Drawing.Size(200, 100);
			this.gridVentilation.TabIndex = 1;
			this.gridVentilation.Tag = "";

			// 
			// StartForm
			// 
			this.AutoScale = false;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(1002, 724);
			this.Controls.Add(this.pnlPlantOverview);
			this.Controls.Add(this.lblMix_value);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.smartToolBar1);
			this.Controls.Add(this.mainMenu);
			this.Controls.Add(this.pictureBoxPlantOverview);
			this.Controls.Add(this.pictureBox1);
			this.ForeColor = System.Drawing.Color.Black;
			this.HelpButton = true;
			this.helpProvider.SetHelpKeyword(this, "");
			this.helpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.helpProvider.SetHelpString(this, "");
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.IsMdiContainer = true;
			this.KeyPreview = true;
			this.MinimumSize = new System.Drawing.Size(800, 600);
			this.Name = "StartForm";
			this.helpProvider.SetShowHelp(this, true);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "ObdeNix";
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.StartForm_MouseDown);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.StartForm_Closing);
			this.Load += new System.EventHandler(this.StartForm_Load);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.StartForm_MouseUp);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.StartForm_KeyUp);
			this.VisibleChanged += new System.EventHandler(this.StartForm_VisibleChanged_1);
			((System.ComponentModel.ISupportInitialize)(this.mainMenu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.smartToolBar1)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.gbVentilationSelect.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.timerPaintScale)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.timerAlarmIcon)).EndInit();
			this.pnlPlantOverview.ResumeLayout(false);
			this.pnlPlant2ReturnOutlet.ResumeLayout(false);
			this.pnlPlant2Feedhopper.ResumeLayout(false);
			this.pnlPlant1ReturnOutlet.ResumeLayout(false);
			this.pnlPlant2Receiver.ResumeLayout(false);
			this.pnlPlant1Receiver.ResumeLayout(false);
			this.pnlPlant1Feedhopper.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
