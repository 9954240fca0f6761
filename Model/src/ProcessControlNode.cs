/*
 * Groups a list of pens under a process controller id. The parameterless constructor leaves the id
 * at 0, and both the id and the list can be replaced later.
 */
using System.Collections;

namespace Model
{
    public class ProcessControlNode
    {
        /// <summary>
        /// The getter returns this live list, so pens a caller adds stay with the node.
        /// </summary>
        private ArrayList penList = new ArrayList();
        private int processControllerId=0;

        public ProcessControlNode()
        {
           
        }
        public ProcessControlNode(int nodeId)
        {
            this.processControllerId = nodeId;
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
        public ArrayList PenList
        {
            get
            {
                return this.penList;
            }
            set
            {
                penList = value;
            }
        }
    }
}
