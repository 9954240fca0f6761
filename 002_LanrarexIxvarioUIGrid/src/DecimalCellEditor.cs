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
            // The unbox needs a boxed double; a decimal or int throws InvalidCastException. Halves
            // round to even, so 0.125 at 2 decimals gives 0.12.
            double roundedValue = Math.Round((double)value, this.Decimals);
            this.Value = roundedValue;            
        }

        #endregion
    }
}
