using System;
using Xceed.Grid.Editors;
using Xceed.Grid;

namespace Lanrarex.Ixvario.UI.Grid
{
    public class DecimalCellEditor : GridNumericTextBox, Xceed.Grid.ICellEditor
    {
        /// <summary>
        /// Also sets the precision SetControlValue rounds to.
        /// </summary>
        public DecimalCellEditor(int numberOfDecimals)
        {
            base.Decimals = numberOfDecimals;
        }

        #region ICellEditor Members

        void ICellEditor.SetControlValue(object value, IFormatProvider customFormatProvider)
        {
            // Convert accepts any numeric type, and null gives 0. Halves
            // round to even, so 0.125 at 2 decimals gives 0.12.
            double roundedValue = Math.Round(Convert.ToDouble(value), this.Decimals);
            this.Value = roundedValue;            
        }

        #endregion
    }
}
