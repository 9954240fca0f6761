/*
 * Carries the data for registering a mix intake on a remote scale, as a PCParam whose Type is
 * fixed to CBOP_REG_MIX_INTAKE_ON_REMOTE_SCALE. The main constructor fills every property in one
 * call. There is no parameterless constructor, so the deserialization constructor is the only
 * other way to build one. Serialization in both directions is handed to SerializationHelper, which
 * receives the whole object.
 */
using System;
using System.Collections;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities

{
	[Serializable]
	public class CBOPRegMixOnRemoteScale : PCParam, ISerializable
	{
		private long transferId = 0;
		public long TransferId
		{
			get{ return transferId; }
			set{ transferId = value; }
		}
		/// <summary>
		/// Untyped ArrayList, as is BatchAL. The class sets no rule on element type, count or null,
		/// so sender and receiver must agree on what it holds.
		/// </summary>
		private ArrayList batchConsistOfAL = null;
		public ArrayList BatchConsistOfAL
		{
			get { return batchConsistOfAL; }
			set { batchConsistOfAL = value; }
		}
		private ArrayList batchAL = null;
		public ArrayList BatchAL
		{
			get { return batchAL; }
			set { batchAL = value; }
		}
		private int receiverScaleId = 0;
		public int ReceiverScaleId
		{
			get{ return receiverScaleId; }
			set{ receiverScaleId = value; }
		}
		private int receiverScalePcId = 0;
		public int ReceiverScalePcId
		{
			get{ return receiverScalePcId; }
			set{ receiverScalePcId = value; }
		}
		private double receiverScaleStartWeight = 0;
		public double ReceiverScaleStartWeight
		{
			get{ return receiverScaleStartWeight; }
			set{ receiverScaleStartWeight = value; }
		}

		private Batch transferredBatch = null;

		public Batch TransferredBatch
		{
			get
			{
				return transferredBatch;
			}
			set
			{
				transferredBatch = value;
			}
		}

		/// <summary>
		/// The setters only store values, so the order of the assignments has no effect. Arguments
		/// are kept exactly as given, including null lists or a null batch.
		/// </summary>
		public CBOPRegMixOnRemoteScale(long transferId, ArrayList batchConsistOfAL, ArrayList batchAL, int receiverScaleId, int receiverScalePcId, double receiverScaleStartWeight,Batch transferredBatch)
		{
			Type = REMOTE_PARAM.CBOP_REG_MIX_INTAKE_ON_REMOTE_SCALE;
			BatchAL = batchAL;
			BatchConsistOfAL = batchConsistOfAL;
			ReceiverScaleId = receiverScaleId;
			ReceiverScalePcId = receiverScalePcId;
			this.TransferId = transferId;
			ReceiverScaleStartWeight = receiverScaleStartWeight;
			TransferredBatch = transferredBatch;

		}
		// Needed for deserialization
		public CBOPRegMixOnRemoteScale(SerializationInfo info, StreamingContext context) 
		{
			// Type is not assigned here, unlike in the other constructor; whatever it holds
			// afterwards comes from SerializationHelper.
			SerializationHelper.deserializeObject(info, this);
		}  

		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			SerializationHelper.serializeObject(info, this);
		}

	}
}
