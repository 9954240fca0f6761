using System;

using System.Runtime.Serialization;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using System.Security.Permissions;
namespace Lanrarex.Ixvario.PDBServer.BusinessEntities {
    /// <summary>
    /// Behaviors: Serializable
    /// </summary>
    [Serializable()]
    public class HaveEquipment : ISerializable{
        // Fields
        private int id=0;
        /// <summary>
        /// The three flags start at the enum's zero value until a constructor or setter assigns
        /// them; getCode treats any value other than ACTIVE as off.
        /// </summary>
        private CODE_FIP flagF;
        private CODE_FIP flagI;
        private CODE_FIP flagP;
        /// <summary>
        /// Zero is accepted by the FK_LogicIO_ID and LogicIOFail accessors alongside 10000 to
        /// 50000, so the initial 0 reads back without throwing.
        /// </summary>
        private int fK_LogicIO_ID=0;
        private int fK_EquipmentList_ID=0;
        /// <summary>
        /// Only the seven-argument constructor and the setter change this; the six-argument
        /// constructor leaves it at 0.
        /// </summary>
        private int logicIOFail=0;
        
        // Constructor begin
        public HaveEquipment(int dbId, int dbFlagF, int dbFlagI, int dbFlagP, int dbFK_LogicIO_ID, int dbFK_EquipmentList_ID) {
            this.Id = dbId;
            // The int is cast to CODE_FIP without a check, but the FlagF setter then runs
            // Enum.IsDefined, so an undefined database value throws here.
            this.FlagF = (CODE_FIP)dbFlagF;
            this.FlagI = (CODE_FIP)dbFlagI;
            this.FlagP = (CODE_FIP)dbFlagP;
            this.FK_LogicIO_ID = dbFK_LogicIO_ID;
            this.FK_EquipmentList_ID = dbFK_EquipmentList_ID;
        }
        public HaveEquipment(int dbId, CODE_FIP dbFlagF, CODE_FIP dbFlagI, CODE_FIP dbFlagP, int dbFK_LogicIO_ID, int dbFK_EquipmentList_ID, int dbLogicIOFail) {
            this.Id = dbId;
            this.FlagF = dbFlagF;
            this.FlagI = dbFlagI;
            this.FlagP = dbFlagP;
            this.FK_LogicIO_ID = dbFK_LogicIO_ID;
            this.FK_EquipmentList_ID = dbFK_EquipmentList_ID;
	        // Going through the setter means a value such as 9999 throws during construction
	        // rather than being stored.
	        this.LogicIOFail = dbLogicIOFail;
        }
        /// <summary>
        /// Leaves every field at its initializer, so Id, both keys and LogicIOFail read as 0.
        /// </summary>
        public HaveEquipment() { }
        public int Id {
            get {
                // The getter repeats the setter's range check, so a stored value outside 0..5000
                // throws on every read, not only on assignment.
                if( (0 > this.id) || (this.id > 5000) )
                    throw new DataValidatingException("\nId property not between 0 and 5.000.", "HaveEquipment_Id"); 
                return this.id;
            }
            set {
                // Bounds are inclusive: 0 and 5000 pass, -1 and 5001 throw.
                if( (0 > value) || (value > 5000) )
                    throw new DataValidatingException("\nId set value not between 0 and 5.000. Value was "+ value +".", "HaveEquipment_Id");
                this.id = value;
            }
        }
        public CODE_FIP FlagF {
            get { 
                if (!Enum.IsDefined(typeof(CODE_FIP), this.flagF))
                    throw new DataValidatingException("\nFlagF property not a valid enum.", "HaveEquipment_FlagF");
                return this.flagF;
            }
            set {
                if (!Enum.IsDefined(typeof(CODE_FIP), value))
                    throw new DataValidatingException("\nFlagF set value not a valid enum. Value was " + value + ".", "HaveEquipment_FlagF");
                this.flagF = value;
            }
        }
        public CODE_FIP FlagI {
            get {
                if (!Enum.IsDefined(typeof(CODE_FIP), this.flagI))
                    throw new DataValidatingException("\nFlagI property not a valid enum.", "HaveEquipment_FlagI");
                return this.flagI;
            }
            set {
                if (!Enum.IsDefined(typeof(CODE_FIP), value))
                    throw new DataValidatingException("\nFlagI set value not a valid enum. Value was " + value + ".", "HaveEquipment_FlagI");
                this.flagI = value;
            }
        }
        public CODE_FIP FlagP {
            get { 
                if (!Enum.IsDefined(typeof(CODE_FIP), this.flagP))
                    throw new DataValidatingException("\nFlagP property not a valid enum.", "HaveEquipment_FlagP");
                return this.flagP;
            }
            set {
                if (!Enum.IsDefined(typeof(CODE_FIP), value))
                    throw new DataValidatingException("\nFlagP set value not a valid enum. Value was " + value + ".", "HaveEquipment_FlagP");
                this.flagP = value;
            }
        }
        public int FK_LogicIO_ID {
            get {
                // Accepts 0 or 10000..50000 inclusive. For example, 0 passes, 9999 fails the lower
                // bound and is not 0, so it throws, and 10000 passes.
                if (((10000 > this.fK_LogicIO_ID) || (this.fK_LogicIO_ID > 50000)) && (this.fK_LogicIO_ID != 0))
                    throw new DataValidatingException("\nFK_LogicIO_ID property not 0 or between 10.000 and 50.000.", "HaveEquipment_FK_LogicIO_ID"); 
                return this.fK_LogicIO_ID;
            }
            set {
                if (((10000 > value) || (value > 50000)) && (value != 0))
                    throw new DataValidatingException("\nFK_LogicIO_ID set value not 0 or between 10.000 and 50.000. Value was "+ value +".", "HaveEquipment_FK_LogicIO_ID");
                this.fK_LogicIO_ID = value;
            }
        }
        public int FK_EquipmentList_ID {
            get {
                // Inclusive range 0..500; 501 throws on read or write.
                if( (0 > this.fK_EquipmentList_ID) || (this.fK_EquipmentList_ID > 500) )
                    throw new DataValidatingException("\nFK_EquipmentList_ID property not between 0 and 500.", "HaveEquipment_FK_EquipmentList_ID"); 
                return this.fK_EquipmentList_ID;
            }
            set {
                if( (0 > value) || (value > 500) )
                    throw new DataValidatingException("\nFK_EquipmentList_ID set value not between 0 and 500. Value was "+ value +".", "HaveEquipment_FK_EquipmentList_ID");
                this.fK_EquipmentList_ID = value;
            }
        }
        public int LogicIOFail {
            get {
                // Same rule as FK_LogicIO_ID: 0 is accepted, otherwise the value must lie in
                // 10000..50000.
                if (((10000 > this.logicIOFail) || (this.logicIOFail > 50000)) && (this.logicIOFail != 0))
                    throw new DataValidatingException("\nLogicIOFail property not 0 or between 10.000 and 50.000.", "HaveEquipment_LogicIOFail");
                return this.logicIOFail;
            }
            set {
                if (((10000 > value) || (value > 50000)) && (value != 0))
                    throw new DataValidatingException("\nLogicIOFail set value not 0 or between 10.000 and 50.000. Value was " + value + ".", "HaveEquipment_LogicIOFail");
                this.logicIOFail = value;
            }
        }

