/*
 * Immutable key and value text for one page-header line, plus the alignment that picks which
 * column of the header it is printed in.
 */
namespace Lanrarex.Ixvario.UI.Grid.Print
{
    using System.Windows.Forms;

    public class HeaderLine
    {
        string key;
        string val;
        HorizontalAlignment hAlign = HorizontalAlignment.Left;

        public HeaderLine(string key, string val, HorizontalAlignment hAlign)
        {
            this.key = key;
            this.val = val;
            this.hAlign = hAlign;
        }

        public string Key
        {
            get {return key;}
        }

        public string Val
        {
            get {return val;}
        }

        public HorizontalAlignment HAlign
        {
            get {return hAlign;}
        }
    }
}
