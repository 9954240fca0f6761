/*
 * Draws grid cell values as text in the format chosen at construction, using the current culture.
 * It also remembers the width of the last text drawn so that the grid can size the column.
 * DateTime values use either a DateTime To...String method or a format string from Pattern. Under
 * the short-time-string format, an Int32 is shown as a whole hour. Any other value is left blank.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xceed.Grid;
using Xceed.Grid.Editors;
using Xceed.Grid.Collections;


namespace Lanrarex.Ixvario.UI.Grid
{
    /// <summary>
    /// Paints DateTime cells in the format the DATE_TIME_VIEWER_FORMAT names. An Int32 cell in short-time
    /// format is read as an hour of the day.
    /// </summary>
    public class DateTimeViewer : Xceed.Grid.ICellViewer
    {
        /// <summary>
        /// This field is public, and each paint reads it, so changing it takes effect on the next
        /// repaint.
        /// </summary>
        public DATE_TIME_VIEWER_FORMAT format;
        private Brush brush = Brushes.Black;
        /// <summary>
        /// One width is shared by every cell this viewer paints, so it holds the width of the last
        /// cell drawn. Before any paint it is 0.
        /// </summary>
        private int width = 0;

        public DateTimeViewer(DATE_TIME_VIEWER_FORMAT format)
        {
            this.format = format;
        }

        /// <summary>
        /// The format string of the formats that are not one of the five To...String methods.
        /// </summary>
        private static string Pattern(DATE_TIME_VIEWER_FORMAT format)
        {
            switch (format)
            {
                case DATE_TIME_VIEWER_FORMAT.DATE:
                // These are .NET standard formats: "d" is the culture's short date, "g" is short
                // date plus short time, "t" is short time, and "G" is short date plus long time.
                case DATE_TIME_VIEWER_FORMAT.DATE_WITHOUT_TIME: return "d";
                case DATE_TIME_VIEWER_FORMAT.DATE_AND_TIME: return "g";
                case DATE_TIME_VIEWER_FORMAT.SHORT_TIME: return "t";
                case DATE_TIME_VIEWER_FORMAT.HOUR_MINUTE:
                case DATE_TIME_VIEWER_FORMAT.HH_mm:
                // HH is the 24-hour clock, so 3 PM shows as 15:00.
                case DATE_TIME_VIEWER_FORMAT.TIME_HHMM: return "HH:mm";
                // hh is the 12-hour clock, and tt adds the culture's AM or PM designator.
                case DATE_TIME_VIEWER_FORMAT.hhmmssTT: return "hh:mm:ss tt";
                case DATE_TIME_VIEWER_FORMAT.DAY_MONTH_YEAR: return "dd-MM-yyyy";
                case DATE_TIME_VIEWER_FORMAT.DAY_MONTH_YEAR_HOUR_MIN: return "dd-MM-yyyy HH:mm";
                // ddd is the abbreviated day name, for example "Mon 09:05:00" under en-US.
                case DATE_TIME_VIEWER_FORMAT.DAY_TIME_SEC: return "ddd HH:mm:ss";
                case DATE_TIME_VIEWER_FORMAT.YMD: return "yyyy-MM-dd";
                case DATE_TIME_VIEWER_FORMAT.YYYY_MM_DD_HH_MM_SS: return "yyyy-MM-dd HH:mm:ss";
                case DATE_TIME_VIEWER_FORMAT.yyyyMMdd_HHmm: return "yyyyMMdd HH:mm";
                // The To...String formats never reach this point, because PaintCellValue handles
                // them before it calls Pattern.
                default: return "G";
            }
        }

        public int GetFittedHeight(Cell cell, AutoHeightMode mode)
        {
          // Returns 0 for every cell and mode.
          return 0;
        }

        public int GetFittedWidth(Cell cell)
        {
            // Returns the last measured width plus 5, whatever cell is passed in. With no paint
            // yet, it returns 5.
            return width + 5;  //some extra room
        }

        /// <summary>
        /// Draws in black within the cell's display rectangle. It returns true for every value,
        /// including values it leaves blank.
        /// </summary>
        public bool PaintCellValue(GridPaintEventArgs e, Cell cell)
        {
            try
            {
                Font font = cell.Font;

                if (cell.Value is DateTime)
                {
                   if (format == DATE_TIME_VIEWER_FORMAT.TO_LONG_DATE_STRING)
                    {
                        DateTime objdt = ((DateTime)cell.Value);
                        width = (int)e.Graphics.MeasureString(objdt.ToLongDateString(), font).Width;
                        e.Graphics.DrawString(objdt.ToLongDateString(), font, brush, e.DisplayRectangle, StringFormat.GenericDefault);
                    }
                    else if (format == DATE_TIME_VIEWER_FORMAT.TO_SHORT_DATE_STRING)
                    {
                        DateTime objdt = ((DateTime)cell.Value);
                        width = (int)e.Graphics.MeasureString(objdt.ToShortDateString(), font).Width;
                        e.Graphics.DrawString(objdt.ToShortDateString(), font, brush, e.DisplayRectangle, StringFormat.GenericDefault);
                    }
                    else if (format == DATE_TIME_VIEWER_FORMAT.TO_LONG_TIME_STRING)
                    {
                        DateTime objdt = ((DateTime)cell.Value);
                        width = (int)e.Graphics.MeasureString(objdt.ToLongTimeString(), font).Width;
                        e.Graphics.DrawString(objdt.ToLongTimeString(), font, brush, e.DisplayRectangle, StringFormat.GenericDefault);
                    }
                    else if (format == DATE_TIME_VIEWER_FORMAT.TO_SHORT_TIME_STRING)
                    {
                        DateTime objdt = ((DateTime)cell.Value);
                        width = (int)e.Graphics.MeasureString(objdt.ToShortTimeString(), font).Width;
                        e.Graphics.DrawString(objdt.ToShortTimeString(), font, brush, e.DisplayRectangle, StringFormat.GenericDefault);
                    }
                    else if (format == DATE_TIME_VIEWER_FORMAT.TO_SHORT_DATE_AND_SHORT_TIME_STRING)
                    {
                        DateTime objdt = ((DateTime)cell.Value);                        
                        // Joins the short date and short time with " - ", for example "12/24/2010
                        // - 3:00 PM" under en-US.
                        width = (int)e.Graphics.MeasureString(objdt.ToShortDateString() + " - " + objdt.ToShortTimeString(), font).Width;
                        e.Graphics.DrawString(objdt.ToShortDateString() + " - " + objdt.ToShortTimeString(), font, brush, e.DisplayRectangle, StringFormat.GenericDefault);
                    }
                    else
                    {
                        string text = ((DateTime)cell.Value).ToString(Pattern(format));
                        width = (int)e.Graphics.MeasureString(text, font).Width;
                        e.Graphics.DrawString(text, font, brush, e.DisplayRectangle, StringFormat.GenericDefault);
                    }
                } 
                else if ((cell.Value is Int32) && (format == DATE_TIME_VIEWER_FORMAT.TO_SHORT_TIME_STRING))
                {                        
                    int intJustHours = ((Int32)cell.Value);
                    // Hours outside 0 to 23 become 0, so 25 or -1 both show as midnight.
                    if ((intJustHours < 0) || (intJustHours > 23))
                        intJustHours = 0;
                    // The fixed date only carries the hour and never shows. For example, 14 shows
                    // as "2:00 PM" under en-US.
                    DateTime objdt = new DateTime(2005, 12, 24, intJustHours, 0, 0);
                    width = (int)e.Graphics.MeasureString(objdt.ToShortTimeString(), font).Width;
                    e.Graphics.DrawString(objdt.ToShortTimeString(), font, brush, e.DisplayRectangle, StringFormat.GenericDefault);
                }                
            }
            catch (Exception e1)
            {
                // Logs the message and stack, then rethrows with the original stack intact.
                GridLogger.Instance.logMessage("Message: " + e1.Message + "\nStackTrace: " + e1.StackTrace);
                throw;
            }            
                
            return true;
        }               
       
    }

}
