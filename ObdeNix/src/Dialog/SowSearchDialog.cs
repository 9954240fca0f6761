/*
 * Looks up a typed sow id in the cached pen list and reports every pen that holds it.
 * btnSearch_Click scans the pens under a lock and writes one result line through text. text picks
 * the translated string or an English fallback. btnClose_Click only shuts the dialog.
 */
namespace Lanrarex.Ixvario.UI.Dialog
{
	using System;
	using System.Collections;
	using System.Windows.Forms;
	using Lanrarex.Ixvario.PDBServer.BusinessEntities;

	/// <summary>
	/// Finds the pens that hold a sow: the sow id is looked up in the cached pens and every
	/// pen holding it is listed.
	/// </summary>
	public class SowSearchDialog : SuperDialog
	{
		private System.Windows.Forms.Label lblSowId;
		private System.Windows.Forms.TextBox txtSowId;
		private System.Windows.Forms.Button btnSearch;
		private System.Windows.Forms.Label lblResult;
		private System.Windows.Forms.Button btnClose;
		private System.ComponentModel.IContainer components = null;

		public SowSearchDialog() : base()
		{
			InitializeComponent();
			doInheritedWork(); // Gets language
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
			this.lblSowId = new System.Windows.Forms.Label();
			this.txtSowId = new System.Windows.Forms.TextBox();
			this.btnSearch = new System.Windows.Forms.Button();
			this.lblResult = new System.Windows.Forms.Label();
			this.btnClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblSowId
			// 
			this.lblSowId.Location = new System.Drawing.Point(8, 12);
			this.lblSowId.Name = "lblSowId";
			this.lblSowId.Size = new System.Drawing.Size(96, 16);
			this.lblSowId.TabIndex = 0;
			this.lblSowId.Text = "Sow id";
			// 
			// txtSowId
			// 
			this.txtSowId.Location = new System.Drawing.Point(112, 10);
			this.txtSowId.Name = "txtSowId";
			this.txtSowId.Size = new System.Drawing.Size(120, 20);
			this.txtSowId.TabIndex = 1;
			// 
			// btnSearch
			// 
			this.btnSearch.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnSearch.Location = new System.Drawing.Point(24, 40);
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.TabIndex = 2;
			this.btnSearch.Text = "Search";
			this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
			// 
			// lblResult
			// 
			this.lblResult.Location = new System.Drawing.Point(8, 72);
			this.lblResult.Name = "lblResult";
			this.lblResult.Size = new System.Drawing.Size(224, 16);
			this.lblResult.TabIndex = 3;
			this.lblResult.Text = "";
			// 
			// btnClose
			// 
			this.btnClose.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnClose.Location = new System.Drawing.Point(112, 40);
			this.btnClose.Name = "btnClose";
			this.btnClose.TabIndex = 4;
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// SowSearchDialog
			// 
			this.AcceptButton = this.btnSearch;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(248, 100);
			this.Controls.Add(this.lblResult);
			this.Controls.Add(this.btnSearch);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.txtSowId);
			this.Controls.Add(this.lblSowId);
			this.Name = "SowSearchDialog";
			this.ShowInTaskbar = false;
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Sows are matched by their trimmed SowId text, as the move dialog does.
		/// </summary>
		private void btnSearch_Click(object sender, System.EventArgs e)
		{
			string sowId = txtSowId.Text.Trim();
			ArrayList penIds = new ArrayList();
			// The cached pen list stays locked for the whole scan, so other code locking it cannot
			// change it while pens are read.
			lock(Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_PenList_Adv)
			{
				for(int yy = 0; yy < Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_PenList_Adv.Count; yy++)
				{
					Pen pen = Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_PenList_Adv[yy];
					foreach (Sow sow in pen.SowHT.Values)
					{
						if (sow.SowId.ToString().Trim() == sowId)
						{
							penIds.Add(pen.Id.ToString());
							// Stops at the first matching sow, so each pen is listed once. If the
							// input is " 57 " and pens 4 and 9 hold that sow, the result reads
							// "Pen: 4, 9".
							break;
						}
					}
				}
			}
			if (penIds.Count == 0)
				lblResult.Text = text("SOW_NOT_FOUND", "Not found");
			else
				lblResult.Text = text("lblPen", "Pen") + ": " + string.Join(", ", (string[])penIds.ToArray(typeof(string)));
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// The text for key from the dialog's language table, or the English default when the
		/// table has none.
		/// </summary>
		private string text(string key, string defaultText)
		{
			// Concat turns a null entry into an empty string, so a missing or empty entry falls
			// back to defaultText.
			string message = string.Concat(hashLanguage[key]);
			return message == "" ? defaultText : message;
		}
	}
}
