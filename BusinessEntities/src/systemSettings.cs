/*
 * Holds one system setting: an enum key, an int, a long and a double value, and a name. The key's
 * getter and setter throw DataValidatingException unless it is a defined enum member, and each
 * number's getter and setter throw on any value below zero. Both value-taking constructors assign
 * through these setters, so bad input fails at construction. Serialization in both directions is
 * handed to SerializationHelper.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
   [Serializable()]
   public class SystemSettings : ISerializable  
   {
        #region Fields
        /// <summary>
        /// Starts as the enum's zero value, so the Id getter throws on a parameterless-constructed
        /// object unless the enum defines zero.
        /// </summary>
        private LIQUID_SYSTEM_SETTINGS id;
        private int value1 = 0;
        private long longValue = 0;
        private double doubleValue = 0;
        private string name = "";

        #endregion

        #region Constructor(s)
        /// <summary>
        /// Leaves the numbers at 0, the name empty and the key at its zero default; Id should be
        /// set before it is read.
        /// </summary>
        public SystemSettings()
        {
        }

        public SystemSettings(
            int dbId, 
            int dbValue1,
            long dbLongValue,
            double dbDoubleValue)
        {
            // The cast itself accepts any int; the Id setter then rejects any number with no
            // matching member, for example one past the last defined value.
            Id = (LIQUID_SYSTEM_SETTINGS)dbId;
            Value1 = dbValue1;
            LongValue = dbLongValue;
            DoubleValue = dbDoubleValue;
        }

        public SystemSettings(
            LIQUID_SYSTEM_SETTINGS dbId, 
            int dbValue1,
            long dbLongValue,
            double dbDoubleValue)
        {
            Id = dbId;
            Value1 = dbValue1;
            LongValue = dbLongValue;
            DoubleValue = dbDoubleValue;
        }
        #endregion

        #region Property(ies)
        public LIQUID_SYSTEM_SETTINGS Id
        {
            get 
            { 
                // Checking on read as well as write catches a key that never went through the
                // setter, such as the default left by the parameterless constructor.
                if(!Enum.IsDefined(typeof(LIQUID_SYSTEM_SETTINGS), id))
                {
                    throw new DataValidatingException("\nId property not a valid enum. ", "SystemSettings_Id");
                }
                return id;
            }
            set
            { 
                if(!Enum.IsDefined(typeof(LIQUID_SYSTEM_SETTINGS), value))
                {
                    throw new DataValidatingException("\nId set value not a valid enum. Value was " + value + ".", "SystemSettings_Id");
                }
                id = value;
            }
        }

        public int Value1
        {
            get 
            { 
                if(value1 < 0)
                {
                    throw new DataValidatingException("\nValue1 property less than 0.", "SystemSettings_Value1");
                }
                return value1;
            }
            set
            { 
                // Zero is allowed; only negatives throw, for example -1.
                if(value < 0)
                {
                    throw new DataValidatingException("\nValue1 set value less than 0. Value was " + value + ".", "SystemSettings_Value1");
                }
                value1 = value;
            }
        }

        public long LongValue
        {
            get 
            { 
                if(longValue < 0)
                {
                    throw new DataValidatingException("\nLongValue property less than 0.", "SystemSettings_LongValue");
                }
                return longValue;
            }
            set
            { 
                if(value < 0)
                {
                    throw new DataValidatingException("\nLongValue set value less than 0. Value was " + value + ".", "SystemSettings_LongValue");
                }
                longValue = value;
            }
        }

        public double DoubleValue
        {
            get 
            { 
                // A NaN passes this check and the setter's, since comparing NaN with 0 is false.
                if(doubleValue < 0)
                {
                    throw new DataValidatingException("\nDoubleValue property less than 0.", "SystemSettings_DoubleValue");
                }
                return doubleValue;
            }
            set
            { 
                if(value < 0)
                {
                    throw new DataValidatingException("\nDoubleValue set value less than 0. Value was " + value + ".", "SystemSettings_DoubleValue");
                }
                doubleValue = value;
            }
        }

        public string Name 
        {
            get { return name; }
            set { name = value; }
        }
        #endregion

        #region Basic methods
        /// <summary>
        /// Reads through the validating getters, so an invalid key or negative number throws here.
        /// Name is not passed on, so the copy's Name is the empty string.
        /// </summary>
        public SystemSettings clone()
        {
            SystemSettings newObject =
                new SystemSettings(
                    this.Id,
                    this.Value1,
                    this.LongValue,
                    this.DoubleValue
                    ); 
            return newObject;
        }
        #endregion

        #region Implementation of ISerializable
        //Deserialization constructor.
        public SystemSettings(SerializationInfo info, StreamingContext context)
        {
            // Field initializers have already run when the helper fills this object from info.
            SerializationHelper.deserializeObject(info, this);
        }

        //Serialization function.
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Works as the partner of the deserialization constructor, which hands the same object
            // type to the matching helper method.
            SerializationHelper.serializeObject(info, this);
        }
        #endregion
   }
}
