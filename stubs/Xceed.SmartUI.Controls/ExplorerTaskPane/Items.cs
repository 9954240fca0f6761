// Stand-in for the items of Xceed.SmartUI.Controls.ExplorerTaskPane (Xceed.SmartUI.Controls.dll): groups of tasks
// shown by a SmartExplorerTaskPane.
namespace Xceed.SmartUI.Controls.ExplorerTaskPane
{
    /// <summary>A titled group; its Items are Tasks.</summary>
    public class Group : SmartItem
    {
        public Group()
        {
        }

        public Group(string text)
            : base(text)
        {
        }
    }

    /// <summary>A clickable task of a group.</summary>
    public class Task : SmartItem
    {
        public Task()
        {
        }

        public Task(string text)
            : base(text)
        {
        }
    }
}
