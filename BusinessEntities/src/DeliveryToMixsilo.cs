/*
 * Carries one delivery record from a scale into a mix silo: ids, batch number, amount and a state.
 * It has plain get/set properties and no range checks.
 */
using System;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    // <summary>
    // Formaterer om på leveranserapporten for vegring til mixsilo
    // </summary>
    [Serializable]
    public class DeliveryToMixsilo :  ISerializable
	{

        /// <summary>
        /// State is assigned last, and StartTime is not a parameter, so it keeps the zero DateTime
        /// from its initializer.
        /// </summary>
        public DeliveryToMixsilo(int dbid, int dbscaleId, int dbmixsiloId, DELIVERY_TO_MIXSILO_STATE dbstate, int dbscaleEmptyReferenceId, int dbbatchNo, double dbamount)
        {
            Id = dbid;
            ScaleId = dbscaleId;
            MixsiloId = dbmixsiloId;
            ScaleEmptyReferenceId = dbscaleEmptyReferenceId;
            BatchNo = dbbatchNo;
            Amount = dbamount;
            State = dbstate;
        }

        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        
        public int ScaleId
        {
            get { return scaleId; }
            set { scaleId = value; }
        }

        public int MixsiloId
        {
            get { return mixsiloId; }
            set { mixsiloId = value; }
        }

        public int ScaleEmptyReferenceId
        {
            get { return scaleEmptyReferenceId; }
            set { scaleEmptyReferenceId = value; }
        }

        public int BatchNo
        {
            get { return batchNo; }
            set { batchNo = value; }
        }

        public double Amount
        {
            get { return amount; }
            set { amount = value; }
        }

        /// <summary>
        /// This starts at DELIVERY_TO_MIXSILO_STATE.INIT for an object whose state has not been
        /// set. The constructor always overwrites it with dbstate.
        /// </summary>
        public DELIVERY_TO_MIXSILO_STATE State
        {
            get { return state; }
            set { state = value; }
        }

        // <summary>
        // StartTime used for GUI representation (only store data in operationallog).
        // </summary>
        public DateTime StartTime
        {
            get { return startTime; }
            set { startTime = value; }
        }

        #region  Methods
        /// <summary>
        /// Deserialization constructor used by the formatter.
        /// </summary>
        public DeliveryToMixsilo( SerializationInfo info, StreamingContext context )
		{	
			SerializationHelper.deserializeObject( info, this );
		}
		
		
        /// <summary>
        /// This pairs with the deserialization constructor above, and both hand the whole object to
        /// SerializationHelper.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			SerializationHelper.serializeObject(info , this );
		}
        #endregion

        private int id = 0;
        private int scaleId = 0;
        private int mixsiloId = 0;
        private DELIVERY_TO_MIXSILO_STATE state = DELIVERY_TO_MIXSILO_STATE.INIT;
        private int scaleEmptyReferenceId = 0;
        private int batchNo = 0;
        private double amount = 0;
        /// <summary>
        /// new DateTime() is 0001-01-01 00:00, which stays as the StartTime until something assigns
        /// it.
        /// </summary>
        private DateTime startTime = new DateTime();
    }
}
