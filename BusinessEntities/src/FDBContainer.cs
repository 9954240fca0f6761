/*
 * Carries one date range, a success flag and thirteen ArrayList properties between parts of the
 * program as a single serializable object. Construction sets only the range; each list starts null
 * and is filled, replaced or read through its property by callers, and the class itself never sets
 * Success. Custom serialization hands the whole instance to SerializationHelper in both
 * directions, so what is written and restored for each property is decided there.
 */
using System;
using System.Collections;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// This container-class is used exclusively for the purpose of securing a
    /// safe backup solution for the server data each time records are deleted.
    /// </summary>
    [Serializable()]
    public class FDBContainer : ISerializable
    {
        /// <summary>
        /// Leaves FromDate and ToDate at default(DateTime), which is DateTime.MinValue, and every
        /// list null.
        /// </summary>
        public FDBContainer(){}
        /// <summary>
        /// Stores the range as given; nothing checks that fromDate is earlier than toDate, so a
        /// reversed range passes through unchanged.
        /// </summary>
        public FDBContainer(DateTime fromDate, DateTime toDate)
        {
            this.FromDate = fromDate;
            this.ToDate   = toDate;
        }
        #region Fields private, public and rest
        private DateTime fromDate, toDate;
        private bool success;
        /// <summary>
        /// Every list field starts null rather than empty, so readers must check for null before
        /// counting or enumerating; the untyped ArrayList also means element types are not checked
        /// when items are added.
        /// </summary>
        private System.Collections.ArrayList batchList = null;
        private System.Collections.ArrayList componentList = null;
        private System.Collections.ArrayList logBatchList = null;
        private System.Collections.ArrayList mixesList = null;
        private System.Collections.ArrayList mixesConsistOfList = null;
        private System.Collections.ArrayList penLogList = null;
        private System.Collections.ArrayList penList = null;
        private System.Collections.ArrayList sectionList = null;
        private System.Collections.ArrayList sowList = null;
        private System.Collections.ArrayList batchConsistOfList = null;
        private System.Collections.ArrayList sectionValues = null;
        private System.Collections.ArrayList scaleValues = null;

        private System.Collections.ArrayList scales = null;


        #endregion
        #region Properties
        public DateTime FromDate
        {
            get {return this.fromDate;}
            set{this.fromDate = value;}
        }
        public DateTime ToDate
        {
            get {return this.toDate;}
            set{this.toDate = value;}
        }
        /// <summary>
        /// False until a caller sets it; apart from this property the class never reads or writes
        /// it.
        /// </summary>
        public bool Success
        {
            get {return success;}
            set {success = value;}
        }
        /// <summary>
        /// The setter stores the caller's list reference itself, so later changes made through that
        /// reference show up here, and the reverse.
        /// </summary>
        public System.Collections.ArrayList BatchList
        {
            get {return batchList;}
            set {batchList = value;}
        }
        public System.Collections.ArrayList ComponentList
        {
            get {return componentList;}
            set {componentList = value;}
        }
        public System.Collections.ArrayList LogBatchList
        {
            get {return logBatchList;}
            set {logBatchList = value;}
        }
        public System.Collections.ArrayList MixesList
        {
            get {return mixesList;}
            set {mixesList = value;}
        }
        public System.Collections.ArrayList MixesConsistOfList
        {
            get {return mixesConsistOfList;}
            set {mixesConsistOfList = value;}
        }
        public System.Collections.ArrayList PenLogList
        {
            get {return penLogList;}
            set {penLogList = value;}
        }
        public System.Collections.ArrayList PenList
        {
            get {return penList;}
            set {penList = value;}
        }
        public System.Collections.ArrayList SectionList
        {
            get {return sectionList;}
            set {sectionList = value;}
        }
        public System.Collections.ArrayList SowList
        {
            get {return sowList;}
            set {sowList = value;}
        }
        public System.Collections.ArrayList BatchConsistOfList
        {
            get {return batchConsistOfList;}
            set {batchConsistOfList = value;}
        }
        public System.Collections.ArrayList SectionValues
        {
            get {return sectionValues;}
            set {sectionValues = value;}
        }
        public System.Collections.ArrayList ScaleValues
        {
            get {return scaleValues;}
            set {scaleValues = value;}
        }
        public System.Collections.ArrayList Scales
        {
            get {return scales;}
            set {scales = value;}
        }
        #endregion

        /// <summary>
        /// Deserialization constructor required by the ISerializable pattern: the formatter calls
        /// it instead of a normal constructor, and without it deserializing this type fails at run
        /// time.
        /// </summary>
        public FDBContainer(SerializationInfo info, StreamingContext context) 
        {
            SerializationHelper.deserializeObject(info, this);
        }
        /// <summary>
        /// Serialization entry point; it and the constructor above both go through
        /// SerializationHelper, and a container written here can only be read back if the two stay
        /// matched.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            SerializationHelper.serializeObject(info, this);
        }
    }
}
