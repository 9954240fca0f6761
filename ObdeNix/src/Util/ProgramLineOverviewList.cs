/*
 * Declares an untyped ArrayList subclass and a comparer that orders DictionaryEntry items by the
 * string form of their keys.
 */
using System;
using System.Collections;

namespace Lanrarex.Ixvario.UI.Util {
    public class ProgramLineOverviewList : ArrayList {
        public ProgramLineOverviewList() {
        }
    }

    public class ComparerDictionaryEntry : IComparer {

        #region IComparer Members

        public int Compare(object x, object y) {
            int c;
            DictionaryEntry d = (DictionaryEntry) x;
            // Keys compare as culture-sensitive text, so key 10 sorts before 9; a
            // non-DictionaryEntry argument throws InvalidCastException.
            c = d.Key.ToString().CompareTo(((DictionaryEntry) y).Key.ToString());
            return c;
        }

        #endregion
    }
}
