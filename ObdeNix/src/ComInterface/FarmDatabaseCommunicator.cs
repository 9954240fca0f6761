/*
 * Keeps one shared gateway to the farm service. A caller first stores a service reference with
 * setFarmDatabase, and each read or update method then fetches that reference and forwards its
 * call to it. getData wraps its call in a security context and turns any failure into an
 * ApplicationException carrying a timeout flag. setFarmIds reports failure as false, while the
 * other forwards let exceptions pass to the caller. The overload taking a farm id skips the stored
 * reference and asks the agent connector for a per-farm instance.
 */
using System;

using System.Collections;

using Lanrarex.Ixvario.UI.Util;
using Belikov.GenuineChannels.Security;
using System.Runtime.Remoting;

//interfaces
using FarmInterfaces;

//DB results
using FarmDatabase.SharedClasses;

namespace Lanrarex.Ixvario.UI.ComInterface
{
    public class FarmDatabaseCommunicator
    {
        /// <summary>
        /// Created on the first read of Instance and returned on every later read.
        /// </summary>
        private static FarmDatabaseCommunicator instance = null;
        private IFarmServiceInterface ifsi = null;
        
        private FarmDatabaseCommunicator()
        {}

        public static FarmDatabaseCommunicator Instance
        {
            get 
            { 
                if (instance == null)
                {
                    instance = new FarmDatabaseCommunicator();
                }
                return instance;
            }
        }

        public IFarmServiceInterface getFarmDatabase()
        {
            return ifsi;
        }

        /// <summary>
        /// Does not change ifsi: the connector's result is cast and returned directly.
        /// </summary>
        public IFarmServiceInterface getFarmDatabase(int farmId)
        {
            return (IFarmServiceInterface)FarmAgentConnection.FarmAgentConnector.Instance.farmDatabaseInstance(farmId);
        }

        public void setFarmDatabase(IFarmServiceInterface instance)
        {
            this.ifsi = instance;
        }

        public FarmDatabaseResult getData(FilterParameters parameters, FARM_DB_RESULT resultType)
        {
   
            SecuritySessionParameters ssp;
            SecurityContextKeeper sck;

            // The TimeSpan arguments are days, hours, minutes and seconds, so (0, 0, 5, 0) gives
            // five minutes.
            ssp = new SecuritySessionParameters(SecuritySessionServices.DefaultContext.Name, 
                SecuritySessionAttributes.None, new TimeSpan(0, 0, 5, 0));

            sck = new SecurityContextKeeper(ssp);

            FarmDatabaseResult result;
            // Disposing the keeper when the block ends closes the security context, after the
            // result has been taken.
            using (sck)
            {
                try
                {
                IFarmServiceInterface farmDB = getFarmDatabase();

                result = farmDB.getData(parameters, resultType);
                }
                catch (Exception)
                {
                    // Every exception becomes this one, including a null reference when no service
                    // has been set. The original exception is dropped.
                    throw new ApplicationException(Flag.FARM_DB_TIMEOUT );
                }
            }
            return result;
        }

        public ArrayList getFarms() 
        {
            // If setFarmDatabase was never called, fd is null and the forwarded call throws
            // NullReferenceException.
            IFarmServiceInterface fd = getFarmDatabase();

            return fd.getFarms();

        }

        public ArrayList getSows(int farmId)
        {
            IFarmServiceInterface fd = getFarmDatabase();

            return fd.getSows(farmId);
        }

        public ArrayList getComponents(int farmId)
        {
            IFarmServiceInterface fd = getFarmDatabase();

            return fd.getComponents(farmId);
        }

        public ArrayList getComponentBatch(int farmId, int componentId)
        {
            IFarmServiceInterface fd = getFarmDatabase();

            return fd.getComponentBatch(farmId, componentId);

        }

        public ArrayList getEvents()
        {
            IFarmServiceInterface fd = getFarmDatabase();

            return fd.getEvents();
        }

        public ArrayList getCurrentFarmIds()
        {
            IFarmServiceInterface fd = getFarmDatabase();

            return fd.getCurrentFarmIds();
        }

        public DateTime getExecuteClock()
        {
            IFarmServiceInterface fd = getFarmDatabase();

            return fd.getExecuteClock();
        }

        public bool setFarmIds(ArrayList farmIds)
        {
            try
            {
                IFarmServiceInterface fd = getFarmDatabase();

                fd.setFarmIds(farmIds);

                return true;
            }
            catch (Exception)
            {
                // Any failure, including an unset service, comes back as false, not as an
                // exception.
                return false;
            }
        }

        public bool setExecuteClock(DateTime clock)
        {
            IFarmServiceInterface fd = getFarmDatabase();

            return fd.setExecuteClock(clock);
        }

        public bool runRetrievalNow()
        {
            IFarmServiceInterface fd = getFarmDatabase();
            
            return fd.runRetrievalNow();
        }
    }
}
