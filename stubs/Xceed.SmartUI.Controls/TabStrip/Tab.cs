// Stand-in for Xceed.SmartUI.Controls.TabStrip.Tab (Xceed.SmartUI.Controls.dll): a tab of a SmartTabStrip.
namespace Xceed.SmartUI.Controls.TabStrip
{
    public class Tab : SmartItem
    {
        public Tab()
        {
        }

        public Tab(string text)
            : base(text)
        {
        }
    }
}
