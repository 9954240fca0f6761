/*
 * Holds one point of a feeding curve: mix numbers, day number, weight, daily amounts and
 * percentages, each checked against a fixed range in both its getter and its setter. A point can
 * be attached to a list through m_list. After a setter stores a valid value, it then raises an
 * ItemChanged event carrying the point's index in that list. A point built by a constructor or by
 * clone has m_list null, so it raises no events until list code assigns m_list. IsActive is always
 * derived from DayNo, Weight and PointNo. Serialization passes the whole object to
 * SerializationHelper.
 */
using System;
using System.Runtime.Serialization;
using System.ComponentModel;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    // <summary>
    //  Class for the feeding curve points.
    // </summary>

    [Serializable]
    public class CurvePoint : ISerializable

    {

        /// <summary>
        /// Because this constructor takes no PercentMix2 or AverageIncreasePrDay, both stay at 0.
        /// The date arrives as a tick count, not a DateTime. m_list is still null while this runs,
        /// so none of the setters raise list events.
        /// </summary>
        public CurvePoint(int dbId, int dbPointNo, int dbMix1, int dbMix2, int dbMix3, int dbMix4, int dbDayNo, double dbWeight, double dbKgPerDay, int dbPercentMix1, int dbFK_Curve_ID, double dbKgPerDayPiglet, int dbMultiphaseMixId, long dbDatoTid)
        {
            Id = dbId;
            PointNo = dbPointNo;
            Mix1 = dbMix1;
            Mix2 = dbMix2;
            Mix3 = dbMix3;
            Mix4 = dbMix4;
            DayNo = dbDayNo;
            Weight = dbWeight;
            KgPerDay = dbKgPerDay;
            PercentMix1 = dbPercentMix1;
            FK_Curve_ID = dbFK_Curve_ID;
            KgPerDayPiglet = dbKgPerDayPiglet;
            MultiphaseMixId = dbMultiphaseMixId;


            // The first line leaves datoTid at the zero DateTime, so the second yields a date
            // whose Ticks equal dbDatoTid. For example, 0 gives 0001-01-01 00:00. A negative tick
            // count, or one that goes past DateTime.MaxValue, throws ArgumentOutOfRangeException.
            DatoTid = new DateTime();
            DatoTid = datoTid.AddTicks(dbDatoTid);


        }

        /// <summary>
        /// This is the only constructor that sets every value, and clone uses it so that a copy
        /// keeps PercentMix2 and AverageIncreasePrDay.
        /// </summary>
        public CurvePoint(int dbId, int dbPointNo, int dbMix1, int dbMix2, int dbMix3, int dbMix4, int dbDayNo, double dbWeight, double dbKgPerDay, int dbPercentMix1, int dbFK_Curve_ID, double dbKgPerDayPiglet, int dbMultiphaseMixId, DateTime dbDatoTid, int dbPercentMix2, int dbAverageIncreasePrDay)
        {
            Id = dbId;
            PointNo = dbPointNo;
            Mix1 = dbMix1;
            Mix2 = dbMix2;
            Mix3 = dbMix3;
            Mix4 = dbMix4;
            DayNo = dbDayNo;
            Weight = dbWeight;
            KgPerDay = dbKgPerDay;
            PercentMix1 = dbPercentMix1;
            FK_Curve_ID = dbFK_Curve_ID;
            KgPerDayPiglet = dbKgPerDayPiglet;
            PercentMix2 = dbPercentMix2;
            AverageIncreasePrDay = dbAverageIncreasePrDay;
            MultiphaseMixId = dbMultiphaseMixId;
            DatoTid = dbDatoTid;
        }


        public CurvePoint()
        {
        }

        /// <summary>
        /// This is the list the point currently belongs to, or null when it is detached. It is
        /// internal, so it is assigned by code in this assembly. InvokeListChanged casts it to
        /// CurvePointList_Adv, so any other IList stored here throws InvalidCastException on the
        /// first change.
        /// </summary>
        [NonSerialized]
        internal System.Collections.IList m_list = null;

        /// <value>
        /// Property for Id (automatically generated)
        /// </value>
        public int Id
        {
            get
            {
                // Id has only a lower bound, so any non-negative value is accepted.
                if (!(0 <= id))
                    throw new DataValidatingException("\nId property less than 0.", "CurvePoint_Id");
                return id;
            }
            set
            {
                if (!(0 <= value))
                    throw new DataValidatingException("\nId set value less than 0. Value was " + value + ".", "CurvePoint_Id");
                // The value is stored before the event is raised, so listeners read the new value.
                // A value that fails the check throws first, so neither the store nor the event
                // happens. IndexOf uses the list's own equality, and if the point is not actually
                // in m_list it returns -1, which the event then carries as the index.
                id = value;


                if (m_list != null)
                    InvokeListChanged(
                       new ListChangedEventArgs(ListChangedType.ItemChanged,
                        m_list.IndexOf(this)));

            }
        }


        /// <value>
        /// Property for PointNo (automatically generated)
        /// </value>
        public int PointNo
        {
            get
            {
                if (!(0 <= pointNo && pointNo <= 99))
                    throw new DataValidatingException("\nPointNo property not between 0 and 99.", "CurvePoint_PointNo");
                return pointNo;
            }
            set
            {
                // This range runs from 0 to 99 inclusive. Curve.clone uses this number as the
                // table key.
                if (!(0 <= value && value <= 99))
                    throw new DataValidatingException("\nPointNo set value not between 0 and 99. Value was " + value + ".", "CurvePoint_PointNo");
                pointNo = value;


                if (m_list != null)
                    InvokeListChanged(
                       new ListChangedEventArgs(ListChangedType.ItemChanged,
                        m_list.IndexOf(this)));

            }
        }

        /// <value>
        /// Property for Mix1 (automatically generated)
        /// </value>
        public int Mix1
        {
            get
            {
                if (!(0 <= mix1 && mix1 <= 50))
                    throw new DataValidatingException("\nMix1 property not between 0 and 50.", "CurvePoint_Mix1");
                return mix1;
            }
            set
            {
                // Mix1 to Mix4 and MultiphaseMixId all share the range 0 to 50 inclusive, so 50 is
                // accepted and 51 throws.
                if (!(0 <= value && value <= 50))
                    throw new DataValidatingException("\nMix1 set value not between 0 and 50. Value was " + value + ".", "CurvePoint_Mix1");
                mix1 = value;


                if (m_list != null)
                    InvokeListChanged(
                       new ListChangedEventArgs(ListChangedType.ItemChanged,
                        m_list.IndexOf(this)));

            }
        }

        /// <value>
        /// Property for Mix2 (automatically generated)
        /// </value>
        public int Mix2
        {
            get
            {
                if (!(0 <= mix2 && mix2 <= 50))
                    throw new DataValidatingException("\nMix2 property not between 0 and 50.", "CurvePoint_Mix2");
                return mix2;
            }
            set
            {
                if (!(0 <= value && value <= 50))
                    throw new DataValidatingException("\nMix2 set value not between 0 and 50. Value was " + value + ".", "CurvePoint_Mix2");
                mix2 = value;


                if (m_list != null)
                    InvokeListChanged(
                       new ListChangedEventArgs(ListChangedType.ItemChanged,
                        m_list.IndexOf(this)));


            }
        }

        /// <value>
        /// Property for Mix3 (automatically generated)
        /// </value>
        public int Mix3
        {
            get
            {
                if (!(0 <= mix3 && mix3 <= 50))
                    throw new DataValidatingException("\nMix3 property not between 0 and 50.", "CurvePoint_Mix3");
                return mix3;
            }
            set
            {
                if (!(0 <= value && value <= 50))
                    throw new DataValidatingException("\nMix3 set value not between 0 and 50. Value was " + value + ".", "CurvePoint_Mix3");
                mix3 = value;

                if (m_list != null)
                    InvokeListChanged(
                       new ListChangedEventArgs(ListChangedType.ItemChanged,
                        m_list.IndexOf(this)));

            }
        }

        /// <value>
        /// Property for Mix4 (automatically generated)
        /// </value>
        public int Mix4
        {
            get
            {
                if (!(0 <= mix4 && mix4 <= 50))
                    throw new DataValidatingException("\nMix4 property not between 0 and 50.", "CurvePoint_Mix4");
                return mix4;
            }
            set
            {
                if (!(0 <= value && value <= 50))
                    throw new DataValidatingException("\nMix4 set value not between 0 and 50. Value was " + value + ".", "CurvePoint_Mix4");
                mix4 = value;

                if (m_list != null)
                    InvokeListChanged(
                       new ListChangedEventArgs(ListChangedType.ItemChanged,
                        m_list.IndexOf(this)));

            }
        }

        /// <value>
        /// Property for DayNo (automatically generated)
        /// </value>
        public int DayNo
        {
            get
            {
                if (!(0 <= dayNo && dayNo <= 999))
                    throw new DataValidatingException("\nDayNo property not between 0 and 999.", "CurvePoint_DayNo");
                return dayNo;
            }
            set
            {
                // DayNo accepts 0 to 999 inclusive. A value of 0 counts toward IsActive being
                // false unless Weight is positive or PointNo is 1.
                if (!(0 <= value && value <= 999))
                    throw new DataValidatingException("\nDayNo set value not between 0 and 999. Value was " + value + ".", "CurvePoint_DayNo");
                dayNo = value;

                if (m_list != null)
                    InvokeListChanged(
                       new ListChangedEventArgs(ListChangedType.ItemChanged,
                        m_list.IndexOf(this)));

            }
        }

        /// <value>
        /// Property for Weight (automatically generated)
        /// </value>
        public double Weight
        {
            get
            {
                if (!(0 <= weight && weight <= 999.9))
                    throw new DataValidatingException("\nWeight property not between 0 and 999,9.", "CurvePoint_Weight");
                return weight;
            }
            set
            {
                // The upper bound is inclusive and exact: 999.9 passes, while 999.95 and 1000
                // throw. NaN fails both comparisons and is rejected as well.
                if (!(0 <= value && value <= 999.9))
                    throw new DataValidatingException("\nWeight set value not between 0 and 999,9. Value was " + value + ".", "CurvePoint_Weight");
                weight = value;

                if (m_list != null)
                    InvokeListChanged(
                       new ListChangedEventArgs(ListChangedType.ItemChanged,
                        m_list.IndexOf(this)));

            }
        }

        /// <value>
        /// Property for KgPerDay (automatically generated)
        /// </value>
        public double KgPerDay
        {
            get
            {
                if (!(0 <= kgPerDay && kgPerDay <= 999.99))
                    throw new DataValidatingException("\nKgPerDay property not between 0 and 999,99.", "CurvePoint_KgPerDay");
                return kgPerDay;
            }
            set
            {
                // This bound is 999.99, one more decimal place than Weight allows, and
                // KgPerDayPiglet uses the same bound.
                if (!(0 <= value && value <= 999.99))
                    throw new DataValidatingException("\nKgPerDay set value not between 0 and 999,99. Value was " + value + ".", "CurvePoint_KgPerDay");
                kgPerDay = value;

                if (m_list != null)
                    InvokeListChanged(
                       new ListChangedEventArgs(ListChangedType.ItemChanged,
                        m_list.IndexOf(this)));

            }
        }


        /// <value>
        /// Property for PercentMix1 (automatically generated)
        /// </value>
        public int PercentMix1
        {
            get
            {
                if (!(0 <= percentMix1 && percentMix1 <= 100))
                    throw new DataValidatingException("\nPercentMix1 property not between 0 and 100.", "CurvePoint_PercentMix1");
                return percentMix1;
            }
            set
            {
                // Each percentage is checked on its own against 0 to 100 inclusive.
                if (!(0 <= value && value <= 100))
                    throw new DataValidatingException("\nPercentMix1 set value not between 0 and 100. Value was " + value + ".", "CurvePoint_PercentMix1");
                percentMix1 = value;


                if (m_list != null)
                    InvokeListChanged(
                       new ListChangedEventArgs(ListChangedType.ItemChanged,
                        m_list.IndexOf(this)));



            }
        }

        /// <value>
        /// Property for FK_Curve_ID (automatically generated)
        /// </value>
        public int FK_Curve_ID
        {
            get
            {
                if (!(0 <= fK_Curve_ID && fK_Curve_ID <= 40))
                    throw new DataValidatingException("\nFK_Curve_ID property not between 0 and 40.", "CurvePoint_FK_Curve_ID");
                return fK_Curve_ID;
            }
            set
            {
                // This uses the same 0 to 40 range that Curve.Id enforces.
                if (!(0 <= value && value <= 40))
                    throw new DataValidatingException("\nFK_Curve_ID set value not between 0 and 40. Value was " + value + ".", "CurvePoint_FK_Curve_ID");
                fK_Curve_ID = value;


                if (m_list != null)
                    InvokeListChanged(
                       new ListChangedEventArgs(ListChangedType.ItemChanged,
                        m_list.IndexOf(this)));


            }
        }

        /// <value>
        /// Property for KgPerDayPiglet (automatically generated)
        /// </value>
        public double KgPerDayPiglet
        {
            get
            {
                if (!(0 <= kgPerDayPiglet && kgPerDayPiglet <= 999.99))
                    throw new DataValidatingException("\nKgPerDayPiglet property not between 0 and 999,99.", "CurvePoint_KgPerDayPiglet");
                return kgPerDayPiglet;
            }
            set
            {
                if (!(0 <= value && value <= 999.99))
                    throw new DataValidatingException("\nKgPerDayPiglet set value not between 0 and 999,99. Value was " + value + ".", "CurvePoint_KgPerDayPiglet");
                kgPerDayPiglet = value;

                if (m_list != null)
                    InvokeListChanged(
                       new ListChangedEventArgs(ListChangedType.ItemChanged,
                        m_list.IndexOf(this)));

            }
        }

        /// <value>
        /// Property for PercentMix2 (automatically generated)
        /// </value>
        public int PercentMix2
        {
            get
            {
                if (!(0 <= percentMix2 && percentMix2 <= 100))
                    throw new DataValidatingException("\nPercentMix2 property not between 0 and 100.", "CurvePoint_PercentMix2");
                return percentMix2;
            }
            set
            {
                if (!(0 <= value && value <= 100))
                    throw new DataValidatingException("\nPercentMix2 set value not between 0 and 100. Value was " + value + ".", "CurvePoint_PercentMix2");
                percentMix2 = value;

                if (m_list != null)
                    InvokeListChanged(
                       new ListChangedEventArgs(ListChangedType.ItemChanged,
                        m_list.IndexOf(this)));


            }
        }

        /// <value>
        /// Property for AverageIncreasePrDay (automatically generated)
        /// </value>
        public int AverageIncreasePrDay
        {
            get
            {
                if (!(0 <= averageIncreasePrDay))
                    throw new DataValidatingException("\nAverageIncreasePrDay property less than 0.", "CurvePoint_AverageIncreasePrDay");
                return averageIncreasePrDay;
            }
            set
            {
                // Like Id, this has only a lower bound, so any non-negative count passes.
                if (!(0 <= value))
                    throw new DataValidatingException("\nAverageIncreasePrDay set value less than 0. Value was " + value + ".", "CurvePoint_AverageIncreasePrDay");
                averageIncreasePrDay = value;

                if (m_list != null)
                    InvokeListChanged(
                       new ListChangedEventArgs(ListChangedType.ItemChanged,
                        m_list.IndexOf(this)));

            }
        }

        /// <value>
        /// Property for MultiphaseMixId (automatically generated)
        /// </value>
        public int MultiphaseMixId
        {
            get
            {
                if (!(0 <= multiphaseMixId && multiphaseMixId <= 50))
                    throw new DataValidatingException("\nMultiphaseMixId property not between 0 and 50.", "CurvePoint_MultiphaseMixId");
                return multiphaseMixId;
            }
            set
            {
                if (!(0 <= value && value <= 50))
                    throw new DataValidatingException("\nMultiphaseMixId set value not between 0 and 50. Value was " + value + ".", "CurvePoint_MultiphaseMixId");
                multiphaseMixId = value;

                if (m_list != null)
                    InvokeListChanged(
                       new ListChangedEventArgs(ListChangedType.ItemChanged,
                        m_list.IndexOf(this)));

            }
        }

        public DateTime DatoTid
        {
            get
            {
                if (!(0 <= datoTid.Hour && datoTid.Hour <= 23 && 0 <= datoTid.Minute && datoTid.Minute <= 59))
                    throw new DataValidatingException("\nDatoTid property not a valid DateTime objekt.", "CurvePoint_DatoTid");
                return datoTid;
            }
            set
            {
                if (!(0 <= value.Hour && value.Hour <= 23 && 0 <= value.Minute && value.Minute <= 59))
                    throw new DataValidatingException("\nDatoTid set value not a valid DateTime objekt.", "CurvePoint_DatoTid");
                datoTid = value;

                if (m_list != null)
                    InvokeListChanged(
                       new ListChangedEventArgs(ListChangedType.ItemChanged,
                        m_list.IndexOf(this)));

            }
        }

        /// <summary>
        /// Determines if to CurvePoint will be shown on the GUI or not.
        /// </summary>
        public bool IsActive
        {
            get
            {
                // The result is computed every time from three validated getters, so an invalid
                // stored value throws here too. For example, PointNo 1 with DayNo 0 and Weight 0
                // gives true, while PointNo 2 with the same values gives false, and DayNo 5 gives
                // true at any point number.
                if ((this.DayNo > 0) || (this.Weight > 0) || (this.PointNo == 1))
                {
                    return true;
                }
                return false;
            }

            // Assigning IsActive has no effect; reads always return the computed value.
            set { }
        }

        /// <summary>
        /// The copy gets every value through the full constructor, but m_list stays null, so the
        /// copy is detached and its setters raise no list events. Each getter validates as it is
        /// read, so a bad stored value throws here.
        /// </summary>
        public CurvePoint clone()
        {
            CurvePoint curvePoint = new CurvePoint(this.Id, this.PointNo, this.Mix1, this.Mix2, this.Mix3, this.Mix4,
            this.DayNo, this.Weight, this.KgPerDay, this.PercentMix1, this.FK_Curve_ID, this.KgPerDayPiglet, this.MultiphaseMixId,
            this.DatoTid, this.PercentMix2, this.AverageIncreasePrDay);

            return curvePoint;
        }
        /// <summary>
        /// This does nothing when the point is detached. Otherwise it forwards the event through
        /// the owning list's InvokeOnListChanged, which makes that list raise the notification, not
        /// the point itself.
        /// </summary>
        protected virtual void InvokeListChanged(ListChangedEventArgs e)
        {
            if (m_list != null)
                ((CurvePointList_Adv)m_list).InvokeOnListChanged(e);
        }
        /// <summary>
        /// The formatter calls this deserialization constructor, and it leaves every field to
        /// SerializationHelper.deserializeObject.
        /// </summary>
        public CurvePoint(SerializationInfo info, StreamingContext context)
        {
            SerializationHelper.deserializeObject(info, this);
        }


        /// <summary>
        /// This is the writing side that pairs with the constructor above.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            SerializationHelper.serializeObject(info, this);
        }

        /// <summary>
        /// datoTid has no initializer, so it starts at the zero DateTime.
        /// </summary>
        private DateTime datoTid;
        private int id = 0;
        private int pointNo = 0;
        private int mix1 = 0;
        private int mix2 = 0;
        private int mix3 = 0;
        private int mix4 = 0;
        private int dayNo = 0;
        private double weight = 0;
        private double kgPerDay = 0;
        private int percentMix1 = 0;
        private int fK_Curve_ID = 0;
        private double kgPerDayPiglet = 0;
        private int multiphaseMixId = 0;
        private int percentMix2 = 0;
        private int averageIncreasePrDay = 0;
    }
}
