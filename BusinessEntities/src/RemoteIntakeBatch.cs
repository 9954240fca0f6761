/*
 * Defines small serializable message objects that carry ids, flags, Batch objects or IO messages,
 * each tagged with a type code. Classes deriving from PCParam mostly stamp base.Type with a
 * REMOTE_PARAM value in their constructors. Classes deriving from PCComObj mostly stamp a
 * REMOTE_RETURN_TYPE value. Every class pairs GetObjectData with a (SerializationInfo,
 * StreamingContext) constructor, and both hand the whole object to SerializationHelper, so which
 * fields are written and read is decided there rather than in each class. All properties are plain
 * get/set pairs over private fields, with no checks.
 */
using System;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities {
	/// <summary>
	/// Carries either a pair of mix ids or a whole Hashtable of mixes; each constructor sets one
	/// form and resets the other. For example, new GetRemoteMix(3, 7) gives Mix1 3, Mix2 7 and
	/// ListOfMixesHT null.
	/// </summary>
	[Serializable]
	public class GetRemoteMix : PCParam, System.Runtime.Serialization.ISerializable {
		private int mix1 = 0;
		private int mix2 = 0;
		/// <summary>
		/// Only the reference the caller passes is stored, so later changes the caller makes to
		/// that table are also seen through ListOfMixesHT.
		/// </summary>
		private System.Collections.Hashtable listOfMixesHT = null;

		public int Mix1 {
			get { return mix1; }
			set { mix1 = value; }
		}

		public int Mix2 {
			get { return mix2; }
			set { mix2 = value; }
		}

		public System.Collections.Hashtable ListOfMixesHT {
			get { return listOfMixesHT; }
			set { listOfMixesHT = value; }
		}
        public GetRemoteMix(int mix1, int mix2) : base() {
			this.ListOfMixesHT = null;
			this.mix1 = mix1;
			this.mix2 = mix2;
			base.Type = REMOTE_PARAM.GET_REMOTE_MIX;
		}
		/// <summary>
		/// Table form: both ids are forced to 0, so an instance built this way reports 0 for Mix1
		/// and Mix2 whatever the table holds.
		/// </summary>
		public GetRemoteMix(System.Collections.Hashtable listOfMixesHT) : base() {
			this.ListOfMixesHT = listOfMixesHT;
			mix1 = 0;
			mix2 = 0;
			base.Type = REMOTE_PARAM.GET_REMOTE_MIX;
		}
		/// <summary>
		/// Leaves both forms empty, with ids at 0 and the table null, the same state the field
		/// initializers already give.
		/// </summary>
		public GetRemoteMix() : base() {
			this.ListOfMixesHT = null;
			mix1 = 0;
			mix2 = 0;
			base.Type = REMOTE_PARAM.GET_REMOTE_MIX;
		}
		/// <summary>
		/// The formatter calls this instead of the other constructors when deserializing. Field
		/// initializers still run first (ids 0, table null), and base.Type is not assigned here, so
		/// Type and the fields end up as SerializationHelper.deserializeObject leaves them.
		/// </summary>
		public GetRemoteMix(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
			SerializationHelper.deserializeObject(info, this);
		}
		/// <summary>
		/// The formatter calls this when serializing. All field selection is delegated to
		/// SerializationHelper.serializeObject, so a new field needs no change in this method, but
		/// what gets written depends on that helper.
		/// </summary>
		public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
			SerializationHelper.serializeObject(info, this);
		}
	}

	/// <summary>
	/// Names one silo by id. The parameterless constructor leaves SiloId at 0 with only the type
	/// code set.
	/// </summary>
	[Serializable]
	public class GetRemoteSilo : PCParam, System.Runtime.Serialization.ISerializable {
		private int siloId = 0;

		public int SiloId {
			get { return siloId; }
			set { siloId = value; }
		}

        /// <summary>
        /// Goes through the SiloId setter, which has no range check, so zero or negative ids are
        /// stored unchanged.
        /// </summary>
        public GetRemoteSilo(int siloId) : base() {
			SiloId = siloId;
			base.Type = REMOTE_PARAM.GET_REMOTE_SILO;
		}
		public GetRemoteSilo() : base() {
			base.Type = REMOTE_PARAM.GET_REMOTE_SILO;
		}
		/// <summary>
		/// Same pattern as the other classes: no Type assignment here, so the state comes from what
		/// the helper restores.
		/// </summary>
		public GetRemoteSilo(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) 
		{
			SerializationHelper.deserializeObject(info,this);
		}
		public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) 
		{
			SerializationHelper.serializeObject(info,this);
		}
	}


	/// <summary>
	/// Has no parameterless constructor, so outside deserialization it can only be built with a
	/// remote PC id.
	/// </summary>
	[Serializable] 
	public class GetRemoteTransferId : PCParam, System.Runtime.Serialization.ISerializable {
		private int remotePcId = 0;

		public int RemotePcId {
			get { return remotePcId; }
			set { remotePcId = value; }
		}

        /// <summary>
        /// Type is stamped before RemotePcId is set. The order has no effect because neither setter
        /// reads the other.
        /// </summary>
        public GetRemoteTransferId(int remotePcId) : base() {
			base.Type = REMOTE_PARAM.GET_TRANSFER_ID;
			RemotePcId = remotePcId;
		}
		public GetRemoteTransferId(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) 
		{
			SerializationHelper.deserializeObject(info, this);
		}
		public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) 
		{
			SerializationHelper.serializeObject(info, this);
		}
	}

	/// <summary>
	/// Both ids start at -1 rather than 0. Field initializers run before the deserialization
	/// constructor's body, so any field the helper does not restore stays -1.
	/// </summary>
	[Serializable]
	public class GetScaleFromRemotePcId : PCParam, System.Runtime.Serialization.ISerializable {
		private int remotePcId = -1;
		private int scaleId = -1;

		public int ScaleId {
			get { return scaleId; }
			set { scaleId = value; }
		}

		public int RemotePcId {
			get { return remotePcId; }
			set { remotePcId = value; }
		}

        /// <summary>
        /// The arguments come scaleId first, then remotePcId, the reverse of the field declaration
        /// order. Both are ints, so swapping them at a call site compiles without warning.
        /// </summary>
        public GetScaleFromRemotePcId(int scaleId, int remotePcId) : base() {
			base.Type = REMOTE_PARAM.GET_SCALE;
			ScaleId = scaleId;
			RemotePcId = remotePcId;
		}
		public GetScaleFromRemotePcId(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) 
		{
			SerializationHelper.deserializeObject(info,this);
		}
		public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) 
		{
			SerializationHelper.serializeObject(info,this);
		}
	}

	/// <summary>
	/// Carries no data of its own: only the KEEP_ALIVE type code set in its constructor and
	/// whatever PCParam holds.
	/// </summary>
	[Serializable]
	public class KeepAlive : PCParam, System.Runtime.Serialization.ISerializable {
        public KeepAlive() : base() {
            base.Type = REMOTE_PARAM.KEEP_ALIVE; 
        }

        /// <summary>
        /// Even with no fields of its own, the class keeps the ISerializable pair, so it goes
        /// through the same helper as every other message here.
        /// </summary>
        public KeepAlive(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) 
        {
            SerializationHelper.deserializeObject(info,this);
		}

        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) 
        {
   			SerializationHelper.serializeObject(info,this);
		}
    }

	/// <summary>
	/// Reports an OperationMode and a hard-alarm flag. Neither field has an initializer, so a new
	/// instance holds the enum's zero value and false.
	/// </summary>
	[Serializable]
	public class KeepAliveState : PCComObj, System.Runtime.Serialization.ISerializable {
		OperationMode operationMode;
		bool hardAlarmActive;

		public OperationMode OperationMode {
			get { return operationMode; }
			set { operationMode = value; }
		}

		public bool HardAlarmActive {
			get { return hardAlarmActive; }
			set { hardAlarmActive = value; }
		}

        /// <summary>
        /// Type is not assigned here, unlike most constructors in this file, so it keeps whatever
        /// PCComObj's constructor gives it.
        /// </summary>
        public KeepAliveState() : base() 
        {
        }

        public KeepAliveState(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) 
        {
			SerializationHelper.deserializeObject(info,this);
		}
		public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) 
		{
			SerializationHelper.serializeObject(info,this);
		}
		
    }

	/// <summary>
	/// Wraps an ArrayList. Only the list constructor stamps LIQUID_MINERALS_COMPONENT_SYNC; the
	/// parameterless one leaves the list null and Type as PCComObj sets it.
	/// </summary>
	[Serializable]
	public class LMComponentSync : PCComObj, System.Runtime.Serialization.ISerializable {
		#region typemembers
		private System.Collections.ArrayList lmComponentBatchsAL = null;

		#endregion typemembers
		#region properties
		public System.Collections.ArrayList LMComponentBatchsAL {
			get { return (lmComponentBatchsAL); }
			set { lmComponentBatchsAL = value; }
		}
		#endregion properties
        public LMComponentSync() : base() 
        {
        }
    
        public LMComponentSync(System.Collections.ArrayList lmBatchsAL) : base() 
        {
			// Stores the caller's list reference. ArrayList entries are untyped, so their contents
			// are whatever the caller put in.
			this.lmComponentBatchsAL = lmBatchsAL;
			base.Type=REMOTE_RETURN_TYPE.LIQUID_MINERALS_COMPONENT_SYNC;
        }

        public LMComponentSync(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) 
		{
			SerializationHelper.deserializeObject(info,this);
		}
		public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) 
		{
			SerializationHelper.serializeObject(info, this);
		}
	}

	/// <summary>
	/// Holds one Batch. Neither constructor here assigns base.Type, so its code is whatever
	/// PCParam's constructor or, after deserialization, SerializationHelper sets.
	/// </summary>
	[Serializable]
	public class LMMixesDone : PCParam, System.Runtime.Serialization.ISerializable {
		#region typemembers
		/// <summary>
		/// Stays null until assigned through TransferBatch, because no constructor takes a Batch.
		/// </summary>
		private Batch transferBatch= null;

		#endregion typemembers
		#region properties
		public Batch TransferBatch {
			get { return transferBatch; }
			set { transferBatch = value; }
		}
		#endregion properties

		#region constructors
        public LMMixesDone() : base() {
		} 
		public LMMixesDone(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
			SerializationHelper.deserializeObject(info, this);
		}
		#endregion constructors
		public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
			SerializationHelper.serializeObject(info, this);
		}
	}

	/// <summary>
	/// Carries a single Batch under REMOTE_COMPONENT_SYNC. Both ordinary constructors stamp the
	/// same code, and the parameterless one leaves RemoteComponents null for the caller to fill.
	/// </summary>
	[Serializable]
	public class LMRemoteComponentSync : PCParam, System.Runtime.Serialization.ISerializable {
		#region typemembers
		private Batch remoteComponents = null;

		#endregion typemembers
		#region properties
		public Batch RemoteComponents {
			get { return remoteComponents; }
			set { remoteComponents = value; }
		}
		#endregion properties

		#region constructors
        public LMRemoteComponentSync() : base() 
		{
			base.Type = REMOTE_PARAM.REMOTE_COMPONENT_SYNC;
		}
		public LMRemoteComponentSync(Batch remoteComponents) : base() 
		{
			base.Type = REMOTE_PARAM.REMOTE_COMPONENT_SYNC;
			RemoteComponents = remoteComponents;
		} 
		/// <summary>
		/// Does not assign Type; after deserialization the code is whatever the helper restores.
		/// </summary>
		public LMRemoteComponentSync(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) 
		{
			SerializationHelper.deserializeObject(info, this);
		}
		#endregion constructors

		public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) 
		{
			SerializationHelper.serializeObject(info, this);			
		}
	}

	/// <summary>
	/// Pairs a queue position with an ORDER_STATUS. A new instance starts at position 0 and
	/// NOT_SET, and its constructor leaves Type as PCComObj sets it.
	/// </summary>
	[Serializable]
	public class OrderStatus : PCComObj, System.Runtime.Serialization.ISerializable {
		private int queuePos = 0;
		private ORDER_STATUS status = ORDER_STATUS.NOT_SET;

		public int QueuePos {
			get { return queuePos; }
			set { queuePos = value; }
		}

		public ORDER_STATUS Status {
			get { return status; }
			set { status = value; }
		}

		public OrderStatus() : base() {
		}
		public OrderStatus(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
			SerializationHelper.deserializeObject(info,this);
		}
		public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
			SerializationHelper.serializeObject(info,this);
		}
	}

	/// <summary>
	/// Bundles six values under REG_INTAKE_FROM_SILO: a BatchConsistOf, a log order id, a LogEvent,
	/// a PersistentProgramLineState, a transfer id and a mix silo id.
	/// </summary>
	[Serializable]
	public class RegIntakeFromSilo : PCParam, System.Runtime.Serialization.ISerializable {
		private BatchConsistOf newComponent = null;
		private int logOrderId=0;
		private LogEvent logEvent=null;
		private PersistentProgramLineState persistentProgramLineState=null;
		/// <summary>
		/// A long, unlike the int ids elsewhere in this file, so values above 2147483647 fit here.
		/// </summary>
		private long transferId = 0;
		private int mixSiloId=0;

		public BatchConsistOf NewComponent {
			get { return  newComponent; }
			set { newComponent = value; }
		}

		public int LogOrderId {
			get { return logOrderId; }
			set { logOrderId = value; }
		}

		public LogEvent TheLogEvent {
			get { return logEvent; }
			set { logEvent = value; }
		}

		public PersistentProgramLineState PersistentState {
			get { return persistentProgramLineState; }
			set { persistentProgramLineState = value; }
		}

		public long TransferId {
			get { return transferId; }
			set { transferId = value; }
		}

		public int MixSiloId {
			get { return mixSiloId; }
			set { mixSiloId = value; }
		}

        /// <summary>
        /// The parameter logOrderTid feeds LogOrderId. All six arguments are stored as given, with
        /// no null checks on the three object references.
        /// </summary>
        public RegIntakeFromSilo(BatchConsistOf newComponent, int logOrderTid, LogEvent theLogEvent, PersistentProgramLineState persistentState, long transferId, int mixSiloId ) : base() {
			base.Type = REMOTE_PARAM.REG_INTAKE_FROM_SILO;
			NewComponent = newComponent;
			LogOrderId = logOrderTid;
			TheLogEvent = theLogEvent;
			PersistentState = persistentState;
			this.TransferId = transferId;
			MixSiloId = mixSiloId;
		}

		/// <summary>
		/// Leaves all six fields at their initial values (null references and zeros), with only the
		/// type code set.
		/// </summary>
		public RegIntakeFromSilo() : base() {
			base.Type = REMOTE_PARAM.REG_INTAKE_FROM_SILO;
		}

		public RegIntakeFromSilo(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
			SerializationHelper.deserializeObject(info,this);
		}

		public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
			SerializationHelper.serializeObject(info,this);
		}
	}

	/// <summary>
	/// Holds a registration flag together with a BatchConsistOf. RegistrationOk starts false, so an
	/// instance built without arguments reads as not succeeded.
	/// </summary>
	[Serializable]
	public class RegIntakeFromSiloResult : PCComObj, System.Runtime.Serialization.ISerializable {
		private bool registrationOk = false;
		private BatchConsistOf newComponent = null;

		public bool RegistrationOk {
			get { return registrationOk; }
			set { registrationOk = value; }
		}


		public BatchConsistOf NewComponent {
			get { return newComponent; }
			set { newComponent = value; }
		}

		public RegIntakeFromSiloResult() : base() {
			base.Type = REMOTE_RETURN_TYPE.RETURN_REG_INTAKE_FROM_SILO;
		}
		public RegIntakeFromSiloResult(bool registrationOk, BatchConsistOf newComponent) : base() {
			base.Type = REMOTE_RETURN_TYPE.RETURN_REG_INTAKE_FROM_SILO;
			RegistrationOk = registrationOk;
			NewComponent=newComponent;
		}
		/// <summary>
		/// Appends the flag after the fixed label. Bool converts to True or False in concatenation,
		/// so a successful result prints "RegisterMoveMixtureResult: True".
		/// </summary>
		public override string ToString() {
			return "RegisterMoveMixtureResult: " + registrationOk;
		}

		public RegIntakeFromSiloResult(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
			SerializationHelper.deserializeObject(info,this);
		}

		public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
			SerializationHelper.serializeObject(info,this);
		}
	}

	/// <summary>
	/// A single flag under REMOTE_REG_MIX_INTAKE_ON_SCALE_STATUS; it is false unless passed to the
	/// constructor or set afterwards.
	/// </summary>
	[Serializable]
	public class RegMixIntakeOnRemoteScaleStatus : PCComObj, System.Runtime.Serialization.ISerializable {
		private bool regMixIntakeOnRemoteScaleSucceed = false;

		public bool RegMixIntakeOnRemoteScaleSucceed {
			get { return regMixIntakeOnRemoteScaleSucceed; }
			set { regMixIntakeOnRemoteScaleSucceed = value; }
		}

        public RegMixIntakeOnRemoteScaleStatus(bool regMixIntakeOnRemoteScaleSucceed) : base() 
		{
			base.Type = REMOTE_RETURN_TYPE.REMOTE_REG_MIX_INTAKE_ON_SCALE_STATUS;
			RegMixIntakeOnRemoteScaleSucceed = regMixIntakeOnRemoteScaleSucceed;
		}
		public RegMixIntakeOnRemoteScaleStatus() : base() 
		{
			base.Type = REMOTE_RETURN_TYPE.REMOTE_REG_MIX_INTAKE_ON_SCALE_STATUS;
		}
		public RegMixIntakeOnRemoteScaleStatus(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) 
		{
			SerializationHelper.deserializeObject(info,this);
		}
			
		public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) 
		{
			SerializationHelper.serializeObject(info,this);
		}
	}

	/// <summary>
	/// Wraps an IOMsg with an ALLOCATED_BY value and a deallocate-all flag. allocatedBy has no
	/// initializer, so the parameterless constructor leaves it at the enum's zero value.
	/// </summary>
	[Serializable]
	public class RemoteAllocation : PCParam, System.Runtime.Serialization.ISerializable {
		private IOMsg remoteAllocationMsg=null;
		private ALLOCATED_BY allocatedBy;
		private bool deallocateAllFromThisPciD=false;

		public bool DeallocateAllFromThisPcId {
			get { return deallocateAllFromThisPciD; }
			set { deallocateAllFromThisPciD = value; }
		}

		public IOMsg RemoteAllocationMsg {
			get { return remoteAllocationMsg; }
			set { remoteAllocationMsg = value; }
		}

		public ALLOCATED_BY AllocatedBy {
			get { return allocatedBy; }
			set { allocatedBy = value; }
		}

		public RemoteAllocation() : base() {
			deallocateAllFromThisPciD=false;
			base.Type = REMOTE_PARAM.REMOTE_ALLOCATION;
		}

		/// <summary>
		/// The two-argument form always clears the deallocate-all flag. A caller that needs it true
		/// must use the three-argument constructor or the property.
		/// </summary>
		public RemoteAllocation(IOMsg remoteAllocation, ALLOCATED_BY allocatedBy) : base() {
			base.Type = REMOTE_PARAM.REMOTE_ALLOCATION;
			remoteAllocationMsg = remoteAllocation;
			this.allocatedBy=allocatedBy;
			deallocateAllFromThisPciD=false;
		}

		public RemoteAllocation(IOMsg remoteAllocation, ALLOCATED_BY allocatedBy, bool deallocateAllFromThisPcId) : base() {
			base.Type = REMOTE_PARAM.REMOTE_ALLOCATION;
			remoteAllocationMsg = remoteAllocation;
			this.allocatedBy=allocatedBy;
			deallocateAllFromThisPciD=deallocateAllFromThisPcId;
		}

		/// <summary>
		/// Reads four members of remoteAllocationMsg, so it needs RemoteAllocationMsg non-null.
		/// After the parameterless constructor it throws NullReferenceException until the message
		/// is assigned. Values are separated by newline characters.
		/// </summary>
		public override string ToString() {
			return "AtPcId: " + remoteAllocationMsg.AtPcId + "\nFromPcId: " + remoteAllocationMsg.FromPcId + "\nAllocate: " + 
				remoteAllocationMsg.Allocate + "\nId: " + remoteAllocationMsg.Id;
		}

		/// <summary>
		/// Field initializers run before this body, so deallocateAllFromThisPciD starts false and
		/// remoteAllocationMsg null until the helper fills them.
		/// </summary>
		public RemoteAllocation(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
			SerializationHelper.deserializeObject(info,this);
		}
		public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
			SerializationHelper.serializeObject(info,this);
		}
	}

	/// <summary>
	/// A one-flag object. Since the flag starts false, ToString on a new instance gives
	/// "requestPerformed: False".
	/// </summary>
	[Serializable]
	public class RemoteAllocationStatus : PCComObj, System.Runtime.Serialization.ISerializable {
		private bool requestPerformed = false;
		public RemoteAllocationStatus() : base() {
			base.Type = REMOTE_RETURN_TYPE.REMOTE_ALLOCATION_STATUS;
		}

		public bool RequestPerformed {
			get { return requestPerformed; }
			set { requestPerformed = value; }
		}

		public override string ToString() {
			return "requestPerformed: " + requestPerformed;
		}

		public RemoteAllocationStatus(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
			SerializationHelper.deserializeObject(info,this);
		}
		public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
			SerializationHelper.serializeObject(info,this);
		}
	}
	/// <summary>
	/// Two independent booleans that both default to false, so the parameterless constructor
	/// reports neither the outlet closed nor the tank empty.
	/// </summary>
	[Serializable]
	public class RemoteCheckOutletClosedAndTankEmpty : PCComObj, System.Runtime.Serialization.ISerializable {
		private bool outletClosed=false;
		private bool tankEmpty=false;

		public RemoteCheckOutletClosedAndTankEmpty() : base() {
			base.Type = REMOTE_RETURN_TYPE.REMOTE_CHECK_OUTLET_CLOSED_AND_TANK_EMPTY;
		}

		/// <summary>
		/// The order is outletClosed then tankEmpty. Both are bools, so swapping them at a call
		/// site compiles without warning.
		/// </summary>
		public RemoteCheckOutletClosedAndTankEmpty(bool outletClosed, bool tankEmpty) : base() {
			base.Type = REMOTE_RETURN_TYPE.REMOTE_CHECK_OUTLET_CLOSED_AND_TANK_EMPTY;
			OutletClosed = outletClosed;
			TankEmpty=tankEmpty;
 		}

		public bool OutletClosed {
			get { return outletClosed; }
			set { outletClosed = value; }
		}

		public bool TankEmpty {
			get { return tankEmpty; }
			set { tankEmpty = value; }
		}

		public RemoteCheckOutletClosedAndTankEmpty(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
			SerializationHelper.deserializeObject(info,this);
		}
		public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
			SerializationHelper.serializeObject(info,this);
		}
	}


	/// <summary>
	/// One boolean under REMOTE_CHECK_ROOM_IN_TANK, false until given.
	/// </summary>
	[Serializable]
	public class RemoteCheckRoomInTank : PCComObj, System.Runtime.Serialization.ISerializable {
		private bool roomInTank=false;

		public RemoteCheckRoomInTank() : base() {
			base.Type = REMOTE_RETURN_TYPE.REMOTE_CHECK_ROOM_IN_TANK;
		}
		public RemoteCheckRoomInTank(bool roomInTank) : base() {
			base.Type = REMOTE_RETURN_TYPE.REMOTE_CHECK_ROOM_IN_TANK;
			RoomInTank = roomInTank;
		}
		public bool RoomInTank {
			get { return roomInTank; }
			set { roomInTank = value; }
		}

		public RemoteCheckRoomInTank(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
			SerializationHelper.deserializeObject(info, this);
		}
		public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
			SerializationHelper.serializeObject(info, this);
		}
	}

	/// <summary>
	/// Carries one Batch under COMPONENT_BATCH. The Batch constructor sets ComponentBatch before
	/// Type, an order with no effect since the two setters are independent.
	/// </summary>
	[Serializable]
	public class RemoteComponentBatch : PCComObj, System.Runtime.Serialization.ISerializable {
		private Batch componentBatch=null;

		public Batch ComponentBatch {
			get { return componentBatch; }
			set { componentBatch = value; }
		}

		public RemoteComponentBatch() : base() {
			base.Type = REMOTE_RETURN_TYPE.COMPONENT_BATCH;
		}

		public RemoteComponentBatch(Batch componentBatch) : base() {
			ComponentBatch = componentBatch;
			base.Type = REMOTE_RETURN_TYPE.COMPONENT_BATCH;
		}

		public RemoteComponentBatch(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
			SerializationHelper.deserializeObject(info,this);
		}

		public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
			SerializationHelper.serializeObject(info,this);
		}
	}

	/// <summary>
	/// Carries one IOMsg under REMOTE_EXECUTE_IOMSG; the parameterless constructor leaves RemoteMsg
	/// null.
	/// </summary>
	[Serializable]
	public class RemoteExecuteIOMsg : PCParam, System.Runtime.Serialization.ISerializable {
		private IOMsg remoteMsg=null;

		public IOMsg RemoteMsg {
			get { return remoteMsg; }
			set { remoteMsg = value; }
		}
	
		public RemoteExecuteIOMsg() : base() {
			base.Type = REMOTE_PARAM.REMOTE_EXECUTE_IOMSG;
		}

		public RemoteExecuteIOMsg(IOMsg remoteMsg) : base() {
			base.Type = REMOTE_PARAM.REMOTE_EXECUTE_IOMSG;
			RemoteMsg = remoteMsg;
		}

		/// <summary>
		/// Like RemoteAllocation.ToString but without the Allocate value. It likewise needs
		/// RemoteMsg set and throws NullReferenceException while it is null.
		/// </summary>
		public override string ToString() {
			return "AtPcId: " + remoteMsg.AtPcId + "\nFromPcId: " + remoteMsg.FromPcId + "\nId: " + remoteMsg.Id;
		}


		public RemoteExecuteIOMsg(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
			SerializationHelper.deserializeObject(info,this);
		}
		public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
			SerializationHelper.serializeObject(info,this);
		}
	}

	/// <summary>
	/// A flag for the IO action that starts false. ToString prints it, for example
	/// "ioActionPerformed: True" once the flag is set.
	/// </summary>
	[Serializable]
	public class RemoteExecuteIOMsgStatus : PCComObj, System.Runtime.Serialization.ISerializable {
		private bool ioActionPerformed = false;

		public RemoteExecuteIOMsgStatus() : base() {
			base.Type = REMOTE_RETURN_TYPE.REMOTE_ALLOCATION_STATUS;
		}

		public bool IOActionPerformed {
			get { return ioActionPerformed; }
			set { ioActionPerformed = value; }
		}

		public override string ToString() {
			return "ioActionPerformed: " + ioActionPerformed;
		}

		public RemoteExecuteIOMsgStatus(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
			SerializationHelper.deserializeObject(info,this);
		}
		public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
			SerializationHelper.serializeObject(info,this);
		}
	}
	/// <summary>
	/// Identifies a mix silo by id. There is no parameterless constructor, so outside
	/// deserialization an id is required.
	/// </summary>
	[Serializable]
	public class RemoteGetNumberOfWaitingOrders : PCParam, System.Runtime.Serialization.ISerializable {
		private int mixsiloId=0;

        /// <summary>
        /// MixsiloId is assigned before Type; neither setter depends on the other, so the order has
        /// no effect.
        /// </summary>
        public RemoteGetNumberOfWaitingOrders(int mixsiloId) : base() {
			MixsiloId = mixsiloId;
			base.Type = REMOTE_PARAM.GET_NUMBERS_OF_WAITING_ORDERS_FOR_MIXSILO;
		}

		public int MixsiloId {
			get { return mixsiloId; }
			set { mixsiloId = value; }
		}

		public RemoteGetNumberOfWaitingOrders(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
			SerializationHelper.deserializeObject(info,this);
		}
		public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
			SerializationHelper.serializeObject(info,this);
		}
	}

	/// <summary>
	/// Carries one Batch under REMOTE_INTAKE_BATCH. Only the Batch constructor and the
	/// deserialization constructor exist.
	/// </summary>
	[Serializable]
	public class RemoteIntakeBatch : PCComObj, System.Runtime.Serialization.ISerializable {
		public RemoteIntakeBatch(Batch remoteIntakeBatch) : base() {
			base.Type = REMOTE_RETURN_TYPE.REMOTE_INTAKE_BATCH;
			intakeBatch = remoteIntakeBatch;
		}

		/// <summary>
		/// Declared below the constructor, but its null initializer runs before any constructor
		/// body, so it never overwrites the Batch passed in.
		/// </summary>
		private Batch intakeBatch=null;

		public Batch IntakeBatch {
			get { return intakeBatch; }
			set { intakeBatch = value; }
		}

		public RemoteIntakeBatch(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
			SerializationHelper.deserializeObject(info,this);
		}

		public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
			SerializationHelper.serializeObject(info,this);
		}
	}

	/// <summary>
	/// Carries a count under REMOTE_NUMBER_OF_ORDERS_WAITING. The value is stored as given, with no
	/// check against negatives.
	/// </summary>
	[Serializable]
	public class RemoteNumberOfWaitingOrders : PCComObj, System.Runtime.Serialization.ISerializable {
		public RemoteNumberOfWaitingOrders(int numberOfWaitingOrders) : base() {
			NumberOfWaitingOrders = numberOfWaitingOrders;
			base.Type = REMOTE_RETURN_TYPE.REMOTE_NUMBER_OF_ORDERS_WAITING;
		}

		/// <summary>
		/// As with intakeBatch, the initializer to 0 runs before the constructor body, so new
		/// RemoteNumberOfWaitingOrders(5) ends with NumberOfWaitingOrders 5.
		/// </summary>
		private int numberOfWaitingOrders=0;

		public int NumberOfWaitingOrders {
			get { return numberOfWaitingOrders; }
			set { numberOfWaitingOrders = value; }
		}

		public RemoteNumberOfWaitingOrders(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
			SerializationHelper.deserializeObject(info,this);
		}

		public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
			SerializationHelper.serializeObject(info,this);
		}
	}
}
