/*
 * Acts as one shared gateway from the UI to a farm overview service object. getOverviewInstance
 * fetches a connection-checked service from the farm agent connector, setFarmOverviewDatabase
 * registers one, and the data methods then forward to the registered object. Write operations call
 * connectionCheck first and turn any exception into a false return. Reads other than getResults
 * call the service directly and let exceptions reach the caller. getResults also keeps the latest
 * successful search and its result, readable through LastResult and LastSearchParams.
 */
using System;
using System.Windows.Forms;
using FarmOverviewInterfaces;
using Lanrarex.Ixvario.OverviewDB.SharedClasses;
using System.Collections;
using Lanrarex.Ixvario.UI.Util;
using FarmAgentConnection;

namespace Lanrarex.Ixvario.UI.ComInterface
{
    public class OverviewDatabaseCommunicator
    {

        /// <summary>
        /// Instance creates this on first access, and the private constructor leaves Instance as
        /// the only way to get an object.
        /// </summary>
        private static OverviewDatabaseCommunicator instance;

        private OverviewDatabaseCommunicator()
        {
        }

        public static OverviewDatabaseCommunicator Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new OverviewDatabaseCommunicator();
                }
                return instance;
            }
        }

        /// <summary>
        /// This stays null until setFarmOverviewDatabase is called, so every forwarding method
        /// needs that call first. Without it the method fails with a NullReferenceException, which
        /// inside a try shows up as a false or null return.
        /// </summary>
        private IFarmOverviewServiceInterface farmOverviewServiceInterface;
        /// <summary>
        /// This starts as a new object, so LastResult is non-null before the first search; only
        /// getResults and the setter replace it.
        /// </summary>
        private FarmOverviewResult lastResult = new FarmOverviewResult();
        private FarmOverviewSearchParams lastSearchParams;

        public FarmOverviewResult LastResult
        {
            get { return lastResult; }
            set { lastResult = value; }
        }

        public FarmOverviewSearchParams LastSearchParams
        {
            get { return lastSearchParams; }
            set { lastSearchParams = value; }
        }

        /// <summary>
        /// This returns the registered service, not a freshly fetched one.
        /// </summary>
        public IFarmOverviewServiceInterface getFarmOverview()
        {
            return farmOverviewServiceInterface;
        }



        public IFarmOverviewServiceInterface getOverviewInstance()
        {
            // The cast goes through object, so it compiles whatever the connector's declared
            // return type is. If the returned object does not implement the interface, the
            // InvalidCastException is thrown here, outside the try, and reaches the caller.
            IFarmOverviewServiceInterface instance = (IFarmOverviewServiceInterface)(object)FarmAgentConnector.Instance.getOverviewDatabaseInstance();
            if (instance == null)
            {
                return null;
            }
            // A service that fails connectionCheck returns null just like a missing one, so
            // callers cannot tell the two apart. The result is not stored anywhere here.
            try
            {
                instance.connectionCheck();
                return instance;
            }
            catch (Exception)
            {
                return null;
            }
        }


        public void setFarmOverviewDatabase(IFarmOverviewServiceInterface instance)
        {
            this.farmOverviewServiceInterface = instance;
        }

        public FarmOverviewNavigation getFarmOverviewNavigation()
        {
            IFarmOverviewServiceInterface instance = this.getFarmOverview();
            FarmOverviewNavigation nav = instance.getOverviewNavigationTree();
            return nav;
        }

        public System.Collections.ArrayList getAlarms()
        {
            IFarmOverviewServiceInterface instance = this.getFarmOverview();
            ArrayList alarms = instance.getAlarms();
            return alarms;
        }

        public AlarmSettings getAlarmSettings()
        {
            IFarmOverviewServiceInterface instance = this.getFarmOverview();
            AlarmSettings settings = instance.getAlarmSettings();
            return settings;
        }
        /// <summary>
        /// This returns true only when both the connection check and the save complete without
        /// throwing.
        /// </summary>
        public bool setAlarmSettings(AlarmSettings alarmSettings)
        {
            bool ret = false;
            try
            {
                IFarmOverviewServiceInterface instance = this.getFarmOverview();
                instance.connectionCheck();
                instance.setAlarmSettings(alarmSettings);
                ret = true;
            }
            catch { }
            return ret;
        }

        /// <summary>
        /// The service's own boolean passes through, so false can mean a refusal by the service or
        /// a swallowed exception.
        /// </summary>
        public bool addGrouping(Grouping grouping)
        {
            bool ret = false;
            try
            {
                IFarmOverviewServiceInterface instance = this.getFarmOverview();
                instance.connectionCheck();
                ret = instance.addGrouping(grouping);
            }
            catch { }
            return ret;
        }

        public bool addGroupings(GroupingList groupingList)
        {
            bool ret = false;
            try
            {
                IFarmOverviewServiceInterface instance = this.getFarmOverview();
                instance.connectionCheck();
                ret = instance.addGroupings(groupingList);
            }
            catch { }
            return ret;
        }

        public GroupingList getGroupings()
        {
            IFarmOverviewServiceInterface instance = this.getFarmOverview();
            GroupingList list = instance.getGroupings();
            return list;
        }
        /// <summary>
        /// This returns the service's result, or false when an exception occurs.
        /// setExecuteClock below returns that result and lets exceptions through.
        /// </summary>
        public bool setExecutionTime(DateTime date)
        {
            bool ret = false;
            try
            {
                IFarmOverviewServiceInterface instance = this.getFarmOverview();
                instance.connectionCheck();
                ret = instance.setExecuteClock(date);
            }
            catch { }
            return ret;
        }

        /// <summary>
        /// The search takes the scale path when Scales has any entry, for example two scales, and
        /// the section group path when it is empty. The logging before the try reads
        /// searchParams.Groups, so a null searchParams throws to the caller instead of returning
        /// null.
        /// </summary>
        public FarmOverviewResult getResults(FarmOverviewSearchParams searchParams)
        {
            FarmOverviewResult result = null;
            Console.Out.WriteLine("Getting result");
            Console.Out.WriteLine(searchParams.From);
            Console.Out.WriteLine(searchParams.To);
            Console.Out.WriteLine("Groups");
            foreach (FarmOverviewNavigation.Group o in searchParams.Groups)
            {
                Console.Out.WriteLine(o.Id + " Auto: " + o.AutoId);
            }
            Console.Out.WriteLine("Groups end");

            IFarmOverviewServiceInterface instance = this.getFarmOverview();
             try
            {
                instance.connectionCheck();
                if (searchParams.Scales.Count > 0)
                {
                    result = instance.getScaleResults(searchParams);
                }
                else
                {
                    result = instance.getSectionGroupResults(searchParams);
                }
                // These assignments run only after connectionCheck and the fetch succeed, so a
                // search that throws there leaves the previous result and parameters in place.
                lastResult = result;
                lastSearchParams = searchParams;
                Console.Out.WriteLine("Result");
                foreach (ResultGroup o in result.FeedingGroups)
                {
                    Console.Out.WriteLine(o.Id + " " + o.Values.Count);
                }
            }
            catch (Exception ex)
            {
                Console.Out.WriteLine(ex);
                GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                result = null;
            }
            Console.Out.WriteLine("Result end");
            return result;
        }

        public ArrayList getEvents()
        {
            IFarmOverviewServiceInterface instance = this.getFarmOverview();

            return instance.getEvents();
        }

        public DateTime getExecuteClock()
        {
            IFarmOverviewServiceInterface instance = this.getFarmOverview();

            return instance.getExecuteClock();
        }

        /// <summary>
        /// Unlike setExecutionTime, this does not call connectionCheck first.
        /// </summary>
        public bool setExecuteClock(DateTime clock)
        {
            IFarmOverviewServiceInterface instance = this.getFarmOverview();

            return instance.setExecuteClock(clock);
        }

        /// <summary>
        /// This forwards straight to the service with no connection check, and any exception
        /// reaches the caller.
        /// </summary>
        public bool runRetrievalNow()
        {
            IFarmOverviewServiceInterface instance = this.getFarmOverview();

            return instance.runRetrievalNow();
        }
    }
}
