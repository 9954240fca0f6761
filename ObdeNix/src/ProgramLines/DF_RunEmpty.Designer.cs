namespace Lanrarex.Ixvario.UI.ProgramLines
{
    partial class DF_RunEmpty
    {
        private System.Windows.Forms.Label lblD;
        private System.Windows.Forms.Label lbl3;
        private System.Windows.Forms.Label lbl2;
        private System.Windows.Forms.Label lbl1;
        private Lanrarex.Ixvario.UI.Data.AdvTextBox txtRunEmptyTime;
        private Lanrarex.Ixvario.UI.Data.AdvTextBox txtSectionTo;
        private System.Windows.Forms.Label lblRunEmptyTime;
        private Lanrarex.Ixvario.UI.Data.AdvTextBox txtSectionFrom;
        private System.Windows.Forms.Label lblSectionTo;
        private System.Windows.Forms.Label lblSectionFrom;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);

        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblD = new System.Windows.Forms.Label();
            this.txtRunEmptyTime = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.txtSectionTo = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblRunEmptyTime = new System.Windows.Forms.Label();
            this.txtSectionFrom = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblSectionTo = new System.Windows.Forms.Label();
            this.lbl3 = new System.Windows.Forms.Label();
            this.lbl2 = new System.Windows.Forms.Label();
            this.lblSectionFrom = new System.Windows.Forms.Label();
            this.lbl1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblD
            // 
            this.lblD.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblD.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblD.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblD.Location = new System.Drawing.Point(0, 0);
            this.lblD.Name = "lblD";
            this.lblD.Size = new System.Drawing.Size(376, 24);
            this.lblD.TabIndex = 1000;
            this.lblD.Text = "Run empty";
            this.lblD.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txtRunEmptyTime
            // 
            this.txtRunEmptyTime.Location = new System.Drawing.Point(240, 80);
            this.txtRunEmptyTime.MaxLength = 0;
            this.txtRunEmptyTime.Name = "txtRunEmptyTime";
            this.txtRunEmptyTime.Size = new System.Drawing.Size(120, 20);
            this.txtRunEmptyTime.TabIndex = 9;
            this.txtRunEmptyTime.Tag = "lblRunEmptyTime";
            this.txtRunEmptyTime.Text = "";
            this.txtRunEmptyTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtRunEmptyTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
            this.txtRunEmptyTime.Validating += new System.ComponentModel.CancelEventHandler(this.txtValidating);
            this.txtRunEmptyTime.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtKeyUp);
            this.txtRunEmptyTime.TextChanged += new System.EventHandler(this.txtChanged);
            // 
            // txtSectionTo
            // 
            this.txtSectionTo.Location = new System.Drawing.Point(240, 56);
            this.txtSectionTo.MaxLength = 0;
            this.txtSectionTo.Name = "txtSectionTo";
            this.txtSectionTo.Size = new System.Drawing.Size(120, 20);
            this.txtSectionTo.TabIndex = 8;
            this.txtSectionTo.Tag = "lblSectionTo";
            this.txtSectionTo.Text = "";
            this.txtSectionTo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSectionTo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
            this.txtSectionTo.Validating += new System.ComponentModel.CancelEventHandler(this.txtValidating);
            this.txtSectionTo.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtKeyUp);
            this.txtSectionTo.TextChanged += new System.EventHandler(this.txtChanged);
            // 
            // lblRunEmptyTime
            // 
            this.lblRunEmptyTime.AutoSize = true;
            this.lblRunEmptyTime.Location = new System.Drawing.Point(32, 80);
            this.lblRunEmptyTime.Name = "lblRunEmptyTime";
            this.lblRunEmptyTime.Size = new System.Drawing.Size(29, 16);
            this.lblRunEmptyTime.TabIndex = 219;
            this.lblRunEmptyTime.Text = "Time";
            // 
            // txtSectionFrom
            // 
            this.txtSectionFrom.Location = new System.Drawing.Point(240, 32);
            this.txtSectionFrom.MaxLength = 0;
            this.txtSectionFrom.Name = "txtSectionFrom";
            this.txtSectionFrom.Size = new System.Drawing.Size(120, 20);
            this.txtSectionFrom.TabIndex = 2;
            this.txtSectionFrom.Tag = "lblSectionFrom";
            this.txtSectionFrom.Text = "";
            this.txtSectionFrom.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSectionFrom.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
            this.txtSectionFrom.Validating += new System.ComponentModel.CancelEventHandler(this.txtValidating);
            this.txtSectionFrom.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtKeyUp);
            this.txtSectionFrom.TextChanged += new System.EventHandler(this.txtChanged);
            // 
            // lblSectionTo
            // 
            this.lblSectionTo.AutoSize = true;
            this.lblSectionTo.Location = new System.Drawing.Point(32, 56);
            this.lblSectionTo.Name = "lblSectionTo";
            this.lblSectionTo.Size = new System.Drawing.Size(56, 16);
            this.lblSectionTo.TabIndex = 217;
            this.lblSectionTo.Text = "To section";
            // 
            // lbl3
            // 
            this.lbl3.AutoSize = true;
            this.lbl3.Location = new System.Drawing.Point(8, 80);
            this.lbl3.Name = "lbl3";
            this.lbl3.Size = new System.Drawing.Size(10, 16);
            this.lbl3.TabIndex = 215;
            this.lbl3.Text = "3";
            // 
            // lbl2
            // 
            this.lbl2.AutoSize = true;
            this.lbl2.Location = new System.Drawing.Point(8, 56);
            this.lbl2.Name = "lbl2";
            this.lbl2.Size = new System.Drawing.Size(10, 16);
            this.lbl2.TabIndex = 1000;
            this.lbl2.Text = "2";
            // 
            // lblSectionFrom
            // 
            this.lblSectionFrom.AutoSize = true;
            this.lblSectionFrom.Location = new System.Drawing.Point(32, 32);
            this.lblSectionFrom.Name = "lblSectionFrom";
            this.lblSectionFrom.Size = new System.Drawing.Size(70, 16);
            this.lblSectionFrom.TabIndex = 213;
            this.lblSectionFrom.Text = "From section";
            // 
            // lbl1
            // 
            this.lbl1.AutoSize = true;
            this.lbl1.Location = new System.Drawing.Point(8, 32);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new System.Drawing.Size(10, 16);
            this.lbl1.TabIndex = 1000;
            this.lbl1.Text = "1";
            // 
            // DF_RunEmpty
            // 
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.txtRunEmptyTime);
            this.Controls.Add(this.txtSectionTo);
            this.Controls.Add(this.lblRunEmptyTime);
            this.Controls.Add(this.txtSectionFrom);
            this.Controls.Add(this.lblSectionTo);
            this.Controls.Add(this.lbl3);
            this.Controls.Add(this.lbl2);
            this.Controls.Add(this.lblSectionFrom);
            this.Controls.Add(this.lbl1);
            this.Controls.Add(this.lblD);
            this.Name = "DF_RunEmpty";
            this.Size = new System.Drawing.Size(376, 712);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
            this.Validating += new System.ComponentModel.CancelEventHandler(this.txtValidating);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
