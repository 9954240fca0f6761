/*
 * Holds a pulse count for one delivery plant and feed hopper pair, with a clone that builds an
 * independent copy through the three-value constructor.
 */
namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    public class DF_PulseCounter
    {
        private int deliveryPlantId = 0;
        private int feedhopperId = 0;
        private long pulseCount = 0;

        /// <summary>
        /// The parameter order is plant id, pulse count, hopper id, unlike the field order; an int
        /// hopper id would also fit the long slot, so swapped arguments still compile.
        /// </summary>
        public DF_PulseCounter(int dbDeliveryPlantId, long dbPulseCount, int feedhopperId)
        {
            this.DeliveryPlantId = dbDeliveryPlantId;
            this.FeedhopperId = feedhopperId;
            this.PulseCount = dbPulseCount;
        }

        public DF_PulseCounter()
        {
        }

        /// <summary>
        /// deliveryPlantId property
        /// </summary>
        public int DeliveryPlantId
        {
            get
            {
                return deliveryPlantId;
            }
            set
            {
                deliveryPlantId = value;
            }
        }

          /// <summary>
        /// feedhopperId property
        /// </summary>
        public int FeedhopperId
        {
            get
            {
                return feedhopperId;
            }
            set
            {
                feedhopperId = value;
            }
        }

        /// <summary>
        /// pulseCount property
        /// </summary>
        public long PulseCount
        {
            get
            {
                return pulseCount;
            }
            set
            {
                pulseCount = value;
            }
        }


        public DF_PulseCounter clone()
        {
            // Arguments follow the constructor's order; every field is a value type, so the copy
            // and the original never share state.
            DF_PulseCounter pc = new DF_PulseCounter(
                this.DeliveryPlantId,
            this.PulseCount,
            this.FeedhopperId);

            return pc;
        }
    }
}
