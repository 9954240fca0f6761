using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// This object is used to store scale values.
    /// </summary>
    [Serializable]
    public class ScaleValues : ISerializable
    {
        /// <summary>
        /// point of time
        /// </summary>
        private DateTime time;

        /// <summary>
        /// scale id
        /// </summary>
        private int scaleId = 0;

        /// <summary>
        /// phValue from ADconverter
        /// </summary>
        private double phValue = 0d;

        /// <summary>
        /// default constructor
        /// </summary>
        public ScaleValues()
        {
        }

        /// <summary>
        /// instance constructor
        /// </summary>
        /// <param name="scaleId">scale id</param>
        /// <param name="time">point of time</param>
        /// <param name="phValue">phValue from ADconverter</param>
        public ScaleValues(int scaleId, DateTime time, double phValue)
        {
            // ScaleId here must be 1 to 5 inclusive, unlike the 0 to 5 range in ScaleComponents
            // and ScaleSettings. So a scale id of 0 throws in this class. It is set first, so it
            // fails before Time or PhValue is touched.
            this.ScaleId = scaleId;
            // Time has no check, so DateTime.MinValue or any other value is stored as given.
            this.Time = time;
            // PhValue must be from 0 to 15 inclusive. For example, 0.0 and 15.0 pass, while -0.1
            // and 15.01 throw.
            this.PhValue = phValue;
        }

        #region Properties

        /// <summary>
        /// property scaleId 
        /// </summary>
        public int ScaleId { set { if (1 > value || value > 5) throw new DataValidatingException("\nScaleId set value not 0 or between 1 and 5. Value was " + value + ".", "ScaleValues_ScaleId"); scaleId = value; } get { if (1 > scaleId || scaleId > 5) throw new DataValidatingException("\nScaleId property not 0 or between 1 and 5.", "ScaleValues_ScaleId"); return scaleId; } }

        /// <summary>
        /// property Time
        /// </summary>
        public DateTime Time { set { time = value; } get { return time; } }

        /// <summary>
        /// phValue from ADconverter
        /// </summary>
        public double PhValue { set { if (0d > value || value > 15d) throw new DataValidatingException("\nPhValue set value not 0 or between 0 and 15. Value was " + value + ".", "ScaleValues_PhValue"); phValue = value; } get { if (0d > phValue || phValue > 15d) throw new DataValidatingException("\nPhValue property not 0 or between 0 and 15.", "ScaleValues_PhValue"); return phValue; } }

        #endregion

        #region Methods
        /// <summary>
        /// return a deep copy of an object
        /// </summary>
        /// <returns>deep copy of the object</returns>
        public ScaleValues clone()
        {
            // The copy goes through the getters and the validating constructor, so stored values
            // outside ScaleId 1 to 5 or PhValue 0 to 15 throw instead of being copied. DateTime
            // and double are value types, so nothing is shared with the source.
            ScaleValues clonedObject = new ScaleValues(this.ScaleId, this.Time, this.PhValue);
            return clonedObject;
        }
        #endregion

        #region Constructors and Methods for the Serialization
        public ScaleValues(SerializationInfo info, StreamingContext context)
        {
            // Field restoration is left to SerializationHelper. No extra range check is added in
            // this constructor.
            SerializationHelper.deserializeObject(info, this);
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // This must write the same members that deserializeObject reads back in the
            // constructor above.
            SerializationHelper.serializeObject(info, this);
        }
        #endregion

    }
}
