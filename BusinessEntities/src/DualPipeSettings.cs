/*
 * Holds four integer settings for dual pipe feeding: pump start-up time, pump speed increase in
 * percent, recirculation time at maximum pump speed and the time to adjust the pump to
 * distribution speed. They are plain get/set properties with no range checks. The four-argument
 * constructor and clone both go through these properties, so a clone carries the same four values.
 * ToString lists the public properties by reflection. Serialization in both directions is handed
 * to SerializationHelper through the ISerializable constructor and GetObjectData.
 */
using System;
using System.Text;
using System.Reflection;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    //
    // Summary:			
    //     This class encapsulate the dual pipe feed settings of PDB database/master / end-efector equipment.
    //
    [Serializable]
    public class DualPipeSettings : ISerializable
    {
        #region Class Member Declarations
        /// <summary>
        /// All four fields start at 0, and the parameterless constructor leaves them there.
        /// </summary>
        private int pumpStartUpTime = 0;
        private int pumpSpeedIncreasementInPercent = 0;
        private int recirculationTimeAtMaxPumpSpeed = 0;
        private int adjustPumpToDistributionSpeedTime = 0;
        #endregion

        #region Constructors - Instantiation
        //
        //
        // Summary:			
        //     Constructor 1 of the DualPipeSettings class.
        public DualPipeSettings() { }


        //
        //
        // Summary:			
        //     Constructor 2 of the DualPipeSettings class.
        public DualPipeSettings(int pumpStartUpTime,
            int pumpSpeedIncreasementInPercent,
            int recirculationTimeAtMaxPumpSpeed,
            int adjustPumpToDistributionSpeedTime)
        {
            // Each value goes through its property setter; the setters store any int, so negative
            // or zero values are kept as given.
            this.PumpStartUpTime = pumpStartUpTime;
            this.PumpSpeedIncreasementInPercent = pumpSpeedIncreasementInPercent;
            this.RecirculationTimeAtMaxPumpSpeed = recirculationTimeAtMaxPumpSpeed;
            this.AdjustPumpToDistributionSpeedTime = adjustPumpToDistributionSpeedTime;
        }
        #endregion

        #region Properties
        //
        // Summary:			
        //     Get/Set the PumpStartUpTime property.
        public int PumpStartUpTime
        {
            get
            {
                return this.pumpStartUpTime;
            }

            set
            {
                this.pumpStartUpTime = value;
            }
        }


        //
        // Summary:			
        //     Get/Set the PumpSpeedIncreasementInPercent property.
        public int PumpSpeedIncreasementInPercent
        {
            get
            {
                return this.pumpSpeedIncreasementInPercent;
            }

            set
            {
                this.pumpSpeedIncreasementInPercent = value;
            }
        }


        //
        // Summary:			
        //     Get/Set the RecirculationTimeAtMaxPumpSpeed property.
        public int RecirculationTimeAtMaxPumpSpeed
        {
            get
            {
                return this.recirculationTimeAtMaxPumpSpeed;
            }

            set
            {
                this.recirculationTimeAtMaxPumpSpeed = value;
            }
        }


        //
        // Summary:			
        //     Get/Set the AdjustPumpToDistributionSpeedTime property.
        public int AdjustPumpToDistributionSpeedTime
        {
            get
            {
                return this.adjustPumpToDistributionSpeedTime;
            }

            set
            {
                this.adjustPumpToDistributionSpeedTime = value;
            }
        }
        #endregion

        #region Various Methods (Public,Internal and Private)
        // Summary:			
        //     Clone this DualPipeSettings object.
        public DualPipeSettings clone()
        {
            // Every field is an int, so passing the four values to the constructor gives a copy
            // that shares no state with this instance; changing one afterwards does not affect the
            // other.
            return new DualPipeSettings(this.PumpStartUpTime,
                this.PumpSpeedIncreasementInPercent,
                this.RecirculationTimeAtMaxPumpSpeed,
                this.AdjustPumpToDistributionSpeedTime);
        }




        // Summary:			
        //     Get/Build the string representation of this Dual Pipe Settings instance.
        public override string ToString()
        {
            // The starting capacity of 50 is only a hint; the builder grows as the property text
            // is appended.
            StringBuilder strb = new StringBuilder(50);
            Object valueObj = new Object();

            // If reading a property fails, the message is written to the console and swallowed,
            // and the text built up to that point is still returned.
            try
            {
                // GetProperties returns every public property, so a public property added later
                // also shows up in the text; reflection does not guarantee the order of the array.
                PropertyInfo[] thePropertyInfos = GetType().GetProperties();

                foreach (PropertyInfo pi in thePropertyInfos)
                {
                    // Each property adds "Name : value. ", so a default instance gives
                    // "PumpStartUpTime : 0. " followed by the same pattern for the other three
                    // properties.
                    strb.Append(pi.Name + " : ");
                    valueObj = pi.GetValue(this, null);

                    // The null branch only matters for reference-typed properties; the four int
                    // properties box to non-null values.
                    if (valueObj == null)
                        strb.Append("null");
                    else
                        strb.Append(valueObj.ToString());

                    strb.Append(". ");
                }

            }
            catch (Exception ex)
            {
                // exception check
                Console.WriteLine(ex.Message);
            }

            return strb.ToString();
        }
        #endregion

        #region Serialization (ISerializable)
        //
        // Summary:			
        //     The special deserialize constructor for this class.
        public DualPipeSettings(SerializationInfo info, StreamingContext context)
        {
            // The runtime calls this constructor when deserializing; the field initializers have
            // already set every field to 0 before the helper fills them from info.
            SerializationHelper.deserializeObject(info, this);
        }


        //
        // Summary:			
        //     This method serializes members of the this class.
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Called when serializing; the helper writes this object's data into info, and the
            // constructor above reads it back through the same helper.
            SerializationHelper.serializeObject(info, this);
        }
        #endregion
    }
}
