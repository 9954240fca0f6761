/*
 * Holds the settings of one feeding valve as a validated, serializable record: an id, a name,
 * three afterflow quantities, two pump speeds, a group id, six logic I/O addresses and a disc
 * position. Every property except Name and DF_DiscPosition checks its range both when set and when
 * read. Outside that range it throws DataValidatingException with a message and a key naming the
 * property. The constructors route each argument through these setters, so a bad value fails at
 * construction. clone rebuilds a copy through the getters and the full constructor, and
 * serialization is handed to SerializationHelper in both directions.
 */
using System;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
/// <summary>
/// Implementing ISerializable means a formatter writes the object through GetObjectData and
/// rebuilds it through the constructor taking SerializationInfo and StreamingContext.
/// </summary>
[Serializable]
public class FeedingValve: System.Runtime.Serialization.ISerializable
{
    /// <summary>
    /// All field initializers are zero or empty, values that every range check below accepts, so an
    /// object from the parameterless constructor reads without throwing.
    /// </summary>
    private Int32 id = 0;
    private string name = "";
    private double afterflowInKg = 0;
    private double maxAfterflow = 0;
    private double secondaryAfterflowInKg = 0;
    // 25.11.04 PumpenSpeed als AnalogWertpaar realisieren
    private Int32 analogPumpeSpeedMix1 = 0;
    private Int32 analogPumpeSpeedMix2 = 0;
    //***************************
    private Int32 feedingValveGroup_ID = 0;
    /// <summary>
    /// The LogicIO fields hold addresses that the setters restrict to 0 or 10000 through 50000; 0
    /// is the only accepted value below 10000.
    /// </summary>
    private Int32 logicIOOnesOut = 0;
    private Int32 logicIOTensOut = 0;
    private Int32 logicIOHundredsOut = 0;
    private Int32 logicIOSensorOut = 0;
    // 23.05.2006 Ablaufventil 1 und 2 Wippenverschachtelung aufgenommen
    private Int32 logicIOOnesForMix1Out = 0;
    private Int32 logicIOOnesForMix2Out = 0;
    //***************************
    private Int32 df_discPosition = 0;

    /// <summary>
    /// Sets all fifteen values through the property setters rather than the fields, so the first
    /// argument outside its range throws and no object is returned.
    /// </summary>
    public FeedingValve(Int32 dbId, string dbName, double dbAfterflowInKg, double dbMaxAfterflow, double dbSecondaryAfterflowInKg, Int32 dbAnalogPumpSpeedMix1,
        Int32 dbAnalogPumpSpeedMix2, Int32 dbFeedingValveGroup_ID, Int32 dbLogicIOOnesOut, Int32 dbLogicIOTensOut,
        Int32 dbLogicIOHundredsOut, Int32 dbLogicIOSensorOut, Int32 dbLogicIOOnesForMix1Out, 
        Int32 dbLogicIOOnesForMix2Out, Int32 dfdiscPosition)
    {
        this.Id = dbId;
        this.Name = dbName;
        this.AfterflowInKg = dbAfterflowInKg;
        this.MaxAfterflow = dbMaxAfterflow;
        this.FeedingValveGroup_ID = dbFeedingValveGroup_ID;
        this.SecondaryAfterflowInKg = dbSecondaryAfterflowInKg;
        this.AnalogPumpeSpeedMix1 = dbAnalogPumpSpeedMix1;
        this.AnalogPumpeSpeedMix2 = dbAnalogPumpSpeedMix2;
        this.DF_DiscPosition = dfdiscPosition;
        this.LogicIOOnesOut = dbLogicIOOnesOut;
        this.LogicIOTensOut = dbLogicIOTensOut;
        this.LogicIOHundredsOut = dbLogicIOHundredsOut;
        this.LogicIOSensorOut = dbLogicIOSensorOut;
        this.LogicIOOnesForMix1Out = dbLogicIOOnesForMix1Out;
        this.LogicIOOnesForMix2Out = dbLogicIOOnesForMix2Out;
    }

