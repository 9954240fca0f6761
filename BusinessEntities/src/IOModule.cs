/*
 * Holds one I/O module record whose scalar fields are range-checked or enum-checked on every read
 * and every write, plus a hashtable of PhysicIO entries. The int-based constructor casts raw
 * database integers to the enums. Both parameterized constructors assign through the checking
 * setters, so a bad row fails at construction with a DataValidatingException. clone copies the
 * scalars through the getters and deep-copies each PhysicIO, re-keying each copy by its Tid.
 * Serialization in both directions is handed to SerializationHelper through the ISerializable
 * constructor and GetObjectData.
 */
using System;
using System.Collections;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    [Serializable]
    public class IOModule : ISerializable {
        private int id = 0;
        private IOMODULE_MODULTYPE modulType;
        private IOMODULE_CANBUSMODULTYPE canBusModulType;
        private IOMODULE_STATUS status;
        private int fK_canBus_Port = 0;

        /// <summary>
        /// Values are expected to be PhysicIO objects; clone casts each value and keys the copies
        /// by Tid, so an entry of any other type makes clone throw.
        /// </summary>
        private Hashtable physicIoHT;

        /// <summary>
        /// Leaves the scalar fields at their defaults without going through the setters, so only
        /// the getters check them; an id of 0 and a port of 0 pass those checks.
        /// </summary>
        public IOModule() {
            physicIoHT = new Hashtable();
        }

        public IOModule(int dbId, int dbModulType, int dbCanBusModulType, int dbStatus, int dbFK_canBus_Port) {
            this.Id = dbId;
            // An integer with no matching enum member still casts without error, then fails the
            // Enum.IsDefined check in the setter.
            this.ModulType = (IOMODULE_MODULTYPE) dbModulType;
            this.CanBusModulType = (IOMODULE_CANBUSMODULTYPE) dbCanBusModulType;
            this.Status = (IOMODULE_STATUS) dbStatus;
            this.FK_canBus_Port = dbFK_canBus_Port;

            this.physicIoHT = new Hashtable();
        }

        public IOModule(int dbId, IOMODULE_MODULTYPE dbModulType,
                IOMODULE_CANBUSMODULTYPE dbCanBusModulType, IOMODULE_STATUS dbStatus, int dbFK_canBus_Port) {
            this.Id = dbId;
            this.ModulType = dbModulType;
            this.CanBusModulType = dbCanBusModulType;
            this.Status = dbStatus;
            this.FK_canBus_Port = dbFK_canBus_Port;
            this.physicIoHT = new Hashtable();
        }

        public int Id {
            get {
                // Accepts two bands, 0 to 99 and 1000 to 1099: 42 and 1050 pass, while 150, 1100
                // and -1 throw.
                if(0 > id || id > 1099 || (id > 99 && id < 1000))
                    throw new DataValidatingException("\nId property not between 0 and 99 or between 1000 and 1099.",
                            "IOModule" + "_" + "Id");
                return id;
                }
            set {
                if(0 > value || value > 1099 || (value > 99 && value < 1000))
                    throw new DataValidatingException("\nId set value not between 0 and 99 or between 1000 and 1099. Value was " + value + ".",
                            "IOModule" + "_" + "Id");
                    id = value;
                }
            }

        public IOMODULE_MODULTYPE ModulType {
            get {
                // Checking on read as well catches values that were stored without passing the
                // setter, such as the defaults left by the parameterless constructor.
                if(!Enum.IsDefined(typeof(IOMODULE_MODULTYPE), modulType))
                    throw new DataValidatingException("\nModulType property not a valid enum.",
                            "IOModule" + "_" + "ModulType");
                return modulType;
                }
            set {
                if(!Enum.IsDefined(typeof(IOMODULE_MODULTYPE), value))
                    throw new DataValidatingException("\nModulType set value not a valid enum. Value was " + value + ".",
                            "IOModule" + "_" + "ModulType");
                    modulType = value;
                }
            }

        public IOMODULE_CANBUSMODULTYPE CanBusModulType {
            get {
                if(!Enum.IsDefined(typeof(IOMODULE_CANBUSMODULTYPE), canBusModulType))
                    throw new DataValidatingException("\nCanBusModulType property not a valid enum.",
                            "IOModule" + "_" + "CanBusModulType");
                return canBusModulType;
                }
            set {
                if(!Enum.IsDefined(typeof(IOMODULE_CANBUSMODULTYPE), value))
                    throw new DataValidatingException("\nCanBusModulType set value not a valid enum. Value was " + value + ".",
                            "IOModule" + "_" + "CanBusModulType");
                    canBusModulType = value;
                }
            }

        public IOMODULE_STATUS Status {
            get {
                if(!Enum.IsDefined(typeof(IOMODULE_STATUS), status))
                    throw new DataValidatingException("\nStatus property not a valid enum.",
                            "IOModule" + "_" + "Status");
                return status;
                }
            set {
                if(!Enum.IsDefined(typeof(IOMODULE_STATUS), value))
                    throw new DataValidatingException("\nStatus set value not a valid enum. Value was " + value + ".",
                            "IOModule" + "_" + "Status");
                    status = value;
                }
            }

        public int FK_canBus_Port {
            get {
                // Valid ports are 0 through 9 inclusive, so 10 throws.
                if(0 > fK_canBus_Port || fK_canBus_Port > 9)
                    throw new DataValidatingException("\nFK_canBus_Port property not between 0 and 9.",
                            "IOModule" + "_" + "FK_canBus_Port");
                return fK_canBus_Port;
                }
            set {
                if(0 > value || value > 9)
                    throw new DataValidatingException("\nFK_canBus_Port set value not between 0 and 9. Value was " + value + ".",
                            "IOModule" + "_" + "FK_canBus_Port");
                    fK_canBus_Port = value;
                }
            }

        /// <summary>
        /// No check is made here: a null assignment is stored, and clone then fails with a
        /// NullReferenceException when it enumerates the table.
        /// </summary>
        public Hashtable PhysicIoHT {
            get {return physicIoHT; }
            set { physicIoHT = value;}
        }

        public IOModule clone() {
            // Because the values are read through the getters, cloning an object that holds
            // invalid values throws instead of copying them.
            IOModule tempIOModul = new IOModule(
                this.Id,
                this.ModulType,
                this.CanBusModulType,
                this.Status,
                this.FK_canBus_Port
            );

            try {
                IDictionaryEnumerator ide = this.PhysicIoHT.GetEnumerator();
                while (ide.MoveNext()) {
                    PhysicIO physicIO = (PhysicIO) ide.Value;
                    PhysicIO temp2 = physicIO.clone();
                    // Keys come from each copy's Tid rather than from the source key, so two
                    // entries with the same Tid make Add throw an ArgumentException.
                    tempIOModul.PhysicIoHT.Add(temp2.Tid, temp2);
                }
            } catch (Exception) {
                // Any failure propagates unchanged, and the partly filled copy is discarded.
                throw;
            }

            return tempIOModul;
        }
         public IOModule(SerializationInfo info, StreamingContext context) {
            // This constructor does not create physicIoHT itself, so the hashtable exists
            // afterwards only if SerializationHelper sets it.
            SerializationHelper.deserializeObject(info,this);
        }

         /// <summary>
         /// The runtime calls this when serializing, and the paired constructor above reads the
         /// data back; the helper decides which members are written.
         /// </summary>
         public void GetObjectData(SerializationInfo info, StreamingContext context) {
            SerializationHelper.serializeObject(info, this);
        }

    }
}
