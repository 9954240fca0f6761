/*
 * Defines the data types passed between I/O drivers and the server: IODataMessage describes one
 * I/O point, IOMsg batches several with sender, target and result fields, IOLock hands out one
 * shared instance, and LanguageObj carries a text entry. An IODataMessage is identified by its
 * logical id, physical id and node, which Equals, GetHashCode and UniqueKey all build on. An IOMsg
 * owns an ArrayList of data messages and a private cursor, so callers read it with repeated
 * nextDataMessage calls until null comes back. The three serializable classes pass their fields
 * through SerializationHelper in both directions.
 */
using System;
using System.Collections;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	#region IODataMessage
    /// <summary>
    /// A plain property bag for one I/O point; apart from identity, clone and serialization it
    /// holds no logic, and every field starts at zero, false or a fixed enum value.
    /// </summary>
    [Serializable]
    public class IODataMessage : System.Runtime.Serialization.ISerializable
    {
        /// <summary>
        /// Together with logicalId and node this is the identity of the point; the other fields
        /// take no part in equality or hashing.
        /// </summary>
        private int physicalId = 0;
        private int logicalId = 0;
        private int theValue = 0;
        private int node = 0;
        private int threshold = 0;
        private int eventID = 0;

        /// <summary>
        /// Messages start as CYCLIC_APPLICATION unless a sender sets another type.
        /// </summary>
        private IO_MESSAGE_TYPE ioMessageType = IO_MESSAGE_TYPE.CYCLIC_APPLICATION;
        private int timeConstant = 0;
        private int notchFilter = 0;
        private int referenceVoltage = 0;
        private int gain = 0;
        private int bridgeVoltage = 0;
        private int calibration = 0;
        private int inputOutputResistance = 0;
        private int scaleResolution = 0;
        private int loadCellsCount = 0;
        /// <summary>
        /// Starts as NOT_EXIT; clone copies it like every other field.
        /// </summary>
        private PHYSICIO_EXIT_TYPE exitType = PHYSICIO_EXIT_TYPE.NOT_EXIT;
        private	bool isHardWired = false;
        private int myAllocationPhysicalId = 0;
        private int myAllocationLogicalId = 0;
        private int myAllocationNodeId = 0;
        private int allocatePhysicalId = 0;
        private int allocateLogicalId = 0;
        private int allocateNodeId = 0;
        /// <summary>
        /// The IsAllocated ids are ints, not flags, so they hold ids of the same kind as the
        /// MyAllocation and Allocate triples.
        /// </summary>
        private int isAllocatedPhysicalId = 0;
        private int isAllocatedLogicalId = 0;
        private int isAllocatedNodeId = 0;
        /// <summary>
        /// A new message has UNCERTAIN status until something sets it.
        /// </summary>
        private IO_STATUS ioStatus = IO_STATUS.UNCERTAIN;
        /// <summary>
        /// Field initializers run for every constructor, the deserializing one included, so this is
        /// the local time the object was built until it is overwritten.
        /// </summary>
        private	DateTime statusChangedReceivedDateTime = DateTime.Now;
        private TimeSpan statusChangedDelay = TimeSpan.Zero;

        public int PhysicalId
        {
            get { return physicalId; }
            set { physicalId = value; }
        }
        public int LogicalId
        {
            get { return logicalId; }
            set { logicalId = value; }
        }
        public int TheValue
        {
            get { return theValue; }
            set { theValue = value; }
        }
        public int Node
        {
            get { return node; }
            set { node = value; }
        }
        public int Threshold
        {
            get { return threshold; }
            set { threshold = value; }
        }
        public int EventID
        {
            get { return eventID; }
            set { eventID = value; }
        }
        public int TimeConstant
        {
            get { return timeConstant; }
            set { timeConstant = value; }
        }
        public int NotchFilter
        {
            get { return notchFilter; }
            set { notchFilter = value; }
        }
        public int ReferenceVoltage
        {
            get { return referenceVoltage; }
            set { referenceVoltage = value; }
        }
        public int Gain
        {
            get { return gain; }
            set { gain = value; }
        }
        public int BridgeVoltage
        {
            get { return bridgeVoltage; }
            set { bridgeVoltage = value; }
        }
        public int Calibration
        {
            get { return calibration; }
            set { calibration = value; }
        }
        public int InputOutputResistance
        {
            get { return inputOutputResistance; }
            set { inputOutputResistance = value; }
        }
        public int ScaleResolution
        {
            get { return scaleResolution; }
            set { scaleResolution = value; }
        }
        public int LoadCellsCount
        {
            get { return loadCellsCount; }
            set { loadCellsCount = value; }
        }
        public PHYSICIO_EXIT_TYPE ExitType
        {
            get { return exitType; }
            set { exitType = value; }
        }
        public bool IsHardWired
        {
            get { return isHardWired; }
            set { isHardWired = value; }
        }
        public int MyAllocationPhysicalId
        {
            get { return myAllocationPhysicalId; }
            set { myAllocationPhysicalId = value; }
        }
        public int MyAllocationLogicalId
        {
            get { return myAllocationLogicalId; }
            set { myAllocationLogicalId = value; }
        }
        public int MyAllocationNodeId
        {
            get { return myAllocationNodeId; }
            set { myAllocationNodeId = value; }
        }
        public int AllocatePhysicalId
        {
            get { return allocatePhysicalId; }
            set { allocatePhysicalId = value; }
        }
        public int AllocateLogicalId
        {
            get { return allocateLogicalId; }
            set { allocateLogicalId = value; }
        }
        public int AllocateNodeId
        {
            get { return allocateNodeId; }
            set { allocateNodeId = value; }
        }
        public int IsAllocatedPhysicalId
        {
            get { return isAllocatedPhysicalId; }
            set { isAllocatedPhysicalId = value; }
        }
        public int IsAllocatedLogicalId
        {
            get { return isAllocatedLogicalId; }
            set { isAllocatedLogicalId = value; }
        }
        public int IsAllocatedNodeId
        {
            get { return isAllocatedNodeId; }
            set { isAllocatedNodeId = value; }
        }
        public IO_STATUS IOStatus
        {
            get { return ioStatus; }
            set { ioStatus = value; }
        }
        public IO_MESSAGE_TYPE IoMessageType
        {
            get { return ioMessageType; }
            set { ioMessageType = value; }
        }
        public DateTime StatusChangedReceivedDateTime
        {
            get { return statusChangedReceivedDateTime; }
            set { statusChangedReceivedDateTime = value; }
        }
        public TimeSpan StatusChangedDelay
        {
            get { return statusChangedDelay; }
            set { statusChangedDelay = value; }
        }
        /// <summary>
        /// Lists only the identity, value, event and type fields, one per line; the setup and
        /// allocation fields are left out.
        /// </summary>
        public override string ToString()
        {
            return "******* IODataMessage *******\n" +
                "physicalId: " + physicalId + "\n" +
                "logicalId: " + logicalId + "\n" +
                "theValue: " + theValue + "\n" +
                "node: " + node + "\n" +
                "eventID: " + eventID + "\n" +
                "physicalId: " + physicalId + "\n" +
                "ioMessageType: " + ioMessageType + "\n" +
                "*****************************";
        }
        /// <summary>
        /// Two messages are equal when logicalId, physicalId and node match, whatever their value,
        /// status or setup fields hold, so a newer reading of the same point equals the older one.
        /// </summary>
        public override bool Equals(object obj)
        {
            IODataMessage ioData;
            ioData = (IODataMessage)obj;
            if ((logicalId == ioData.LogicalId) && (physicalId == ioData.PhysicalId) && (node == ioData.Node))
                return true;
            return false;
        }

        /// <summary>
        /// Hashing uses the same three ids that Equals compares.
        /// </summary>
        public override int GetHashCode()
        {
            // Example: logicalId 1, physicalId 2, node 3 gives 397 ^ 2 = 399, then 399 * 397 =
            // 158403, then 158403 ^ 3 = 158400; unchecked lets large ids wrap instead of throwing.
            return unchecked(((logicalId * 397) ^ physicalId) * 397 ^ node);
        }

        /// <summary>
        /// Builds a new message and copies every field through its property, so the copy shares
        /// nothing with the source; a field added to the class stays at its default in copies until
        /// it is added here.
        /// </summary>
        public IODataMessage clone()
        {
            IODataMessage clonedIODataMessage = new IODataMessage();
            clonedIODataMessage.PhysicalId = this.PhysicalId;
            clonedIODataMessage.LogicalId = this.LogicalId;
            clonedIODataMessage.TheValue = this.TheValue;
            clonedIODataMessage.Node = this.Node;
            clonedIODataMessage.Threshold = this.Threshold;
            clonedIODataMessage.EventID = this.EventID;
            clonedIODataMessage.IoMessageType = this.IoMessageType;
            clonedIODataMessage.TimeConstant = this.TimeConstant;
            clonedIODataMessage.NotchFilter = this.NotchFilter;
            clonedIODataMessage.ReferenceVoltage = this.ReferenceVoltage;
            clonedIODataMessage.Gain = this.Gain;
            clonedIODataMessage.BridgeVoltage = this.BridgeVoltage;
            clonedIODataMessage.Calibration = this.Calibration;
            clonedIODataMessage.InputOutputResistance = this.InputOutputResistance;
            clonedIODataMessage.ScaleResolution = this.ScaleResolution;
            clonedIODataMessage.LoadCellsCount = this.LoadCellsCount;
            clonedIODataMessage.ExitType = this.ExitType;
            clonedIODataMessage.IsHardWired = this.IsHardWired;
            clonedIODataMessage.MyAllocationPhysicalId = this.MyAllocationPhysicalId;
            clonedIODataMessage.MyAllocationLogicalId = this.MyAllocationLogicalId;
            clonedIODataMessage.MyAllocationNodeId = this.MyAllocationNodeId;
            clonedIODataMessage.AllocatePhysicalId = this.AllocatePhysicalId;
            clonedIODataMessage.AllocateLogicalId = this.AllocateLogicalId;
            clonedIODataMessage.AllocateNodeId = this.AllocateNodeId;
            clonedIODataMessage.IsAllocatedPhysicalId = this.IsAllocatedPhysicalId;
            clonedIODataMessage.IsAllocatedLogicalId = this.IsAllocatedLogicalId;
            clonedIODataMessage.IsAllocatedNodeId = this.IsAllocatedNodeId;
            clonedIODataMessage.IOStatus = this.IOStatus;
            // The timestamp and delay are copied too, so the clone keeps the original receive time
            // rather than the time it was made.
            clonedIODataMessage.StatusChangedReceivedDateTime = this.StatusChangedReceivedDateTime;
            clonedIODataMessage.StatusChangedDelay = this.StatusChangedDelay;

            return clonedIODataMessage;
        }
#region ISerializable Members
        public IODataMessage() { }

        /// <summary>
        /// Required by ISerializable: the formatter calls this constructor to rebuild the object,
        /// and SerializationHelper fills its fields from info.
        /// </summary>
        public IODataMessage(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            SerializationHelper.deserializeObject(info, this);
        }

        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            SerializationHelper.serializeObject(info, this);
        }

        #endregion
        /// <summary>
        /// Rebuilt on each read from the three identity ids joined by hyphens; for logicalId 5,
        /// physicalId 12 and node 3 it yields "5-12-3-3", and the setter stores nothing, so the key
        /// always follows the current ids.
        /// </summary>
        public string UniqueKey
        {
            get
            {
                return LogicalId + "-" + PhysicalId + "-" + Node + "-" + Node;
            }
            set
            {
            }
        }
    }
        #endregion

        #region IOLock
    /// <summary>
    /// Has no fields besides the shared instance and no methods, so all that callers obtain from it
    /// is one object reference.
    /// </summary>
    public class IOLock
    {
        private static IOLock instance;

        private IOLock()
        {
        }

        public static IOLock Instance
        {
            get
            {
                // The instance is made on the first read of Instance; the private constructor
                // means every caller goes through this getter.
                if (instance == null) instance = new IOLock();
                return instance;
            }
        }
    }
        #endregion

	#region IOMsg
    /// <summary>
    /// A batch of IODataMessage entries with routing ids and a result; id, fromPcId, atPcId and
    /// ioType start at -1 and errorCode at NONE.
    /// </summary>
    [Serializable]
    public class IOMsg : System.Runtime.Serialization.ISerializable
    {
        private bool		allocate = false;
        private ERROR_CODE  errorCode = ERROR_CODE.NONE;
        private int         id = -1;
        private bool		succeed = false;
        private int         fromPcId = -1;
        private int         atPcId = -1;
        
        private int			ioType = -1;
        private int			count = 0;

        /// <summary>
        /// Holds IODataMessage entries; nextDataMessage and clone cast each element to that type.
        /// </summary>
        private ArrayList	messages = new ArrayList();

        /// <summary>
        /// Cursor state for nextDataMessage; null means the next call starts again from the first
        /// entry.
        /// </summary>
        private IEnumerator m_listEnumerator = null;
        
        public IOMsg() { }
        /// <summary>
        /// Starts the batch with the given message as its only entry and sets the routing ids.
        /// </summary>
        public IOMsg(IODataMessage data, int id, int fromPcId, int atPcId, bool allocate)
        {
            messages.Add(data);
            count++;
            Id = id;
            this.fromPcId = fromPcId;
            AtPcId = atPcId;
            Allocate = allocate;
        }
        /// <summary>
        /// The getter always reports the list size; the setter writes a separate count field that
        /// this getter does not read.
        /// </summary>
        public int Count
        {
            get{return messages.Count;}
            set{count = value;}
        }
        public int IOType
        {
            get{return ioType;}
            set{ioType = value;}
        }
        public int Id
        {
            get{return id;}
            set{id = value;}
        }
        public int FromPcId
        {
            get{return fromPcId;}
            set{fromPcId = value;}
        }
        public int AtPcId
        {
            get{return atPcId;}
            set{atPcId = value;}
        }
        public bool Allocate
        {
            get { return allocate;}
            set { allocate = value;}
        }
        /// <summary>
        /// Returns the entries one per call in list order, then null once, after which the cursor
        /// is cleared so the next call begins again at the first entry.
        /// </summary>
        public IODataMessage nextDataMessage()
        {
            try
            {
                if(m_listEnumerator == null)
                    m_listEnumerator = messages.GetEnumerator();
                // ArrayList's enumerator throws on MoveNext if the list was changed since it was
                // made; the catch below then clears the cursor and returns null, ending the walk
                // early.
                if(m_listEnumerator.MoveNext())
                    return (IODataMessage)m_listEnumerator.Current;
                else
                {
                    m_listEnumerator = null;
                    return null;
                }
            }
            catch(Exception ex)
            {
                // Failures are only written to the console; callers see them as the same null that
                // marks the end of the list.
                System.Console.Out.WriteLine("IOMsg : " + ex.Message);
                m_listEnumerator = null;
                return null;
            }
        }

        /// <summary>
        /// Moves an existing cursor back before the first entry; with no cursor there is nothing to
        /// do, since the next read starts from the beginning anyway.
        /// </summary>
        public void reset()
        {
            try
            {
                if(m_listEnumerator != null)
                    m_listEnumerator.Reset();
            }
            catch(Exception ex)
            {
                System.Console.Out.WriteLine("IOMsg : " + ex.Message);
                return;
            }
        }

        /// <summary>
        /// Count += 1 reads the list size before the add and writes it into the separate count
        /// field; the value Count returns comes from the list after messages.Add.
        /// </summary>
        public void addDataMessage(IODataMessage msg)
        { 
            Count += 1;
            messages.Add(msg);
        }

        public bool Succeed
        {
            get { return succeed; }
            set { succeed = value; }
        }

        public ERROR_CODE ErrorCode
        {
            get { return errorCode; }
            set { errorCode = value; }
        }
        /// <summary>
        /// Assigning a new list does not clear a cursor in progress, which goes on walking the
        /// previous list until it ends or is reset.
        /// </summary>
        public ArrayList MessagesAL
        {
            get{return messages;}
            set{messages = value;}
        }
        /// <summary>
        /// Copies each entry with IODataMessage.clone, so changes to the copy's entries do not
        /// reach this batch; the cursor is not copied, so the copy reads from its first entry.
        /// </summary>
        public IOMsg clone()
        {
            
            IOMsg clonedIOMsg = new IOMsg();

            foreach(IODataMessage msg in  this.messages)
                clonedIOMsg.addDataMessage(msg.clone());

            clonedIOMsg.Allocate = this.Allocate;
            clonedIOMsg.AtPcId = this.AtPcId;
            clonedIOMsg.ErrorCode = this.ErrorCode;
            clonedIOMsg.FromPcId = this.FromPcId;
            clonedIOMsg.Id = this.Id;
            clonedIOMsg.IOType = this.IOType;
            clonedIOMsg.Succeed = this.Succeed;
            return clonedIOMsg;
        }

#region ISerializable Members
        public IOMsg(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            SerializationHelper.deserializeObject(info, this);
        }

        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            SerializationHelper.serializeObject(info, this);
        }

        #endregion
    }
		#endregion

		#region LanguageObj
    /// <summary>
    /// A text record tied to a form and field; formName, fieldName, language and key are public
    /// fields, and the first two also have properties over them.
    /// </summary>
    [Serializable]
    public class LanguageObj : System.Runtime.Serialization.ISerializable
    {
        protected string currentText = "";
        protected string newText = "";
        public string formName = "";
        public string fieldName = "";
        public string language = "";
        public string key = "";
        /// <summary>
        /// Virtual, unlike the other properties, so a derived class can change how the current text
        /// is read or stored.
        /// </summary>
        virtual public string CurrentText
        {
            get{return currentText;}
            set{currentText = value;}
        }
        public string NewText
        {
            get{return newText;}
            set{newText = value;}
        }
        public string FormName
        {
            get{return formName;}
            set{formName = value;}
        }
        public string FieldName
        {
            get{return fieldName;}
            set{fieldName = value;}
        }
        #region ISerializable Members
        public LanguageObj() { }
        /// <summary>
        /// The helper restores the object first, then language and key are read by explicit name;
        /// the names must match those written in GetObjectData, or GetString throws a
        /// SerializationException.
        /// </summary>
        public LanguageObj(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            SerializationHelper.deserializeObject(info, this);
            this.language = info.GetString("language");
            this.key = info.GetString("key");
        }

        /// <summary>
        /// Writes the helper's data and then language and key under fixed names, the same names the
        /// deserializing constructor reads back.
        /// </summary>
        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            SerializationHelper.serializeObject(info, this);
            info.AddValue("language", this.language);
            info.AddValue("key", this.key);
        }

        #endregion
    }
        #endregion
}