    /// <summary>
    /// Sets the id, name, afterflows, pump speeds and disc position only; the group id and all six
    /// logic I/O addresses keep their initial 0, which their getters accept.
    /// </summary>
    public FeedingValve(Int32 dbId, string dbName, double dbAfterflowInKg, double dbMaxAfterflow, double dbSecondaryAfterflowInKg, Int32 dbAnalogPumpSpeedMix1,
        Int32 dbAnalogPumpSpeedMix2, Int32 dfdiscPosition)
    {
        this.Id = dbId;
        this.Name = dbName;
        this.AfterflowInKg = dbAfterflowInKg;
        this.MaxAfterflow = dbMaxAfterflow;
        this.SecondaryAfterflowInKg = dbSecondaryAfterflowInKg;
        this.AnalogPumpeSpeedMix1 = dbAnalogPumpSpeedMix1;
        this.AnalogPumpeSpeedMix2 = dbAnalogPumpSpeedMix2;
        this.DF_DiscPosition = dfdiscPosition;
    }

    /// <summary>
    /// Leaves every field at its initializer, so Name is empty rather than null.
    /// </summary>
    public FeedingValve(){}

    /// <summary>
    /// Valid ids run from 0 to 999; for example 999 is stored, while 1000 or -1 throws with key
    /// FeedingValve_Id and the rejected value in the message.
    /// </summary>
    public Int32 Id
    {
        set
        {
            if(value >= 0 && value <= 999)
                id = value;
            else
                throw new DataValidatingException("\nId set value not between 0 and 999. Value was " + value + ".",
                    "FeedingValve_Id");
        }
        // The getter repeats the range check, so a field that reached an out-of-range value by any
        // route other than this setter throws on read instead of being returned.
        get
        {
            if(id >= 0 && id <= 999)
                return id;
            else
                throw new DataValidatingException("\nId property not between 0 and 999.",
                    "FeedingValve_Id");
        }
    }

    public string Name
    {
        // Strips every single quote before storing, so "Feed'1" is kept as "Feed1"; a null value
        // throws NullReferenceException from Replace before the field changes.
        set { value = value.Replace("'", ""); name = value; }
        get { return name; }
    }

    public double AfterflowInKg
    {
        set
        {
            // Accepts 0 through 999.999 inclusive: 999.999 is stored, 1000 throws, and NaN fails
            // both comparisons and throws too.
            if(value >= 0 && value <= 999.999)
                afterflowInKg = value;
            else
                throw new DataValidatingException("\nAfterflowInKg set value not between 0 and 999,999. Value was " + value + ".",
                    "FeedingValve_AfterflowInKg");
        }
        get
        {
            if(afterflowInKg >= 0 && afterflowInKg <= 999.999)
                return afterflowInKg;
            else
                throw new DataValidatingException("\nAfterflowInKg property not between 0 and 999,999.",
                    "FeedingValve_AfterflowInKg");
        }
    }

    public double MaxAfterflow
    {
        set
        {
            // Same 0 to 999.999 bounds as AfterflowInKg; nothing here compares the two values with
            // each other.
            if(value >= 0 && value <= 999.999)
                maxAfterflow = value;
            else
                throw new DataValidatingException("\nMaxAfterflow set value not between 0 and 999,999. Value was " + value + ".",
                    "FeedingValve_MaxAfterflow");
        }
        get
        {
            if(maxAfterflow >= 0 && maxAfterflow <= 999.999)
                return maxAfterflow;
            else
                throw new DataValidatingException("\nMaxAfterflow property not between 0 and 999,999.",
                    "FeedingValve_MaxAfterflow");
        }
    }

    // 25.11.04 PumpenSpeed als AnalogWertpaar realisieren
    public Int32 AnalogPumpeSpeedMix1
    {
        set
        {
            // Limited to whole numbers 0 through 100: 100 is stored, 101 throws.
            if (value >= 0 && value <= 100)
                analogPumpeSpeedMix1 = value;
            else
                throw new DataValidatingException("\nAnalogPumpeSpeedMix1 set value not between 0 and 100. Value was " + value + ".",
                    "FeedingValve_AnalogPumpeSpeedMix1");
        }
        get
        {
            if (analogPumpeSpeedMix1 >= 0 && analogPumpeSpeedMix1 <= 100)
                return analogPumpeSpeedMix1;
            else
                throw new DataValidatingException("\nAnalogPumpeSpeedMix1 property not between 0 and 100.",
                    "FeedingValve_AnalogPumpeSpeedMix1");
        }
    }

