/*
 * Holds one farm's record: a numeric id, name, address details, phone and fax, registration
 * numbers, giro, and the IP and port of the farm's database. Every string setter strips single
 * quotes before storing. The Id and FarmDbPort setters reject out-of-range numbers with
 * DataValidatingException, and their getters repeat the check on the stored field. The full
 * constructor and clone both go through the setters, so every value a new instance holds has
 * passed those rules. Serialization is handed to SerializationHelper.
 */
using System;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// Encapsulate a specific farm.
    /// </summary>
    [Serializable()]
    public class FarmList : ISerializable  
    {
        #region Class Member Declarations
        /// <summary>
        /// Both ints start at 0, inside their checked ranges, so a default instance reads them
        /// without throwing.
        /// </summary>
        private int id = 0,
                    farmDbPort = 0;

        /// <summary>
        /// The strings start empty rather than null, so reading them from a default instance
        /// returns "".
        /// </summary>
        private string name = "",
                        addr = "",
                        zip = "",
                        city = "",
                        tlf = "",
                        fax = "",
                        sENo = "",
                        cHRNo = "",
                        giro = "",
                        farmDbIP = "";
        #endregion

        #region Constructors - Instantiation of Objects
        /// <summary>
        /// Constructor 1 of FarmList
        /// </summary>
        /// <param name="dbId">Id</param>
        /// <param name="dbName">Name</param>
        /// <param name="dbAddr">Addr</param>
        /// <param name="dbZip">Zip</param>
        /// <param name="dbCity">City</param>
        /// <param name="dbTlf">Tlf</param>
        /// <param name="dbFax">Fax</param>
        /// <param name="dbSENo">SENo</param>
        /// <param name="dbCHRNo">CHRNo</param>
        /// <param name="dbGiro">Giro</param>
        /// <param name="dbFarmDbPort">FarmDbPort</param>
        /// <param name="dbFarmDbIP">FarmDbIP</param>
        public FarmList(int dbId, string dbName, string dbAddr, string dbZip, string dbCity, string dbTlf, string dbFax, string dbSENo, string dbCHRNo, string dbGiro, int dbFarmDbPort, string dbFarmDbIP)
        {
            // Each assignment runs its setter in this order, so a bad Id throws before any string
            // is stored, and a null string argument throws at its own setter.
            Id = dbId;
            Name = dbName;
            Addr = dbAddr;
            Zip = dbZip;
            City = dbCity;
            Tlf = dbTlf;
            Fax = dbFax;
            SENo = dbSENo;
            CHRNo = dbCHRNo;
            Giro = dbGiro;
            FarmDbPort = dbFarmDbPort;
            FarmDbIP = dbFarmDbIP;
        }


        /// <summary>
        /// Constructor 2 of FarmList
        /// </summary>
        public FarmList()
        {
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
                // The getter rechecks 0 to 999 inclusive on the stored value before returning it.
                if (((0 <= this.id) && (this.id <= 999)) == false)
                    throw new DataValidatingException("\nId property not between 0 and 999.", "FarmList_Id");

                return this.id;
            }
            set
            {
                // For example, 999 is stored, while 1000 throws with "Value was 1000." in the
                // message.
                if (((0 <= value) && (value <= 999)) == false)
                    throw new DataValidatingException("\nId set value not between 0 and 999. Value was " + value + ".", "FarmList_Id");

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
                // Single quotes are removed, so "Farm's Road" is stored as "Farms Road"; a null
                // value throws NullReferenceException from Replace.
                value = value.Replace("'", "");
                this.name = value;
            }
        }


        /// <summary>
        /// Gets/Sets Addr
        /// </summary>
        public string Addr
        {
            get
            {
                return this.addr;
            }
            set
            {
                // The same quote stripping applies to this and every other string property below.
                value = value.Replace("'", "");
                this.addr = value;
            }
        }


        /// <summary>
        /// Gets/Sets Zip
        /// </summary>
        public string Zip
        {
            get
            {
                return this.zip;
            }
            set
            {
                value = value.Replace("'", "");
                this.zip = value;
            }
        }


        /// <summary>
        /// Gets/Sets City
        /// </summary>
        public string City
        {
            get
            {
                return this.city;
            }
            set
            {
                value = value.Replace("'", "");
                this.city = value;
            }
        }


        /// <summary>
        /// Gets/Sets Tlf
        /// </summary>
        public string Tlf
        {
            get
            {
                return this.tlf;
            }
            set
            {
                value = value.Replace("'", "");
                this.tlf = value;
            }
        }


        /// <summary>
        /// Gets/Sets Fax
        /// </summary>
        public string Fax
        {
            get
            {
                return this.fax;
            }
            set
            {
                value = value.Replace("'", "");
                this.fax = value;
            }
        }


        /// <summary>
        /// Gets/Sets SENo
        /// </summary>
        public string SENo
        {
            get
            {
                return this.sENo;
            }
            set
            {
                value = value.Replace("'", "");
                this.sENo = value;
            }
        }


        /// <summary>
        /// Gets/Sets CHRNo
        /// </summary>
        public string CHRNo
        {
            get
            {
                return this.cHRNo;
            }
            set
            {
                value = value.Replace("'", "");
                this.cHRNo = value;
            }
        }


        /// <summary>
        /// Gets/Sets Giro
        /// </summary>
        public string Giro
        {
            get
            {
                return this.giro;
            }
            set
            {
                value = value.Replace("'", "");
                this.giro = value;
            }
        }


        /// <summary>
        /// Gets/Sets FarmDbPort
        /// </summary>
        public int FarmDbPort
        {
            get
            {
                // The stored port is checked again on read against the same bounds the setter
                // uses.
                if (((0 <= this.farmDbPort) && (this.farmDbPort <= 65536)) == false)
                    throw new DataValidatingException("\nFarmDbPort property not between 0 and 65.536.", "FarmList_FarmDbPort");

                return this.farmDbPort;
            }
            set
            {
                // The bounds are 0 to 65536 inclusive: 65536 is stored, and 65537 or -1 throws.
                if (((0 <= value) && (value <= 65536)) == false)
                    throw new DataValidatingException("\nFarmDbPort set value not between 0 and 65.536. Value was " + value + ".", "FarmList_FarmDbPort");

                this.farmDbPort = value;
            }
        }


        /// <summary>
        /// Gets/Sets FarmDbIP
        /// </summary>
        public string FarmDbIP
        {
            get
            {
                return this.farmDbIP;
            }
            set
            {
                // Apart from quote stripping, the address text is stored as given, with no format
                // check.
                value = value.Replace("'", "");
                this.farmDbIP = value;
            }
        }
        #endregion

        #region Various Methods (clone etc.)
        /// <summary>
        /// Creates a copy of this FarmList instance.
        /// </summary>
        public FarmList clone()
        {
            // Reading the getters and passing the values back through the setters re-runs every
            // check; since strings are immutable and the rest are ints, the copy shares no
            // changeable state.
            FarmList fl = new FarmList(Id, Name, Addr, Zip, City, Tlf, Fax, SENo, CHRNo, Giro, FarmDbPort, FarmDbIP);

            return fl;
        }
        #endregion

		#region Serialization (ISerializable)

		//
		// Summary:			
		//     The special deserialize constructor for this class.
		public FarmList(SerializationInfo info, StreamingContext context)
		{
    		// Field initializers have already run during deserialization, and the helper then
    		// fills the fields from info.
    		SerializationHelper.deserializeObject(info, this);
		}


		//
		// Summary:			
		//     This method serializes members of the this class.
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
    		// Writes the data through the same helper the deserializing constructor reads with.
    		SerializationHelper.serializeObject(info, this);
		}
		#endregion
	}
}
