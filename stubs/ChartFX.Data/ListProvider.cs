// Stand-in for SoftwareFX.ChartFX.Data.ListProvider (ChartFX.Data.dll): data for a chart from a list of lists. Every inner
// list of numbers is a series (entry i = point i); an inner list of other things (texts, dates) gives the point labels.
using System;
using System.Collections;
using System.Collections.Generic;
using SoftwareFX.ChartFX.Base;

namespace SoftwareFX.ChartFX.Data
{
    public class ListProvider : IDataProvider
    {
        private readonly List<IList> series = new List<IList>();
        private IList labels;

        public ListProvider(IList list)
        {
            foreach (object entry in list)
            {
                IList inner = entry as IList;
                if (inner == null)
                    continue;
                if (IsNumeric(inner))
                    this.series.Add(inner);
                else
                    this.labels = inner;
            }
        }

        int IDataProvider.SeriesCount
        {
            get { return this.series.Count; }
        }

        int IDataProvider.PointCount
        {
            get
            {
                int count = this.labels != null ? this.labels.Count : 0;
                foreach (IList values in this.series)
                    count = Math.Max(count, values.Count);
                return count;
            }
        }

        double IDataProvider.GetValue(int series, int point)
        {
            IList values = this.series[series];
            if (point >= values.Count || values[point] == null)
                return double.NaN;
            return Convert.ToDouble(values[point]);
        }

        string IDataProvider.GetLabel(int point)
        {
            if (this.labels == null || point >= this.labels.Count || this.labels[point] == null)
                return null;
            return this.labels[point].ToString();
        }

        private static bool IsNumeric(IList list)
        {
            bool any = false;
            foreach (object value in list)
            {
                if (value == null)
                    continue;
                if (value is string || value is DateTime || !(value is IConvertible))
                    return false;
                TypeCode code = ((IConvertible)value).GetTypeCode();
                if (code < TypeCode.SByte || code > TypeCode.Decimal)
                    return false;
                any = true;
            }
            return any;
        }
    }
}
