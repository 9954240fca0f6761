/*
 * Lets the user pick two pen numbers and move sows between them, either the one selected sow or
 * every listed sow, while keeping the shared pen cache EntityHolder.Instance.M_PenList_Adv in step
 * with the server. Spinner changes call buildList, which reads the cache under a lock and fills
 * each option list with nodes whose Tag holds a Sow. Each move handler reads that Sow and sets its
 * PenId to the other spinner's value, then calls coh.updateSow. If the call does not succeed it
 * restores PenId. On success it drops the sow from its old cached pen, swaps in the pen the server
 * returned and rebuilds both lists. The errors flag and the changedEntityEvent subscription are
 * the other state the handlers share.
 */
namespace Lanrarex.Ixvario.UI.Dialog
{
	using Lanrarex.Ixvario.PDBServer.BusinessEntities;
	using System.Collections;

	/// <summary>
	/// Dialog for moving sows between two pens picked by number, mirroring each server-side move in
	/// the shared pen cache in EntityHolder.
	/// </summary>
	public class MoveSowDialog : SuperDialog
	{
		/// <summary>
		/// While this stays true, MoveSowDialog_Closing cancels every close attempt; only
		/// btnClose_Click clears it.
		/// </summary>
		bool errors = true;
		/// <summary>
		/// Setup errors are reported here and not rethrown, so the caller still gets a dialog
		/// object even when the lists could not be filled.
		/// </summary>
		public MoveSowDialog()
		{
			try
			{
				InitializeComponent();

				// Removed again in OnVisibleChanged; without that, the singleton's event would
				// keep this dialog reachable after it is hidden.
				Lanrarex.Ixvario.UI.Util.GuiDelegates.Instance.changedEntityEvent +=new Lanrarex.Ixvario.UI.Util.GuiDelegates.ChangedEntityDelegate(Instance_changedEntityEvent);

				this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;

				doInheritedWork();

				// Both spinners start at 1 and their ValueChanged handlers are attached after that
				// value is set, so nothing else fills the lists at startup.
				buildList(1,1);

			}
			catch (System.Exception exc)
			{
				// A DataValidatingException, thrown directly or wrapped one level as
				// InnerException, gets the translated message; anything else is logged with its
				// stack trace and shown raw.
				if (exc != null && exc is DataValidatingException)
				{
					Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
				}
				else if (exc != null && exc.InnerException != null && exc.InnerException is DataValidatingException)
				{
					Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
				}
				else
				{
					Lanrarex.Ixvario.UI.Util.GUI_Logger.Instance.logMessage("Message: " + exc.Message + "\nStackTrace: " + exc.StackTrace);
					System.Windows.Forms.MessageBox.Show(exc.Message, "Error",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
				}
			}//try-catch
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components is the container that the option lists and the image list were created
			// with, so disposing it releases them; the base Form disposes the child controls.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MoveSowDialog));
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel6 = new System.Windows.Forms.Panel();
			this.panel10 = new System.Windows.Forms.Panel();
			this.smartOptionList2 = new Xceed.SmartUI.Controls.OptionList.SmartOptionList(this.components);
			this.panel8 = new System.Windows.Forms.Panel();
			this.numericUpDown2 = new System.Windows.Forms.NumericUpDown();
			this.lblPenNo2 = new System.Windows.Forms.Label();
			this.panel5 = new System.Windows.Forms.Panel();
			this.btnMoveFromRightToLeft = new System.Windows.Forms.Button();
			this.btnMoveFromLeftToRight = new System.Windows.Forms.Button();
			this.panel3 = new System.Windows.Forms.Panel();
			this.panel9 = new System.Windows.Forms.Panel();
			this.smartOptionList1 = new Xceed.SmartUI.Controls.OptionList.SmartOptionList(this.components);
			this.panel7 = new System.Windows.Forms.Panel();
			this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
			this.lblPenNo1 = new System.Windows.Forms.Label();
			this.imageList2 = new System.Windows.Forms.ImageList(this.components);
			this.panel4 = new System.Windows.Forms.Panel();
			this.btnClose = new System.Windows.Forms.Button();
			this.btnMoveFromRightToLeftALL = new System.Windows.Forms.Button();
			this.btnMoveFromLeftToRightALL = new System.Windows.Forms.Button();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel6.SuspendLayout();
			this.panel10.SuspendLayout();
			this.panel8.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).BeginInit();
			this.panel5.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel9.SuspendLayout();
			this.panel7.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
			this.panel4.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.panel2);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(456, 334);
			this.panel1.TabIndex = 0;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.panel6);
			this.panel2.Controls.Add(this.panel5);
			this.panel2.Controls.Add(this.panel3);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(456, 334);
			this.panel2.TabIndex = 0;
			// 
			// panel6
			// 
			this.panel6.Controls.Add(this.panel10);
			this.panel6.Controls.Add(this.panel8);
			this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel6.Location = new System.Drawing.Point(256, 0);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(200, 334);
			this.panel6.TabIndex = 2;
			// 
			// panel10
			// 
			this.panel10.Controls.Add(this.smartOptionList2);
			this.panel10.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel10.Location = new System.Drawing.Point(0, 40);
			this.panel10.Name = "panel10";
			this.panel10.Size = new System.Drawing.Size(200, 294);
			this.panel10.TabIndex = 2;
			// 
			// smartOptionList2
			// 
			this.smartOptionList2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.smartOptionList2.Location = new System.Drawing.Point(0, 0);
			this.smartOptionList2.Name = "smartOptionList2";
			this.smartOptionList2.Size = new System.Drawing.Size(200, 294);
			this.smartOptionList2.TabIndex = 3;
			this.smartOptionList2.Text = "smartOptionList2";
			// 
			// panel8
			// 
			this.panel8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel8.Controls.Add(this.numericUpDown2);
			this.panel8.Controls.Add(this.lblPenNo2);
			this.panel8.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel8.Location = new System.Drawing.Point(0, 0);
			this.panel8.Name = "panel8";
			this.panel8.Size = new System.Drawing.Size(200, 40);
			this.panel8.TabIndex = 0;
			// 
			// numericUpDown2
			// 
			this.numericUpDown2.Location = new System.Drawing.Point(80, 9);
			this.numericUpDown2.Maximum = new System.Decimal(new int[] {
                                                                           999,
                                                                           0,
                                                                           0,
                                                                           0});
			this.numericUpDown2.Minimum = new System.Decimal(new int[] {
                                                                           1,
                                                                           0,
                                                                           0,
                                                                           0});
			this.numericUpDown2.Name = "numericUpDown2";
			this.numericUpDown2.Size = new System.Drawing.Size(80, 20);
			this.numericUpDown2.TabIndex = 0;
			this.numericUpDown2.Value = new System.Decimal(new int[] {
                                                                         1,
                                                                         0,
                                                                         0,
                                                                         0});
			this.numericUpDown2.Validating += new System.ComponentModel.CancelEventHandler(this.numericUpDown2_Validating);
			this.numericUpDown2.ValueChanged += new System.EventHandler(this.numericUpDown2_ValueChanged);
			// 
			// lblPenNo2
			// 
			this.lblPenNo2.Location = new System.Drawing.Point(8, 11);
			this.lblPenNo2.Name = "lblPenNo2";
			this.lblPenNo2.Size = new System.Drawing.Size(56, 23);
			this.lblPenNo2.TabIndex = 1;
			this.lblPenNo2.Text = "Pen no";
			// 
			// panel5
			// 
			this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel5.Controls.Add(this.btnMoveFromRightToLeftALL);
			this.panel5.Controls.Add(this.btnMoveFromLeftToRightALL);
			this.panel5.Controls.Add(this.btnMoveFromRightToLeft);
			this.panel5.Controls.Add(this.btnMoveFromLeftToRight);
			this.panel5.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel5.Location = new System.Drawing.Point(200, 0);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(56, 334);
			this.panel5.TabIndex = 3;
			// 
			// btnMoveFromRightToLeft
			// 
			this.btnMoveFromRightToLeft.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnMoveFromRightToLeft.Location = new System.Drawing.Point(11, 125);
			this.btnMoveFromRightToLeft.Name = "btnMoveFromRightToLeft";
			this.btnMoveFromRightToLeft.Size = new System.Drawing.Size(32, 23);
			this.btnMoveFromRightToLeft.TabIndex = 1;
			this.btnMoveFromRightToLeft.Text = "<<";
			this.btnMoveFromRightToLeft.Click += new System.EventHandler(this.btnMoveFromRightToLeft_Click);
			// 
			// btnMoveFromLeftToRight
			// 
			this.btnMoveFromLeftToRight.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnMoveFromLeftToRight.Location = new System.Drawing.Point(11, 95);
			this.btnMoveFromLeftToRight.Name = "btnMoveFromLeftToRight";
			this.btnMoveFromLeftToRight.Size = new System.Drawing.Size(32, 23);
			this.btnMoveFromLeftToRight.TabIndex = 0;
			this.btnMoveFromLeftToRight.Text = ">>";
			this.btnMoveFromLeftToRight.Click += new System.EventHandler(this.btnMoveFromLeftToRight_Click);
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.panel9);
			this.panel3.Controls.Add(this.panel7);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel3.Location = new System.Drawing.Point(0, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(200, 334);
			this.panel3.TabIndex = 1;
			// 
			// panel9
			// 
			this.panel9.Controls.Add(this.smartOptionList1);
			this.panel9.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel9.Location = new System.Drawing.Point(0, 40);
			this.panel9.Name = "panel9";
			this.panel9.Size = new System.Drawing.Size(200, 294);
			this.panel9.TabIndex = 1;
			// 
			// smartOptionList1
			// 
			this.smartOptionList1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.smartOptionList1.Location = new System.Drawing.Point(0, 0);
			this.smartOptionList1.Name = "smartOptionList1";
			this.smartOptionList1.Size = new System.Drawing.Size(200, 294);
			this.smartOptionList1.TabIndex = 2;
			this.smartOptionList1.Text = "smartOptionList1";
			// 
			// panel7
			// 
			this.panel7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel7.Controls.Add(this.numericUpDown1);
			this.panel7.Controls.Add(this.lblPenNo1);
			this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel7.Location = new System.Drawing.Point(0, 0);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(200, 40);
			this.panel7.TabIndex = 0;
			// 
			// numericUpDown1
			// 
			this.numericUpDown1.Location = new System.Drawing.Point(88, 9);
			this.numericUpDown1.Maximum = new System.Decimal(new int[] {
                                                                           999,
                                                                           0,
                                                                           0,
                                                                           0});
			this.numericUpDown1.Minimum = new System.Decimal(new int[] {
                                                                           1,
                                                                           0,
                                                                           0,
                                                                           0});
			this.numericUpDown1.Name = "numericUpDown1";
			this.numericUpDown1.Size = new System.Drawing.Size(80, 20);
			this.numericUpDown1.TabIndex = 0;
			this.numericUpDown1.Value = new System.Decimal(new int[] {
                                                                         1,
                                                                         0,
                                                                         0,
                                                                         0});
			this.numericUpDown1.Validating += new System.ComponentModel.CancelEventHandler(this.numericUpDown1_Validating);
			this.numericUpDown1.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
			// 
			// lblPenNo1
			// 
			this.lblPenNo1.Location = new System.Drawing.Point(8, 11);
			this.lblPenNo1.Name = "lblPenNo1";
			this.lblPenNo1.Size = new System.Drawing.Size(56, 23);
			this.lblPenNo1.TabIndex = 0;
			this.lblPenNo1.Text = "Pen no";
			// 
			// imageList2
			// 
			this.imageList2.ImageSize = new System.Drawing.Size(20, 20);
			this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
			this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// panel4
			// 
			this.panel4.BackColor = System.Drawing.Color.WhiteSmoke;
			this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel4.Controls.Add(this.btnClose);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel4.Location = new System.Drawing.Point(0, 286);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(456, 48);
			this.panel4.TabIndex = 4;
			// 
			// btnClose
			// 
			this.btnClose.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnClose.Location = new System.Drawing.Point(16, 13);
			this.btnClose.Name = "btnClose";
			this.btnClose.TabIndex = 0;
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// btnMoveFromRightToLeftALL
			// 
			this.btnMoveFromRightToLeftALL.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnMoveFromRightToLeftALL.Location = new System.Drawing.Point(11, 201);
			this.btnMoveFromRightToLeftALL.Name = "btnMoveFromRightToLeftALL";
			this.btnMoveFromRightToLeftALL.Size = new System.Drawing.Size(32, 23);
			this.btnMoveFromRightToLeftALL.TabIndex = 3;
			this.btnMoveFromRightToLeftALL.Text = "<<<<";
			this.btnMoveFromRightToLeftALL.Click += new System.EventHandler(this.btnMoveFromRightToLeftALL_Click);
			// 
			// btnMoveFromLeftToRightALL
			// 
			this.btnMoveFromLeftToRightALL.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnMoveFromLeftToRightALL.Location = new System.Drawing.Point(11, 168);
			this.btnMoveFromLeftToRightALL.Name = "btnMoveFromLeftToRightALL";
			this.btnMoveFromLeftToRightALL.Size = new System.Drawing.Size(32, 23);
			this.btnMoveFromLeftToRightALL.TabIndex = 2;
			this.btnMoveFromLeftToRightALL.Text = ">>>>";
			this.btnMoveFromLeftToRightALL.Click += new System.EventHandler(this.btnMoveFromLeftToRightALL_Click);
			// 
			// MoveSowDialog
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(456, 334);
			this.Controls.Add(this.panel4);
			this.Controls.Add(this.panel1);
			this.KeyPreview = true;
			this.Name = "MoveSowDialog";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.MoveSowDialog_Closing);
			this.Load += new System.EventHandler(this.MoveSowDialog_Load);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel6.ResumeLayout(false);
			this.panel10.ResumeLayout(false);
			this.panel8.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).EndInit();
			this.panel5.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panel9.ResumeLayout(false);
			this.panel7.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
			this.panel4.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// numericUpDown1, lblPenNo1 and smartOptionList1 (in panel7 and panel9 inside panel3) form
		/// the left pen column; the matching "2" controls (in panel8 and panel10 inside panel6)
		/// form the right one, with the move buttons in panel5 between them.
		/// </summary>
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.Panel panel10;
		private System.Windows.Forms.Panel panel8;
		private System.Windows.Forms.NumericUpDown numericUpDown2;
		private System.Windows.Forms.Label lblPenNo2;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel9;
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.NumericUpDown numericUpDown1;
		private System.Windows.Forms.Label lblPenNo1;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Button btnClose;
		/// <summary>
		/// Nodes in both lists carry a Sow in Tag, which the move handlers cast back without a type
		/// check.
		/// </summary>
		private Xceed.SmartUI.Controls.OptionList.SmartOptionList smartOptionList1;
		private Xceed.SmartUI.Controls.OptionList.SmartOptionList smartOptionList2;
		private System.Windows.Forms.Button btnMoveFromRightToLeft;
		private System.Windows.Forms.Button btnMoveFromLeftToRight;
		private System.Windows.Forms.ImageList imageList2;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button btnMoveFromRightToLeftALL;
		private System.Windows.Forms.Button btnMoveFromLeftToRightALL;


		/// <summary>
		/// Unsubscribes from pen change events once the dialog is hidden.
		/// </summary>
		protected override void OnVisibleChanged(System.EventArgs e)
		{
			// The base call runs first so VisibleChanged listeners are raised before the
			// subscription is dropped; Visible already holds the new state here.
			base.OnVisibleChanged (e);
			// Skipped while coh.StartFormIsLoaded is false, so the subscription then survives
			// hiding.
			if (coh.StartFormIsLoaded && !this.Visible)
			{
				// A fresh delegate still removes the earlier one because delegates compare equal
				// on target and method.
				Lanrarex.Ixvario.UI.Util.GuiDelegates.Instance.changedEntityEvent -= new Lanrarex.Ixvario.UI.Util.GuiDelegates.ChangedEntityDelegate(Instance_changedEntityEvent);
			}
		}


		/// <summary>
		/// btnClose also has DialogResult Cancel, so in a modal dialog the click asks to close even
		/// before Close is called below.
		/// </summary>
		private void btnClose_Click(object sender, System.EventArgs e)
		{
			// Lets the close through MoveSowDialog_Closing; Escape also lands here, since btnClose
			// is the CancelButton.
			errors = false;
			// Close raises Closing, which now lets the form close because errors is false.
			this.Close();
		}

		/// <summary>
		/// Refills both lists from the pen cache: list 1 shows pen penNo1, list 2 shows pen penNo2.
		/// A number with no cached pen gives an empty list.
		/// </summary>
		private void buildList(int penNo1, int penNo2)
		{
			try
			{
				// The lists are cleared before the lock is taken, so if reading the cache throws
				// they stay empty and the catch below reports the error.
				smartOptionList1.Items.Clear();
				smartOptionList2.Items.Clear();
				// Same lock as the move handlers and the change event, so the cache is never read
				// halfway through a move.
				lock(Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_PenList_Adv)
				{
					// Every cached pen is scanned even after a match, because the second number
					// may match a later pen. For example, with penNo1 = 3 and penNo2 = 7, pen 3's
					// sows fill list 1 and pen 7's fill list 2.
					for(int xx = 0; xx < Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_PenList_Adv.Count; xx++)
					{
						Pen tmpPen = Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_PenList_Adv[xx];
						// Not an else-if: when both numbers name the same pen, its sows appear in
						// both lists.
						if(penNo1 == tmpPen.Id)
						{
							// No sorting is applied; nodes appear in whatever order SowHT.Values
							// enumerates.
							foreach(Sow tmpSow in tmpPen.SowHT.Values)
							{
								// The node shows only the SowId text; the pen is implied by the
								// spinner above the list.
								Xceed.SmartUI.Controls.OptionList.Node tmpNode = new Xceed.SmartUI.Controls.OptionList.Node(tmpSow.SowId.ToString());
								// The move handlers read the Sow back from Tag, so every node must
								// carry one.
								tmpNode.Tag = tmpSow;
								smartOptionList1.Items.Add(tmpNode);
							}
						}
						if(penNo2 == tmpPen.Id)
						{
							foreach(Sow tmpSow in tmpPen.SowHT.Values)
							{
								Xceed.SmartUI.Controls.OptionList.Node tmpNode = new Xceed.SmartUI.Controls.OptionList.Node(tmpSow.SowId.ToString());
								tmpNode.Tag = tmpSow;
								smartOptionList2.Items.Add(tmpNode);
							}
						}
					}
				}
				// Invalidate asks both lists to repaint with the new nodes.
				smartOptionList1.Invalidate();
				smartOptionList2.Invalidate();
			}
			catch (System.Exception exc)
			{
				if (exc != null && exc is DataValidatingException)
				{
					Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
				}
				else if (exc != null && exc.InnerException != null && exc.InnerException is DataValidatingException)
				{
					Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
				}
				else
				{
					Lanrarex.Ixvario.UI.Util.GUI_Logger.Instance.logMessage("Message: " + exc.Message + "\nStackTrace: " + exc.StackTrace);
					System.Windows.Forms.MessageBox.Show(exc.Message, "Error",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
				}
			}//try-catch
		}

		/// <summary>
		/// Puts the cursor on the left pen number first.
		/// </summary>
		private void MoveSowDialog_Load(object sender, System.EventArgs e)
		{
			numericUpDown1.Focus();
		}

		private void numericUpDown1_ValueChanged(object sender, System.EventArgs e)
		{
			// The spinners are limited to 1..999, so the decimal-to-int cast cannot overflow.
			buildList((int)numericUpDown1.Value, (int)numericUpDown2.Value);
		}

		/// <summary>
		/// Same rebuild when the right pen number changes.
		/// </summary>
		private void numericUpDown2_ValueChanged(object sender, System.EventArgs e)
		{
			buildList((int)numericUpDown1.Value, (int)numericUpDown2.Value);
		}

		/// <summary>
		/// e.Cancel is never set, so focus can always leave the spinner; the handler only refreshes
		/// the lists.
		/// </summary>
		private void numericUpDown1_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Rebuilds again when focus leaves the spinner.
			buildList((int)numericUpDown1.Value, (int)numericUpDown2.Value);
		}

		/// <summary>
		/// Same refresh for the right spinner.
		/// </summary>
		private void numericUpDown2_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			buildList((int)numericUpDown1.Value, (int)numericUpDown2.Value);
		}

		/// <summary>
		/// Moves every sow listed for the left pen to the right pen, one server call per sow.
		/// </summary>
		private void btnMoveFromLeftToRightALL_Click(object sender, System.EventArgs e)
		{
			try
			{
				// With both spinners on the same pen there is nothing to move, and nothing is sent
				// to the server.
				if(numericUpDown1.Value != numericUpDown2.Value)
				{
					// Nodes are not removed inside this loop, so indexes stay valid; the list is
					// rebuilt once at the end.
					for(int xx = 0; xx < smartOptionList1.Items.Count; xx++)
					{
						// The index walks the list as buildList filled it, so the sows are sent in
						// list order.
						Xceed.SmartUI.Controls.OptionList.Node tempNode = (Xceed.SmartUI.Controls.OptionList.Node)smartOptionList1.Items[xx];
						Sow tempSow = (Sow)tempNode.Tag;
						// The target pen travels on the sow itself, so the source pen must be
						// saved first for the cache cleanup below.
						int prevPenId = tempSow.PenId;
						// The new pen travels on the sow, so updateSow receives the target pen
						// through PenId.
						tempSow.PenId = (int)numericUpDown2.Value;
						// A failed call shows its message and the loop continues, so a run can
						// leave some sows moved and others not.
						Result result = null;
						// If updateSow throws, the finally block restores PenId and the exception
						// leaves the loop for the outer catch, so later sows are not attempted and
						// the lists are not rebuilt.
						try
						{
							result = coh.updateSow(tempSow);
						}
						finally
						{
							// A null result and a failed result are treated alike: the sow goes
							// back to its old pen number.
							if(result == null || !result.Succeed)
								tempSow.PenId = prevPenId;
						}
						if(result.Succeed)
						{
							// The returned entity is taken to be the target pen, already holding
							// the moved sow.
							Pen tempPen = (Pen)result.EntityObject;
							//refresh Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_PenList_Adv
							lock(Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_PenList_Adv)
							{
								// old_key is declared inside the per-sow loop, so a key found for
								// one sow never leaks into the next.
								object old_key = null;
									
								// Example: moving sow 42 from pen 3 to pen 7 finds pen 3 here,
								// removes sow 42's key and drops its NoOfSows from 5 to 4. The
								// second loop then replaces the cached pen 7 with the returned
								// one.
								for(int yy = 0; yy < Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_PenList_Adv.Count; yy++)
								{
									Pen tmpPen = Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_PenList_Adv[yy];
									if(prevPenId == tmpPen.Id)
									{
										// Only the key is recorded here; removing inside the
										// foreach would invalidate the enumerator.
										foreach (DictionaryEntry sid in Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_PenList_Adv[yy].SowHT)
										{
											Sow temp_sow = (Sow)sid.Value;
											// Sows are matched by their trimmed SowId text. If
											// several match, the last key found is removed.
											if (temp_sow.SowId.ToString().Trim() == tempSow.SowId.ToString().Trim())
											{
												//found!
												old_key = sid.Key;
											}
										}
										//not found
										if (old_key == null) break;
										//otherwise remove, we know the key
										Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_PenList_Adv[yy].SowHT.Remove(old_key);
										// The count is recomputed from the table, not decremented,
										// so it matches SowHT even if the two had drifted.
										tmpPen.NoOfSows = tmpPen.SowHT.Count;

										break;
									}
								}
								// The cached pen with the same Id is replaced by the pen the
								// server returned; if no cached pen has that Id, nothing is added.
								for(int yy = 0; yy < Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_PenList_Adv.Count; yy++)
								{
									Pen tmpPen = Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_PenList_Adv[yy];
									if(tempPen.Id == tmpPen.Id)
									{
										// Only the list slot is replaced; buildList later reads
										// the new pen's SowHT for the right list.
										Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_PenList_Adv[yy] = tempPen;
										break;
									}
								}
							}
						}else
						{
							// A failed move shows the translated error for that sow, and the loop
							// goes on to the next one.
							System.Windows.Forms.MessageBox.Show(Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.getTranslatedErrorCode(result), "",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
						}
					}


					// The lists are rebuilt once, after all calls, from the updated cache.
					buildList((int)numericUpDown1.Value, (int)numericUpDown2.Value);
				}
			}
			catch (System.Exception exc)
			{
				if (exc != null && exc is DataValidatingException)
				{
					Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
				}
				else if (exc != null && exc.InnerException != null && exc.InnerException is DataValidatingException)
				{
					Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
				}
				else
				{
					Lanrarex.Ixvario.UI.Util.GUI_Logger.Instance.logMessage("Message: " + exc.Message + "\nStackTrace: " + exc.StackTrace);
					System.Windows.Forms.MessageBox.Show(exc.Message, "Error",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
				}
			}//try-catch
		}

		/// <summary>
		/// Mirror of btnMoveFromLeftToRightALL_Click, moving every sow from the right pen to the
		/// left.
		/// </summary>
		private void btnMoveFromRightToLeftALL_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Same guard as the left-to-right version: equal pen numbers skip every server
				// call.
				if(numericUpDown1.Value != numericUpDown2.Value)
				{
					// Reads the right list and sends each sow to the left pen number.
					for(int xx = 0; xx < smartOptionList2.Items.Count; xx++)
					{
						Xceed.SmartUI.Controls.OptionList.Node tempNode = (Xceed.SmartUI.Controls.OptionList.Node)smartOptionList2.Items[xx];
						Sow tempSow = (Sow)tempNode.Tag;
						int prevPenId = tempSow.PenId;
						// The target here is the left spinner's pen.
						tempSow.PenId = (int)numericUpDown1.Value;
						Result result = null;
						try
						{
							// As in the left-to-right loop, an exception here ends the run in the
							// outer catch with PenId restored.
							result = coh.updateSow(tempSow);
						}
						finally
						{
							if(result == null || !result.Succeed)
								tempSow.PenId = prevPenId;
						}
						// On success the cache is updated exactly as in
						// btnMoveFromLeftToRightALL_Click: removal from the old pen, then
						// replacement of the target pen.
						if(result.Succeed)
						{
							Pen tempPen = (Pen)result.EntityObject;
							//refresh Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_PenList_Adv
							lock(Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_PenList_Adv)
							{
								object old_key = null;
								for(int yy = 0; yy < Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_PenList_Adv.Count; yy++)
								{
									Pen tmpPen = Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_PenList_Adv[yy];
									if(prevPenId == tmpPen.Id)
									{
										foreach (DictionaryEntry sid in Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_PenList_Adv[yy].SowHT)
										{
											Sow temp_sow = (Sow)sid.Value;
											if (temp_sow.SowId.ToString().Trim() == tempSow.SowId.ToString().Trim())
											{
												//found!
												old_key = sid.Key;
											}
										}
										//not found
										if (old_key == null) break;
										//otherwise remove, we know the key
										Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_PenList_Adv[yy].SowHT.Remove(old_key);
										// Keeps the old pen's counter equal to its remaining sows.
										tmpPen.NoOfSows = tmpPen.SowHT.Count;
										break;
									}
								}
								for(int yy = 0; yy < Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_PenList_Adv.Count; yy++)
								{
									Pen tmpPen = Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_PenList_Adv[yy];
									if(tempPen.Id == tmpPen.Id)
									{
										// The right-side pen now has one sow fewer and the
										// left-side pen is the server's copy.
										Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_PenList_Adv[yy] = tempPen;
										break;
									}
								}
							}
						}else
						{
							// The error is per sow; later sows in the list are still tried.
							System.Windows.Forms.MessageBox.Show(Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.getTranslatedErrorCode(result), "",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
						}
					}
				}

				// Unlike the left-to-right version, this rebuild also runs when both pens are the
				// same.
				buildList((int)numericUpDown1.Value, (int)numericUpDown2.Value);
			}
			catch (System.Exception exc)
			{
				if (exc != null && exc is DataValidatingException)
				{
					Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
				}
				else if (exc != null && exc.InnerException != null && exc.InnerException is DataValidatingException)
				{
					Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
				}
				else
				{
					Lanrarex.Ixvario.UI.Util.GUI_Logger.Instance.logMessage("Message: " + exc.Message + "\nStackTrace: " + exc.StackTrace);
					System.Windows.Forms.MessageBox.Show(exc.Message, "Error",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
				}
			}//try-catch
		}

		/// <summary>
		/// Moves only the sow selected in the right list to the left pen; the cache is updated the
		/// same way as in the bulk moves.
		/// </summary>
		private void btnMoveFromRightToLeft_Click(object sender, System.EventArgs e)
		{
			// Exceptions from the server call or the cache update end up in the catch below; PenId
			// has already been restored by the inner finally.
			try
			{
				// Needs a selection and two different pens; otherwise the click does nothing.
				if(smartOptionList2.SelectedItem != null 
					&& numericUpDown1.Value != numericUpDown2.Value
					)
				{

					// Only the single selected node is moved; other nodes in the list are left
					// alone.
					Xceed.SmartUI.Controls.OptionList.Node tempNode = (Xceed.SmartUI.Controls.OptionList.Node)smartOptionList2.SelectedItem;
					Sow tempSow = (Sow)tempNode.Tag;
					int prevPenId = tempSow.PenId;
					// The target is the left pen, taken from the spinner at click time.
					tempSow.PenId = (int)numericUpDown1.Value;
					Result result = null;
					try
					{
						result = coh.updateSow(tempSow);
					}
					finally
					{
						// Restores the old pen number when the move was not accepted, so the
						// cached Sow keeps matching its pen.
						if(result == null || !result.Succeed)
							tempSow.PenId = prevPenId;
					}
					if(result.Succeed)
					{
						// The returned pen replaces the cached pen with the same Id below; if none
						// matches, the cache gains nothing for the target.
						Pen tempPen = (Pen)result.EntityObject;
						//refresh Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_PenList_Adv
						lock(Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_PenList_Adv)
						{
							object old_key = null;
							for(int xx = 0; xx < Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_PenList_Adv.Count; xx++)
							{
								Pen tmpPen = Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_PenList_Adv[xx];
								// The old pen is found by the Id saved before PenId was changed.
								if(prevPenId == tmpPen.Id)
								{
									foreach (DictionaryEntry sid in Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_PenList_Adv[xx].SowHT)
									{
										Sow temp_sow = (Sow)sid.Value;
										if (temp_sow.SowId.ToString().Trim() == tempSow.SowId.ToString().Trim())
										{
											//found!
											old_key = sid.Key;
										}
									}
									//not found
									if (old_key == null) break;
									//otherwise remove, we know the key
									Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_PenList_Adv[xx].SowHT.Remove(old_key);
									tmpPen.NoOfSows = tmpPen.SowHT.Count;
									break;
								}
							}
							for(int xx = 0; xx < Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_PenList_Adv.Count; xx++)
							{
								Pen tmpPen = Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_PenList_Adv[xx];
								if(tempPen.Id == tmpPen.Id)
								{
									// After this, buildList shows the server's view of the target
									// pen.
									Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_PenList_Adv[xx] = tempPen;
									break;
								}
							}
						}


						smartOptionList2.Items.Remove(smartOptionList2.SelectedItem);
						// Both lists are refilled from the cache, so the left list now shows the
						// moved sow under the new pen.
						buildList((int)numericUpDown1.Value, (int)numericUpDown2.Value);
					}else
					{
						// On failure the node stays selected and the lists are not rebuilt.
						System.Windows.Forms.MessageBox.Show(Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.getTranslatedErrorCode(result), "",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
					}
				}
			}
			catch (System.Exception exc)
			{
				if (exc != null && exc is DataValidatingException)
				{
					Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
				}
				else if (exc != null && exc.InnerException != null && exc.InnerException is DataValidatingException)
				{
					Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
				}
				else
				{
					Lanrarex.Ixvario.UI.Util.GUI_Logger.Instance.logMessage("Message: " + exc.Message + "\nStackTrace: " + exc.StackTrace);
					System.Windows.Forms.MessageBox.Show(exc.Message, "Error",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
				}
			}//try-catch
		}

		/// <summary>
		/// Moves only the sow selected in the left list to the right pen.
		/// </summary>
		private void btnMoveFromLeftToRight_Click(object sender, System.EventArgs e)
		{
			// Same flow as btnMoveFromRightToLeft_Click with the sides swapped: the source is the
			// left list and the target is the right spinner.
			try
			{
				if(smartOptionList1.SelectedItem != null 
					&& numericUpDown1.Value != numericUpDown2.Value
					)
				{

					Xceed.SmartUI.Controls.OptionList.Node tempNode = (Xceed.SmartUI.Controls.OptionList.Node)smartOptionList1.SelectedItem;
					Sow tempSow = (Sow)tempNode.Tag;
					int prevPenId = tempSow.PenId;
					// The target is the right pen.
					tempSow.PenId = (int)numericUpDown2.Value;
					Result result = null;
					try
					{
						result = coh.updateSow(tempSow);
					}
					finally
					{
						// A null or failed result puts the sow back on its old pen number.
						if(result == null || !result.Succeed)
							tempSow.PenId = prevPenId;
					}
					// If the call threw, the exception has already left this method for the catch
					// below, so result is set whenever this line runs.
					if(result.Succeed)
					{
						Pen tempPen = (Pen)result.EntityObject;
						//refresh Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_PenList_Adv
						lock(Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_PenList_Adv)
						{
							object old_key = null;
							for(int xx = 0; xx < Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_PenList_Adv.Count; xx++)
							{
								Pen tmpPen = Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_PenList_Adv[xx];
								// The source pen is the one saved in prevPenId, not the left
								// spinner's value.
								if(prevPenId == tmpPen.Id)
								{
									foreach (DictionaryEntry sid in Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_PenList_Adv[xx].SowHT)
									{
										Sow temp_sow = (Sow)sid.Value;
										if (temp_sow.SowId.ToString().Trim() == tempSow.SowId.ToString().Trim())
										{
											//found!
											old_key = sid.Key;
										}
									}
									//not found
									if (old_key == null) break;
									//otherwise remove, we know the key
									Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_PenList_Adv[xx].SowHT.Remove(old_key);
									tmpPen.NoOfSows = tmpPen.SowHT.Count;
									break;
								}
							}
							for(int xx = 0; xx < Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_PenList_Adv.Count; xx++)
							{
								Pen tmpPen = Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_PenList_Adv[xx];
								if(tempPen.Id == tmpPen.Id)
								{
									// The cached target pen becomes the server's copy, with the
									// moved sow included.
									Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_PenList_Adv[xx] = tempPen;
									break;
								}
							}
						}


						smartOptionList1.Items.Remove(smartOptionList1.SelectedItem);
						// The rebuild shows the sow in the right list and removes it from the left
						// one.
						buildList((int)numericUpDown1.Value, (int)numericUpDown2.Value);
					}else
					{
						// The failure message comes from the result's translated error code, with
						// an empty caption.
						System.Windows.Forms.MessageBox.Show(Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.getTranslatedErrorCode(result), "",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
					}
				}
			}
			catch (System.Exception exc)
			{
				if (exc != null && exc is DataValidatingException)
				{
					Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
				}
				else if (exc != null && exc.InnerException != null && exc.InnerException is DataValidatingException)
				{
					Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
				}
				else
				{
					Lanrarex.Ixvario.UI.Util.GUI_Logger.Instance.logMessage("Message: " + exc.Message + "\nStackTrace: " + exc.StackTrace);
					System.Windows.Forms.MessageBox.Show(exc.Message, "Error",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
				}
			}//try-catch
		}


		/// <summary>
		/// Reacts to entity changes raised anywhere through GuiDelegates; it takes the cache lock,
		/// so it waits while a move is updating the cache.
		/// </summary>
		void Instance_changedEntityEvent(Lanrarex.Ixvario.PDBServer.BusinessEntities.EntityType entityType, object entity, Lanrarex.Ixvario.PDBServer.BusinessEntities.Status changeType)
		{
			// The lock is taken before the type check, so every event waits for any move in
			// progress, even events about other entity types.
			lock(Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_PenList_Adv)
			{
				// Any Pen change counts, whatever changeType says.
				if (entityType == EntityType.PEN && entity is Pen)
				{
					// Close goes through MoveSowDialog_Closing, which decides whether the form
					// actually closes.
					this.Close();
				}
			}
		}

		/// <summary>
		/// Cancels every close until errors is false, which only btnClose_Click sets.
		/// </summary>
		private void MoveSowDialog_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Setting Cancel keeps the form open for every close route that raises Closing, such
			// as the title-bar close box or a DialogResult set by a button.
			if(errors)
				e.Cancel = true;
		}
	}
}
