/*
 * Adds a sow to a pen through insertSow and keeps the entity holder's cached pen list in step with
 * the server's reply. On open, the pen number is taken from the chosen row of a visible pen screen
 * under the start form, if it lies in the spin box's 1 to 999 range. OK looks up that number among
 * the cached pens by Id and sends it with the trimmed sow id. On success it swaps in the returned
 * pen and closes with DialogResult.OK. A failure shows a translated error and leaves the dialog
 * open.
 */
namespace Lanrarex.Ixvario.UI.Dialog
{
	using System;
	using System.Collections;
	using System.Windows.Forms;
	using Lanrarex.Ixvario.PDBServer.BusinessEntities;

	/// <summary>
	/// Puts a new sow into a pen: the pen number and the sow id are entered and sent to the
	/// server; the pen the server returns replaces the cached one.
	/// </summary>
	public class AddSowDialog : SuperDialog
	{
		private System.Windows.Forms.Label lblPen;
		private System.Windows.Forms.NumericUpDown numPen;
		private System.Windows.Forms.Label lblSowId;
		private System.Windows.Forms.TextBox txtSowId;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.ComponentModel.IContainer components = null;

		public AddSowDialog() : base()
		{
			InitializeComponent();
			doInheritedWork(); // Gets language
			// chosenPen returns 0 when no pen row is chosen, which is below the minimum of 1, so
			// the preset 1 stays; a chosen 1200 would also be ignored.
			int pen = chosenPen(Lanrarex.Ixvario.UI.Data.StartForm.Instance);
			if (pen >= numPen.Minimum && pen <= numPen.Maximum)
				numPen.Value = pen;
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
			this.lblSowId = new System.Windows.Forms.Label();
			this.txtSowId = new System.Windows.Forms.TextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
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
			// 
			// lblSowId
			// 
			this.lblSowId.Location = new System.Drawing.Point(8, 40);
			this.lblSowId.Name = "lblSowId";
			this.lblSowId.Size = new System.Drawing.Size(96, 16);
			this.lblSowId.TabIndex = 2;
			this.lblSowId.Text = "Sow id";
			// 
			// txtSowId
			// 
			this.txtSowId.Location = new System.Drawing.Point(112, 38);
			this.txtSowId.Name = "txtSowId";
			this.txtSowId.Size = new System.Drawing.Size(120, 20);
			this.txtSowId.TabIndex = 3;
			// 
			// btnOK
			// 
			this.btnOK.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnOK.Location = new System.Drawing.Point(24, 72);
			this.btnOK.Name = "btnOK";
			this.btnOK.TabIndex = 4;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(112, 72);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// AddSowDialog
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(248, 108);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.txtSowId);
			this.Controls.Add(this.lblSowId);
			this.Controls.Add(this.numPen);
			this.Controls.Add(this.lblPen);
			this.Name = "AddSowDialog";
			this.ShowInTaskbar = false;
			((System.ComponentModel.ISupportInitialize)(this.numPen)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Leading and trailing blanks are cut, e.g. " S12 " becomes "S12"; an empty id is
				// not stopped here.
				string sowId = txtSowId.Text.Trim();
				Pen pen = findPen((int)numPen.Value);
				// The server adds the sow to a pen object, so the pen must be one the client holds.
				if (pen == null)
				{
					MessageBox.Show(text("PEN_NOT_FOUND", "Unknown pen"), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				Result result = coh.insertSow(pen, sowId);
				if (result.Succeed)
				{
					// The cache is updated only when the reply carries a Pen.
					if (result.EntityObject is Pen)
						replacePenInCache((Pen)result.EntityObject);
					DialogResult = DialogResult.OK;
					Close();
				}
				else
				{
					// The result's error code is shown translated, and the dialog stays open for a
					// new try.
					MessageBox.Show(Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.getTranslatedErrorCode(result), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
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
			}
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		/// <summary>
		/// Replaces the first cached pen with the same Id, in place, under the list's lock; if no
		/// Id matches, the cache is left as it was.
		/// </summary>
		private void replacePenInCache(Pen newPen)
		{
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
			lock(Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_PenList_Adv)
			{
				for(int yy = 0; yy < Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_PenList_Adv.Count; yy++)
				{
					// The number from the spin box is compared with each pen's Id.
					if(penNo == Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_PenList_Adv[yy].Id)
						return Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_PenList_Adv[yy];
				}
			}
			return null;
		}

		/// <summary>
		/// The pen of the row chosen in the shown pen screen under parent, the screen the dialog
		/// is opened from; 0 when there is none.
		/// </summary>
		private static int chosenPen(Control parent)
		{
			// Searches depth first: the first visible PenCC whose current row is a data row
			// supplies its Id cell; otherwise the search goes down into the child's own controls.
			foreach (Control child in parent.Controls)
			{
				Lanrarex.Ixvario.UI.Data.PenCC pens = child as Lanrarex.Ixvario.UI.Data.PenCC;
				if (pens != null && pens.Visible && pens.grid1.gridControl1.CurrentRow is Xceed.Grid.DataRow)
					return System.Convert.ToInt32(((Xceed.Grid.DataRow)pens.grid1.gridControl1.CurrentRow).Cells["Id"].Value);
				int pen = chosenPen(child);
				if (pen != 0)
					return pen;
			}
			return 0;
		}

		/// <summary>
		/// The text for key from the dialog's language table, or the English default when the
		/// table has none.
		/// </summary>
		private string text(string key, string defaultText)
		{
			// A missing key gives null, which string.Concat turns into "", so the default text is
			// used.
			string message = string.Concat(hashLanguage[key]);
			return message == "" ? defaultText : message;
		}
	}
}
