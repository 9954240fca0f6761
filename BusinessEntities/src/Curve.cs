/*
 * Holds one feeding curve's settings, checking them in its property accessors, together with a
 * Hashtable of its CurvePoint objects. Both full constructors send every value through the
 * property setters, so an out-of-range Id or an undefined enum value throws
 * DataValidatingException before the object is returned. The second constructor accepts raw
 * integers and a tick count, while the first takes typed values. clone builds a deep copy whose
 * point table holds cloned points keyed by each point's PointNo. Serialization passes the whole
 * object to SerializationHelper in both directions.
 */
using System;
using System.Collections;
using System.Runtime.Serialization;


namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
// <summary>
//  Class for the feeding curve.
// </summary>

    [Serializable]
    public class Curve : ISerializable
    {

        /// <summary>
        /// Assignments go through the validating setters, so a bad value throws partway through.
        /// The empty point table is created last and is not filled here.
        /// </summary>
        public Curve(int dbId, string dbName, CURVE_REG_TYPE dbRegType, CURVE_QUANTITY_AMOUNT dbQuantityAmount, CURVE_USE dbUse,
            CURVE_FEEDING_TYPE dbFeedingType, double dbStartWeight_GUI, double dbEndWeight_GUI, double dbDailyWeight_GUI, int dbDaysBetweenPoints_GUI, int dbBasicGurve_GUI, DateTime dbDatoTid)
        {
            Id = dbId;
            Name = dbName;
            RegType = dbRegType;
            QuantityAmount = dbQuantityAmount;
            Use = dbUse;
            FeedingType = dbFeedingType;
            startWeight_GUI = dbStartWeight_GUI;
            EndWeight_GUI = dbEndWeight_GUI;
            DailyWeight_GUI = dbDailyWeight_GUI;
            DaysBetweenPoints_GUI = dbDaysBetweenPoints_GUI;
            BasicCurve_GUI = dbBasicGurve_GUI;
            DatoTid = dbDatoTid;

            CurvePointHT = new Hashtable();
        }

        /// <summary>
        /// Each integer is cast to its enum, and the cast itself never fails. The setter then
        /// rejects any number that is not a declared member: dbRegType 99 throws unless
        /// CURVE_REG_TYPE declares 99. dbDatoTid is a tick count, not a DateTime.
        /// </summary>
        public Curve(int dbId, string dbName, int dbRegType, int dbQuantityAmount, int dbUse,
            int dbFeedingType, double dbStartWeight_GUI, double dbEndWeight_GUI, double dbDailyWeight_GUI, int dbDaysBetweenPoints_GUI, int dbBasicGurve_GUI, long dbDatoTid)
        {
            Id = dbId;
            Name = dbName;
            RegType = (CURVE_REG_TYPE)dbRegType;
            QuantityAmount = (CURVE_QUANTITY_AMOUNT)dbQuantityAmount;
            Use = (CURVE_USE)dbUse;
            FeedingType = (CURVE_FEEDING_TYPE)dbFeedingType;
            startWeight_GUI = dbStartWeight_GUI;
            EndWeight_GUI = dbEndWeight_GUI;
            DailyWeight_GUI = dbDailyWeight_GUI;
            DaysBetweenPoints_GUI = dbDaysBetweenPoints_GUI;
            BasicCurve_GUI = dbBasicGurve_GUI;

            // After this line datoTid holds the zero DateTime (0001-01-01 00:00). AddTicks on the
            // next line therefore produces a date whose Ticks equal dbDatoTid. For example,
            // 864000000000 ticks (one day) gives 0001-01-02 00:00. A negative count, or one past
            // DateTime.MaxValue, makes AddTicks throw ArgumentOutOfRangeException.
            DatoTid = new DateTime();
            DatoTid = datoTid.AddTicks(dbDatoTid);

            CurvePointHT = new Hashtable();

        }

        /// <summary>
        /// Only the point table is created here, and every other field keeps its initializer. The
        /// enum fields stay at their zero value, so their getters throw if zero is not a declared
        /// member of that enum.
        /// </summary>
        public Curve()
        {
            CurvePointHT = new Hashtable();
        }

        /// <value>
        /// Property for Id (automatically generated)
        /// </value>
        public int Id
        {
            get
            {
                // Checking on read as well as on write means a stored value that never went
                // through the setter is still rejected before anyone uses it.
                if (!(0 <= id && id <= 40))
                    throw new DataValidatingException("\nId property not between 0 and 40.", "Curve_Id");
                return id;
            }
            set
            {
                if (!(0 <= value && value <= 40))
                    throw new DataValidatingException("\nId set value not between 0 and 40. Value was " + value + ".", "Curve_Id");
                id = value;
            }
        }


        /// <value>
        /// Property for Name (automatically generated)
        /// </value>
        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                // Calling Replace on null throws NullReferenceException, so Name can never be set
                // to null. Every single quote is removed, so "Sow's curve" is stored as "Sows
                // curve".
                value = value.Replace("'", "");
                name = value;
            }
        }

        /// <value>
        /// Property for RegType (automatically generated)
        /// </value>
        public CURVE_REG_TYPE RegType
        {
            get
            {
                // IsDefined is true only when the value equals a named constant of the enum. A
                // number produced by a cast, or a combination of members, fails here.
                if (!Enum.IsDefined(typeof(CURVE_REG_TYPE), regType))
                    throw new DataValidatingException("\nRegType property not a valid enum.", "Curve_RegType");
                return regType;
            }
            set
            {
                if (!Enum.IsDefined(typeof(CURVE_REG_TYPE), value))
                    throw new DataValidatingException("\nRegType set value not a valid enum. Value was " + value + ".", "Curve_RegType");
                regType = value;
            }
        }

        /// <value>
        /// Property for QuantityAmount (automatically generated)
        /// </value>
        public CURVE_QUANTITY_AMOUNT QuantityAmount
        {
            get
            {
                if (!Enum.IsDefined(typeof(CURVE_QUANTITY_AMOUNT), quantityAmount))
                    throw new DataValidatingException("\nQuantityAmount property not a valid enum.", "Curve_QuantityAmount");
                return quantityAmount;
            }
            set
            {
                if (!Enum.IsDefined(typeof(CURVE_QUANTITY_AMOUNT), value))
                    throw new DataValidatingException("\nQuantityAmount set value not a valid enum. Value was " + value + ".", "Curve_QuantityAmount");
                quantityAmount = value;
            }
        }

        /// <value>
        /// Property for Use (automatically generated)
        /// </value>
        public CURVE_USE Use
        {
            get
            {
                if (!Enum.IsDefined(typeof(CURVE_USE), use))
                    throw new DataValidatingException("\nUse property not a valid enum.", "Curve_Use");
                return use;
            }
            set
            {
                if (!Enum.IsDefined(typeof(CURVE_USE), value))
                    throw new DataValidatingException("\nUse set value not a valid enum. Value was " + value + ".", "Curve_Use");
                use = value;
            }
        }

        /// <value>
        /// Property for FeedingType (automatically generated)
        /// </value>
        public CURVE_FEEDING_TYPE FeedingType
        {
            get
            {
                if (!Enum.IsDefined(typeof(CURVE_FEEDING_TYPE), feedingType))
                    throw new DataValidatingException("\nFeedingType property not a valid enum.", "Curve_FeedingType");
                return feedingType;
            }
            set
            {
                if (!Enum.IsDefined(typeof(CURVE_FEEDING_TYPE), value))
                    throw new DataValidatingException("\nFeedingType set value not a valid enum. Value was " + value + ".", "Curve_FeedingType");
                feedingType = value;
            }
        }













        /// <value>
        /// Property for Curve List (automatically generated)
        /// </value>
        public Hashtable CurvePointHT
        {
            get
            {
                // This returns the live table, not a copy, so adding or removing entries changes
                // this curve directly. clone casts every value in it to CurvePoint.
                return curvePointHT;
            }
            set
            {
                curvePointHT = value;
            }
        }




        /// <value>
        /// Property for BasicCurve_GUI (automatically generated)
        /// </value>
        public int BasicCurve_GUI
        {
            get
            {
                return basicCurve_GUI;
            }
            set
            {
                basicCurve_GUI = value;
            }
        }


        /// <value>
        /// Property for DaysBetweenPoints_GUI (automatically generated)
        /// </value>
        public int DaysBetweenPoints_GUI
        {
            get
            {
                return daysBetweenPoints_GUI;
            }
            set
            {
                daysBetweenPoints_GUI = value;
            }
        }

        /// <value>
        /// Property for DailyWeight_GUI (automatically generated)
        /// </value>
        public double DailyWeight_GUI
        {
            get
            {
                return dailyWeight_GUI;
            }
            set
            {
                dailyWeight_GUI = value;
            }
        }

        /// <value>
        /// Property for EndWeight_GUI (automatically generated)
        /// </value>
        public double EndWeight_GUI
        {
            get
            {
                return endWeight_GUI;
            }
            set
            {
                endWeight_GUI = value;
            }
        }

        /// <value>
        /// Property for StartWeight_GUI (automatically generated)
        /// </value>
        public double StartWeight_GUI
        {
            get
            {
                return startWeight_GUI;
            }
            set
            {
                startWeight_GUI = value;
            }
        }

        /// <value>
        /// Property for DatoTid (automatically generated)
        /// </value>
        public DateTime DatoTid
        {
            get
            {
                if (!(0 <= datoTid.Hour && datoTid.Hour <= 23 && 0 <= datoTid.Minute && datoTid.Minute <= 59))
                    throw new DataValidatingException("\nDatoTid property not a valid DateTime objekt.", "Curve_DatoTid");
                return datoTid;
            }
            set
            {
                if (!(0 <= value.Hour && value.Hour <= 23 && 0 <= value.Minute && value.Minute <= 59))
                    throw new DataValidatingException("\nDatoTid set value not a valid DateTime objekt.", "Curve_DatoTid");
                datoTid = value;
            }
        }



        /// <summary>
        /// Each value is read through its getter, so a field that fails validation throws here. The
        /// copy starts with a fresh table, and every point is cloned and stored under its own
        /// PointNo, not under its original key. Two points with the same PointNo make Hashtable.Add
        /// throw ArgumentException, and a value that is not a CurvePoint throws
        /// InvalidCastException. For example, points numbered 1 and 2 give a copy with keys 1 and 2
        /// that hold independent CurvePoint objects.
        /// </summary>
        public Curve clone()
        {
            Curve curve = new Curve(Id, Name,
                this.RegType, this.QuantityAmount, this.Use,
                this.FeedingType, this.StartWeight_GUI, this.EndWeight_GUI, this.DailyWeight_GUI,
                this.DaysBetweenPoints_GUI, this.BasicCurve_GUI, this.DatoTid);

            // Hashtable enumeration order is unspecified, but that does not matter here because
            // each copy is inserted by key.
            IDictionaryEnumerator i = CurvePointHT.GetEnumerator();
            while (i.MoveNext())
            {
                CurvePoint cp = (CurvePoint)i.Value;
                curve.CurvePointHT.Add(cp.PointNo, cp.clone());
            }
            return curve;
        }


        /// <summary>
        /// The formatter calls this deserialization constructor. Unlike the other constructors it
        /// does not create CurvePointHT itself; every field is left to
        /// SerializationHelper.deserializeObject.
        /// </summary>
        public Curve( SerializationInfo info, StreamingContext context )
        {	
            SerializationHelper.deserializeObject( info, this );
        }
        
        
        /// <summary>
        /// This is the writing side that pairs with the constructor above, and it also hands the
        /// whole object to SerializationHelper.
        /// </summary>
        public void GetObjectData( SerializationInfo info, StreamingContext context )
        {
            SerializationHelper.serializeObject(info , this );
        }

        /// <summary>
        /// These initializers give a parameterless Curve an Id of 0 and an empty Name, and both
        /// values pass their setters' checks.
        /// </summary>
        private int id = 0;
        private string name = "";
        private double startWeight_GUI = 0;
        private double endWeight_GUI = 0;
        private double dailyWeight_GUI = 0;
        private int daysBetweenPoints_GUI = 0;
        private int basicCurve_GUI = 0;

        /// <summary>
        /// The enum fields have no initializer, so each starts at the numeric value 0 of its type.
        /// </summary>
        private CURVE_REG_TYPE regType;
        private CURVE_QUANTITY_AMOUNT quantityAmount;
        private CURVE_USE use;
        private CURVE_FEEDING_TYPE feedingType;
        private DateTime datoTid;

        private Hashtable curvePointHT;
    }
}
