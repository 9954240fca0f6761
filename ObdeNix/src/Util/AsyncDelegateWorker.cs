/*
 * Declares delegate types for asynchronous calls: sending a changed entity with its change status,
 * backing up the database, subscribing and unsubscribing entity types, doing local work, sending
 * the server session and polling by id. One shared instance is created lazily through Instance,
 * and it keeps the ClientObjectHolder singleton obtained when that instance is built.
 */
using System;
using FarmAgentConnection;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using System.Windows.Forms;
namespace Lanrarex.Ixvario.UI.Util {
    public class AsyncDelegateWorker
    {

        #region ixvario delegates

        //Send changed entity
        public delegate void sendChangedEntityAsyncDelegate(EntityType entityType, Object entity, Status changeType);

        //DBService roots
        public delegate void backupDatabase(String backupLocation, String backupName, bool oneFilePerDataGroup, System.Collections.ArrayList datagroupsAL);


        public delegate void subscripeToEntityAsyncDelegate(EntityType[] entityType);
        public delegate void unsubscripeFromEntityAsyncDelegate(EntityType[] entityType);


        //Local async
        public delegate void doAsyncWork();


        //send serversession
        public delegate void sendServerSessionAsync();

        #endregion ixvario delegates

        #region funkilego vars

        /// <summary>
        /// Read once, when the single AsyncDelegateWorker is constructed.
        /// </summary>
        ClientObjectHolder coh = ClientObjectHolder.Instance;

        #endregion

        #region Singleton Stuff
        
        private static Object lockObject = new Object();
        private static AsyncDelegateWorker instance = null;
        public static AsyncDelegateWorker Instance //the getter
        {
            get
            {
                // Every read takes the lock, so concurrent first reads still create only one
                // instance.
                lock (lockObject)
                {
                    if (instance == null)
                    {
                        instance = new AsyncDelegateWorker();               
                    }

                    return instance;
                }
            }

        }
        #endregion

        /// <summary>
        /// Private, so Instance is the only way to obtain an object.
        /// </summary>
        private AsyncDelegateWorker()
            : base()
        {

        }

        #region TMG delegates


        public delegate void pollTaring(int id);

        #endregion


    }
}
