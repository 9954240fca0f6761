// Stand-in for the tools of Xceed.SmartUI.Controls.ToolBar (Xceed.SmartUI.Controls.dll): the entries a SmartToolBar shows.
namespace Xceed.SmartUI.Controls.ToolBar
{
    /// <summary>A button of the tool bar.</summary>
    public class Tool : SmartItem
    {
        private string toolTipText = string.Empty;

        public Tool()
        {
        }

        public Tool(string text)
            : base(text)
        {
        }

        public string ToolTipText
        {
            get { return this.toolTipText; }
            set { this.toolTipText = value ?? string.Empty; this.OnChanged(); }
        }
    }

    /// <summary>A dividing line between tools.</summary>
    public class SeparatorTool : Tool
    {
    }

    /// <summary>A text field in the tool bar.</summary>
    public class TextBoxTool : Tool
    {
        public TextBoxTool(string text)
            : base(text)
        {
        }
    }
}
