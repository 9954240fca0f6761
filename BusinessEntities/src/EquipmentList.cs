/*
 * Holds one equipment row: an id, a name, a time, an afterflow weight, digital and analog mill
 * speed, three CODE_FIP codes and two foreign-key ids, plus a Hashtable of further equipment data.
 * Most setters reject out-of-range numbers and undefined enum values with DataValidatingException.
 * The matching getters repeat the same check on the stored field, so a bad value is reported on
 * read even if it reached the field without passing a setter. Both value constructors route every
 * argument through these setters. Clone reads through the getters into a new instance, and
 * serialization is handed to SerializationHelper.
 */
using System;
using System.Collections;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// Encapsulate all equipment items on a specific farm.
    /// </summary>
    [Serializable()]
    public class EquipmentList : ISerializable		
    {
        #region Class Member Declarations
        /// <summary>
        /// These fields start at 0, which lies inside every checked range below, so a
        /// default-constructed instance reads its int properties without throwing.
        /// </summary>
        private int id = 0,
            timeInSec = 0,
            millSpeedAnalog = 0,
            fK_Component_ID = 0,
            fK_Scale_ID = 0;

        /// <summary>
        /// 0 is the lower bound of the AfterflowInKg range, so the initial value passes the getter
        /// check.
        /// </summary>
        private double afterflowInKg = 0D;

        private string name = "";

        /// <summary>
        /// The enum fields start at the enum value 0; their getters throw if 0 is not a defined
        /// member of MILL_SPEED or CODE_FIP.
        /// </summary>
        private MILL_SPEED millSpeedDigital;

        private CODE_FIP millF, millI, millP;

        /// <summary>
        /// Only the constructors and the HaveEquipmentHT setter assign this table; clone hands the
        /// same reference to the copy.
        /// </summary>
        private Hashtable haveEquipmentHT;
        #endregion

        #region Constructors - Instantiation of Objects
        /// <summary>
        /// Constructor 1 of EquipmentList
        /// </summary>
        /// <param name="dbId">Id</param>
        /// <param name="dbName">Name</param>
        /// <param name="dbTimeInSec">TimeInSec</param>
        /// <param name="dbAfterflowInKg">AfterflowInKg</param>
        /// <param name="dbMillSpeedDigital">MillSpeedDigital</param>
        /// <param name="dbMillSpeedAnalog">MillSpeedAnalog</param>
        /// <param name="dbMillF">MillF</param>
        /// <param name="dbMillI">MillI</param>
        /// <param name="dbMillP">MillP</param>
        /// <param name="dbFK_Component_ID">FK_Component_ID</param>
        /// <param name="dbFK_Scale_ID">FK_Scale_ID</param>
        public EquipmentList(int dbId, string dbName, int dbTimeInSec, double dbAfterflowInKg, int dbMillSpeedDigital, int dbMillSpeedAnalog, int dbMillF, int dbMillI, int dbMillP, int dbFK_Component_ID, int dbFK_Scale_ID)
        {
            // Each assignment runs its property setter, so the first bad argument throws and no
            // instance is returned; for example, dbTimeInSec of 1000 fails at TimeInSec after Id
            // and Name have already been set.
            Id = dbId;
            Name = dbName;

            TimeInSec = dbTimeInSec;
            AfterflowInKg = dbAfterflowInKg;

            // A cast from int to enum never checks the number, so an undefined value such as 99
            // passes the cast and is rejected only by the MillSpeedDigital setter's Enum.IsDefined
            // test.
            MillSpeedDigital = (MILL_SPEED)dbMillSpeedDigital;
            MillSpeedAnalog = dbMillSpeedAnalog;

            // The three CODE_FIP codes are cast the same way, and each of their setters then
            // checks it separately.
            MillF = (CODE_FIP)dbMillF;
            MillI = (CODE_FIP)dbMillI;
            MillP = (CODE_FIP)dbMillP;

            FK_Component_ID = dbFK_Component_ID;
            FK_Scale_ID = dbFK_Scale_ID;

            HaveEquipmentHT = new Hashtable();
        }

        /// <summary>
        /// Constructor 1 of EquipmentList
        /// </summary>
        /// <param name="dbId">Id</param>
        /// <param name="dbName">Name</param>
        /// <param name="dbTimeInSec">TimeInSec</param>
        /// <param name="dbAfterflowInKg">AfterflowInKg</param>
        /// <param name="dbMillSpeedDigital">MillSpeedDigital</param>
        /// <param name="dbMillSpeedAnalog">MillSpeedAnalog</param>
        /// <param name="dbMillF">MillF</param>
        /// <param name="dbMillI">MillI</param>
        /// <param name="dbMillP">MillP</param>
        /// <param name="dbFK_Component_ID">FK_Component_ID</param>
        /// <param name="dbFK_Scale_ID">FK_Scale_ID</param>
        public EquipmentList(int dbId, string dbName, int dbTimeInSec, double dbAfterflowInKg, MILL_SPEED dbMillSpeedDigital, int dbMillSpeedAnalog, CODE_FIP dbMillF, CODE_FIP dbMillI, CODE_FIP dbMillP, int dbFK_Component_ID, int dbFK_Scale_ID)
        {
            // The steps match the int-based constructor, but the enum arguments are already typed;
            // the setters still reject any value outside the declared members, which a caller can
            // produce by casting.
            Id = dbId;
            Name = dbName;

            TimeInSec = dbTimeInSec;
            AfterflowInKg = dbAfterflowInKg;

            MillSpeedDigital = dbMillSpeedDigital;
            MillSpeedAnalog = dbMillSpeedAnalog;

            MillF = dbMillF;
            MillI = dbMillI;
            MillP = dbMillP;

            FK_Component_ID = dbFK_Component_ID;
            FK_Scale_ID = dbFK_Scale_ID;

            HaveEquipmentHT = new Hashtable();
        }


        /// <summary>
        /// Constructor 2 of EquipmentList
        /// </summary>
        public EquipmentList()
            : base()
        {
            // Only the table is created here; every other field keeps its initial value, and no
            // setter check runs.
            this.haveEquipmentHT = new Hashtable();
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets/Sets Id
        /// </summary>
        public int Id
        {
            get
            {
                // The getter checks the stored value against 0 to 500 inclusive before returning
                // it.
                if (((0 <= this.id) && (this.id <= 500)) == false)
                    throw new DataValidatingException("\nId property not between 0 and 500.", "EquipmentList_Id");

                return this.id;
            }
            set
            {
                // For example, 500 is stored, while 501 or -1 throws with the offending value in
                // the message.
                if (((0 <= value) && (value <= 500)) == false)
                    throw new DataValidatingException("\nId set value not between 0 and 500. Value was " + value + ".", "EquipmentList_Id");

                this.id = value;
            }
        }

        /// <summary>
        /// Gets/Sets Name
        /// </summary>
        public string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                // Single quotes are removed before storing, so "Mill 'A'" becomes "Mill A"; a null
                // value throws NullReferenceException from Replace.
                value = value.Replace("'", "");
                this.name = value;
            }
        }

		 
		/// <summary>
		/// Gets/Sets TimeInSec
		/// </summary>
		public int TimeInSec
		{
			get
			{
				if( ( (0 <= this.timeInSec) && (this.timeInSec <= 999) )  == false )			 
					throw new DataValidatingException("\nTimeInSec property not between 0 and 999.", "EquipmentList_TimeInSec");

				return this.timeInSec;
			}
			set
			{
				// Accepts 0 to 999 inclusive: 999 is stored and 1000 throws.
				if( ( (0 <= value) && (value <= 999) )  == false )			 
					throw new DataValidatingException("\nTimeInSec set value not between 0 and 999. Value was "+ value +".", "EquipmentList_TimeInSec");

				this.timeInSec = value;
			}
		}


		/// <summary>
		/// Gets/Sets AfterflowInKg
		/// </summary>
		public double AfterflowInKg
		{
			get
			{
				if( ( (0.000D <= this.afterflowInKg) && (this.afterflowInKg <= 99999.999D) )  == false )			 
					throw new DataValidatingException("\nAfterflowInKg property not between 0 and 99.999,999.", "EquipmentList_AfterflowInKg");

				return this.afterflowInKg;
			}
			set
			{
				// The range is 0 to 99999.999 inclusive; NaN fails both comparisons and is
				// rejected, as is a negative value such as -0.5.
				if( ( (0.000D <= value) && (value <= 99999.999D) )  == false )			 
					throw new DataValidatingException("\nAfterflowInKg set value not between 0 and 99.999,999. Value was "+ value +".", "EquipmentList_AfterflowInKg");

				this.afterflowInKg = value;
			}
		}


		/// <summary>
		/// Gets/Sets MillSpeedDigital
		/// </summary>
		public MILL_SPEED MillSpeedDigital
		{
			get
			{
				if(Enum.IsDefined(typeof(MILL_SPEED), this.millSpeedDigital) == false)
					throw new DataValidatingException("\nMillSpeedDigital property not a valid enum.", "EquipmentList_MillSpeedDigital");

				return this.millSpeedDigital;
			}
			set
			{
				// Enum.IsDefined passes only a value equal to a declared member, so a number the
				// enum type can hold but no member names is rejected.
				if(Enum.IsDefined(typeof(MILL_SPEED), value) == false)
					throw new DataValidatingException("\nMillSpeedDigital set value not a valid enum. Value was "+ value +".", "EquipmentList_MillSpeedDigital");

				this.millSpeedDigital = value;
			}
		}


		/// <summary>
		/// Gets/Sets MillSpeedAnalog
		/// </summary>
		public int MillSpeedAnalog
		{
			get
			{
				if( ( (0 <= this.millSpeedAnalog) && (this.millSpeedAnalog <= 100) )  == false )			 
					throw new DataValidatingException("\nMillSpeedAnalog property not between 0 and 100.", "EquipmentList_MillSpeedAnalog");

				return this.millSpeedAnalog;
			}
			set
			{
				// Analog speed is accepted from 0 to 100 inclusive.
				if( ( (0 <= value) && (value <= 100) )  == false )			 
					throw new DataValidatingException("\nMillSpeedAnalog set value not between 0 and 100. Value was "+ value +".", "EquipmentList_MillSpeedAnalog");

				this.millSpeedAnalog = value;
			}
		}

		 
		/// <summary>
		/// Gets/Sets MillF
		/// </summary>
		public CODE_FIP MillF
		{
			get
			{
				if(Enum.IsDefined(typeof(CODE_FIP), this.millF) == false)
					throw new DataValidatingException("\nMillF property not a valid enum.", "EquipmentList_MillF");

				return this.millF;
			}
			set
			{
				// MillF, MillI and MillP run the same Enum.IsDefined check against CODE_FIP, each
				// with its own error key.
				if(Enum.IsDefined(typeof(CODE_FIP), value) == false)
					throw new DataValidatingException("\nMillF set value not a valid enum. Value was "+ value +".", "EquipmentList_MillF");

				this.millF = value;
			}
		}

		 
		/// <summary>
		/// Gets/Sets MillI
		/// </summary>
		public CODE_FIP MillI
		{
			get
			{
				if(Enum.IsDefined(typeof(CODE_FIP), this.millI) == false)
					throw new DataValidatingException("\nMillI property not a valid enum.", "EquipmentList_MillI");

				return this.millI;
			}
			set
			{
				if(Enum.IsDefined(typeof(CODE_FIP), value) == false)
					throw new DataValidatingException("\nMillI set value not a valid enum. Value was "+ value +".", "EquipmentList_MillI");

				this.millI = value;
			}
		}

		 
		/// <summary>
		/// Gets/Sets MillP
		/// </summary>
		public CODE_FIP MillP
		{
			get
			{
				if(Enum.IsDefined(typeof(CODE_FIP), this.millP) == false)
					throw new DataValidatingException("\nMillP property not a valid enum.", "EquipmentList_MillP");

				return this.millP;
			}
			set
			{
				if(Enum.IsDefined(typeof(CODE_FIP), value) == false)
					throw new DataValidatingException("\nMillP set value not a valid enum. Value was "+ value +".", "EquipmentList_MillP");

				this.millP = value;
			}
		}


		/// <summary>
		/// Gets/Sets FK_Component_ID
		/// </summary>
		public int FK_Component_ID
		{
			get
			{
				if( ( (0 <= this.fK_Component_ID) && (this.fK_Component_ID <= 99) )  == false )			 
					throw new DataValidatingException("\nFK_Component_ID property not between 0 and 99.", "EquipmentList_FK_Component_ID");

				return this.fK_Component_ID;
			}
			set
			{
				// Accepts 0 to 99 inclusive.
				if( ( (0 <= value) && (value <= 99) )  == false )			 
					throw new DataValidatingException("\nFK_Component_ID set value not between 0 and 99. Value was "+ value +".", "EquipmentList_FK_Component_ID");

				this.fK_Component_ID = value;
			}
		}


		/// <summary>
		/// Gets/Sets FK_Scale_ID
		/// </summary>
		public int FK_Scale_ID
		{
			get
			{
				if( ( (0 <= this.fK_Scale_ID) && (this.fK_Scale_ID <= 5) )  == false )			 
					throw new DataValidatingException("\nFK_Scale_ID property not between 0 and 5.", "EquipmentList_FK_Scale_ID");

				return this.fK_Scale_ID;
			}
			set
			{
				// Accepts 0 to 5 inclusive, so 6 throws.
				if( ( (0 <= value) && (value <= 5) )  == false )			 
					throw new DataValidatingException("\nFK_Scale_ID set value not between 0 and 5. Value was "+ value +".", "EquipmentList_FK_Scale_ID");

				this.fK_Scale_ID = value;
			}
		}

		/// <summary>
		/// Gets/Sets HaveEquipmentHT
		/// </summary>
		public Hashtable HaveEquipmentHT
		{
			get
			{
				return this.haveEquipmentHT;
			}
			set
			{
				// There is no null check: a null table is stored and later returned as it is.
				this.haveEquipmentHT = value;
			}
		}
        #endregion

        #region Various Methods (clone etc.)
        /// <summary>
        /// This value has no range check and is not an argument of either value constructor, so
        /// clone copies it in a separate step.
        /// </summary>
        private double maxAfterflowInKg = 0D;
        public double MaxAfterflowInKg { get { return maxAfterflowInKg; } set { maxAfterflowInKg = value; } }

        /// <summary>
        /// Creates a copy of this EquipmentList instance.
        /// </summary>
        public EquipmentList clone()
        {
            // Reading every property re-runs each getter check, and the constructor then re-runs
            // each setter check, so a clone is produced only when all values are valid.
            EquipmentList el = new EquipmentList(Id, Name, TimeInSec, AfterflowInKg, MillSpeedDigital,                 MillSpeedAnalog, MillF, MillI, MillP, FK_Component_ID, FK_Scale_ID);

            // Reference copy: the clone and the original share one Hashtable, so entries added
            // through either one are seen by both.
            el.HaveEquipmentHT = this.HaveEquipmentHT;

            el.MaxAfterflowInKg = this.MaxAfterflowInKg;

            return el;
        }
        #endregion

		#region Serialization (ISerializable)

		//
		// Summary:			
		//     The special deserialize constructor for this class.
		public EquipmentList(SerializationInfo info, StreamingContext context)
		{
    		// Field initializers run before this call, so any field the helper does not fill keeps
    		// its initial value; haveEquipmentHT has no initializer and stays null unless the
    		// helper sets it.
    		SerializationHelper.deserializeObject(info, this);
		}


		//
		// Summary:			
		//     This method serializes members of the this class.
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
    		// Writes this instance's data through the same helper the constructor above reads
    		// from.
    		SerializationHelper.serializeObject(info, this);
		}
		#endregion
	}
}
