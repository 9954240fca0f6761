// Stand-in plumbing for Xceed.SmartUI.dll: how items tell the control that shows them about changes.
using System.Drawing;

namespace Xceed.SmartUI
{
    /// <summary>Implemented by the controls of Xceed.SmartUI.Controls that show a tree of SmartItems.</summary>
    internal interface ISmartItemHost
    {
        /// <summary>An item was added to or removed from a collection below the host.</summary>
        void ItemsChanged();

        /// <summary>A shown property (text, visibility, font, ...) of the item changed.</summary>
        void ItemChanged(SmartItem item);

        /// <summary>The selected item of the host, or null.</summary>
        SmartItem SelectedItem { get; set; }

        /// <summary>Makes the kind of item the host shows, with the given text.</summary>
        SmartItem CreateItem(string text);

        /// <summary>Font that items without their own font use.</summary>
        Font Font { get; }
    }
}
