/*
 * Links a Sow to the id of its process controller; the constructor sets both values, and either
 * can be reassigned later.
 */
using Lanrarex.Ixvario.PDBServer.BusinessEntities;

namespace Model
{
    public class SowNode
    {
        public SowNode(Sow s, int ppId) 
        {
            sow = s;
            processControllerId = ppId;
        }

        public Sow Sow 
        {
            get
            {
                return sow;
            }
            set
            {
                sow = value;
            }
        }
        public int ProcessControllerId
        {
            get
            {
                return processControllerId;
            }
            set
            {
                processControllerId = value;
            }
        }

        private Sow sow;
        /// <summary>
        /// The only constructor always overwrites this 0 initializer.
        /// </summary>
        private int processControllerId = 0;
    }
}
