/*
 * Pairs a ManualOperation with the local time it was last assigned, so callers can tell how
 * recently that operation changed.
 */
using System;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;

namespace Model
{
    public class ManualOperationWithTimestamp
    {
        private System.DateTime lastModified;
        private ManualOperation manualOperation;

        /// <summary>
        /// The timestamp starts at the moment of construction, read from the local clock.
        /// </summary>
        public ManualOperationWithTimestamp(ManualOperation manualOperation)
        {
            this.manualOperation = manualOperation;
            this.lastModified = System.DateTime.Now;
        }

        /// <summary>
        /// Setting this directly changes the time without touching the operation and without taking
        /// the lock.
        /// </summary>
        public System.DateTime LastModified
        {
            get
            {
                return this.lastModified;
            }
            set
            {
                this.lastModified = value;
            }
        }

        /// <summary>
        /// Assigning an operation also refreshes LastModified; the read and both writes run under a
        /// lock on this instance.
        /// </summary>
        public ManualOperation ManualOperation
        {
            get
            {
                lock (this)
                {
                    return this.manualOperation;
                }
            }
            set
            {
                lock (this)
                {
                    this.manualOperation = value;
                    this.lastModified = System.DateTime.Now;
                }
            }
        }
        
    }

}
