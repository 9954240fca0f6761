using System;

namespace Lanrarex.Ixvario.UI.Data
{
    /// <summary>
    /// This is the CC for the scales
    /// </summary>
    public partial class ScalesCC : SuperCC
    {
        #region Windows.Forms.CC generated code

        private void InitializeComponentPart3()
        {
            // NOTE: The following code is required by the Windows.Forms Designer
            // It can be modified using the Windows.Forms Designer.  
            // Do not modify it using the code editor.

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScalesCC));
            Janus.Windows.GridEX.GridEXLayout cbScaleNo_Mill_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();

            this.lblSec15.Location = new System.Drawing.Point(696, 96);
            this.lblSec15.Name = "lblSec15";
            this.lblSec15.Size = new System.Drawing.Size(27, 13);
            this.lblSec15.TabIndex = 73;
            this.lblSec15.Text = "sec.";
            // 
            // lblKg11
            // 
            this.lblKg11.AutoSize = true;
            this.lblKg11.Location = new System.Drawing.Point(280, 96);
            this.lblKg11.Name = "lblKg11";
            this.lblKg11.Size = new System.Drawing.Size(22, 13);
            this.lblKg11.TabIndex = 78;
            this.lblKg11.Text = "kg.";
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.advTextBox4);
            this.groupBox3.Controls.Add(this.advTextBox5);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.advTextBox6);
            this.groupBox3.Controls.Add(this.checkBox1);
            this.groupBox3.Controls.Add(this.advTextBox7);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Controls.Add(this.advTextBox8);
            this.groupBox3.Controls.Add(this.label13);
            this.groupBox3.Controls.Add(this.checkBox2);
            this.groupBox3.Controls.Add(this.advTextBox9);
            this.groupBox3.Controls.Add(this.label14);
            this.groupBox3.Controls.Add(this.advTextBox10);
            this.groupBox3.Controls.Add(this.label15);
            this.groupBox3.Controls.Add(this.advTextBox11);
            this.groupBox3.Controls.Add(this.label16);
            this.groupBox3.Controls.Add(this.label17);
            this.groupBox3.Controls.Add(this.label18);
            this.groupBox3.Controls.Add(this.label19);
            this.groupBox3.Controls.Add(this.label20);
            this.groupBox3.Controls.Add(this.advTextBox12);
            this.groupBox3.Controls.Add(this.advTextBox13);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox3.Location = new System.Drawing.Point(0, 0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(832, 376);
            this.groupBox3.TabIndex = 13;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Control quantity";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(280, 52);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(22, 13);
            this.label6.TabIndex = 79;
            this.label6.Text = "kg.";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(280, 26);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(22, 13);
            this.label7.TabIndex = 78;
            this.label7.Text = "kg.";
            // 
            // advTextBox4
            // 
            this.advTextBox4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.advTextBox4.Location = new System.Drawing.Point(208, 48);
            this.advTextBox4.MaxLength = 4;
            this.advTextBox4.Name = "advTextBox4";
            this.advTextBox4.Size = new System.Drawing.Size(64, 20);
            this.advTextBox4.TabIndex = 1;
            this.advTextBox4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

            // 
            // advTextBox5
            // 
            this.advTextBox5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.advTextBox5.Location = new System.Drawing.Point(208, 24);
            this.advTextBox5.MaxLength = 5;
            this.advTextBox5.Name = "advTextBox5";
            this.advTextBox5.Size = new System.Drawing.Size(64, 20);
            this.advTextBox5.TabIndex = 0;
            this.advTextBox5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(16, 48);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(83, 13);
            this.label8.TabIndex = 77;
            this.label8.Text = "Minimum in tank";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(16, 24);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(86, 13);
            this.label9.TabIndex = 76;
            this.label9.Text = "Maximum in tank";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(280, 122);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(27, 13);
            this.label10.TabIndex = 73;
            this.label10.Text = "sek.";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(16, 120);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(147, 13);
            this.label11.TabIndex = 72;
            this.label11.Text = "Tank post transfer pause time";
            // 
            // advTextBox6
            // 
            this.advTextBox6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.advTextBox6.Location = new System.Drawing.Point(208, 120);
            this.advTextBox6.MaxLength = 2;
            this.advTextBox6.Name = "advTextBox6";
            this.advTextBox6.Size = new System.Drawing.Size(64, 20);
            this.advTextBox6.TabIndex = 4;
            this.advTextBox6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

            // 
            // checkBox1
            // 
            this.checkBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox1.Location = new System.Drawing.Point(432, 104);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(288, 24);
            this.checkBox1.TabIndex = 5;
            this.checkBox1.Text = "With load cell";
            // 
            // advTextBox7
            // 
            this.advTextBox7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.advTextBox7.Location = new System.Drawing.Point(208, 96);
            this.advTextBox7.MaxLength = 1;
            this.advTextBox7.Name = "advTextBox7";
            this.advTextBox7.Size = new System.Drawing.Size(64, 20);
            this.advTextBox7.TabIndex = 3;
            this.advTextBox7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(16, 96);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(104, 13);
            this.label12.TabIndex = 43;
            this.label12.Text = "Mill tank empty at kg";
            // 
            // advTextBox8
            // 
            this.advTextBox8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.advTextBox8.Location = new System.Drawing.Point(208, 72);
            this.advTextBox8.MaxLength = 2;
            this.advTextBox8.Name = "advTextBox8";
            this.advTextBox8.Size = new System.Drawing.Size(64, 20);
            this.advTextBox8.TabIndex = 2;
            this.advTextBox8.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(16, 72);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(46, 13);
            this.label13.TabIndex = 41;
            this.label13.Text = "Outlet id";
            // 
            // checkBox2
            // 
            this.checkBox2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox2.Location = new System.Drawing.Point(432, 128);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(288, 24);
            this.checkBox2.TabIndex = 6;
            this.checkBox2.Text = "Alarm for afterflow --> intake quantities";
            // 
            // advTextBox9
            // 
            this.advTextBox9.Cursor = System.Windows.Forms.Cursors.No;
            this.advTextBox9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.advTextBox9.Location = new System.Drawing.Point(208, 168);
            this.advTextBox9.MaxLength = 9;
            this.advTextBox9.Name = "advTextBox9";
            this.advTextBox9.ReadOnly = true;
            this.advTextBox9.Size = new System.Drawing.Size(64, 20);
            this.advTextBox9.TabIndex = 38;
            this.advTextBox9.TabStop = false;
            this.advTextBox9.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(16, 168);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(53, 13);
            this.label14.TabIndex = 37;
            this.label14.Text = "Batch no.";
            // 
            // advTextBox10
            // 
            this.advTextBox10.Cursor = System.Windows.Forms.Cursors.No;
            this.advTextBox10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.advTextBox10.Location = new System.Drawing.Point(208, 144);
            this.advTextBox10.MaxLength = 9;
            this.advTextBox10.Name = "advTextBox10";
            this.advTextBox10.ReadOnly = true;
            this.advTextBox10.Size = new System.Drawing.Size(64, 20);
            this.advTextBox10.TabIndex = 36;
            this.advTextBox10.TabStop = false;
            this.advTextBox10.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(16, 144);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(41, 13);
            this.label15.TabIndex = 35;
            this.label15.Text = "Mix no.";
            // 
            // advTextBox11
            // 
            this.advTextBox11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.advTextBox11.Location = new System.Drawing.Point(624, 24);
            this.advTextBox11.MaxLength = 5;
            this.advTextBox11.Name = "advTextBox11";
            this.advTextBox11.Size = new System.Drawing.Size(64, 20);
            this.advTextBox11.TabIndex = 0;
            this.advTextBox11.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(432, 48);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(62, 13);
            this.label16.TabIndex = 77;
            this.label16.Text = "Max in tank";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(696, 24);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(22, 13);
            this.label17.TabIndex = 78;
            this.label17.Text = "kg.";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new System.Drawing.Point(432, 24);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(83, 13);
            this.label18.TabIndex = 76;
            this.label18.Text = "Maximum intake";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(432, 72);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(89, 13);
            this.label19.TabIndex = 41;
            this.label19.Text = "Max empting time";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(696, 48);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(22, 13);
            this.label20.TabIndex = 79;
            this.label20.Text = "kg.";
            // 
            // advTextBox12
            // 
            this.advTextBox12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.advTextBox12.Location = new System.Drawing.Point(624, 72);
            this.advTextBox12.MaxLength = 2;
            this.advTextBox12.Name = "advTextBox12";
            this.advTextBox12.Size = new System.Drawing.Size(64, 20);
            this.advTextBox12.TabIndex = 2;
            this.advTextBox12.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

            // 
            // advTextBox13
            // 
            this.advTextBox13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.advTextBox13.Location = new System.Drawing.Point(624, 48);
            this.advTextBox13.MaxLength = 4;
            this.advTextBox13.Name = "advTextBox13";
            this.advTextBox13.Size = new System.Drawing.Size(64, 20);
            this.advTextBox13.TabIndex = 1;
            this.advTextBox13.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.groupBox1);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(160, 376);
            this.panel6.TabIndex = 62;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.groupBox1.Controls.Add(this.cbScaleNo_Mill);
            this.groupBox1.Controls.Add(this.btnMillAuto);
            this.groupBox1.Controls.Add(this.btnMillManuel);
            this.groupBox1.Controls.Add(this.btnMillStop);
            this.groupBox1.Controls.Add(this.txtMillOperationMode);
            this.groupBox1.Controls.Add(this.txtName_Mill);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(160, 376);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Runningmode";
            // 
            // cbScaleNo_Mill
            // 
            this.cbScaleNo_Mill.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            cbScaleNo_Mill_DesignTimeLayout.LayoutString = resources.GetString("cbScaleNo_Mill_DesignTimeLayout.LayoutString");
            this.cbScaleNo_Mill.DesignTimeLayout = cbScaleNo_Mill_DesignTimeLayout;
            this.cbScaleNo_Mill.Location = new System.Drawing.Point(16, 190);
            this.cbScaleNo_Mill.Name = "cbScaleNo_Mill";
            this.cbScaleNo_Mill.SelectedIndex = -1;
            this.cbScaleNo_Mill.SelectedItem = null;
            this.cbScaleNo_Mill.Size = new System.Drawing.Size(128, 20);
            this.cbScaleNo_Mill.TabIndex = 3;
            this.cbScaleNo_Mill.TextChanged += new System.EventHandler(this.cbScaleNo_TextChanged);
            // 
            // btnMillAuto
            // 
            this.btnMillAuto.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnMillAuto.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnMillAuto.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMillAuto.Location = new System.Drawing.Point(24, 144);
            this.btnMillAuto.Name = "btnMillAuto";
            this.btnMillAuto.Size = new System.Drawing.Size(106, 23);
            this.btnMillAuto.TabIndex = 2;
            this.btnMillAuto.Text = "Auto";
            this.btnMillAuto.UseVisualStyleBackColor = false;
            this.btnMillAuto.Click += new System.EventHandler(this.btnAuto_Click);
            // 
            // btnMillManuel
            // 
            this.btnMillManuel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnMillManuel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnMillManuel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMillManuel.Location = new System.Drawing.Point(24, 104);
            this.btnMillManuel.Name = "btnMillManuel";
            this.btnMillManuel.Size = new System.Drawing.Size(106, 23);
            this.btnMillManuel.TabIndex = 1;
            this.btnMillManuel.Text = "Manual";
            this.btnMillManuel.UseVisualStyleBackColor = false;
            this.btnMillManuel.Click += new System.EventHandler(this.btnManual_Click);
            // 
            // btnMillStop
            // 
            this.btnMillStop.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnMillStop.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnMillStop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMillStop.Location = new System.Drawing.Point(24, 64);
            this.btnMillStop.Name = "btnMillStop";
            this.btnMillStop.Size = new System.Drawing.Size(106, 23);
            this.btnMillStop.TabIndex = 0;
            this.btnMillStop.Text = "Stop";
            this.btnMillStop.UseVisualStyleBackColor = false;
            this.btnMillStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // txtMillOperationMode
            // 
            this.txtMillOperationMode.Cursor = System.Windows.Forms.Cursors.No;
            this.txtMillOperationMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMillOperationMode.Location = new System.Drawing.Point(24, 32);
            this.txtMillOperationMode.Name = "txtMillOperationMode";
            this.txtMillOperationMode.ReadOnly = true;
            this.txtMillOperationMode.Size = new System.Drawing.Size(105, 20);
            this.txtMillOperationMode.TabIndex = 2;
            this.txtMillOperationMode.TabStop = false;
            this.txtMillOperationMode.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            // 
            // txtName_Mill
            // 
            this.txtName_Mill.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtName_Mill.Location = new System.Drawing.Point(8, 280);
            this.txtName_Mill.Name = "txtName_Mill";
            this.txtName_Mill.Size = new System.Drawing.Size(144, 20);
            this.txtName_Mill.TabIndex = 2;
            this.txtName_Mill.TextChanged += new System.EventHandler(this.txtMaximumTank_TextChanged);
            this.txtName_Mill.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMaximumTank_KeyUp);
            this.txtName_Mill.Validating += new System.ComponentModel.CancelEventHandler(this.txtMaximumTank_Validating);

            // 
            // pnlLiquidMineralsTop1
            // 
            this.pnlLiquidMineralsTop1.Controls.Add(this.panel13);
            this.pnlLiquidMineralsTop1.Controls.Add(this.panel11);
            this.pnlLiquidMineralsTop1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlLiquidMineralsTop1.Location = new System.Drawing.Point(0, 488);
            this.pnlLiquidMineralsTop1.Name = "pnlLiquidMineralsTop1";
            this.pnlLiquidMineralsTop1.Size = new System.Drawing.Size(992, 208);
            this.pnlLiquidMineralsTop1.TabIndex = 25;
            // 
            // panel13
            // 
            this.panel13.Controls.Add(this.gbLMControlQuantity);
            this.panel13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel13.Location = new System.Drawing.Point(160, 0);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(832, 208);
            this.panel13.TabIndex = 62;
            // 
            // gbLMControlQuantity
            // 
            this.gbLMControlQuantity.BackColor = System.Drawing.Color.WhiteSmoke;
            this.gbLMControlQuantity.Controls.Add(this.lblGram2);
            this.gbLMControlQuantity.Controls.Add(this.txtLMMaxInTank);
            this.gbLMControlQuantity.Controls.Add(this.lblMaxInTank);
            this.gbLMControlQuantity.Controls.Add(this.lblKiloGramSec2);
            this.gbLMControlQuantity.Controls.Add(this.lblKiloGramSec1);
            this.gbLMControlQuantity.Controls.Add(this.lblSec12);
            this.gbLMControlQuantity.Controls.Add(this.lblSec11);
            this.gbLMControlQuantity.Controls.Add(this.lblSec10);
            this.gbLMControlQuantity.Controls.Add(this.lblSec9);
            this.gbLMControlQuantity.Controls.Add(this.lblSec8);
            this.gbLMControlQuantity.Controls.Add(this.lblSec7);
            this.gbLMControlQuantity.Controls.Add(this.lblSec6);
            this.gbLMControlQuantity.Controls.Add(this.lblGram3);
            this.gbLMControlQuantity.Controls.Add(this.lblGram1);
            this.gbLMControlQuantity.Controls.Add(this.txtLMMaxIndicationTime);
            this.gbLMControlQuantity.Controls.Add(this.txtLMMaxIntake);
            this.gbLMControlQuantity.Controls.Add(this.lblMaxIntake);
            this.gbLMControlQuantity.Controls.Add(this.txtLMMaxInScale);
            this.gbLMControlQuantity.Controls.Add(this.lblTankRinseFlowRateGPerSec);
            this.gbLMControlQuantity.Controls.Add(this.lblScaleRinseFlowRateGPerSec);
            this.gbLMControlQuantity.Controls.Add(this.lblTankPostTransferPauseTime);
            this.gbLMControlQuantity.Controls.Add(this.lblScalePostTransferPauseTime);
            this.gbLMControlQuantity.Controls.Add(this.txtLMTankRinseFlowRateGPerSec);
            this.gbLMControlQuantity.Controls.Add(this.txtLMScaleRinseFlowRateGPerSec);
            this.gbLMControlQuantity.Controls.Add(this.lblMaxInScale);
            this.gbLMControlQuantity.Controls.Add(this.txtLMTankPostTransferPauseTime);
            this.gbLMControlQuantity.Controls.Add(this.txtLMScalePostTransferPauseTime);
            this.gbLMControlQuantity.Controls.Add(this.txtLMTankPostRinseTime);
            this.gbLMControlQuantity.Controls.Add(this.lblTankPostRinseTime);
            this.gbLMControlQuantity.Controls.Add(this.txtLMTankPreRinseTime);
            this.gbLMControlQuantity.Controls.Add(this.lblTankPreRinseTime);
            this.gbLMControlQuantity.Controls.Add(this.lblScalePostRinseTime);
            this.gbLMControlQuantity.Controls.Add(this.lblScalePreRinseTime);
            this.gbLMControlQuantity.Controls.Add(this.lblMaxIndicationTime);
            this.gbLMControlQuantity.Controls.Add(this.txtLMScalePostRinseTime);
            this.gbLMControlQuantity.Controls.Add(this.txtLMScalePreRinseTime);
            this.gbLMControlQuantity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbLMControlQuantity.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbLMControlQuantity.Location = new System.Drawing.Point(0, 0);
            this.gbLMControlQuantity.Name = "gbLMControlQuantity";
            this.gbLMControlQuantity.Size = new System.Drawing.Size(832, 208);
            this.gbLMControlQuantity.TabIndex = 0;
            this.gbLMControlQuantity.TabStop = false;
            this.gbLMControlQuantity.Text = "Control quantity";
            // 
            // lblGram2
            // 
            this.lblGram2.AutoSize = true;
            this.lblGram2.Location = new System.Drawing.Point(312, 47);
            this.lblGram2.Name = "lblGram2";
            this.lblGram2.Size = new System.Drawing.Size(16, 13);
            this.lblGram2.TabIndex = 75;
            this.lblGram2.Text = "g.";
            // 
            // txtLMMaxInTank
            // 
            this.txtLMMaxInTank.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLMMaxInTank.Location = new System.Drawing.Point(240, 45);
            this.txtLMMaxInTank.MaxLength = 5;
            this.txtLMMaxInTank.Name = "txtLMMaxInTank";
            this.txtLMMaxInTank.Size = new System.Drawing.Size(64, 20);
            this.txtLMMaxInTank.TabIndex = 26;
            this.txtLMMaxInTank.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtLMMaxInTank.TextChanged += new System.EventHandler(this.txtMaximumTank_TextChanged);
            this.txtLMMaxInTank.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaximumTank_KeyPress);
            this.txtLMMaxInTank.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMaximumTank_KeyUp);
            this.txtLMMaxInTank.Validating += new System.ComponentModel.CancelEventHandler(this.txtMaximumTank_Validating);

            // 
            // lblMaxInTank
            // 
            this.lblMaxInTank.AutoSize = true;
            this.lblMaxInTank.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMaxInTank.Location = new System.Drawing.Point(16, 45);
            this.lblMaxInTank.Name = "lblMaxInTank";
            this.lblMaxInTank.Size = new System.Drawing.Size(62, 13);
            this.lblMaxInTank.TabIndex = 74;
            this.lblMaxInTank.Text = "Max in tank";
            // 
            // lblKiloGramSec2
            // 
            this.lblKiloGramSec2.AutoSize = true;
            this.lblKiloGramSec2.Location = new System.Drawing.Point(728, 141);
            this.lblKiloGramSec2.Name = "lblKiloGramSec2";
            this.lblKiloGramSec2.Size = new System.Drawing.Size(35, 13);
            this.lblKiloGramSec2.TabIndex = 72;
            this.lblKiloGramSec2.Text = "g/sec";
            // 
            // lblKiloGramSec1
            // 
            this.lblKiloGramSec1.AutoSize = true;
            this.lblKiloGramSec1.Location = new System.Drawing.Point(728, 117);
            this.lblKiloGramSec1.Name = "lblKiloGramSec1";
            this.lblKiloGramSec1.Size = new System.Drawing.Size(35, 13);
            this.lblKiloGramSec1.TabIndex = 71;
            this.lblKiloGramSec1.Text = "g/sec";
            // 
            // lblSec12
            // 
            this.lblSec12.AutoSize = true;
            this.lblSec12.Location = new System.Drawing.Point(728, 93);
            this.lblSec12.Name = "lblSec12";
            this.lblSec12.Size = new System.Drawing.Size(27, 13);
            this.lblSec12.TabIndex = 70;
            this.lblSec12.Text = "sek.";
            // 
            // lblSec11
            // 
            this.lblSec11.AutoSize = true;
            this.lblSec11.Location = new System.Drawing.Point(728, 69);
            this.lblSec11.Name = "lblSec11";
            this.lblSec11.Size = new System.Drawing.Size(27, 13);
            this.lblSec11.TabIndex = 69;
            this.lblSec11.Text = "sek.";
            // 
            // lblSec10
            // 
            this.lblSec10.AutoSize = true;
            this.lblSec10.Location = new System.Drawing.Point(728, 45);
            this.lblSec10.Name = "lblSec10";
            this.lblSec10.Size = new System.Drawing.Size(27, 13);
            this.lblSec10.TabIndex = 68;
            this.lblSec10.Text = "sek.";
            // 
            // lblSec9
            // 
            this.lblSec9.AutoSize = true;
            this.lblSec9.Location = new System.Drawing.Point(728, 21);
            this.lblSec9.Name = "lblSec9";
            this.lblSec9.Size = new System.Drawing.Size(27, 13);
            this.lblSec9.TabIndex = 67;
            this.lblSec9.Text = "sek.";
            // 
            // lblSec8
            // 
            this.lblSec8.AutoSize = true;
            this.lblSec8.Location = new System.Drawing.Point(312, 145);
            this.lblSec8.Name = "lblSec8";
            this.lblSec8.Size = new System.Drawing.Size(27, 13);
            this.lblSec8.TabIndex = 66;
            this.lblSec8.Text = "sek.";
            // 
            // lblSec7
            // 
            this.lblSec7.AutoSize = true;
            this.lblSec7.Location = new System.Drawing.Point(312, 121);
            this.lblSec7.Name = "lblSec7";
            this.lblSec7.Size = new System.Drawing.Size(27, 13);
            this.lblSec7.TabIndex = 65;
            this.lblSec7.Text = "sek.";
            // 
            // lblSec6
            // 
            this.lblSec6.AutoSize = true;
            this.lblSec6.Location = new System.Drawing.Point(312, 97);
            this.lblSec6.Name = "lblSec6";
            this.lblSec6.Size = new System.Drawing.Size(27, 13);
            this.lblSec6.TabIndex = 64;
            this.lblSec6.Text = "sek.";
            // 
            // lblGram3
            // 
            this.lblGram3.AutoSize = true;
            this.lblGram3.Location = new System.Drawing.Point(313, 72);
            this.lblGram3.Name = "lblGram3";
            this.lblGram3.Size = new System.Drawing.Size(16, 13);
            this.lblGram3.TabIndex = 62;
            this.lblGram3.Text = "g.";
            // 
            // lblGram1
            // 
            this.lblGram1.AutoSize = true;
            this.lblGram1.Location = new System.Drawing.Point(312, 22);
            this.lblGram1.Name = "lblGram1";
            this.lblGram1.Size = new System.Drawing.Size(16, 13);
            this.lblGram1.TabIndex = 61;
            this.lblGram1.Text = "g.";
            // 
            // txtLMMaxIndicationTime
            // 
            this.txtLMMaxIndicationTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLMMaxIndicationTime.Location = new System.Drawing.Point(240, 93);
            this.txtLMMaxIndicationTime.MaxLength = 3;
            this.txtLMMaxIndicationTime.Name = "txtLMMaxIndicationTime";
            this.txtLMMaxIndicationTime.Size = new System.Drawing.Size(64, 20);
            this.txtLMMaxIndicationTime.TabIndex = 28;
            this.txtLMMaxIndicationTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtLMMaxIndicationTime.TextChanged += new System.EventHandler(this.txtMaximumTank_TextChanged);
            this.txtLMMaxIndicationTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaximumTank_KeyPress);
            this.txtLMMaxIndicationTime.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMaximumTank_KeyUp);
            this.txtLMMaxIndicationTime.Validating += new System.ComponentModel.CancelEventHandler(this.txtMaximumTank_Validating);

            // 
            // txtLMMaxIntake
            // 
            this.txtLMMaxIntake.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLMMaxIntake.Location = new System.Drawing.Point(240, 69);
            this.txtLMMaxIntake.MaxLength = 5;
            this.txtLMMaxIntake.Name = "txtLMMaxIntake";
            this.txtLMMaxIntake.Size = new System.Drawing.Size(64, 20);
            this.txtLMMaxIntake.TabIndex = 27;
            this.txtLMMaxIntake.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtLMMaxIntake.TextChanged += new System.EventHandler(this.txtMaximumTank_TextChanged);
            this.txtLMMaxIntake.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaximumTank_KeyPress);
            this.txtLMMaxIntake.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMaximumTank_KeyUp);
            this.txtLMMaxIntake.Validating += new System.ComponentModel.CancelEventHandler(this.txtMaximumTank_Validating);

            // 
            // lblMaxIntake
            // 
            this.lblMaxIntake.AutoSize = true;
            this.lblMaxIntake.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMaxIntake.Location = new System.Drawing.Point(16, 69);
            this.lblMaxIntake.Name = "lblMaxIntake";
            this.lblMaxIntake.Size = new System.Drawing.Size(59, 13);
            this.lblMaxIntake.TabIndex = 29;
            this.lblMaxIntake.Text = "Max intake";
            // 
            // txtLMMaxInScale
            // 
            this.txtLMMaxInScale.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLMMaxInScale.Location = new System.Drawing.Point(240, 21);
            this.txtLMMaxInScale.MaxLength = 5;
            this.txtLMMaxInScale.Name = "txtLMMaxInScale";
            this.txtLMMaxInScale.Size = new System.Drawing.Size(64, 20);
            this.txtLMMaxInScale.TabIndex = 25;
            this.txtLMMaxInScale.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtLMMaxInScale.TextChanged += new System.EventHandler(this.txtMaximumTank_TextChanged);
            this.txtLMMaxInScale.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaximumTank_KeyPress);
            this.txtLMMaxInScale.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMaximumTank_KeyUp);
            this.txtLMMaxInScale.Validating += new System.ComponentModel.CancelEventHandler(this.txtMaximumTank_Validating);

            // 
            // lblTankRinseFlowRateGPerSec
            // 
            this.lblTankRinseFlowRateGPerSec.AutoSize = true;
            this.lblTankRinseFlowRateGPerSec.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTankRinseFlowRateGPerSec.Location = new System.Drawing.Point(392, 141);
            this.lblTankRinseFlowRateGPerSec.Name = "lblTankRinseFlowRateGPerSec";
            this.lblTankRinseFlowRateGPerSec.Size = new System.Drawing.Size(141, 13);
            this.lblTankRinseFlowRateGPerSec.TabIndex = 60;
            this.lblTankRinseFlowRateGPerSec.Text = "Tank rinse  flow rate per sec";
            // 
            // lblScaleRinseFlowRateGPerSec
            // 
            this.lblScaleRinseFlowRateGPerSec.AutoSize = true;
            this.lblScaleRinseFlowRateGPerSec.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblScaleRinseFlowRateGPerSec.Location = new System.Drawing.Point(392, 117);
            this.lblScaleRinseFlowRateGPerSec.Name = "lblScaleRinseFlowRateGPerSec";
            this.lblScaleRinseFlowRateGPerSec.Size = new System.Drawing.Size(140, 13);
            this.lblScaleRinseFlowRateGPerSec.TabIndex = 59;
            this.lblScaleRinseFlowRateGPerSec.Text = "Scale rinse flow rate per sec";
            // 
            // lblTankPostTransferPauseTime
            // 
            this.lblTankPostTransferPauseTime.AutoSize = true;
            this.lblTankPostTransferPauseTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTankPostTransferPauseTime.Location = new System.Drawing.Point(392, 93);
            this.lblTankPostTransferPauseTime.Name = "lblTankPostTransferPauseTime";
            this.lblTankPostTransferPauseTime.Size = new System.Drawing.Size(147, 13);
            this.lblTankPostTransferPauseTime.TabIndex = 58;
            this.lblTankPostTransferPauseTime.Text = "Tank post transfer pause time";
            // 
            // lblScalePostTransferPauseTime
            // 
            this.lblScalePostTransferPauseTime.AutoSize = true;
            this.lblScalePostTransferPauseTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblScalePostTransferPauseTime.Location = new System.Drawing.Point(392, 69);
            this.lblScalePostTransferPauseTime.Name = "lblScalePostTransferPauseTime";
            this.lblScalePostTransferPauseTime.Size = new System.Drawing.Size(149, 13);
            this.lblScalePostTransferPauseTime.TabIndex = 57;
            this.lblScalePostTransferPauseTime.Text = "Scale post transfer pause time";
            // 
            // txtLMTankRinseFlowRateGPerSec
            // 
            this.txtLMTankRinseFlowRateGPerSec.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLMTankRinseFlowRateGPerSec.Location = new System.Drawing.Point(648, 141);
            this.txtLMTankRinseFlowRateGPerSec.MaxLength = 4;
            this.txtLMTankRinseFlowRateGPerSec.Name = "txtLMTankRinseFlowRateGPerSec";
            this.txtLMTankRinseFlowRateGPerSec.Size = new System.Drawing.Size(64, 20);
            this.txtLMTankRinseFlowRateGPerSec.TabIndex = 37;
            this.txtLMTankRinseFlowRateGPerSec.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtLMTankRinseFlowRateGPerSec.TextChanged += new System.EventHandler(this.txtMaximumTank_TextChanged);
            this.txtLMTankRinseFlowRateGPerSec.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaximumTank_KeyPress);
            this.txtLMTankRinseFlowRateGPerSec.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMaximumTank_KeyUp);
            this.txtLMTankRinseFlowRateGPerSec.Validating += new System.ComponentModel.CancelEventHandler(this.txtMaximumTank_Validating);

            // 
            // txtLMScaleRinseFlowRateGPerSec
            // 
            this.txtLMScaleRinseFlowRateGPerSec.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLMScaleRinseFlowRateGPerSec.Location = new System.Drawing.Point(648, 117);
            this.txtLMScaleRinseFlowRateGPerSec.MaxLength = 4;
            this.txtLMScaleRinseFlowRateGPerSec.Name = "txtLMScaleRinseFlowRateGPerSec";
            this.txtLMScaleRinseFlowRateGPerSec.Size = new System.Drawing.Size(64, 20);
            this.txtLMScaleRinseFlowRateGPerSec.TabIndex = 36;
            this.txtLMScaleRinseFlowRateGPerSec.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtLMScaleRinseFlowRateGPerSec.TextChanged += new System.EventHandler(this.txtMaximumTank_TextChanged);
            this.txtLMScaleRinseFlowRateGPerSec.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaximumTank_KeyPress);
            this.txtLMScaleRinseFlowRateGPerSec.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMaximumTank_KeyUp);
            this.txtLMScaleRinseFlowRateGPerSec.Validating += new System.ComponentModel.CancelEventHandler(this.txtMaximumTank_Validating);

            // 
            // lblMaxInScale
            // 
            this.lblMaxInScale.AutoSize = true;
            this.lblMaxInScale.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMaxInScale.Location = new System.Drawing.Point(16, 21);
            this.lblMaxInScale.Name = "lblMaxInScale";
            this.lblMaxInScale.Size = new System.Drawing.Size(66, 13);
            this.lblMaxInScale.TabIndex = 26;
            this.lblMaxInScale.Text = "Max in scale";
            // 
            // txtLMTankPostTransferPauseTime
            // 
            this.txtLMTankPostTransferPauseTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLMTankPostTransferPauseTime.Location = new System.Drawing.Point(648, 93);
            this.txtLMTankPostTransferPauseTime.MaxLength = 2;
            this.txtLMTankPostTransferPauseTime.Name = "txtLMTankPostTransferPauseTime";
            this.txtLMTankPostTransferPauseTime.Size = new System.Drawing.Size(64, 20);
            this.txtLMTankPostTransferPauseTime.TabIndex = 35;
            this.txtLMTankPostTransferPauseTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtLMTankPostTransferPauseTime.TextChanged += new System.EventHandler(this.txtMaximumTank_TextChanged);
            this.txtLMTankPostTransferPauseTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaximumTank_KeyPress);
            this.txtLMTankPostTransferPauseTime.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMaximumTank_KeyUp);
            this.txtLMTankPostTransferPauseTime.Validating += new System.ComponentModel.CancelEventHandler(this.txtMaximumTank_Validating);

            // 
            // txtLMScalePostTransferPauseTime
            // 
            this.txtLMScalePostTransferPauseTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLMScalePostTransferPauseTime.Location = new System.Drawing.Point(648, 69);
            this.txtLMScalePostTransferPauseTime.MaxLength = 2;
            this.txtLMScalePostTransferPauseTime.Name = "txtLMScalePostTransferPauseTime";
            this.txtLMScalePostTransferPauseTime.Size = new System.Drawing.Size(64, 20);
            this.txtLMScalePostTransferPauseTime.TabIndex = 34;
            this.txtLMScalePostTransferPauseTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtLMScalePostTransferPauseTime.TextChanged += new System.EventHandler(this.txtMaximumTank_TextChanged);
            this.txtLMScalePostTransferPauseTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaximumTank_KeyPress);
            this.txtLMScalePostTransferPauseTime.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMaximumTank_KeyUp);
            this.txtLMScalePostTransferPauseTime.Validating += new System.ComponentModel.CancelEventHandler(this.txtMaximumTank_Validating);

            // 
            // txtLMTankPostRinseTime
            // 
            this.txtLMTankPostRinseTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLMTankPostRinseTime.Location = new System.Drawing.Point(648, 45);
            this.txtLMTankPostRinseTime.MaxLength = 2;
            this.txtLMTankPostRinseTime.Name = "txtLMTankPostRinseTime";
            this.txtLMTankPostRinseTime.Size = new System.Drawing.Size(64, 20);
            this.txtLMTankPostRinseTime.TabIndex = 33;
            this.txtLMTankPostRinseTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtLMTankPostRinseTime.TextChanged += new System.EventHandler(this.txtMaximumTank_TextChanged);
            this.txtLMTankPostRinseTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaximumTank_KeyPress);
            this.txtLMTankPostRinseTime.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMaximumTank_KeyUp);
            this.txtLMTankPostRinseTime.Validating += new System.ComponentModel.CancelEventHandler(this.txtMaximumTank_Validating);

            // 
            // lblTankPostRinseTime
            // 
            this.lblTankPostRinseTime.AutoSize = true;
            this.lblTankPostRinseTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTankPostRinseTime.Location = new System.Drawing.Point(392, 45);
            this.lblTankPostRinseTime.Name = "lblTankPostRinseTime";
            this.lblTankPostRinseTime.Size = new System.Drawing.Size(102, 13);
            this.lblTankPostRinseTime.TabIndex = 50;
            this.lblTankPostRinseTime.Text = "Tank post rinse time";
            // 
            // txtLMTankPreRinseTime
            // 
            this.txtLMTankPreRinseTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLMTankPreRinseTime.Location = new System.Drawing.Point(648, 21);
            this.txtLMTankPreRinseTime.MaxLength = 2;
            this.txtLMTankPreRinseTime.Name = "txtLMTankPreRinseTime";
            this.txtLMTankPreRinseTime.Size = new System.Drawing.Size(64, 20);
            this.txtLMTankPreRinseTime.TabIndex = 32;
            this.txtLMTankPreRinseTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtLMTankPreRinseTime.TextChanged += new System.EventHandler(this.txtMaximumTank_TextChanged);
            this.txtLMTankPreRinseTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaximumTank_KeyPress);
            this.txtLMTankPreRinseTime.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMaximumTank_KeyUp);
            this.txtLMTankPreRinseTime.Validating += new System.ComponentModel.CancelEventHandler(this.txtMaximumTank_Validating);

            // 
            // lblTankPreRinseTime
            // 
            this.lblTankPreRinseTime.AutoSize = true;
            this.lblTankPreRinseTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTankPreRinseTime.Location = new System.Drawing.Point(392, 21);
            this.lblTankPreRinseTime.Name = "lblTankPreRinseTime";
            this.lblTankPreRinseTime.Size = new System.Drawing.Size(97, 13);
            this.lblTankPreRinseTime.TabIndex = 48;
            this.lblTankPreRinseTime.Text = "Tank pre rinse time";
            // 
            // lblScalePostRinseTime
            // 
            this.lblScalePostRinseTime.AutoSize = true;
            this.lblScalePostRinseTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblScalePostRinseTime.Location = new System.Drawing.Point(16, 143);
            this.lblScalePostRinseTime.Name = "lblScalePostRinseTime";
            this.lblScalePostRinseTime.Size = new System.Drawing.Size(104, 13);
            this.lblScalePostRinseTime.TabIndex = 46;
            this.lblScalePostRinseTime.Text = "Scale post rinse time";
            // 
            // lblScalePreRinseTime
            // 
            this.lblScalePreRinseTime.AutoSize = true;
            this.lblScalePreRinseTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblScalePreRinseTime.Location = new System.Drawing.Point(16, 117);
            this.lblScalePreRinseTime.Name = "lblScalePreRinseTime";
            this.lblScalePreRinseTime.Size = new System.Drawing.Size(99, 13);
            this.lblScalePreRinseTime.TabIndex = 45;
            this.lblScalePreRinseTime.Text = "Scale pre rinse time";
            // 
            // lblMaxIndicationTime
            // 
            this.lblMaxIndicationTime.AutoSize = true;
            this.lblMaxIndicationTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMaxIndicationTime.Location = new System.Drawing.Point(16, 93);
            this.lblMaxIndicationTime.Name = "lblMaxIndicationTime";
            this.lblMaxIndicationTime.Size = new System.Drawing.Size(97, 13);
            this.lblMaxIndicationTime.TabIndex = 44;
            this.lblMaxIndicationTime.Text = "Max indication time";
            // 
            // txtLMScalePostRinseTime
            // 
            this.txtLMScalePostRinseTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLMScalePostRinseTime.Location = new System.Drawing.Point(240, 141);
            this.txtLMScalePostRinseTime.MaxLength = 2;
            this.txtLMScalePostRinseTime.Name = "txtLMScalePostRinseTime";
            this.txtLMScalePostRinseTime.Size = new System.Drawing.Size(64, 20);
            this.txtLMScalePostRinseTime.TabIndex = 30;
            this.txtLMScalePostRinseTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtLMScalePostRinseTime.TextChanged += new System.EventHandler(this.txtMaximumTank_TextChanged);
            this.txtLMScalePostRinseTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaximumTank_KeyPress);
            this.txtLMScalePostRinseTime.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMaximumTank_KeyUp);
            this.txtLMScalePostRinseTime.Validating += new System.ComponentModel.CancelEventHandler(this.txtMaximumTank_Validating);

            // 
            // txtLMScalePreRinseTime
            // 
            this.txtLMScalePreRinseTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLMScalePreRinseTime.Location = new System.Drawing.Point(240, 117);
            this.txtLMScalePreRinseTime.MaxLength = 2;
            this.txtLMScalePreRinseTime.Name = "txtLMScalePreRinseTime";
            this.txtLMScalePreRinseTime.Size = new System.Drawing.Size(64, 20);
            this.txtLMScalePreRinseTime.TabIndex = 29;
            this.txtLMScalePreRinseTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtLMScalePreRinseTime.TextChanged += new System.EventHandler(this.txtMaximumTank_TextChanged);
            this.txtLMScalePreRinseTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaximumTank_KeyPress);
            this.txtLMScalePreRinseTime.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMaximumTank_KeyUp);
            this.txtLMScalePreRinseTime.Validating += new System.ComponentModel.CancelEventHandler(this.txtMaximumTank_Validating);

            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.gbLMRunmode);
            this.panel11.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel11.Location = new System.Drawing.Point(0, 0);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(160, 208);
            this.panel11.TabIndex = 61;
            // 
            // gbLMRunmode
            // 
            this.gbLMRunmode.BackColor = System.Drawing.Color.WhiteSmoke;
            this.gbLMRunmode.Controls.Add(this.btnLiquidMineralsAuto);
            this.gbLMRunmode.Controls.Add(this.btnLiquidMineralsManuel);
            this.gbLMRunmode.Controls.Add(this.btnLiquidMineralsStop);
            this.gbLMRunmode.Controls.Add(this.txtLiquidMineralsOperationMode);
            this.gbLMRunmode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbLMRunmode.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbLMRunmode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbLMRunmode.Location = new System.Drawing.Point(0, 0);
            this.gbLMRunmode.Name = "gbLMRunmode";
            this.gbLMRunmode.Size = new System.Drawing.Size(160, 208);
            this.gbLMRunmode.TabIndex = 12;
            this.gbLMRunmode.TabStop = false;
            this.gbLMRunmode.Text = "Runningmode";
            // 
            // btnLiquidMineralsAuto
            // 
            this.btnLiquidMineralsAuto.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnLiquidMineralsAuto.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnLiquidMineralsAuto.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLiquidMineralsAuto.Location = new System.Drawing.Point(24, 144);
            this.btnLiquidMineralsAuto.Name = "btnLiquidMineralsAuto";
            this.btnLiquidMineralsAuto.Size = new System.Drawing.Size(106, 23);
            this.btnLiquidMineralsAuto.TabIndex = 2;
            this.btnLiquidMineralsAuto.Text = "Auto";
            this.btnLiquidMineralsAuto.UseVisualStyleBackColor = false;
            this.btnLiquidMineralsAuto.Click += new System.EventHandler(this.btnAuto_Click);

            // 
            // btnLiquidMineralsManuel
            // 
            this.btnLiquidMineralsManuel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnLiquidMineralsManuel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnLiquidMineralsManuel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLiquidMineralsManuel.Location = new System.Drawing.Point(24, 104);
            this.btnLiquidMineralsManuel.Name = "btnLiquidMineralsManuel";
            this.btnLiquidMineralsManuel.Size = new System.Drawing.Size(106, 23);
            this.btnLiquidMineralsManuel.TabIndex = 1;
            this.btnLiquidMineralsManuel.Text = "Manual";
            this.btnLiquidMineralsManuel.UseVisualStyleBackColor = false;
            this.btnLiquidMineralsManuel.Click += new System.EventHandler(this.btnManual_Click);

            // 
            // btnLiquidMineralsStop
            // 
            this.btnLiquidMineralsStop.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnLiquidMineralsStop.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnLiquidMineralsStop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLiquidMineralsStop.Location = new System.Drawing.Point(24, 64);
            this.btnLiquidMineralsStop.Name = "btnLiquidMineralsStop";
            this.btnLiquidMineralsStop.Size = new System.Drawing.Size(106, 23);
            this.btnLiquidMineralsStop.TabIndex = 0;
            this.btnLiquidMineralsStop.Text = "Stop";
            this.btnLiquidMineralsStop.UseVisualStyleBackColor = false;
            this.btnLiquidMineralsStop.Click += new System.EventHandler(this.btnStop_Click);

            // 
            // txtLiquidMineralsOperationMode
            // 
            this.txtLiquidMineralsOperationMode.Cursor = System.Windows.Forms.Cursors.No;
            this.txtLiquidMineralsOperationMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLiquidMineralsOperationMode.Location = new System.Drawing.Point(24, 32);
            this.txtLiquidMineralsOperationMode.Name = "txtLiquidMineralsOperationMode";
            this.txtLiquidMineralsOperationMode.ReadOnly = true;
            this.txtLiquidMineralsOperationMode.Size = new System.Drawing.Size(105, 20);
            this.txtLiquidMineralsOperationMode.TabIndex = 2;
            this.txtLiquidMineralsOperationMode.TabStop = false;
            this.txtLiquidMineralsOperationMode.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            // 
            // pnlLiquidFeedingTop2
            // 
            this.pnlLiquidFeedingTop2.Controls.Add(this.panel9);
            this.pnlLiquidFeedingTop2.Controls.Add(this.pnlLiquidFeedingButtomLeft);
            this.pnlLiquidFeedingTop2.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlLiquidFeedingTop2.Location = new System.Drawing.Point(0, 256);
            this.pnlLiquidFeedingTop2.Name = "pnlLiquidFeedingTop2";
            this.pnlLiquidFeedingTop2.Size = new System.Drawing.Size(992, 232);
            this.pnlLiquidFeedingTop2.TabIndex = 24;
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.gbFunctionCodes);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel9.Location = new System.Drawing.Point(416, 0);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(576, 232);
            this.panel9.TabIndex = 19;
            // 
            // pnlLiquidFeedingButtomLeft
            // 
            this.pnlLiquidFeedingButtomLeft.Controls.Add(this.gbControlQuantity);
            this.pnlLiquidFeedingButtomLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLiquidFeedingButtomLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlLiquidFeedingButtomLeft.Name = "pnlLiquidFeedingButtomLeft";
            this.pnlLiquidFeedingButtomLeft.Size = new System.Drawing.Size(416, 232);
            this.pnlLiquidFeedingButtomLeft.TabIndex = 17;
            // 
            // pnlLiquidFeedingTop1
            // 
            this.pnlLiquidFeedingTop1.Controls.Add(this.panel8);
            this.pnlLiquidFeedingTop1.Controls.Add(this.panel7);
            this.pnlLiquidFeedingTop1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlLiquidFeedingTop1.Location = new System.Drawing.Point(0, 0);
            this.pnlLiquidFeedingTop1.Name = "pnlLiquidFeedingTop1";
            this.pnlLiquidFeedingTop1.Size = new System.Drawing.Size(992, 256);
            this.pnlLiquidFeedingTop1.TabIndex = 19;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.pnlLiquidFeedingTopRight);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel8.Location = new System.Drawing.Point(416, 0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(576, 256);
            this.panel8.TabIndex = 2;
            // 
            // pnlLiquidFeedingTopRight
            // 
            this.pnlLiquidFeedingTopRight.Controls.Add(this.gbFlowControl);
            this.pnlLiquidFeedingTopRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLiquidFeedingTopRight.Location = new System.Drawing.Point(0, 0);
            this.pnlLiquidFeedingTopRight.Name = "pnlLiquidFeedingTopRight";
            this.pnlLiquidFeedingTopRight.Size = new System.Drawing.Size(576, 256);
            this.pnlLiquidFeedingTopRight.TabIndex = 16;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.pnlLiquidFeedingTopLeft);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel7.Location = new System.Drawing.Point(0, 0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(416, 256);
            this.panel7.TabIndex = 0;
            // 
            // pnlLiquidFeedingTopLeft
            // 
            this.pnlLiquidFeedingTopLeft.Controls.Add(this.panel5);
            this.pnlLiquidFeedingTopLeft.Controls.Add(this.panel4);
            this.pnlLiquidFeedingTopLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLiquidFeedingTopLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlLiquidFeedingTopLeft.Name = "pnlLiquidFeedingTopLeft";
            this.pnlLiquidFeedingTopLeft.Size = new System.Drawing.Size(416, 256);
            this.pnlLiquidFeedingTopLeft.TabIndex = 15;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.gbRunmode);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(200, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(216, 256);
            this.panel5.TabIndex = 1;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.panel2);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(200, 256);
            this.panel4.TabIndex = 0;
            // 
            // pnlDF
            // 
            this.pnlDF.Controls.Add(this.pnlDFMain);
            this.pnlDF.Controls.Add(this.pnlDFLeft);
            this.pnlDF.Location = new System.Drawing.Point(0, 347);
            this.pnlDF.Name = "pnlDF";
            this.pnlDF.Size = new System.Drawing.Size(992, 800);
            this.pnlDF.TabIndex = 34;
            
            // 
            // pnlDFMain
            // 
            this.pnlDFMain.Controls.Add(this.pnlDFMainRight);
            this.pnlDFMain.Controls.Add(this.pnlDFMainLeft);
            this.pnlDFMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDFMain.Location = new System.Drawing.Point(160, 0);
            this.pnlDFMain.Name = "pnlDFMain";
            this.pnlDFMain.Size = new System.Drawing.Size(832, 800);
            this.pnlDFMain.TabIndex = 35;
            // 
            // pnlDFMainRight
            // 
            this.pnlDFMainRight.Controls.Add(this.gbDFDeliveryPlant2);
            this.pnlDFMainRight.Controls.Add(this.gbDFSubcontainer2);
            this.pnlDFMainRight.Controls.Add(this.gbDFControlQuantities);
            this.pnlDFMainRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDFMainRight.Location = new System.Drawing.Point(416, 0);
            this.pnlDFMainRight.Name = "pnlDFMainRight";
            this.pnlDFMainRight.Size = new System.Drawing.Size(416, 800);
            this.pnlDFMainRight.TabIndex = 36;
            // 
            // gbDFDeliveryPlant2
            // 
            this.gbDFDeliveryPlant2.Controls.Add(this.lblDFDeliveryPlantMinimumSpeedInDiscs2);
            this.gbDFDeliveryPlant2.Controls.Add(this.txtDFDeliveryPlantMinimumSpeedInDiscs2);
            this.gbDFDeliveryPlant2.Controls.Add(this.lblDFDeliveryPlantMinimumSpeedInSec2);
            this.gbDFDeliveryPlant2.Controls.Add(this.lblDFSec4);
            this.gbDFDeliveryPlant2.Controls.Add(this.txtDFDeliveryPlantMinimumSpeedInSec2);
            this.gbDFDeliveryPlant2.Controls.Add(this.lblDFDeliveryPlantSpeedInDiscPrMin2);
        }


        #endregion
    }
}
