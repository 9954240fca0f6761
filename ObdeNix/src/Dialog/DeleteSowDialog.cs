/*
 * Opens on pen 1 and rebuilds the sow list whenever the pen number changes. Delete sends the
 * selected sow to coh.deleteSow; on success, the returned pen replaces the cached one and the list
 * is rebuilt from the cache. Failures are shown with a translated message. Every lookup and
 * replacement locks EntityHolder's shared pen list.
 */
namespace Lanrarex.Ixvario.UI.Dialog
{
	using System;
	using System.Collections;
	using System.Windows.Forms;
	using Lanrarex.Ixvario.PDBServer.BusinessEntities;

	/// <summary>
	/// Takes a sow out of a pen: the pen is chosen by number, the sow from the sows the pen
	/// holds; the pen the server returns replaces the cached one.
	/// </summary>
	public class DeleteSowDialog : SuperDialog
	{
		private System.Windows.Forms.Label lblPen;
		private System.Windows.Forms.NumericUpDown numPen;
		private System.Windows.Forms.ListBox listBoxSows;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.Button btnClose;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// buildList needs numPen, so it runs after InitializeComponent; numPen starts at 1 and
		/// allows 1 to 999.
		/// </summary>
		public DeleteSowDialog() : base()
		{
			InitializeComponent();
			doInheritedWork(); // Gets language
			buildList();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
				if(components != null)
					components.Dispose();
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblPen = new System.Windows.Forms.Label();
			this.numPen = new System.Windows.Forms.NumericUpDown();
			this.listBoxSows = new System.Windows.Forms.ListBox();
			this.btnDelete = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.numPen)).BeginInit();
			this.SuspendLayout();
			// 
			// lblPen
			// 
			this.lblPen.Location = new System.Drawing.Point(8, 12);
			this.lblPen.Name = "lblPen";
			this.lblPen.Size = new System.Drawing.Size(96, 16);
			this.lblPen.TabIndex = 0;
			this.lblPen.Text = "Pen";
			// 
			// numPen
			// 
			this.numPen.Location = new System.Drawing.Point(112, 10);
			this.numPen.Maximum = new decimal(new int[] {999, 0, 0, 0});
			this.numPen.Minimum = new decimal(new int[] {1, 0, 0, 0});
			this.numPen.Name = "numPen";
			this.numPen.Size = new System.Drawing.Size(64, 20);
			this.numPen.TabIndex = 1;
			this.numPen.Value = new decimal(new int[] {1, 0, 0, 0});
			this.numPen.ValueChanged += new System.EventHandler(this.numPen_ValueChanged);
			// 
			// listBoxSows
			// 
			this.listBoxSows.DisplayMember = "SowId";
			this.listBoxSows.Location = new System.Drawing.Point(8, 40);
			this.listBoxSows.Name = "listBoxSows";
			this.listBoxSows.Size = new System.Drawing.Size(224, 160);
			this.listBoxSows.TabIndex = 2;
			// 
			// btnDelete
			// 
			this.btnDelete.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnDelete.Location = new System.Drawing.Point(24, 212);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.TabIndex = 3;
			this.btnDelete.Text = "Delete";
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnClose
			// 
			this.btnClose.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnClose.Location = new System.Drawing.Point(112, 212);
			this.btnClose.Name = "btnClose";
			this.btnClose.TabIndex = 4;
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// DeleteSowDialog
			// 
			this.AcceptButton = this.btnDelete;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(248, 248);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.listBoxSows);
			this.Controls.Add(this.numPen);
			this.Controls.Add(this.lblPen);
			this.Name = "DeleteSowDialog";
			this.ShowInTaskbar = false;
			((System.ComponentModel.ISupportInitialize)(this.numPen)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Lists the sows of the chosen pen; a number with no cached pen gives an empty list.
		/// </summary>
		private void buildList()
		{
			listBoxSows.Items.Clear();
			// The pen number is compared with the cached pens' Id, not with a position in the
			// list.
			Pen pen = findPen((int)numPen.Value);
			if (pen != null)
			{
				// Sows come out in the hashtable's order, which is not sorted, and each shows its
				// SowId through DisplayMember.
				foreach (Sow sow in pen.SowHT.Values)
					listBoxSows.Items.Add(sow);
			}
		}

		private void numPen_ValueChanged(object sender, System.EventArgs e)
		{
			buildList();
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			try
			{
				// With no sow selected, the click does nothing.
				Sow sow = listBoxSows.SelectedItem as Sow;
				if (sow == null)
					return;
				Result result = coh.deleteSow(sow);
				if (result.Succeed)
				{
					// buildList reads the cache, so the sow drops out of the list only after the
					// returned pen has replaced the cached one.
					if (result.EntityObject is Pen)
						replacePenInCache((Pen)result.EntityObject);
					buildList();
				}
				else
				{
					// On a failed result the list is left as it was and the error code is shown
					// translated.
					MessageBox.Show(Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.getTranslatedErrorCode(result), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			catch (System.Exception exc)
			{
				// A validation error, direct or wrapped once, is shown translated; any other error
				// is logged and shown raw.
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
			}
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// The cached pen with the same Id is replaced by the pen the server returned; if no
		/// cached pen has that Id, nothing is added.
		/// </summary>
		private void replacePenInCache(Pen newPen)
		{
			// The lock is taken on the shared list object itself, so the swap cannot interleave
			// with other code that locks the same list. The loop stops at the first matching Id.
			lock(Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_PenList_Adv)
			{
				for(int yy = 0; yy < Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_PenList_Adv.Count; yy++)
				{
					if(newPen.Id == Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_PenList_Adv[yy].Id)
					{
						Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_PenList_Adv[yy] = newPen;
						break;
					}
				}
			}
		}

		/// <summary>
		/// The cached pen with the number, or null.
		/// </summary>
		private Pen findPen(int penNo)
		{
			// Returns the first pen whose Id equals the number; for example, 12 gives the cached
			// pen with Id 12.
			lock(Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_PenList_Adv)
			{
				for(int yy = 0; yy < Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_PenList_Adv.Count; yy++)
				{
					if(penNo == Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_PenList_Adv[yy].Id)
						return Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_PenList_Adv[yy];
				}
			}
			return null;
		}
	}
}
