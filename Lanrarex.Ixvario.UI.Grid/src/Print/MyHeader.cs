/*
 * Holds what the page header shows: an optional image with its horizontal placement and an
 * ArrayList whose entries drawHeader reads as HeaderLine. MyGridPrintDocument.setHeader sizes the
 * top margin from these. The two-argument constructor leaves the image aligned left, and either
 * the image or the list may be null.
 */
namespace Lanrarex.Ixvario.UI.Grid.Print
{
    using System.Collections;
    using System.Drawing;
    using System.Windows.Forms;

    public class MyHeader
    {
        Image img;
        ArrayList headerLines;
        HorizontalAlignment imageAlign = HorizontalAlignment.Left;

        public MyHeader(Image img, ArrayList headerLines)
        {
            this.img = img;
            this.headerLines = headerLines;
        }

        public MyHeader(Image img, HorizontalAlignment imageAlign, ArrayList headerLines)
        {
            this.img = img;
            this.headerLines = headerLines;
            this.imageAlign = imageAlign;
        }
        public ArrayList HeaderLines
        {
            get {return headerLines;}
        }

        public HorizontalAlignment ImageAlign
        {
            get {return imageAlign;}
        }
        
        public Image Img
        {
            get {return img;}
        }
    }
}