    public Int32 AnalogPumpeSpeedMix2
    {
        set
        {
            // Same 0 to 100 check as AnalogPumpeSpeedMix1, under its own exception key.
            if (value >= 0 && value <= 100)
                analogPumpeSpeedMix2 = value;
            else
                throw new DataValidatingException("\nAnalogPumpeSpeedMix2 set value not between 0 and 100. Value was " + value + ".",
                    "FeedingValve_AnalogPumpeSpeedMix2");
        }
        get
        {
            if (analogPumpeSpeedMix2 >= 0 && analogPumpeSpeedMix2 <= 100)
                return analogPumpeSpeedMix2;
            else
                throw new DataValidatingException("\nAnalogPumpeSpeedMix2 property not between 0 and 100.",
                    "FeedingValve_AnalogPumpeSpeedMix2");
        }
    }    
    //**********************

    public double SecondaryAfterflowInKg
    {
        set
        {
            // Independent of AfterflowInKg but bounded by the same 0 to 999.999 range.
            if(value >= 0 && value <= 999.999)
                secondaryAfterflowInKg = value;
            else
                throw new DataValidatingException("\nSecondaryAfterflowInKg set value not between 0 and 999,999. Value was " + value + ".",
                    "FeedingValve_SecondaryAfterflowInKg");
        }
        get
        {
            if(secondaryAfterflowInKg >= 0 && secondaryAfterflowInKg <= 999.999)
                return secondaryAfterflowInKg;
            else
                throw new DataValidatingException("\nSecondaryAfterflowInKg property not between 0 and 999,999.",
                    "FeedingValve_SecondaryAfterflowInKg");
        }
    }

    public Int32 FeedingValveGroup_ID
    {
        set
        {
            // Group ids are limited to 0 through 99, narrower than the 0 to 999 range of Id and
            // equal to the Id range of FeedingValveGroups.
            if(value >= 0 && value <= 99)
                feedingValveGroup_ID = value;
            else
                throw new DataValidatingException("\nFeedingValveGroup_ID set value not between 0 and 99. Value was " + value + ".",
                    "FeedingValve_FeedingValveGroup_ID");
        }
        get
        {
            if(feedingValveGroup_ID >= 0 && feedingValveGroup_ID <= 99)
                return feedingValveGroup_ID;
            else
                throw new DataValidatingException("\nFeedingValveGroup_ID property not between 0 and 99.",
                    "FeedingValve_FeedingValveGroup_ID");
        }
    }

    public Int32 LogicIOOnesOut
    {
        set
        {
            // && binds tighter than ||, so this reads (10000 <= value <= 50000) or value == 0: 0,
            // 10000 and 50000 pass, 9999 and 50001 throw.
            if(value >= 10000 && value <= 50000 || value == 0)
                logicIOOnesOut = value;
            else
                throw new DataValidatingException("\nLogicIOOnesOut set value not 0 or between 10.000 and 50.000. Value was " + value + ".",
                    "FeedingValve_LogicIOOnesOut");
        }
        get
        {
            if(logicIOOnesOut >= 10000 && logicIOOnesOut <= 50000 || logicIOOnesOut == 0)
                return logicIOOnesOut;
            else
                throw new DataValidatingException("\nLogicIOOnesOut property not 0 or between 10.000 and 50.000.",
                    "FeedingValve_LogicIOOnesOut");
        }
    }

    public Int32 LogicIOTensOut
    {
        set
        {
            // Same rule as LogicIOOnesOut: 0 or 10000 through 50000.
            if(value >= 10000 && value <= 50000 || value == 0)
                logicIOTensOut = value;
            else
                throw new DataValidatingException("\nLogicIOTensOut set value not 0 or between 10.000 and 50.000. Value was " + value + ".",
                    "FeedingValve_LogicIOTensOut");
        }
        get
        {
            if(logicIOTensOut >= 10000 && logicIOTensOut <= 50000 || logicIOTensOut == 0)
                return logicIOTensOut;
            else
                throw new DataValidatingException("\nLogicIOTensOut property not 0 or between 10.000 and 50.000.",
                    "FeedingValve_LogicIOTensOut");
        }
    }

    public Int32 LogicIOHundredsOut
    {
        set
        {
            // Same rule as LogicIOOnesOut: 0 or 10000 through 50000.
            if(value >= 10000 && value <= 50000 || value == 0)
                logicIOHundredsOut = value;
            else
                throw new DataValidatingException("\nLogicIOHundredsOut set value not 0 or between 10.000 and 50.000. Value was " + value + ".",
                    "FeedingValve_LogicIOHundredsOut");
        }
        get
        {
            if(logicIOHundredsOut >= 10000 && logicIOHundredsOut <= 50000 || logicIOHundredsOut == 0)
                return logicIOHundredsOut;
            else
                throw new DataValidatingException("\nLogicIOHundredsOut property not 0 or between 10.000 and 50.000.",
                    "FeedingValve_LogicIOHundredsOut");
        }
    }

