/*
 * Modal dialog that collects a delivery plant id, a plant level id and a count of removed discs,
 * and exposes them as properties. The combo box selection handlers write the chosen ids into the
 * properties. The text box filters keystrokes and converts its text to the count when it is
 * validated. If no event updates them, the values stay at the defaults 1, 1 and 0.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Data;

namespace Lanrarex.Ixvario.UI.Dialog {
	public class ShortenChainDialog : SuperDialog {
		private Label lblDeliveryplantId;
		private Label lblDeliveryplantlevelId;
		private TextBox txtRemovedDiscsCount;
		private ComboBox cbDeliveryplantLevelId;
		private ComboBox cbDeliveryplantId;
		private Label lblRemovedDiscsCount;
		private Button btnOk;
		private Button btnCancel;
		private GroupBox gbDeliveryplantInfo;
		private int deliveryPlantId = 1;
		private int deliveryPlantLevelId = 1;
		private int removedDiscsCount = 0;
		public ShortenChainDialog(int numberOfDeliveryPlants) {
			InitializeComponent();
			buildComboboxes(numberOfDeliveryPlants);
			doInheritedWork();
		}

        public int DeliveryPlantId {
            get { return deliveryPlantId; }
            set { deliveryPlantId = value; }
        }
        public int DeliveryPlantLevelId {
            get { return deliveryPlantLevelId; }
            set { deliveryPlantLevelId = value; }
        }
        public int RemovedDiscsCount {
            get { return removedDiscsCount; }
            set { removedDiscsCount = value; }
        }

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            this.lblDeliveryplantId = new System.Windows.Forms.Label();
            this.lblDeliveryplantlevelId = new System.Windows.Forms.Label();
            this.lblRemovedDiscsCount = new System.Windows.Forms.Label();
            this.txtRemovedDiscsCount = new System.Windows.Forms.TextBox();
            this.gbDeliveryplantInfo = new System.Windows.Forms.GroupBox();
            this.cbDeliveryplantLevelId = new System.Windows.Forms.ComboBox();
            this.cbDeliveryplantId = new System.Windows.Forms.ComboBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gbDeliveryplantInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblDeliveryplantId
            // 
            this.lblDeliveryplantId.Location = new System.Drawing.Point(16, 32);
            this.lblDeliveryplantId.Name = "lblDeliveryplantId";
            this.lblDeliveryplantId.Size = new System.Drawing.Size(160, 23);
            this.lblDeliveryplantId.TabIndex = 0;
            this.lblDeliveryplantId.Text = "Deliveryplant id";
            // 
            // lblDeliveryplantlevelId
            // 
            this.lblDeliveryplantlevelId.Location = new System.Drawing.Point(16, 64);
            this.lblDeliveryplantlevelId.Name = "lblDeliveryplantlevelId";
            this.lblDeliveryplantlevelId.Size = new System.Drawing.Size(152, 23);
            this.lblDeliveryplantlevelId.TabIndex = 1;
            this.lblDeliveryplantlevelId.Text = "Deliveryplantlevel id";
            // 
            // lblRemovedDiscsCount
            // 
            this.lblRemovedDiscsCount.Location = new System.Drawing.Point(16, 96);
            this.lblRemovedDiscsCount.Name = "lblRemovedDiscsCount";
            this.lblRemovedDiscsCount.Size = new System.Drawing.Size(152, 23);
            this.lblRemovedDiscsCount.TabIndex = 2;
            this.lblRemovedDiscsCount.Text = "Removed discs count";
            // 
            // txtRemovedDiscsCount
            // 
            this.txtRemovedDiscsCount.Location = new System.Drawing.Point(192, 96);
            this.txtRemovedDiscsCount.MaxLength = 5;
            this.txtRemovedDiscsCount.Name = "txtRemovedDiscsCount";
            this.txtRemovedDiscsCount.TabIndex = 4;
            this.txtRemovedDiscsCount.Text = "0";
            this.txtRemovedDiscsCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtRemovedDiscsCount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPrice_KeyPress);
            this.txtRemovedDiscsCount.Validating += new System.ComponentModel.CancelEventHandler(this.txtRemovedDiscsCount_Validating);
            // 
            // gbDeliveryplantInfo
            // 
            this.gbDeliveryplantInfo.Controls.Add(this.cbDeliveryplantLevelId);
            this.gbDeliveryplantInfo.Controls.Add(this.lblDeliveryplantId);
            this.gbDeliveryplantInfo.Controls.Add(this.lblDeliveryplantlevelId);
            this.gbDeliveryplantInfo.Controls.Add(this.lblRemovedDiscsCount);
            this.gbDeliveryplantInfo.Controls.Add(this.txtRemovedDiscsCount);
            this.gbDeliveryplantInfo.Controls.Add(this.cbDeliveryplantId);
            this.gbDeliveryplantInfo.Location = new System.Drawing.Point(8, 8);
            this.gbDeliveryplantInfo.Name = "gbDeliveryplantInfo";
            this.gbDeliveryplantInfo.Size = new System.Drawing.Size(304, 128);
            this.gbDeliveryplantInfo.TabIndex = 5;
            this.gbDeliveryplantInfo.TabStop = false;
            this.gbDeliveryplantInfo.Text = "DeliveryPlantInfo";
            // 
            // cbDeliveryplantLevelId
            // 
            this.cbDeliveryplantLevelId.Location = new System.Drawing.Point(192, 64);
            this.cbDeliveryplantLevelId.Name = "cbDeliveryplantLevelId";
            this.cbDeliveryplantLevelId.Size = new System.Drawing.Size(104, 21);
            this.cbDeliveryplantLevelId.TabIndex = 5;
            this.cbDeliveryplantLevelId.SelectedIndexChanged += new System.EventHandler(this.cbDeliveryplantLevelId_SelectedIndexChanged);
            // 
            // cbDeliveryplantId
            // 
            this.cbDeliveryplantId.Location = new System.Drawing.Point(192, 32);
            this.cbDeliveryplantId.Name = "cbDeliveryplantId";
            this.cbDeliveryplantId.Size = new System.Drawing.Size(104, 21);
            this.cbDeliveryplantId.TabIndex = 7;
            this.cbDeliveryplantId.SelectedIndexChanged += new System.EventHandler(this.cbDeliveryplantId_SelectedIndexChanged);
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnOk.ImageIndex = 1;
            this.btnOk.Location = new System.Drawing.Point(16, 152);
            this.btnOk.Name = "btnOk";
            this.btnOk.TabIndex = 7;
            this.btnOk.Text = "Ok";
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnCancel.ImageIndex = 1;
            this.btnCancel.Location = new System.Drawing.Point(120, 152);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Cancel";
            // 
            // ShortenChainDialog
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(321, 192);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.gbDeliveryplantInfo);
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Name = "ShortenChainDialog";
            this.helpProvider1.SetShowHelp(this, true);
            this.Text = "Shorten chain";
            this.gbDeliveryplantInfo.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion




        #region Methods.Init

        /// <summary>
        /// For 3 plants the id list is 1, 2, 3, and it is empty for zero or fewer. The level ids
        /// are always 1 to 10.
        /// </summary>
        private void buildComboboxes(int numberOfDeliveryPlants) {
			ArrayList deliveryPlantIds = new ArrayList();
			for (int i=1; i<=numberOfDeliveryPlants; i++)
				deliveryPlantIds.Add(i);
			cbDeliveryplantId.DataSource = deliveryPlantIds;

			ArrayList deliveryPlantLevelIds = new ArrayList();
			for (int i=1; i<=10; i++)
				deliveryPlantLevelIds.Add(i);
			cbDeliveryplantLevelId.DataSource = deliveryPlantLevelIds;

		}

		private void cbDeliveryplantId_SelectedIndexChanged(object sender, EventArgs e) {
			// The data sources hold boxed ints, so SelectedValue unboxes directly to int.
			DeliveryPlantId = (int)((ComboBox)sender).SelectedValue;
		}

		private void cbDeliveryplantLevelId_SelectedIndexChanged(object sender, EventArgs e) {
			DeliveryPlantLevelId = (int)((ComboBox)sender).SelectedValue;
		}

		private void txtPrice_KeyPress(object sender, KeyPressEventArgs e) {
			// Any character missing from the base class's allowedKeyPress set is swallowed.
			if (!allowedKeyPress.Contains(e.KeyChar))
				e.Handled = true;
		}

		/// <summary>
		/// Empty text is turned into "0", so the count becomes 0. Text that does not parse sets
		/// Cancel, which keeps focus in the box and leaves RemovedDiscsCount unchanged.
		/// </summary>
		private void txtRemovedDiscsCount_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
			try {
				if (((TextBox)sender).Text.Length==0)
					((TextBox)sender).Text="0";
				RemovedDiscsCount = Convert.ToInt32(((TextBox)sender).Text);
			} catch (Exception) {
				e.Cancel = true;
			}
		}
		#endregion
	}
}