        /// <summary>
        /// FLAGS are tranformed in String
        /// </summary>
        /// <returns></returns>
        public String getCode() {
            String output = "";
            try {
                // Reads the raw fields, not the properties, so no enum validation runs here. The
                // nesting tests F, then I, then P, and joins the active letters in that fixed
                // order with "+".
                if (this.flagF.Equals(CODE_FIP.ACTIVE)) {
                    if (this.flagI.Equals(CODE_FIP.ACTIVE)) {
                        if (this.flagP.Equals(CODE_FIP.ACTIVE)) {
                            output = "F+I+P";
                        } else {
                            output = "F+I";
                        }
                    } else {
                        if (this.flagP.Equals(CODE_FIP.ACTIVE)) {
                            // For example, F ACTIVE, I NOT_ACTIVE and P ACTIVE reach this branch
                            // and give "F+P".
                            output = "F+P";
                        } else {
                            output = "F";
                        }
                    }
                } else {
                    if (this.flagI.Equals(CODE_FIP.ACTIVE)) {
                        if (this.flagP.Equals(CODE_FIP.ACTIVE)) {
                            output = "I+P";
                        } else {
                            output = "I";
                        }
                    } else {
                        if (this.flagP.Equals(CODE_FIP.ACTIVE)) {
                            output = "P";
                        } else {
                            // With none of the three flags ACTIVE the code is the empty string,
                            // which setCode also accepts.
                            output = "";
                        }
                    }

                }
            }catch(Exception e){
                // Nothing to do
                return "fault";
            }
            return output;
        }

