// Stand-in for Janus.Windows.GridEX.EditControls.EditBase and ComboBase (Janus.Windows.GridEX.v3.dll): the base of the
// Janus edit controls; each shows one WinForms editor filling it.
using System;
using System.Windows.Forms;

namespace Janus.Windows.GridEX.EditControls
{
    /// <summary>Look of an edit control's button.</summary>
    public class EditControlStyle
    {
        public ButtonAppearance ButtonAppearance { get; set; }
    }

    public class EditBase : UserControl, System.ComponentModel.ISupportInitialize
    {
        private readonly EditControlStyle controlStyle = new EditControlStyle();
        private readonly Control editor;

        internal EditBase(Control editor)
        {
            this.editor = editor;
            editor.Dock = DockStyle.Fill;
            editor.BackColor = this.BackColor;
            editor.ForeColor = this.ForeColor;
            this.Controls.Add(editor);
            this.Size = new System.Drawing.Size(100, editor.PreferredSize.Height);
        }

        public EditControlStyle ControlStyle
        {
            get { return this.controlStyle; }
        }

        public ImageVerticalAlignment ImageVerticalAlignment { get; set; }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            // A colour inherited from a transparent parent stays on this control: the WinForms
            // editor under it takes no transparent colour.
            if (this.BackColor.A == 255)
                this.editor.BackColor = this.BackColor;
        }

        protected override void OnForeColorChanged(EventArgs e)
        {
            base.OnForeColorChanged(e);
            this.editor.ForeColor = this.ForeColor;
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            this.editor.Focus();
        }

        void System.ComponentModel.ISupportInitialize.BeginInit()
        {
        }

        void System.ComponentModel.ISupportInitialize.EndInit()
        {
        }
    }

    public class ComboBase : EditBase
    {
        internal ComboBase(Control editor)
            : base(editor)
        {
        }

        public ComboStyle ComboStyle { get; set; }
    }
}
