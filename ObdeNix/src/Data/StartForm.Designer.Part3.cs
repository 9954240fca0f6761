/*
 * Sets up StartForm's controls: numbered buttons that share btnV_Click, read-only status fields,
 * mostly hidden plant labels, and two timers that raise their events on the form.
 */
#region

using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using System.Xml.XPath;
using NineRays.Reporting;

#endregion

namespace Lanrarex.Ixvario.UI.Data
{
    public partial class StartForm : Form
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Every control field must already be constructed, because this method only sets
        /// properties, adds child controls and wires handlers.
        /// </summary>
        private void InitializeComponentPart3()
        {
            var resources = new System.Resources.ResourceManager(typeof (StartForm));
            btnV24.Size = new Size(35, 23);
            btnV24.TabIndex = 123;
            btnV24.TabStop = false;
            btnV24.Text = "24";
            btnV24.Click += btnV_Click;
            // 
            // btnV23
            // 
            btnV23.BackColor = SystemColors.Control;
            btnV23.Cursor = Cursors.Arrow;
            btnV23.FlatStyle = FlatStyle.Flat;
            btnV23.Location = new Point(266, 43);
            btnV23.Name = "btnV23";
            btnV23.Size = new Size(35, 23);
            btnV23.TabIndex = 122;
            btnV23.TabStop = false;
            btnV23.Text = "23";
            btnV23.Click += btnV_Click;
            // 
            // btnV22
            // 
            btnV22.BackColor = SystemColors.Control;
            btnV22.Cursor = Cursors.Arrow;
            btnV22.FlatStyle = FlatStyle.Flat;
            btnV22.Location = new Point(223, 43);
            btnV22.Name = "btnV22";
            btnV22.Size = new Size(35, 23);
            btnV22.TabIndex = 121;
            btnV22.TabStop = false;
            btnV22.Text = "22";
            btnV22.Click += btnV_Click;
            // 
            // btnV21
            // 
            btnV21.BackColor = SystemColors.Control;
            btnV21.Cursor = Cursors.Arrow;
            btnV21.FlatStyle = FlatStyle.Flat;
            btnV21.Location = new Point(180, 43);
            btnV21.Name = "btnV21";
            btnV21.Size = new Size(35, 23);
            btnV21.TabIndex = 120;
            btnV21.TabStop = false;
            btnV21.Text = "21";
            btnV21.Click += btnV_Click;
            // 
            // btnV20
            // 
            btnV20.BackColor = SystemColors.Control;
            btnV20.Cursor = Cursors.Arrow;
            btnV20.FlatStyle = FlatStyle.Flat;
            btnV20.Location = new Point(137, 43);
            btnV20.Name = "btnV20";
            btnV20.Size = new Size(35, 23);
            btnV20.TabIndex = 119;
            btnV20.TabStop = false;
            btnV20.Text = "20";
            btnV20.Click += btnV_Click;
            // 
            // btnV19
            // 
            btnV19.BackColor = SystemColors.Control;
            btnV19.Cursor = Cursors.Arrow;
            btnV19.FlatStyle = FlatStyle.Flat;
            btnV19.Location = new Point(94, 43);
            btnV19.Name = "btnV19";
            btnV19.Size = new Size(35, 23);
            btnV19.TabIndex = 118;
            btnV19.TabStop = false;
            btnV19.Text = "19";
            btnV19.Click += btnV_Click;
            // 
            // btnV18
            // 
            btnV18.BackColor = SystemColors.Control;
            btnV18.Cursor = Cursors.Arrow;
            btnV18.FlatStyle = FlatStyle.Flat;
            btnV18.Location = new Point(51, 43);
            btnV18.Name = "btnV18";
            btnV18.Size = new Size(35, 23);
            btnV18.TabIndex = 117;
            btnV18.TabStop = false;
            btnV18.Text = "18";
            btnV18.Click += btnV_Click;
            // 
            // btnV17
            // 
            btnV17.BackColor = SystemColors.Control;
            btnV17.Cursor = Cursors.Arrow;
            btnV17.FlatStyle = FlatStyle.Flat;
            btnV17.Location = new Point(8, 43);
            btnV17.Name = "btnV17";
            btnV17.Size = new Size(35, 23);
            btnV17.TabIndex = 116;
            btnV17.TabStop = false;
            btnV17.Text = "17";
            btnV17.Click += btnV_Click;
            // 
            // btnV16
            // 
            btnV16.BackColor = SystemColors.Control;
            btnV16.Cursor = Cursors.Arrow;
            btnV16.FlatStyle = FlatStyle.Flat;
            btnV16.Location = new Point(653, 11);
            btnV16.Name = "btnV16";
            btnV16.Size = new Size(35, 23);
            btnV16.TabIndex = 115;
            btnV16.TabStop = false;
            btnV16.Text = "16";
            btnV16.Click += btnV_Click;
            // 
            // btnV15
            // 
            btnV15.BackColor = SystemColors.Control;
            btnV15.Cursor = Cursors.Arrow;
            btnV15.FlatStyle = FlatStyle.Flat;
            btnV15.Location = new Point(610, 11);
            btnV15.Name = "btnV15";
            btnV15.Size = new Size(35, 23);
            btnV15.TabIndex = 114;
            btnV15.TabStop = false;
            btnV15.Text = "15";
            btnV15.Click += btnV_Click;
            // 
            // btnV14
            // 
            btnV14.BackColor = SystemColors.Control;
            btnV14.Cursor = Cursors.Arrow;
            btnV14.FlatStyle = FlatStyle.Flat;
            btnV14.Location = new Point(567, 11);
            btnV14.Name = "btnV14";
            btnV14.Size = new Size(35, 23);
            btnV14.TabIndex = 113;
            btnV14.TabStop = false;
            btnV14.Text = "14";
            btnV14.Click += btnV_Click;
            // 
            // btnV13
            // 
            btnV13.BackColor = SystemColors.Control;
            btnV13.Cursor = Cursors.Arrow;
            btnV13.FlatStyle = FlatStyle.Flat;
            btnV13.Location = new Point(524, 11);
            btnV13.Name = "btnV13";
            btnV13.Size = new Size(35, 23);
            btnV13.TabIndex = 112;
            btnV13.TabStop = false;
            btnV13.Text = "13";
            btnV13.Click += btnV_Click;
            // 
            // btnV12
            // 
            btnV12.BackColor = SystemColors.Control;
            btnV12.Cursor = Cursors.Arrow;
            btnV12.FlatStyle = FlatStyle.Flat;
            btnV12.Location = new Point(481, 11);
            btnV12.Name = "btnV12";
            btnV12.Size = new Size(35, 23);
            btnV12.TabIndex = 111;
            btnV12.TabStop = false;
            btnV12.Text = "12";
            btnV12.Click += btnV_Click;
            // 
            // btnV11
            // 
            btnV11.BackColor = SystemColors.Control;
            btnV11.Cursor = Cursors.Arrow;
            btnV11.FlatStyle = FlatStyle.Flat;
            btnV11.Location = new Point(438, 11);
            btnV11.Name = "btnV11";
            btnV11.Size = new Size(35, 23);
            btnV11.TabIndex = 110;
            btnV11.TabStop = false;
            btnV11.Text = "11";
            btnV11.Click += btnV_Click;
            // 
            // btnV10
            // 
            btnV10.BackColor = SystemColors.Control;
            btnV10.Cursor = Cursors.Arrow;
            btnV10.FlatStyle = FlatStyle.Flat;
            btnV10.Location = new Point(395, 11);
            btnV10.Name = "btnV10";
            btnV10.Size = new Size(35, 23);
            btnV10.TabIndex = 109;
            btnV10.TabStop = false;
            btnV10.Text = "10";
            btnV10.Click += btnV_Click;
            // 
            // btnV9
            // 
            btnV9.BackColor = SystemColors.Control;
            btnV9.Cursor = Cursors.Arrow;
            btnV9.FlatStyle = FlatStyle.Flat;
            btnV9.Location = new Point(352, 11);
            btnV9.Name = "btnV9";
            btnV9.Size = new Size(35, 23);
            btnV9.TabIndex = 108;
            btnV9.TabStop = false;
            btnV9.Text = "9";
            btnV9.Click += btnV_Click;
            // 
            // btnV8
            // 
            btnV8.BackColor = SystemColors.Control;
            btnV8.Cursor = Cursors.Arrow;
            btnV8.FlatStyle = FlatStyle.Flat;
            btnV8.Location = new Point(309, 11);
            btnV8.Name = "btnV8";
            btnV8.Size = new Size(35, 23);
            btnV8.TabIndex = 107;
            btnV8.TabStop = false;
            btnV8.Text = "8";
            btnV8.Click += btnV_Click;
            // 
            // btnV7
            // 
            btnV7.BackColor = SystemColors.Control;
            btnV7.Cursor = Cursors.Arrow;
            btnV7.FlatStyle = FlatStyle.Flat;
            btnV7.Location = new Point(266, 11);
            btnV7.Name = "btnV7";
            btnV7.Size = new Size(35, 23);
            btnV7.TabIndex = 106;
            btnV7.TabStop = false;
            btnV7.Text = "7";
            btnV7.Click += btnV_Click;
            // 
            // btnV6
            // 
            btnV6.BackColor = SystemColors.Control;
            btnV6.Cursor = Cursors.Arrow;
            btnV6.FlatStyle = FlatStyle.Flat;
            btnV6.Location = new Point(223, 11);
            btnV6.Name = "btnV6";
            btnV6.Size = new Size(35, 23);
            btnV6.TabIndex = 105;
            btnV6.TabStop = false;
            btnV6.Text = "6";
            btnV6.Click += btnV_Click;
            // 
            // btnV5
            // 
            btnV5.BackColor = SystemColors.Control;
            btnV5.Cursor = Cursors.Arrow;
            btnV5.FlatStyle = FlatStyle.Flat;
            btnV5.Location = new Point(180, 11);
            btnV5.Name = "btnV5";
            btnV5.Size = new Size(35, 23);
            btnV5.TabIndex = 104;
            btnV5.TabStop = false;
            btnV5.Text = "5";
            btnV5.Click += btnV_Click;
            // 
            // btnV4
            // 
            btnV4.BackColor = SystemColors.Control;
            btnV4.Cursor = Cursors.Arrow;
            btnV4.FlatStyle = FlatStyle.Flat;
            btnV4.Location = new Point(137, 11);
            btnV4.Name = "btnV4";
            btnV4.Size = new Size(35, 23);
            btnV4.TabIndex = 103;
            btnV4.TabStop = false;
            btnV4.Text = "4";
            btnV4.Click += btnV_Click;
            // 
            // btnV3
            // 
            btnV3.BackColor = SystemColors.Control;
            btnV3.Cursor = Cursors.Arrow;
            btnV3.FlatStyle = FlatStyle.Flat;
            btnV3.Location = new Point(94, 11);
            btnV3.Name = "btnV3";
            btnV3.Size = new Size(35, 23);
            btnV3.TabIndex = 102;
            btnV3.TabStop = false;
            btnV3.Text = "3";
            btnV3.Click += btnV_Click;
            // 
            // btnV2
            // 
            btnV2.BackColor = SystemColors.Control;
            btnV2.Cursor = Cursors.Arrow;
            btnV2.FlatStyle = FlatStyle.Flat;
            btnV2.Location = new Point(51, 11);
            btnV2.Name = "btnV2";
            btnV2.Size = new Size(35, 23);
            btnV2.TabIndex = 101;
            btnV2.TabStop = false;
            btnV2.Text = "2";
            btnV2.Click += btnV_Click;
            // 
            // btnV1
            // 
            btnV1.BackColor = SystemColors.ControlDark;
            btnV1.Cursor = Cursors.Arrow;
            btnV1.FlatStyle = FlatStyle.Flat;
            btnV1.Location = new Point(8, 11);
            btnV1.Name = "btnV1";
            btnV1.Size = new Size(35, 23);
            btnV1.TabIndex = 100;
            btnV1.TabStop = false;
            btnV1.Text = "1";
            btnV1.Click += btnV_Click;
            // 
            // gbVentilation
            // 
            gbVentilation.BackColor = Color.Transparent;
            gbVentilation.Dock = DockStyle.Top;
            gbVentilation.Location = new Point(0, 40);
            gbVentilation.Name = "gbVentilation";
            gbVentilation.Size = new Size(1002, 40);
            gbVentilation.TabIndex = 43;
            gbVentilation.TabStop = false;
            // It holds nothing and, docked under groupBox1 in front of the status boxes, would
            // cover the Username and Date rows.
            gbVentilation.Visible = false;
            // 
            // txtRunningmode
            // 
            txtRunningmode.Anchor = ((AnchorStyles.Top
                                      | AnchorStyles.Left)
                                     | AnchorStyles.Right);
            txtRunningmode.BackColor = SystemColors.ControlLight;
            txtRunningmode.Cursor = Cursors.No;
            txtRunningmode.Location = new Point(480, 77);
            txtRunningmode.Name = "txtRunningmode";
            txtRunningmode.ReadOnly = true;
            txtRunningmode.ScrollBars = RichTextBoxScrollBars.ForcedBoth;
            txtRunningmode.Size = new Size(512, 32);
            txtRunningmode.TabIndex = 38;
            txtRunningmode.TabStop = false;
            txtRunningmode.Text = "";
            // 
            // txtAlarm
            // 
            txtAlarm.Anchor = ((AnchorStyles.Top
                                | AnchorStyles.Left)
                               | AnchorStyles.Right);
            txtAlarm.BackColor = SystemColors.ControlLight;
            txtAlarm.Cursor = Cursors.No;
            txtAlarm.Location = new Point(480, 115);
            txtAlarm.Name = "txtAlarm";
            txtAlarm.ReadOnly = true;
            txtAlarm.ScrollBars = RichTextBoxScrollBars.ForcedBoth;
            txtAlarm.Size = new Size(512, 32);
            txtAlarm.TabIndex = 39;
            txtAlarm.TabStop = false;
            txtAlarm.Text = "";
            // 
            // groupBox2
            // 
            groupBox2.BackColor = Color.Transparent;
            groupBox2.Location = new Point(288, 40);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new Size(8, 104);
            groupBox2.TabIndex = 37;
            groupBox2.TabStop = false;
            // 
            // groupBox1
            // 
            groupBox1.BackColor = Color.Transparent;
            groupBox1.Controls.Add(btnProcess5);
            groupBox1.Controls.Add(btnProcess4);
            groupBox1.Controls.Add(btnProcess3);
            groupBox1.Controls.Add(btnProcess2);
            groupBox1.Controls.Add(btnProcess1);
            groupBox1.Controls.Add(lblStatusBarScaleName);
            groupBox1.Controls.Add(txtStatusBarScaleName);
            groupBox1.Dock = DockStyle.Top;
            groupBox1.Location = new Point(0, 0);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(1002, 40);
            groupBox1.TabIndex = 16;
            groupBox1.TabStop = false;
            // 
            // btnProcess5
            // 
            btnProcess5.BackColor = SystemColors.Control;
            btnProcess5.Cursor = Cursors.Arrow;
            btnProcess5.Enabled = false;
            btnProcess5.FlatStyle = FlatStyle.Flat;
            btnProcess5.Location = new Point(392, 10);
            btnProcess5.Name = "btnProcess5";
            btnProcess5.TabIndex = 4;
            btnProcess5.TabStop = false;
            btnProcess5.Text = "5";
            toolTip1.SetToolTip(btnProcess5, "F5 / F6");
            btnProcess5.Visible = false;
            btnProcess5.Click += btnProcess5_Click;
            // 
            // btnProcess4
            // 
            btnProcess4.BackColor = SystemColors.Control;
            btnProcess4.Cursor = Cursors.Arrow;
            btnProcess4.Enabled = false;
            btnProcess4.FlatStyle = FlatStyle.Flat;
            btnProcess4.Location = new Point(296, 10);
            btnProcess4.Name = "btnProcess4";
            btnProcess4.TabIndex = 3;
            btnProcess4.TabStop = false;
            btnProcess4.Text = "4";
            toolTip1.SetToolTip(btnProcess4, "F5 / F6");
            btnProcess4.Visible = false;
            btnProcess4.Click += btnProcess4_Click;
            // 
            // btnProcess3
            // 
            btnProcess3.BackColor = SystemColors.Control;
            btnProcess3.Cursor = Cursors.Arrow;
            btnProcess3.Enabled = false;
            btnProcess3.FlatStyle = FlatStyle.Flat;
            btnProcess3.Location = new Point(200, 10);
            btnProcess3.Name = "btnProcess3";
            btnProcess3.TabIndex = 2;
            btnProcess3.TabStop = false;
            btnProcess3.Text = "3";
            toolTip1.SetToolTip(btnProcess3, "F5 / F6");
            btnProcess3.Visible = false;
            btnProcess3.Click += btnProcess3_Click;
            // 
            // btnProcess2
            // 
            btnProcess2.BackColor = SystemColors.Control;
            btnProcess2.Cursor = Cursors.Arrow;
            btnProcess2.Enabled = false;
            btnProcess2.FlatStyle = FlatStyle.Flat;
            btnProcess2.Location = new Point(104, 10);
            btnProcess2.Name = "btnProcess2";
            btnProcess2.TabIndex = 1;
            btnProcess2.TabStop = false;
            btnProcess2.Text = "2";
            toolTip1.SetToolTip(btnProcess2, "F5 / F6");
            btnProcess2.Visible = false;
            btnProcess2.Click += btnProcess2_Click;
            // 
            // btnProcess1
            // 
            btnProcess1.BackColor = SystemColors.ControlDark;
            btnProcess1.Cursor = Cursors.Arrow;
            btnProcess1.Enabled = false;
            btnProcess1.FlatStyle = FlatStyle.Flat;
            btnProcess1.Location = new Point(8, 10);
            btnProcess1.Name = "btnProcess1";
            btnProcess1.TabIndex = 0;
            btnProcess1.TabStop = false;
            btnProcess1.Text = "1";
            toolTip1.SetToolTip(btnProcess1, "F5 / F6");
            btnProcess1.Click += btnProcess1_Click;
            //
            // lblStatusBarScaleName
            //
            lblStatusBarScaleName.AutoSize = true;
            lblStatusBarScaleName.Font = new Font("Arial", 9.75F,
                                                  FontStyle.Regular,
                                                  GraphicsUnit.Point, ((Byte) (0)));
            lblStatusBarScaleName.Location = new Point(728, 13);
            lblStatusBarScaleName.Name = "lblStatusBarScaleName";
            lblStatusBarScaleName.Size = new Size(44, 18);
            lblStatusBarScaleName.TabIndex = 38;
            lblStatusBarScaleName.Text = "Name:";
            //
            // txtStatusBarScaleName
            //
            txtStatusBarScaleName.Anchor = ((AnchorStyles.Top
                                             | AnchorStyles.Left)
                                            | AnchorStyles.Right);
            txtStatusBarScaleName.Cursor = Cursors.No;
            txtStatusBarScaleName.Font = new Font("Arial", 8.25F,
                                                  FontStyle.Regular,
                                                  GraphicsUnit.Point, ((Byte) (0)));
            txtStatusBarScaleName.Location = new Point(791, 12);
            txtStatusBarScaleName.Name = "txtStatusBarScaleName";
            txtStatusBarScaleName.ReadOnly = true;
            txtStatusBarScaleName.Size = new Size(201, 20);
            txtStatusBarScaleName.TabIndex = 37;
            txtStatusBarScaleName.TabStop = false;
            txtStatusBarScaleName.Text = "";
            // 
            // txtDate
            // 
            txtDate.Cursor = Cursors.No;
            txtDate.Font = new Font("Arial", 8.25F,
                                    FontStyle.Regular, GraphicsUnit.Point,
                                    ((Byte) (0)));
            txtDate.Location = new Point(112, 72);
            txtDate.Name = "txtDate";
            txtDate.ReadOnly = true;
            txtDate.Size = new Size(168, 20);
            txtDate.TabIndex = 4;
            txtDate.TabStop = false;
            txtDate.Text = "";
            // 
            // lblDate
            // 
            lblDate.AutoSize = true;
            lblDate.BackColor = Color.Transparent;
            lblDate.Font = new Font("Arial", 9.75F,
                                    FontStyle.Regular, GraphicsUnit.Point,
                                    ((Byte) (0)));
            lblDate.Location = new Point(8, 72);
            lblDate.Name = "lblDate";
            lblDate.Size = new Size(37, 18);
            lblDate.TabIndex = 2;
            lblDate.Text = "Date:";
            // 
            // lblUsername
            // 
            lblUsername.AutoSize = true;
            lblUsername.BackColor = Color.Transparent;
            lblUsername.Font = new Font("Arial", 9.75F,
                                        FontStyle.Regular,
                                        GraphicsUnit.Point,
                                        ((Byte) (0)));
            lblUsername.Location = new Point(7, 49);
            lblUsername.Name = "lblUsername";
            lblUsername.Size = new Size(70, 18);
            lblUsername.TabIndex = 1;
            lblUsername.Text = "Username:";
            // 
            // txtUsername
            // 
            txtUsername.Cursor = Cursors.No;
            txtUsername.Font = new Font("Arial", 8.25F,
                                        FontStyle.Regular,
                                        GraphicsUnit.Point, ((Byte) (0)));
            txtUsername.Location = new Point(112, 48);
            txtUsername.Name = "txtUsername";
            txtUsername.ReadOnly = true;
            txtUsername.Size = new Size(168, 20);
            txtUsername.TabIndex = 0;
            txtUsername.TabStop = false;
            txtUsername.Text = "";
            // 
            // lblTime
            // 
            lblTime.AutoSize = true;
            lblTime.BackColor = Color.Transparent;
            lblTime.Font = new Font("Arial", 9.75F,
                                    FontStyle.Regular, GraphicsUnit.Point,
                                    ((Byte) (0)));
            lblTime.Location = new Point(8, 96);
            lblTime.Name = "lblTime";
            lblTime.Size = new Size(79, 18);
            lblTime.TabIndex = 3;
            lblTime.Text = "Actual Time:";
            // 
            // txtTime
            // 
            txtTime.Cursor = Cursors.No;
            txtTime.Font = new Font("Arial", 8.25F,
                                    FontStyle.Regular, GraphicsUnit.Point,
                                    ((Byte) (0)));
            txtTime.Location = new Point(112, 96);
            txtTime.Name = "txtTime";
            txtTime.ReadOnly = true;
            txtTime.Size = new Size(168, 20);
            txtTime.TabIndex = 5;
            txtTime.TabStop = false;
            txtTime.Text = "";
            // 
            // lblProgramWatch
            // 
            lblProgramWatch.AutoSize = true;
            lblProgramWatch.BackColor = Color.Transparent;
            lblProgramWatch.Font = new Font("Arial", 9.75F,
                                            FontStyle.Regular,
                                            GraphicsUnit.Point,
                                            ((Byte) (0)));
            lblProgramWatch.Location = new Point(8, 120);
            lblProgramWatch.Name = "lblProgramWatch";
            lblProgramWatch.Size = new Size(89, 18);
            lblProgramWatch.TabIndex = 9;
            lblProgramWatch.Text = "Program time:";
            // 
            // txtProgramWatch
            // 
            txtProgramWatch.Cursor = Cursors.No;
            txtProgramWatch.Font = new Font("Arial", 8.25F,
                                            FontStyle.Regular,
                                            GraphicsUnit.Point,
                                            ((Byte) (0)));
            txtProgramWatch.Location = new Point(112, 120);
            txtProgramWatch.Name = "txtProgramWatch";
            txtProgramWatch.ReadOnly = true;
            txtProgramWatch.Size = new Size(168, 20);
            txtProgramWatch.TabIndex = 11;
            txtProgramWatch.TabStop = false;
            txtProgramWatch.Text = "";
            // 
            // txtActualWeigthTank2
            // 
            txtActualWeigthTank2.Cursor = Cursors.No;
            txtActualWeigthTank2.Font = new Font("Arial", 8.25F,
                                                 FontStyle.Regular,
                                                 GraphicsUnit.Point,
                                                 ((Byte) (0)));
            txtActualWeigthTank2.Location = new Point(584, 48);
            txtActualWeigthTank2.Name = "txtActualWeigthTank2";
            txtActualWeigthTank2.ReadOnly = true;
            txtActualWeigthTank2.Size = new Size(72, 20);
            txtActualWeigthTank2.TabIndex = 27;
            txtActualWeigthTank2.TabStop = false;
            txtActualWeigthTank2.Text = "";
            txtActualWeigthTank2.TextAlign = HorizontalAlignment.Right;
            txtActualWeigthTank2.Visible = false;
            // 
            // txtActualWeigthTank3
            // 
            txtActualWeigthTank3.Cursor = Cursors.No;
            txtActualWeigthTank3.Font = new Font("Arial", 8.25F,
                                                 FontStyle.Regular,
                                                 GraphicsUnit.Point,
                                                 ((Byte) (0)));
            txtActualWeigthTank3.Location = new Point(688, 48);
            txtActualWeigthTank3.Name = "txtActualWeigthTank3";
            txtActualWeigthTank3.ReadOnly = true;
            txtActualWeigthTank3.Size = new Size(72, 20);
            txtActualWeigthTank3.TabIndex = 28;
            txtActualWeigthTank3.TabStop = false;
            txtActualWeigthTank3.Text = "";
            txtActualWeigthTank3.TextAlign = HorizontalAlignment.Right;
            txtActualWeigthTank3.Visible = false;
            // 
            // txtActualWeigthTank5
            // 
            txtActualWeigthTank5.Cursor = Cursors.No;
            txtActualWeigthTank5.Font = new Font("Arial", 8.25F,
                                                 FontStyle.Regular,
                                                 GraphicsUnit.Point,
                                                 ((Byte) (0)));
            txtActualWeigthTank5.Location = new Point(896, 48);
            txtActualWeigthTank5.Name = "txtActualWeigthTank5";
            txtActualWeigthTank5.ReadOnly = true;
            txtActualWeigthTank5.Size = new Size(72, 20);
            txtActualWeigthTank5.TabIndex = 30;
            txtActualWeigthTank5.TabStop = false;
            txtActualWeigthTank5.Text = "";
            txtActualWeigthTank5.TextAlign = HorizontalAlignment.Right;
            txtActualWeigthTank5.Visible = false;
            // 
            // txtActualWeigthTank1
            // 
            txtActualWeigthTank1.Cursor = Cursors.No;
            txtActualWeigthTank1.Font = new Font("Arial", 8.25F,
                                                 FontStyle.Regular,
                                                 GraphicsUnit.Point,
                                                 ((Byte) (0)));
            txtActualWeigthTank1.Location = new Point(480, 48);
            txtActualWeigthTank1.Name = "txtActualWeigthTank1";
            txtActualWeigthTank1.ReadOnly = true;
            txtActualWeigthTank1.Size = new Size(72, 20);
            txtActualWeigthTank1.TabIndex = 10;
            txtActualWeigthTank1.TabStop = false;
            txtActualWeigthTank1.Text = "";
            txtActualWeigthTank1.TextAlign = HorizontalAlignment.Right;
            // 
            // txtActualWeigthTank4
            // 
            txtActualWeigthTank4.Cursor = Cursors.No;
            txtActualWeigthTank4.Font = new Font("Arial", 8.25F,
                                                 FontStyle.Regular,
                                                 GraphicsUnit.Point,
                                                 ((Byte) (0)));
            txtActualWeigthTank4.Location = new Point(792, 48);
            txtActualWeigthTank4.Name = "txtActualWeigthTank4";
            txtActualWeigthTank4.ReadOnly = true;
            txtActualWeigthTank4.Size = new Size(72, 20);
            txtActualWeigthTank4.TabIndex = 29;
            txtActualWeigthTank4.TabStop = false;
            txtActualWeigthTank4.Text = "";
            txtActualWeigthTank4.TextAlign = HorizontalAlignment.Right;
            txtActualWeigthTank4.Visible = false;
            // 
            // pictureBoxIconStatus
            // 
            pictureBoxIconStatus.BackColor = Color.Transparent;
            pictureBoxIconStatus.Location = new Point(423, 78);
            pictureBoxIconStatus.Name = "pictureBoxIconStatus";
            pictureBoxIconStatus.Size = new Size(24, 24);
            pictureBoxIconStatus.TabIndex = 31;
            pictureBoxIconStatus.TabStop = false;
            // 
            // lblRunningMode
            // 
            lblRunningMode.AutoSize = true;
            lblRunningMode.BackColor = Color.Transparent;
            lblRunningMode.Font = new Font("Arial", 9.75F,
                                           FontStyle.Regular,
                                           GraphicsUnit.Point,
                                           ((Byte) (0)));
            lblRunningMode.Location = new Point(303, 81);
            lblRunningMode.Name = "lblRunningMode";
            lblRunningMode.Size = new Size(107, 18);
            lblRunningMode.TabIndex = 12;
            lblRunningMode.Text = "Operation status:";
            // 
            // pictureBoxAlarmIcon
            // 
            pictureBoxAlarmIcon.BackColor = Color.Transparent;
            pictureBoxAlarmIcon.Location = new Point(423, 118);
            pictureBoxAlarmIcon.Name = "pictureBoxAlarmIcon";
            pictureBoxAlarmIcon.Size = new Size(24, 24);
            pictureBoxAlarmIcon.TabIndex = 36;
            pictureBoxAlarmIcon.TabStop = false;
            // 
            // lblAlarm
            // 
            lblAlarm.AutoSize = true;
            lblAlarm.BackColor = Color.Transparent;
            lblAlarm.Font = new Font("Arial", 9.75F,
                                     FontStyle.Regular, GraphicsUnit.Point,
                                     ((Byte) (0)));
            lblAlarm.Location = new Point(303, 120);
            lblAlarm.Name = "lblAlarm";
            lblAlarm.Size = new Size(83, 18);
            lblAlarm.TabIndex = 14;
            lblAlarm.Text = "Alarm status:";
            // 
            // lblActualWeigthTank4
            // 
            lblActualWeigthTank4.AutoSize = true;
            lblActualWeigthTank4.BackColor = Color.Transparent;
            lblActualWeigthTank4.Font = new Font("Arial", 9.75F,
                                                 FontStyle.Regular,
                                                 GraphicsUnit.Point,
                                                 ((Byte) (0)));
            lblActualWeigthTank4.Location = new Point(776, 49);
            lblActualWeigthTank4.Name = "lblActualWeigthTank4";
            lblActualWeigthTank4.Size = new Size(16, 18);
            lblActualWeigthTank4.TabIndex = 34;
            lblActualWeigthTank4.Text = "4:";
            lblActualWeigthTank4.Visible = false;
            // 
            // lblActualWeigthTank3
            // 
            lblActualWeigthTank3.AutoSize = true;
            lblActualWeigthTank3.BackColor = Color.Transparent;
            lblActualWeigthTank3.Font = new Font("Arial", 9.75F,
                                                 FontStyle.Regular,
                                                 GraphicsUnit.Point,
                                                 ((Byte) (0)));
            lblActualWeigthTank3.Location = new Point(672, 49);
            lblActualWeigthTank3.Name = "lblActualWeigthTank3";
            lblActualWeigthTank3.Size = new Size(16, 18);
            lblActualWeigthTank3.TabIndex = 33;
            lblActualWeigthTank3.Text = "3:";
            lblActualWeigthTank3.Visible = false;
            // 
            // lblActualWeigthTank1
            // 
            lblActualWeigthTank1.AutoSize = true;
            lblActualWeigthTank1.BackColor = Color.Transparent;
            lblActualWeigthTank1.Font = new Font("Arial", 9.75F,
                                                 FontStyle.Regular,
                                                 GraphicsUnit.Point,
                                                 ((Byte) (0)));
            lblActualWeigthTank1.Location = new Point(464, 49);
            lblActualWeigthTank1.Name = "lblActualWeigthTank1";
            lblActualWeigthTank1.Size = new Size(16, 18);
            lblActualWeigthTank1.TabIndex = 31;
            lblActualWeigthTank1.Text = "1:";
            // 
            // lblActualWeigthTank5
            // 
            lblActualWeigthTank5.AutoSize = true;
            lblActualWeigthTank5.BackColor = Color.Transparent;
            lblActualWeigthTank5.Font = new Font("Arial", 9.75F,
                                                 FontStyle.Regular,
                                                 GraphicsUnit.Point,
                                                 ((Byte) (0)));
            lblActualWeigthTank5.Location = new Point(880, 49);
            lblActualWeigthTank5.Name = "lblActualWeigthTank5";
            lblActualWeigthTank5.Size = new Size(16, 18);
            lblActualWeigthTank5.TabIndex = 35;
            lblActualWeigthTank5.Text = "5:";
            lblActualWeigthTank5.Visible = false;
            // 
            // lblActualWeigthTank2
            // 
            lblActualWeigthTank2.AutoSize = true;
            lblActualWeigthTank2.BackColor = Color.Transparent;
            lblActualWeigthTank2.Font = new Font("Arial", 9.75F,
                                                 FontStyle.Regular,
                                                 GraphicsUnit.Point,
                                                 ((Byte) (0)));
            lblActualWeigthTank2.Location = new Point(568, 49);
            lblActualWeigthTank2.Name = "lblActualWeigthTank2";
            lblActualWeigthTank2.Size = new Size(16, 18);
            lblActualWeigthTank2.TabIndex = 32;
            lblActualWeigthTank2.Text = "2:";
            lblActualWeigthTank2.Visible = false;
            // 
            // imageListStatusIcons
            // 
            imageListStatusIcons.ColorDepth = ColorDepth.Depth32Bit;
            imageListStatusIcons.ImageSize = new Size(24, 24);
            imageListStatusIcons.ImageStream =
                (ImageListStreamer) (resources.GetObject("imageListStatusIcons.ImageStream"));
            imageListStatusIcons.TransparentColor = Color.Transparent;
            // 
            // pictureBoxPlantOverview
            // 
            pictureBoxPlantOverview.Dock = DockStyle.Fill;
            pictureBoxPlantOverview.Location = new Point(0, 0);
            pictureBoxPlantOverview.Name = "pictureBoxPlantOverview";
            pictureBoxPlantOverview.Size = new Size(1002, 724);
            pictureBoxPlantOverview.TabIndex = 148;
            pictureBoxPlantOverview.TabStop = false;
            pictureBoxPlantOverview.MouseUp += pnlPlantOverview_MouseUp;
            pictureBoxPlantOverview.MouseMove += pnlPlantOverview_MouseMove;
            // 
            // lblMix_value
            // 
            lblMix_value.AutoSize = true;
            lblMix_value.BackColor = Color.Transparent;
            lblMix_value.Location = new Point(376, 356);
            lblMix_value.Name = "lblMix_value";
            lblMix_value.Size = new Size(0, 16);
            lblMix_value.TabIndex = 186;
            lblMix_value.Visible = false;
            // 
            // pictureBox1
            // 
            pictureBox1.Dock = DockStyle.Fill;
            pictureBox1.Location = new Point(0, 0);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(1002, 724);
            pictureBox1.TabIndex = 148;
            pictureBox1.TabStop = false;
            // 
            // timerPaintScale
            // 
            timerPaintScale.Interval = 2000;
            timerPaintScale.SynchronizingObject = this;
            timerPaintScale.Elapsed += timerPaintScale_Elapsed;
            // 
            // timerAlarmIcon
            // 
            timerAlarmIcon.Interval = 1000;
            timerAlarmIcon.SynchronizingObject = this;
            timerAlarmIcon.Elapsed += timerAlarmIcon_Elapsed;
            // 
            // lblSatTankPCID_value
            // 
            lblSatTankPCID_value.AutoSize = true;
            lblSatTankPCID_value.ForeColor = Color.Black;
            lblSatTankPCID_value.Location = new Point(210, 424);
            lblSatTankPCID_value.Name = "lblSatTankPCID_value";
            lblSatTankPCID_value.Size = new Size(10, 16);
            lblSatTankPCID_value.TabIndex = 232;
            lblSatTankPCID_value.Text = "0";
            lblSatTankPCID_value.Visible = false;
            // 
            // lblSatTankPCID
            // 
            lblSatTankPCID.ForeColor = Color.Black;
            lblSatTankPCID.Location = new Point(146, 424);
            lblSatTankPCID.Name = "lblSatTankPCID";
            lblSatTankPCID.Size = new Size(54, 16);
            lblSatTankPCID.TabIndex = 231;
            lblSatTankPCID.Text = "PC ID";
            lblSatTankPCID.Visible = false;
            // 
            // lblIntakeTankPCID_value
            // 
            lblIntakeTankPCID_value.AutoSize = true;
            lblIntakeTankPCID_value.ForeColor = Color.Black;
            lblIntakeTankPCID_value.Location = new Point(208, 44);
            lblIntakeTankPCID_value.Name = "lblIntakeTankPCID_value";
            lblIntakeTankPCID_value.Size = new Size(10, 16);
            lblIntakeTankPCID_value.TabIndex = 230;
            lblIntakeTankPCID_value.Text = "0";
            lblIntakeTankPCID_value.Visible = false;
            // 
            // lblIntakeTankPCID
            // 
            lblIntakeTankPCID.ForeColor = Color.Black;
            lblIntakeTankPCID.Location = new Point(144, 44);
            lblIntakeTankPCID.Name = "lblIntakeTankPCID";
            lblIntakeTankPCID.Size = new Size(54, 16);
            lblIntakeTankPCID.TabIndex = 229;
            lblIntakeTankPCID.Text = "PC ID";
            lblIntakeTankPCID.Visible = false;
            // 
            // lblMixActualLM_scale
            // 
            lblMixActualLM_scale.AutoSize = true;
            lblMixActualLM_scale.ForeColor = Color.Black;
            lblMixActualLM_scale.Location = new Point(320, 136);
            lblMixActualLM_scale.Name = "lblMixActualLM_scale";
            lblMixActualLM_scale.Size = new Size(36, 16);
            lblMixActualLM_scale.TabIndex = 216;
            lblMixActualLM_scale.Text = "Actual";
            lblMixActualLM_scale.Visible = false;
            // 
            // lblMixActualLM_tank
            // 
            lblMixActualLM_tank.AutoSize = true;
            lblMixActualLM_tank.ForeColor = Color.Black;
            lblMixActualLM_tank.Location = new Point(320, 296);
            lblMixActualLM_tank.Name = "lblMixActualLM_tank";
            lblMixActualLM_tank.Size = new Size(36, 16);
            lblMixActualLM_tank.TabIndex = 215;
            lblMixActualLM_tank.Text = "Actual";
            lblMixActualLM_tank.Visible = false;
            // 
            // lbl_LM_Tank_value
            // 
            lbl_LM_Tank_value.AutoSize = true;
            lbl_LM_Tank_value.ForeColor = Color.Black;
            lbl_LM_Tank_value.Location = new Point(376, 296);
            lbl_LM_Tank_value.Name = "lbl_LM_Tank_value";
            lbl_LM_Tank_value.Size = new Size(23, 16);
            lbl_LM_Tank_value.TabIndex = 212;
            lbl_LM_Tank_value.Text = "0 g.";
            lbl_LM_Tank_value.Visible = false;
            // 
            // lbl_LM_Scale_value
            // 
            lbl_LM_Scale_value.AutoSize = true;
            lbl_LM_Scale_value.ForeColor = Color.Black;
            lbl_LM_Scale_value.Location = new Point(376, 136);
            lbl_LM_Scale_value.Name = "lbl_LM_Scale_value";
            lbl_LM_Scale_value.Size = new Size(23, 16);
            lbl_LM_Scale_value.TabIndex = 211;
            lbl_LM_Scale_value.Text = "0 g.";
            lbl_LM_Scale_value.Visible = false;
            // 
            // lblAlternativeStock_value
            // 
            lblAlternativeStock_value.AutoSize = true;
            lblAlternativeStock_value.ForeColor = Color.Black;
            lblAlternativeStock_value.Location = new Point(744, 56);
            lblAlternativeStock_value.Name = "lblAlternativeStock_value";
            lblAlternativeStock_value.Size = new Size(29, 16);
            lblAlternativeStock_value.TabIndex = 210;
            lblAlternativeStock_value.Text = "0 kg.";
            lblAlternativeStock_value.Visible = false;
            // 
            // lblTroughActual_value
            // 
            lblTroughActual_value.AutoSize = true;
            lblTroughActual_value.ForeColor = Color.Black;
            lblTroughActual_value.Location = new Point(929, 351);
            lblTroughActual_value.Name = "lblTroughActual_value";
            lblTroughActual_value.Size = new Size(10, 16);
            lblTroughActual_value.TabIndex = 208;
            lblTroughActual_value.Text = "0";
            lblTroughActual_value.Visible = false;
            // 
            // lblTroughSetpoint_value
            // 
            lblTroughSetpoint_value.AutoSize = true;
            lblTroughSetpoint_value.ForeColor = Color.Black;
            lblTroughSetpoint_value.Location = new Point(929, 335);
            lblTroughSetpoint_value.Name = "lblTroughSetpoint_value";
            lblTroughSetpoint_value.Size = new Size(10, 16);
            lblTroughSetpoint_value.TabIndex = 207;
            lblTroughSetpoint_value.Text = "0";
            lblTroughSetpoint_value.Visible = false;
            // 
            // lblTroughPenNo_value
            // 
            lblTroughPenNo_value.AutoSize = true;
            lblTroughPenNo_value.ForeColor = Color.Black;
            lblTroughPenNo_value.Location = new Point(929, 319);
            lblTroughPenNo_value.Name = "lblTroughPenNo_value";
            lblTroughPenNo_value.Size = new Size(10, 16);
            lblTroughPenNo_value.TabIndex = 206;
            lblTroughPenNo_value.Text = "0";
            lblTroughPenNo_value.Visible = false;
            // 
            // lblTroughSektionNo_value
            // 
            lblTroughSektionNo_value.AutoSize = true;
            lblTroughSektionNo_value.ForeColor = Color.Black;
            lblTroughSektionNo_value.Location = new Point(929, 303);
            lblTroughSektionNo_value.Name = "lblTroughSektionNo_value";
            lblTroughSektionNo_value.Size = new Size(10, 16);
            lblTroughSektionNo_value.TabIndex = 205;
            lblTroughSektionNo_value.Text = "0";
            lblTroughSektionNo_value.Visible = false;
            // 
            // lblTroughActual
            // 
            lblTroughActual.ForeColor = Color.Black;
            lblTroughActual.Location = new Point(857, 351);
            lblTroughActual.Name = "lblTroughActual";
            lblTroughActual.Size = new Size(64, 16);
            lblTroughActual.TabIndex = 198;
            lblTroughActual.Text = "Actual";
            lblTroughActual.Visible = false;
            // 
            // lblTroughSetpoint
            // 
            lblTroughSetpoint.ForeColor = Color.Black;
            lblTroughSetpoint.Location = new Point(857, 335);
            lblTroughSetpoint.Name = "lblTroughSetpoint";
            lblTroughSetpoint.Size = new Size(64, 16);
            lblTroughSetpoint.TabIndex = 197;
            lblTroughSetpoint.Text = "Setpoint";
            lblTroughSetpoint.Visible = false;
            // 
            // lblTroughPenNo
            // 
            lblTroughPenNo.ForeColor = Color.Black;
            lblTroughPenNo.Location = new Point(857, 319);
            lblTroughPenNo.Name = "lblTroughPenNo";
            lblTroughPenNo.Size = new Size(64, 16);
            lblTroughPenNo.TabIndex = 196;
            lblTroughPenNo.Text = "Pen no.";
            lblTroughPenNo.Visible = false;
            // 
            // lblTroughSektionNo
            // 
            lblTroughSektionNo.ForeColor = Color.Black;
            lblTroughSektionNo.Location = new Point(857, 303);
            lblTroughSektionNo.Name = "lblTroughSektionNo";
            lblTroughSektionNo.Size = new Size(64, 16);
            lblTroughSektionNo.TabIndex = 195;
            lblTroughSektionNo.Text = "Section no.";
            lblTroughSektionNo.Visible = false;
            // 
            // lblSatellittank_ScaleNo_value
            // 
            lblSatellittank_ScaleNo_value.AutoSize = true;
            lblSatellittank_ScaleNo_value.ForeColor = Color.Black;
            lblSatellittank_ScaleNo_value.Location = new Point(210, 446);
            lblSatellittank_ScaleNo_value.Name = "lblSatellittank_ScaleNo_value";
            lblSatellittank_ScaleNo_value.Size = new Size(10, 16);
            lblSatellittank_ScaleNo_value.TabIndex = 193;
            lblSatellittank_ScaleNo_value.Text = "0";
            lblSatellittank_ScaleNo_value.Visible = false;
            // 
            // lblSatellittankActual_value
            // 
            lblSatellittankActual_value.AutoSize = true;
            lblSatellittankActual_value.ForeColor = Color.Black;
            lblSatellittankActual_value.Location = new Point(210, 467);
            lblSatellittankActual_value.Name = "lblSatellittankActual_value";
            lblSatellittankActual_value.Size = new Size(29, 16);
            lblSatellittankActual_value.TabIndex = 192;
            lblSatellittankActual_value.Text = "0 kg.";
            lblSatellittankActual_value.Visible = false;
            // 
            // lblSatellittankActual
            // 
            lblSatellittankActual.ForeColor = Color.Black;
            lblSatellittankActual.Location = new Point(146, 467);
            lblSatellittankActual.Name = "lblSatellittankActual";
            lblSatellittankActual.Size = new Size(54, 16);
            lblSatellittankActual.TabIndex = 191;
            lblSatellittankActual.Text = "Actual";
            lblSatellittankActual.Visible = false;
            // 
            // lblSatellittank_ScaleNo
            // 
            lblSatellittank_ScaleNo.ForeColor = Color.Black;
            lblSatellittank_ScaleNo.Location = new Point(146, 446);
            lblSatellittank_ScaleNo.Name = "lblSatellittank_ScaleNo";
            lblSatellittank_ScaleNo.Size = new Size(54, 16);
            lblSatellittank_ScaleNo.TabIndex = 190;
            lblSatellittank_ScaleNo.Text = "Scale no.";
            lblSatellittank_ScaleNo.Visible = false;
            // 
            // lblSATELLITTANK
            // 
            lblSATELLITTANK.AutoSize = true;
            lblSATELLITTANK.Font = new Font("Microsoft Sans Serif", 10F,
                                            FontStyle.Underline, GraphicsUnit.Point,
                                            ((Byte) (0)));
            lblSATELLITTANK.ForeColor = Color.Black;
            lblSATELLITTANK.Location = new Point(146, 398);
            lblSATELLITTANK.Name = "lblSATELLITTANK";
            lblSATELLITTANK.Size = new Size(72, 19);
            lblSATELLITTANK.TabIndex = 188;
            lblSATELLITTANK.Text = "Satellittank";
            lblSATELLITTANK.Visible = false;
            // 
            // lblFeedDistribuationRate_value
            // 
            lblFeedDistribuationRate_value.AutoSize = true;
            lblFeedDistribuationRate_value.ForeColor = Color.Black;
            lblFeedDistribuationRate_value.Location = new Point(554, 460);
            lblFeedDistribuationRate_value.Name = "lblFeedDistribuationRate_value";
            lblFeedDistribuationRate_value.Size = new Size(59, 16);
            lblFeedDistribuationRate_value.TabIndex = 185;
            lblFeedDistribuationRate_value.Text = "0,0 kg/sec.";
            lblFeedDistribuationRate_value.Visible = false;
            // 
            // lblFeedDistribuationRate
            // 
            lblFeedDistribuationRate.ForeColor = Color.Black;
            lblFeedDistribuationRate.Location = new Point(554, 441);
            lblFeedDistribuationRate.Name = "lblFeedDistribuationRate";
            lblFeedDistribuationRate.Size = new Size(117, 16);
            lblFeedDistribuationRate.TabIndex = 182;
            lblFeedDistribuationRate.Text = "Feed distribution rate: ";
            lblFeedDistribuationRate.Visible = false;
            // 
            // lblIntaketank_ScaleNo_value
            // 
            lblIntaketank_ScaleNo_value.AutoSize = true;
            lblIntaketank_ScaleNo_value.ForeColor = Color.Black;
            lblIntaketank_ScaleNo_value.Location = new Point(208, 64);
            lblIntaketank_ScaleNo_value.Name = "lblIntaketank_ScaleNo_value";
            lblIntaketank_ScaleNo_value.Size = new Size(10, 16);
            lblIntaketank_ScaleNo_value.TabIndex = 175;
            lblIntaketank_ScaleNo_value.Text = "0";
            lblIntaketank_ScaleNo_value.Visible = false;
            // 
            // lblIntaketankActual_value
            // 
            lblIntaketankActual_value.AutoSize = true;
            lblIntaketankActual_value.ForeColor = Color.Black;
            lblIntaketankActual_value.Location = new Point(208, 84);
            lblIntaketankActual_value.Name = "lblIntaketankActual_value";
            lblIntaketankActual_value.Size = new Size(29, 16);
            lblIntaketankActual_value.TabIndex = 174;
            lblIntaketankActual_value.Text = "0 kg.";
            lblIntaketankActual_value.Visible = false;
            // 
            // lblIntaketankActual
            // 
            lblIntaketankActual.ForeColor = Color.Black;
            lblIntaketankActual.Location = new Point(144, 84);
            lblIntaketankActual.Name = "lblIntaketankActual";
            lblIntaketankActual.Size = new Size(54, 16);
            lblIntaketankActual.TabIndex = 173;
            lblIntaketankActual.Text = "Actual";
            lblIntaketankActual.Visible = false;
            // 
            // lblIntaketank_ScaleNo
            // 
            lblIntaketank_ScaleNo.ForeColor = Color.Black;
            lblIntaketank_ScaleNo.Location = new Point(144, 64);
            lblIntaketank_ScaleNo.Name = "lblIntaketank_ScaleNo";
            lblIntaketank_ScaleNo.Size = new Size(54, 16);
            lblIntaketank_ScaleNo.TabIndex = 172;
            lblIntaketank_ScaleNo.Text = "Scale no.";
            lblIntaketank_ScaleNo.Visible = false;
            // 
            // lblINTAKETANK
            // 
            lblINTAKETANK.AutoSize = true;
            lblINTAKETANK.Font = new Font("Microsoft Sans Serif", 10F,
                                          FontStyle.Underline, GraphicsUnit.Point,
                                          ((Byte) (0)));
            lblINTAKETANK.ForeColor = SystemColors.ControlText;
            lblINTAKETANK.Location = new Point(146, 18);
            lblINTAKETANK.Name = "lblINTAKETANK";
            lblINTAKETANK.Size = new Size(68, 19);
            lblINTAKETANK.TabIndex = 171;
            lblINTAKETANK.Text = "Intaketank";
            lblINTAKETANK.Visible = false;
            // 
            // lblMixActual_value
            // 
            lblMixActual_value.AutoSize = true;
            lblMixActual_value.ForeColor = Color.Black;
            lblMixActual_value.Location = new Point(376, 280);
            lblMixActual_value.Name = "lblMixActual_value";
            lblMixActual_value.Size = new Size(29, 16);
            lblMixActual_value.TabIndex = 170;
            lblMixActual_value.Text = "0 kg.";
            lblMixActual_value.Visible = false;
            // 
            // lblMixName
            // 
            lblMixName.AutoSize = true;
            lblMixName.ForeColor = Color.Black;
            lblMixName.Location = new Point(320, 264);
            lblMixName.Name = "lblMixName";
            lblMixName.Size = new Size(0, 16);
            lblMixName.TabIndex = 169;
            lblMixName.Visible = false;
            // 
            // lblMixActual
            // 
            lblMixActual.AutoSize = true;
            lblMixActual.ForeColor = Color.Black;
            lblMixActual.Location = new Point(320, 280);
            lblMixActual.Name = "lblMixActual";
            lblMixActual.Size = new Size(36, 16);
            lblMixActual.TabIndex = 168;
            lblMixActual.Text = "Actual";
            lblMixActual.Visible = false;
            // 
            // lblMix
            // 
            lblMix.AutoSize = true;
            lblMix.BackColor = Color.Transparent;
            lblMix.ForeColor = Color.Black;
            lblMix.Location = new Point(320, 263);
            lblMix.Name = "lblMix";
            lblMix.Size = new Size(22, 16);
            lblMix.TabIndex = 167;
            lblMix.Text = "Mix";
            lblMix.Visible = false;
            // 
            // lblAlternativeActual_value
            // 
            lblAlternativeActual_value.AutoSize = true;
            lblAlternativeActual_value.ForeColor = Color.Black;
            lblAlternativeActual_value.Location = new Point(744, 88);
            lblAlternativeActual_value.Name = "lblAlternativeActual_value";
            lblAlternativeActual_value.Size = new Size(29, 16);
            lblAlternativeActual_value.TabIndex = 165;
            lblAlternativeActual_value.Text = "0 kg.";
            lblAlternativeActual_value.Visible = false;
            // 
            // lblAlternativeSetpoint_value
            // 
            lblAlternativeSetpoint_value.AutoSize = true;
            lblAlternativeSetpoint_value.ForeColor = Color.Black;
            lblAlternativeSetpoint_value.Location = new Point(744, 72);
            lblAlternativeSetpoint_value.Name = "lblAlternativeSetpoint_value";
            lblAlternativeSetpoint_value.Size = new Size(29, 16);
            lblAlternativeSetpoint_value.TabIndex = 164;
            lblAlternativeSetpoint_value.Text = "0 kg.";
            lblAlternativeSetpoint_value.Visible = false;
            // 
            // lblAlternativeNo_value
            // 
            lblAlternativeNo_value.AutoSize = true;
            lblAlternativeNo_value.ForeColor = Color.Black;
            lblAlternativeNo_value.Location = new Point(744, 40);
            lblAlternativeNo_value.Name = "lblAlternativeNo_value";
            lblAlternativeNo_value.Size = new Size(10, 16);
            lblAlternativeNo_value.TabIndex = 162;
            lblAlternativeNo_value.Text = "0";
            lblAlternativeNo_value.Visible = false;
            // 
            // lblAlternativeActual
            // 
            lblAlternativeActual.ForeColor = Color.Black;
            lblAlternativeActual.Location = new Point(661, 90);
            lblAlternativeActual.Name = "lblAlternativeActual";
            lblAlternativeActual.Size = new Size(72, 16);
            lblAlternativeActual.TabIndex = 160;
            lblAlternativeActual.Text = "Actual";
            lblAlternativeActual.Visible = false;
            // 
            // lblAlternativeSetpoint
            // 
            lblAlternativeSetpoint.ForeColor = Color.Black;
            lblAlternativeSetpoint.Location = new Point(661, 72);
            lblAlternativeSetpoint.Name = "lblAlternativeSetpoint";
            lblAlternativeSetpoint.Size = new Size(72, 16);
            lblAlternativeSetpoint.TabIndex = 159;
            lblAlternativeSetpoint.Text = "Setpoint";
            lblAlternativeSetpoint.Visible = false;
            // 
            // lblAlternativeStock
            // 
            lblAlternativeStock.ForeColor = Color.Black;
            lblAlternativeStock.Location = new Point(661, 56);
            lblAlternativeStock.Name = "lblAlternativeStock";
            lblAlternativeStock.Size = new Size(72, 16);
            lblAlternativeStock.TabIndex = 158;
            lblAlternativeStock.Text = "Stock";
            lblAlternativeStock.Visible = false;
            // 
            // lblAlternativeNo
            // 
            lblAlternativeNo.ForeColor = Color.Black;
            lblAlternativeNo.Location = new Point(661, 40);
            lblAlternativeNo.Name = "lblAlternativeNo";
            lblAlternativeNo.Size = new Size(64, 16);
            lblAlternativeNo.TabIndex = 157;
            lblAlternativeNo.Text = "No.";
            lblAlternativeNo.Visible = false;
            // 
            // lblALTERNATIVE_COMPONENT
            // 
            lblALTERNATIVE_COMPONENT.AutoSize = true;
            lblALTERNATIVE_COMPONENT.Font = new Font("Microsoft Sans Serif", 10F,
                                                     FontStyle.Underline, GraphicsUnit.Point,
                                                     ((Byte) (0)));
            lblALTERNATIVE_COMPONENT.ForeColor = Color.Black;
            lblALTERNATIVE_COMPONENT.Location = new Point(661, 18);
            lblALTERNATIVE_COMPONENT.Name = "lblALTERNATIVE_COMPONENT";
            lblALTERNATIVE_COMPONENT.Size = new Size(142, 19);
            lblALTERNATIVE_COMPONENT.TabIndex = 156;
            lblALTERNATIVE_COMPONENT.Text = "Alternative component";
            lblALTERNATIVE_COMPONENT.Visible = false;
            // 
            // pnlPlantOverview
            // 
            pnlPlantOverview.Controls.Add(pnlPlant2ReturnOutlet);
            pnlPlantOverview.Controls.Add(lblPrimaryStock_value);
            pnlPlantOverview.Controls.Add(lblPrimaryActual_value);
            pnlPlantOverview.Controls.Add(lblPrimarySetpoint_value);
            pnlPlantOverview.Controls.Add(lblPrimaryNo_value);
            pnlPlantOverview.Controls.Add(lblPrimaryActual);
            pnlPlantOverview.Controls.Add(lblPrimaryStock);
            pnlPlantOverview.Controls.Add(lblPrimaryNo);
            pnlPlantOverview.Controls.Add(lblPRIMARY_COMPONENT);
            pnlPlantOverview.Controls.Add(lblDFScaleActual_Value);
            pnlPlantOverview.Controls.Add(lblDFScaleActual);
            pnlPlantOverview.Controls.Add(pnlPlant2Feedhopper);
            pnlPlantOverview.Controls.Add(pnlPlant2Receiver);
            pnlPlantOverview.Controls.Add(pnlPlant1Receiver);
            pnlPlantOverview.Controls.Add(cbMPViewDelivery);
            pnlPlantOverview.Controls.Add(lblTransferFromBufferSilo);
            pnlPlantOverview.Controls.Add(lblFaerdigvareMixNo_value);
            pnlPlantOverview.Controls.Add(lblFaerdigvareMixNo);
            pnlPlantOverview.Controls.Add(lblHorisontalBlanderActualWeight_value);
            pnlPlantOverview.Controls.Add(lblHorisontalBlanderMixNo_value);
            pnlPlantOverview.Controls.Add(lblForbeholderActualWeight_value);
            pnlPlantOverview.Controls.Add(lblForbeholderMixNo_value);
            pnlPlantOverview.Controls.Add(lblFaerdigvaresiloNo);
            pnlPlantOverview.Controls.Add(lblHorisontalBlanderActualWeight);
            pnlPlantOverview.Controls.Add(lblHorisontalBlanderMixNo);
            pnlPlantOverview.Controls.Add(lblForbeholderActualWeight);
        }

        #endregion
    }
}