    public Int32 LogicIOSensorOut
    {
        set
        {
            // Same rule as LogicIOOnesOut: 0 or 10000 through 50000.
            if(value >= 10000 && value <= 50000 || value == 0)
                logicIOSensorOut = value;
            else
                throw new DataValidatingException("\nLogicIOSensorOut set value not 0 or between 10.000 and 50.000. Value was " + value + ".",
                    "FeedingValve_LogicIOSensorOut");
        }
        get
        {
            if (logicIOSensorOut >= 10000 && logicIOSensorOut <= 50000 || logicIOSensorOut == 0)
                return logicIOSensorOut;
            else
                throw new DataValidatingException("\nLogicIOSensorOut property not 0 or between 10.000 and 50.000.",
                    "FeedingValve_LogicIOSensorOut");
        }
    }

    // 23.05.2006 Ablaufventil 1 und 2 Wippenverschachtelung aufgenommen
    public Int32 LogicIOOnesForMix1Out
    {
        set
        {
            // Same 0 or 10000 through 50000 rule as the other LogicIO addresses.
            if (value >= 10000 && value <= 50000 || value == 0)
                logicIOOnesForMix1Out = value;
            else
                throw new DataValidatingException("\nLogicIOOnesForMix1Out set value not 0 or between 10.000 and 50.000. Value was " + value + ".",
                    "FeedingValve_LogicIOOnesForMix1Out");
        }
        get
        {
            if (logicIOOnesForMix1Out >= 10000 && logicIOOnesForMix1Out <= 50000 || logicIOOnesForMix1Out == 0)
                return logicIOOnesForMix1Out;
            else
                throw new DataValidatingException("\nLogicIOOnesForMix1Out property not 0 or between 10.000 and 50.000.",
                    "FeedingValve_LogicIOOnesForMix1Out");
        }
    }

    public Int32 LogicIOOnesForMix2Out
    {
        set
        {
            // Same 0 or 10000 through 50000 rule as the other LogicIO addresses.
            if (value >= 10000 && value <= 50000 || value == 0)
                logicIOOnesForMix2Out = value;
            else
                throw new DataValidatingException("\nLogicIOOnesForMix2Out set value not 0 or between 10.000 and 50.000. Value was " + value + ".",
                    "FeedingValve_LogicIOOnesForMix2Out");
        }
        get
        {
            if (logicIOOnesForMix2Out >= 10000 && logicIOOnesForMix2Out <= 50000 || logicIOOnesForMix2Out == 0)
                return logicIOOnesForMix2Out;
            else
                throw new DataValidatingException("\nLogicIOOnesForMix2Out property not 0 or between 10.000 and 50.000.",
                    "FeedingValve_LogicIOOnesForMix2Out");
        }
    }
    //***************************
    

    public Int32 DF_DiscPosition
    {
        set
        {
            // No range check here: any Int32, negatives included, is stored and returned as given.
            this.df_discPosition = value;
        }
        get
        {
            return this.df_discPosition;
        }
    }

    /// <summary>
    /// Builds the copy through the fifteen-argument constructor, so each value is read through its
    /// getter and validated again by its setter; an out-of-range field throws here instead of being
    /// copied. Name has no quotes left, so it copies unchanged.
    /// </summary>
    public FeedingValve clone()
    {
        FeedingValve klon = new FeedingValve(Id, Name, AfterflowInKg, MaxAfterflow, SecondaryAfterflowInKg, AnalogPumpeSpeedMix1,
            AnalogPumpeSpeedMix2, FeedingValveGroup_ID, LogicIOOnesOut, LogicIOTensOut, LogicIOHundredsOut, LogicIOSensorOut,
            LogicIOOnesForMix1Out, LogicIOOnesForMix2Out, DF_DiscPosition);
        return klon;
    }

    #region ISerializable Members

    /// <summary>
    /// Called by the formatter during deserialization; the field initializers run first, then
    /// SerializationHelper fills the object from info.
    /// </summary>
    public FeedingValve (System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
    {
        SerializationHelper.deserializeObject(info, this);
    }
    
    /// <summary>
    /// Called by the formatter to write the object; which values are written is left to
    /// SerializationHelper.
    /// </summary>
    public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, 
            System.Runtime.Serialization.StreamingContext context)
    {
        SerializationHelper.serializeObject(info, this);
    }

    #endregion
}
}
