using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// This object is used to store/read scale component information.
    /// </summary>
    [Serializable]
    public class ScaleComponents : ISerializable
    {
        #region DataMembers

        /// <summary>
        /// private scale description
        /// </summary>
        private SCALE_DESCRIPTION description;

        /// <summary>
        /// private scale type
        /// </summary>
        private SCALE_COMPONENT_TYPE type;

        #endregion

        #region Variables

        /// <summary>
        /// private id
        /// </summary>
        private int id = 0;

        /// <summary>
        /// private logic IO id
        /// </summary>
        private int fK_LogicIO_ID = 0;

        /// <summary>
        /// private scale id
        /// </summary>
        private int fK_Scale_ID = 0;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor to init the object with values form the database.
        /// </summary>
        /// <param name="dbId">Id</param>
        /// <param name="dbDescription">description as int send from the database</param>
        /// <param name="dbType">type as int send from the database</param>
        /// <param name="dbFK_LogicIO_ID">logic IO id</param>
        /// <param name="dbFK_Scale_ID">scale id</param>
        public ScaleComponents(int dbId, SCALE_DESCRIPTION dbDescription, SCALE_COMPONENT_TYPE dbType, int dbFK_LogicIO_ID, int dbFK_Scale_ID)
        {
            // Properties are assigned one at a time, so a value outside its range throws
            // DataValidatingException at that step. An object is never returned half-filled,
            // because the exception leaves the constructor. Id is checked first and must be 0 to
            // 2000.
            this.Id = dbId;
            this.Description = dbDescription;
            this.Type = dbType;
            this.FK_LogicIO_ID = dbFK_LogicIO_ID;
            this.FK_Scale_ID = dbFK_Scale_ID;
        }

        /// <summary>
        /// Constructor to init the object with values form the database.
        /// </summary>
        /// <param name="dbId">Id</param>
        /// <param name="dbDescription">description as int send from the database</param>
        /// <param name="dbType">type as int send from the database</param>
        /// <param name="dbFK_LogicIO_ID">logic IO id</param>
        /// <param name="dbFK_Scale_ID">scale id</param>
        public ScaleComponents(int dbId, int dbDescription, int dbType, int dbFK_LogicIO_ID, int dbFK_Scale_ID)
        {
            this.Id = dbId;
            // A cast from int to an enum accepts any number. The check happens only in the
            // Description and Type setters, which throw unless Enum.IsDefined finds the value. So
            // an undefined database code fails here, not later on use.
            this.Description = (SCALE_DESCRIPTION)dbDescription;
            this.Type = (SCALE_COMPONENT_TYPE)dbType;
            // FK_LogicIO_ID takes either exactly 0 or a value from 10000 to 50000 inclusive. For
            // example, 0 and 10000 pass, while 9999 and 50001 throw.
            this.FK_LogicIO_ID = dbFK_LogicIO_ID;
            // FK_Scale_ID must be 0 to 5 inclusive. Every getter repeats the same range check as
            // its setter, so a field changed without going through the setter still throws when it
            // is read.
            this.FK_Scale_ID = dbFK_Scale_ID;
        }

        /// <summary>
        /// Constructor to init the object with default values
        /// </summary>
        public ScaleComponents()
        {
            //use variables for initial values
        }
        #endregion

        #region Properties

        /// <summary>
        /// property Id, hold unique sql table identifier
        /// </summary>
        public int Id { set { if (0 > value || value > 2000) throw new DataValidatingException("\nId set value not between 0 and 2.000. Value was " + value + ".", "ScaleComponents_Id"); id = value; } get { if (0 > id || id > 2000) throw new DataValidatingException("\nId property not between 0 and 2.000.", "ScaleComponents_Id"); return id; } }

        /// <summary>
        /// property Description, set over overloaded constructors
        /// </summary>
        public SCALE_DESCRIPTION Description { set { if (!Enum.IsDefined(typeof(SCALE_DESCRIPTION), value)) throw new DataValidatingException("\nDescription set value not a valid enum. Value was " + value + ".", "ScaleComponents_Description"); description = value; } get { if (!Enum.IsDefined(typeof(SCALE_DESCRIPTION), description)) throw new DataValidatingException("\nDescription property not a valid enum.", "ScaleComponents_Description"); return description; } }

        /// <summary>
        /// Type of scale component, set over overloaded constructors
        /// </summary>
        public SCALE_COMPONENT_TYPE Type { set { if (!Enum.IsDefined(typeof(SCALE_COMPONENT_TYPE), value)) throw new DataValidatingException("\nType set value not a valid enum. Value was " + value + ".", "ScaleComponents_Type"); type = value; } get { if (!Enum.IsDefined(typeof(SCALE_COMPONENT_TYPE), type)) throw new DataValidatingException("\nType property not a valid enum.", "ScaleComponents_Type"); return type; } }

        /// <summary>
        /// Logic IO id
        /// </summary>
        public int FK_LogicIO_ID { set { if (10000 > value || value > 50000) { if (value != 0) throw new DataValidatingException("\nFK_LogicIO_ID set value not 0 or between 10.000 and 50.000. Value was " + value + ".", "ScaleComponents_FK_LogicIO_ID"); } fK_LogicIO_ID = value; } get { if (10000 > fK_LogicIO_ID || fK_LogicIO_ID > 50000) { if (fK_LogicIO_ID != 0) throw new DataValidatingException("\nFK_LogicIO_ID property not 0 or between 10.000 and 50.000.", "ScaleComponents_FK_LogicIO_ID"); } return fK_LogicIO_ID; } }

        /// <summary>
        /// Scale id
        /// </summary>
        public int FK_Scale_ID { set { if (0 > value || value > 5) throw new DataValidatingException("\nFK_Scale_ID set value not between 0 and 5. Value was " + value + ".", "ScaleComponents_FK_Scale_ID"); fK_Scale_ID = value; } get { if (0 > fK_Scale_ID || fK_Scale_ID > 5) throw new DataValidatingException("\nFK_Scale_ID property not between 0 and 5.", "ScaleComponents_FK_Scale_ID"); return fK_Scale_ID; } }

        #endregion

        #region Methods
        /// <summary>
        /// return a deep copy of an object
        /// </summary>
        /// <returns>deep copy of the object</returns>
        public ScaleComponents clone()
        {
            // The copy is built from the getters and passed back through the validating
            // constructor. A field that is out of range therefore throws here rather than being
            // copied. All fields are ints or enums, so the copy shares no state with the source.
            ScaleComponents clonedObject = new ScaleComponents(this.Id, this.Description, this.Type, this.FK_LogicIO_ID, this.FK_Scale_ID);
            return clonedObject;
        }

        #endregion

        #region Constructors and Methods for the Serialization
        public ScaleComponents(SerializationInfo info, StreamingContext context)
        {
            // Restoring fields from the stream is left entirely to SerializationHelper. This
            // constructor adds no range checks of its own.
            SerializationHelper.deserializeObject(info, this);
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Writing the object out is also left to SerializationHelper. Keep it paired with
            // deserializeObject above so that the same members are written and read back.
            SerializationHelper.serializeObject(info, this);
        }
        #endregion

    }
}
