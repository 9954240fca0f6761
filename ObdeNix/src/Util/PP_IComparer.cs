using System;
using System.Collections;

namespace Lanrarex.Ixvario.UI.Util {
    /// <summary>
    /// Orders the program-process step picklist (DictionaryEntry items) by their shown text, the
    /// Value, so the steps appear in alphabetical order of their captions.
    /// </summary>
    public class PP_IComparer : IComparer {

        #region IComparer Members

        public int Compare(object x, object y) {
            return ((DictionaryEntry) x).Value.ToString().CompareTo(((DictionaryEntry) y).Value.ToString());
        }

        #endregion
    }
}
