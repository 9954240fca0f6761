/*
 * Holds a key, a value and an extra value as plain objects; the empty constructor starts each
 * field as its own new Object rather than null.
 */
using System;

namespace Lanrarex.Ixvario.UI.Util
{
    public class AdvDictionaryEntry
    {
        // variables
        public object _Key = new Object();
        public object _Value = new Object();
        public object _ExtraValue = new Object();

        // constructors
        public AdvDictionaryEntry()
        {
        }
        public AdvDictionaryEntry(object key, object val, object extraValue)
        {
            this._Key = key;
            this._Value = val;
            this._ExtraValue = extraValue;
        }
    }
}
