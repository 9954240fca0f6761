// Stand-in for the Xceed Grid library (Xceed.Grid.dll), written from the ObdeNix callers only.
using System;
using System.Drawing;

namespace Xceed.Grid
{
    public delegate void ValueChangingEventHandler(object sender, ValueChangingEventArgs e);
    public delegate void CellValidationErrorEventHandler(object sender, CellValidationErrorEventArgs e);
    public delegate void RowValidationErrorEventHandler(object sender, RowValidationErrorEventArgs e);
    public delegate void InitializingDetailGridEventHandler(object sender, InitializingDetailGridEventArgs e);
    public delegate void AddingDataRowEventHandler(object sender, AddingDataRowEventArgs e);
    public delegate void EnteringEditEventHandler(object sender, EnteringEditEventArgs e);
    public delegate void LeavingEditEventHandler(object sender, LeavingEditEventArgs e);

    /// <summary>Raised before a cell takes a new value; NewValue may be replaced, Cancel keeps the old value.</summary>
    public class ValueChangingEventArgs : System.ComponentModel.CancelEventArgs
    {
        internal ValueChangingEventArgs(object newValue)
        {
            NewValue = newValue;
        }

        public object NewValue { get; set; }
    }

    /// <summary>Raised when an edited value cannot be stored. CancelEdit (true by default) drops the edit.</summary>
    public class CellValidationErrorEventArgs : EventArgs
    {
        internal CellValidationErrorEventArgs(Exception reason)
        {
            Reason = reason;
            CancelEdit = true;
        }

        internal Exception Reason { get; private set; }
        public bool CancelEdit { get; set; }
    }

    /// <summary>Raised when a row's values cannot be written back to its source object.</summary>
    public class RowValidationErrorEventArgs : EventArgs
    {
        internal RowValidationErrorEventArgs(Exception reason)
        {
            Reason = reason;
            CancelEdit = true;
        }

        internal Exception Reason { get; private set; }
        public bool CancelEdit { get; set; }
    }

    /// <summary>Raised when a detail grid is made for a data row, so the caller can fill it.</summary>
    public class InitializingDetailGridEventArgs : EventArgs
    {
        public InitializingDetailGridEventArgs(DetailGrid grid)
        {
            Grid = grid;
        }

        public DetailGrid Grid { get; private set; }
    }

    /// <summary>Raised when a data row is added to the grid.</summary>
    public class AddingDataRowEventArgs : EventArgs
    {
        internal AddingDataRowEventArgs(DataRow dataRow)
        {
            DataRow = dataRow;
        }

        public DataRow DataRow { get; private set; }
    }

    public class EnteringEditEventArgs : EventArgs
    {
        internal EnteringEditEventArgs()
        {
        }
    }

    public class LeavingEditEventArgs : EventArgs
    {
        internal LeavingEditEventArgs()
        {
        }
    }

    /// <summary>What a cell viewer draws on: the graphics and the cell's rectangle.</summary>
    public class GridPaintEventArgs : EventArgs
    {
        internal GridPaintEventArgs(Graphics graphics, Rectangle displayRectangle, Rectangle clientRectangle)
        {
            Graphics = graphics;
            DisplayRectangle = displayRectangle;
            ClientRectangle = clientRectangle;
        }

        public Graphics Graphics { get; private set; }

        /// <summary>The part of the cell the value goes in (inside the cell's padding).</summary>
        public Rectangle DisplayRectangle { get; private set; }

        /// <summary>The whole cell.</summary>
        public Rectangle ClientRectangle { get; private set; }
    }
}
