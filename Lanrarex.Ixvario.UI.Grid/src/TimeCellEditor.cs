/*
 * Masked editor for a time cell. It shows a DateTime as short time text under a "99:99" mask and
 * gives back the typed text as a string.
 */
using System;
using Xceed.Grid;
using Xceed.Grid.Editors;
using System.Windows.Forms;
using Xceed.Utils.Data;

public class TimeCellEditor : GridMaskedTextBox, ICellEditor  
{
   public TimeCellEditor()
   {
      this.Mask = "99:99";
   }     
     
   void ICellEditor.SetControlValue( object value, IFormatProvider customFormatProvider )
   {
      // Any value that is not a boxed DateTime, null included, throws here.
      DateTime time = (DateTime)value; 
      this.Text = time.ToShortTimeString();
   }
 
   object ICellEditor.GetControlValue()
   {
	   return this.Text;
   }
}