        /// <summary>
        /// Only the seven exact codes and "" (all three flags inactive, as getCode gives them) are
        /// recognised, and the match is case-sensitive. Any other string leaves all three flags
        /// unchanged and returns false, as does a null code, which throws inside the try. The flags
        /// are written straight to the fields, which skips the enum checks in the property setters.
        /// </summary>
        public bool setCode(String code) {
            try {
                // Each test is a separate if, but the eight strings are distinct, so at most one
                // branch assigns the flags.
                if (code.Equals("F+I+P")) {
                    this.flagF = CODE_FIP.ACTIVE;
                    this.flagI = CODE_FIP.ACTIVE;
                    this.flagP = CODE_FIP.ACTIVE;
                }
                if (code.Equals("F+I")) {
                    this.flagF = CODE_FIP.ACTIVE;
                    this.flagI = CODE_FIP.ACTIVE;
                    this.flagP = CODE_FIP.NOT_ACTIVE;
                }
                if (code.Equals("F+P")) {
                    this.flagF = CODE_FIP.ACTIVE;
                    this.flagI = CODE_FIP.NOT_ACTIVE;
                    this.flagP = CODE_FIP.ACTIVE;
                }
                if (code.Equals("F")) {
                    this.flagF = CODE_FIP.ACTIVE;
                    this.flagI = CODE_FIP.NOT_ACTIVE;
                    this.flagP = CODE_FIP.NOT_ACTIVE;
                }
                if (code.Equals("I+P")) {
                    this.flagF = CODE_FIP.NOT_ACTIVE;
                    this.flagI = CODE_FIP.ACTIVE;
                    this.flagP = CODE_FIP.ACTIVE;
                }
                if (code.Equals("I")) {
                    this.flagF = CODE_FIP.NOT_ACTIVE;
                    this.flagI = CODE_FIP.ACTIVE;
                    this.flagP = CODE_FIP.NOT_ACTIVE;
                }
                if (code.Equals("P")) {
                    this.flagF = CODE_FIP.NOT_ACTIVE;
                    this.flagI = CODE_FIP.NOT_ACTIVE;
                    this.flagP = CODE_FIP.ACTIVE;
                }
                if (code.Equals("")) {
                    this.flagF = CODE_FIP.NOT_ACTIVE;
                    this.flagI = CODE_FIP.NOT_ACTIVE;
                    this.flagP = CODE_FIP.NOT_ACTIVE;
                }
            } catch (Exception e) {
                // Nothing to do
                return false;
            }
            // The result comes from rebuilding the string with getCode and comparing. "I+P" sets F
            // NOT_ACTIVE, I ACTIVE and P ACTIVE; getCode gives "I+P" back, so the call returns
            // true.
            return this.getCode().Equals(code);
        }

        // Define custom clone method
        public HaveEquipment clone() {
            // Every value passes through a getter and then back through a setter, so an
            // out-of-range stored value throws instead of being copied. The seven-argument
            // constructor is used so that LogicIOFail is carried over too.
            HaveEquipment he = new HaveEquipment(this.Id, this.FlagF, this.FlagI, this.FlagP, this.FK_LogicIO_ID, this.FK_EquipmentList_ID, this.LogicIOFail);
            return he;
        }
        
        //SERIALIZATION begin
        /// <summary>
        /// Constructor used to reconstruct the boject in the client side
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public HaveEquipment(SerializationInfo info, StreamingContext context) {
            // Field initializers run before this body, so any field the helper does not fill keeps
            // its initial value.
            SerializationHelper.deserializeObject(info, this);
        }

        /// <summary>
        /// Method used before sending th object to the client side
        /// </summary>
        /// <param name="info">Info about the serialization</param>
        /// <param name="context">Streaming context of the serialization</param>
        public void GetObjectData(SerializationInfo info, StreamingContext context) {
            // Must stay paired with the deserializing constructor, since both hand the same object
            // to SerializationHelper for the two directions.
            SerializationHelper.serializeObject(info, this);
        }
        //SERIALIZATION end
    }
}
