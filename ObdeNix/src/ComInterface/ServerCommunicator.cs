/*
 * Wraps a remoting proxy of IGuiServiceInterface and gives the GUI one object through which every
 * plant server call passes. connectPdb builds the proxy from a gtcp URL, checks it with a live
 * call and stores it in the server field. login then sends the credentials, keeps the returned
 * user and attaches a new GuiCallback so the server can push data back. Nearly every other public
 * method forwards its arguments to that stored proxy and returns the server's answer unchanged, so
 * connectPdb must succeed first. A few methods also reshape the result or update shared client
 * caches. The constructor hooks a process-wide channel event whose handler logs events and closes
 * the form tied to a host whose connection drops.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Lanrarex.Ixvario.UI.ComInterface;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using ComInterfaces;
using Lanrarex.Ixvario.UI.Util; 
using Pen = Lanrarex.Ixvario.PDBServer.BusinessEntities.Pen;


namespace Lanrarex.Ixvario.UI.ComInterface
{
    /// <summary>
    /// One instance holds one server connection at a time. A later connectPdb replaces the stored
    /// proxy, and a later login replaces the user and the callback.
    /// </summary>
    public class ServerCommunicator
    {
        /// <summary>
        /// Object to send to server to acknowledge receiving of package
        /// </summary>
        private GuiCallback callback;
        /// <summary>
        /// Assigned only in connectPdb. Every forwarding method dereferences it directly, so a call
        /// made before a successful connect throws NullReferenceException instead of returning a
        /// Result.
        /// </summary>
        private IGuiServiceInterface server;
        /// <summary>
        /// Null until login succeeds. It is then replaced by each later successful login and is
        /// never cleared in this class.
        /// </summary>
        private UserData user; //Currently logged in user (user class)
        /// <summary>
        /// A public static flag shared by all instances. It is not read or written in this class.
        /// </summary>
        public static bool logIsActive = false;

        /// <summary>
        /// Only the event hook happens here. server, user and callback stay null until connectPdb
        /// and login have run in that order.
        /// </summary>
        public ServerCommunicator ()
        {
            // The handler is attached to a static global event and never detached, so each
            // instance stays referenced and receives every event for the life of the process.
            // Creating several instances makes every event be handled once per instance.
            Belikov.GenuineChannels.DotNetRemotingLayer.GenuineGlobalEventProvider.GenuineChannelsGlobalEvent +=
                new Belikov.GenuineChannels.DotNetRemotingLayer.GenuineChannelsGlobalEventHandler(GenuineGlobalEventProvider_GenuineChannelsGlobalEvent);
        }

        public GuiCallback Callback
        {
            // Returns null before the first successful login. After that it returns the instance
            // most recently attached to the server.
            get { return callback; }
        }

        /// <summary>
        /// Recieves a startup package, containing all nessesary start up data.
        /// </summary>
        /// <returns>The startup package</returns>
        public ArrayList getStartupPackage (PLANT_TYPE type)
        {
            // The empty list is always overwritten when the server call returns, even by null. An
            // exception skips the return, so callers never receive this initial instance.
            ArrayList startupPackage = new ArrayList ();
            // The call runs inside an encrypting security session of the default context with a
            // five-minute lifetime. The session applies only to remote calls made inside this
            // using block.
            using (new Belikov.GenuineChannels.Security.SecurityContextKeeper (new Belikov.GenuineChannels.Security.SecuritySessionParameters (Belikov.GenuineChannels.Security.SecuritySessionServices.DefaultContext.Name, Belikov.GenuineChannels.Security.SecuritySessionAttributes.Encrypt, new TimeSpan (0, 5, 0))))
            {
                try
                {
                    // Needs the proxy stored by connectPdb. The remote call made here is the one
                    // the encrypted session applies to.
                    startupPackage = server.getStartupPackage (type);
                }
                catch (Exception e)
                {
                    // Logs the message and stack trace, then rethrows. The bare throw keeps the
                    // original stack trace. Most wrappers in this class repeat this
                    // log-and-rethrow shape.
                    GUI_Logger.Instance.logMessage ("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                    throw;
                }
            }
            // Returns the server's list as it is. Any element types or null are passed straight to
            // the caller.
            return startupPackage;
        }

        /// <summary>
        /// Connect to pdb server specified in the argument.
        /// </summary>
        /// <param name="address">Address to the server.</param>
        /// <returns>IGuiServiceInterface for the connection.</returns>
        private IGuiServiceInterface getPdb(string address)
        {
            // Adds no step of its own. It returns the checked proxy from connectToPDBServer, and a
            // failed check comes back as an exception rather than as null.
            IGuiServiceInterface retVal = connectToPDBServer(address);
            return retVal;
        }

        /// <summary>
        /// Returns true only when a proxy was obtained. Connection failures are thrown rather than
        /// reported as false.
        /// </summary>
        public bool connectPdb(string address)
        {
            
            // A connection failure is logged twice for one call: once inside connectToPDBServer
            // and once more by the catch below before it rethrows.
            try
            {
                // getPdb is called twice and so makes two connection checks. The stored proxy is
                // the second one, so the server is contacted twice per connect.
                IGuiServiceInterface currentPDBServer = getPdb(address);

                // The first proxy is used only for this test. The field is then filled from a
                // fresh getPdb call rather than from this local.
                if (currentPDBServer != null){
                    server = getPdb(address);
                    return true;                
                }                
                
            }
            catch (Exception e)
            {
                GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                throw;
            }
            // Reached only when getPdb returned null without throwing. The stored server is left
            // as it was before the call.
            return false;
        }

        /// <summary>
        /// Uses a separate proxy for the given location and leaves the connected server field
        /// unchanged. Returns null when no proxy was obtained or the server reports failure.
        /// </summary>
        public PDBSummary getPdbSummary(string location)
        {
            // This default object is returned only after a successful summary call has overwritten
            // it. Every failure path returns null or throws.
            PDBSummary pdbSummary = new PDBSummary();

            try
            {
                // The proxy stays local to this method. A summary can be read from another
                // location without disturbing the connection used by login and the forwarders.
                IGuiServiceInterface currentPDBServer = getPdb(location);

                if (currentPDBServer != null)
                {
                    // This is a second round trip after the connection check inside getPdb. Only
                    // the Succeed flag decides between the payload and null.
                    Result res = currentPDBServer.getPDBSummary();
                    if (res.Succeed)
                    {
                        // If the payload is not a PDBSummary, the cast throws
                        // InvalidCastException. The catch below logs and rethrows it.
                        pdbSummary = (PDBSummary)res.EntityObject;
                    }
                    else
                    {
                        return null;
                    }                    
                }
                else 
                { 
                    return null; 
                }

            }
            catch (Exception e)
            {
                GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                throw;
            }
            return pdbSummary;
        }

        /// <summary>
        /// Connects to the server using the supplied IP address.
        /// </summary>
        private IGuiServiceInterface connectToPDBServer(string address)
        {
            try
            {
                // The null start value is always replaced by the proxy on the next line, or the
                // method exits by exception.
                IGuiServiceInterface pdbServer = null;
                // Activator.GetObject only creates a proxy and does not contact the server. The
                // connectionCheck call that follows is the first real round trip, so an
                // unreachable address fails there and the exception is passed on to the caller.
                pdbServer = (IGuiServiceInterface)Activator.GetObject(typeof(IGuiServiceInterface), "gtcp://" + address + "/ClientTCP");
                // The return value of connectionCheck is ignored. Only whether the call throws
                // decides if the proxy is handed back.
                pdbServer.connectionCheck();

                // Only proxies that have answered one call are returned. getPdb and its callers
                // rely on this.
                return pdbServer;
            }
            catch (Exception e)
            {
                // This log entry comes in addition to the one each caller writes. For example, a
                // failing connectPdb leaves two entries for one network error.
                GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                throw;
            }
        }


        /// <summary>
        /// Must be called after connectPdb, since server is used without a check. On success the
        /// user is stored, and a new callback is created and attached so the server can push data.
        /// On failure null is returned and the previous callback stays in place.
        /// </summary>
        public UserData login(string username, string password, string businessEntitiesDLLVersion)
        {
           
            try
            {
                // The local clock is read once, so the value sent matches the moment the login
                // object was built.
                DateTime now = DateTime.Now;

                // This ClientLogin stays local and is not kept. manualOperationKeepAlive therefore
                // needs one supplied by its caller.
                ClientLogin clientLogin = new ClientLogin(username, password);
                // The login time is the client's local clock, not the server's.
                clientLogin.LoginTime = now;


                
                // businessEntitiesDLLVersion is passed through unchanged. Whether a mismatch fails
                // the login is decided by the server's Result and not here.
                Result res = server.login(clientLogin, businessEntitiesDLLVersion);
                if (res.Succeed)
                {
                    // The user is stored before the callback is attached. If attach throws, User
                    // already returns the new user although the exception is rethrown.
                    user = (UserData)res.EntityObject;


                    // A fresh callback is made for each successful login. Any earlier instance is
                    // replaced in the field without further calls on it here.
                    callback = new GuiCallback();
                    // The cast to ComInterfaces.IGuiCallback fixes the interface type the server
                    // receives. The callback is registered on the same proxy used for the login.
                    server.attach((ComInterfaces.IGuiCallback)callback);                                        
                    return user;
                }
            }
            catch (Exception e)
            {
                GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                throw;
            }
            // Returned only when the server reports Succeed as false. Exceptions never reach this
            // line because they are rethrown.
            return null;
        }

        /// <summary>
        /// Detach the user from the server
        /// </summary>
        public void detach()
        {
            // Needs a prior successful connect, because server is used without a null check.
            server.detach();
        }

        /// <summary>
        /// Forwards one entity type. Errors are logged and rethrown like the ArrayList overload
        /// below.
        /// </summary>
        public void subscripeToEntity(EntityType entity)
        {
            try
            {
                server.subscribeEntity(entity);
            }
            catch (Exception e)
            {
                GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                throw;
            }
        }
        /// <summary>
        /// Mirror of subscripeToEntity for a single entity type, with the same log-and-rethrow
        /// handling.
        /// </summary>
        public void unSubscripeToEntity(EntityType entity)
        {
            try
            {
                server.unSubscribeEntity(entity);
            }
            catch (Exception e)
            {
                GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                throw;
            }
        }
        /// <summary>
        /// This overload sends the whole list in one server call rather than one call per element.
        /// </summary>
        public void subscribeEntity(ArrayList entity)
        {
            try
            {
                server.subscribeEntity(entity);
            }
            catch (Exception e)
            {
                GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                throw;
            }
        }

        /// <summary>
        /// This overload removes a whole list in one call and mirrors subscribeEntity.
        /// </summary>
        public void unSubscribeEntity(ArrayList entity)
        {
            try
            {
                server.unSubscribeEntity(entity);
            }
            catch (Exception e)
            {
                GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                throw;
            }
        }

        /// <summary>
        /// Takes no arguments and returns nothing, so success is known only by the absence of an
        /// exception.
        /// </summary>
        public void sendServerSession()
        {
            try
            {
                server.sendServerSession();
            }
            catch (Exception e)
            {
                GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                throw;
            }
        }

        /// <summary>
        /// Forwards all six values unchanged and has no catch. A remote failure reaches the caller
        /// without a log entry.
        /// </summary>
        public Result gompertz(double dStartWeight, double dEndWeight, double dDailyWeightIncrease, int nDaysBetweenPoints, int nBaseCurveId, int nResultCurveId)
        {            
            return server.gompertz(dStartWeight, dEndWeight, dDailyWeightIncrease, nDaysBetweenPoints, nBaseCurveId, nResultCurveId);
        }

        /// <summary>
        /// Only CREATED and UPDATED are sent for user data, and only UPDATED for every other type.
        /// Any other combination returns an empty Result.
        /// </summary>
        public Result sendChangedEntity(EntityType entityType, Object entity, Status changeType)
        {

            // The default result for any entity type or change type that no branch sends. For
            // example, SCALE with CREATED returns this untouched Result.
            Result result = new Result();
            try
            {
                // Each case checks changeType itself. Entity types without a case, such as
                // SCALE_DEFINITION, fall through to the empty Result.
                switch (entityType)
                {
                    case EntityType.USER_DATA:

                        // The CREATED and UPDATED checks are separate ifs. Since changeType holds
                        // one value, at most one of the two server calls runs.
                        if (changeType == Status.CREATED)
                        {
                            Console.WriteLine("insert userData");
                            result = server.insertUserData((UserData)entity);
                        }

                            if (changeType == Status.UPDATED)
                            {

                                result = server.updateUserData((UserData)entity);
                            }

                        break;
                    // Only UPDATED is sent. A failed update is reported on the console, but the
                    // failed Result is still returned to the caller.
                    case EntityType.PLANT_DEFINITION:
                        if (changeType == Status.UPDATED)
                        {
                            result = server.updatePlantDefinition((PlantDefinition)entity);
                            if (!result.Succeed)
                                Console.WriteLine("fejl");
                        }

                        break;


                    case EntityType.PLANT_DEFINITION_SETTING:
                        if (changeType == Status.UPDATED)
                        {
                            // Unlike the other branches, a failure here is logged but not thrown,
                            // and null is returned in place of a Result.
                            result = null;
                            // This inner catch absorbs the exception, so the outer catch never
                            // sees a failure from this call.
                            try
                            {result = server.updatePlantDefinitionSetting((PlantDefinitionSetting)entity);}
                            catch (Exception e)
                            {
                                GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace + "");
                            }
                        
                           
                        
                            // Returning here skips the method's final return. The caller gets the
                            // server's Result, or null if the call threw.
                            return result;
                        }
                            // Reached only when changeType is not UPDATED.
                            break;

                    // From here on every case follows the same shape: UPDATED only, one console
                    // trace, then one typed update call whose Result is kept.
                    case EntityType.SCALE:


                        if (changeType == Status.UPDATED)
                        {
                            Console.WriteLine("scale");
                            result = server.updateScale((Scale)entity);
                        }
                        break;

                    case EntityType.PIPE:


                        if (changeType == Status.UPDATED)
                        {
                            Console.WriteLine("pipe");
                            result = server.updatePipe((Pipe)entity);
                        }
                        break;

                    case EntityType.SILO:
                        if (changeType == Status.UPDATED)
                        {
                            Console.WriteLine("silo");
                            result = server.updateSilo((Silo)entity);
                        }
                        break;

                    case EntityType.COMPONENT_DEFINITION:
                        if (changeType == Status.UPDATED)
                        {
                            Console.WriteLine("component");
                            result = server.updateComponent((Component)entity);
                        }
                        break;

                    case EntityType.EQUIPMENTLIST_DEFINITION:
                        if (changeType == Status.UPDATED)
                        {
                            Console.WriteLine("EquipmentList");
                            result = server.updateEquipmentList((EquipmentList)entity);
                        }
                        break;

                    case EntityType.MIX_DEFINITION:
                        if (changeType == Status.UPDATED)
                        {
                            Console.WriteLine("mixes");
                            result = server.updateMixes((Mixes)entity);
                        }
                        break;

                    case EntityType.MIX_CONSISTOF_DEFINITION:
                        if (changeType == Status.UPDATED)
                        {

                            Console.WriteLine("MixesConsistOf");
                            result = server.updateMixesConsistOf((MixesConsistOf)entity);


                        }
                        break;

                    case EntityType.PROGRAM_PROCESS_DEFINITION:

                        if (changeType == Status.UPDATED)
                        {
                            Console.WriteLine("ProgramProcess");
                            result = server.updateProgramProcess((ProgramProcess)entity);
                        }

                        break;
                    case EntityType.PROGRAM_PROCESS_DEFINITION_PARAMETERS:

                        if (changeType == Status.UPDATED)
                        {
                            // PROGRAM_PROCESS_DEFINITION_PARAMETERS takes the same ProgramProcess
                            // object as PROGRAM_PROCESS_DEFINITION but goes to the parameters
                            // update.
                            Console.WriteLine("ProgramProcess (parameters)");
                            result = server.updateProgramProcessParameters((ProgramProcess)entity);
                        }

                        break;

                    case EntityType.PROGRAM_LINE_DEFINITION:
                        if (changeType == Status.UPDATED)
                        {
                            Console.WriteLine("ProgramLine");
                            result = server.updateProgramLine((ProgramLine)entity);
                        }
                        break;

                    case EntityType.CURVES_DEFINITION:
                        if (changeType == Status.UPDATED)
                        {

                            Console.WriteLine("Curve");
                            result = server.updateCurve((Curve)entity);
                        }
                        break;

                    case EntityType.CURVE_POINTS_DEFINITION:
                        if (changeType == Status.UPDATED)
                        {
                            Console.WriteLine("CurvePoint");
                            result = server.updateCurvePoint((CurvePoint)entity);
                        }
                        break;

                    case EntityType.REFERENCE:
                        if (changeType == Status.UPDATED)
                        {
                            Console.WriteLine("Reference");
                            result = server.updateReference((Reference)entity);
                        }
                        break;

                    case EntityType.BATCH:
                        if (changeType == Status.UPDATED)
                        {
                            Console.WriteLine("Batch");
                            // Reaches the same server method as updateComponentBatch, but through
                            // this path the console trace and the outer log-and-rethrow are added.
                            result = server.updateComponentBatch((Batch)entity);
                        }
                        break;

                    case EntityType.MP_OUTLET:
                        if (changeType == Status.UPDATED)
                        {
                            Console.WriteLine("mp_outlet");
                            // MP_OUTLET and DF_DELIVERY_PLANT send the entity wrapped in a new
                            // Result rather than cast to a typed argument.
                            result = server.updateMPOutlet(new Result(entity));
                        }
                        break;

                    case EntityType.DF_DELIVERY_PLANT:
                        if (changeType == Status.UPDATED)
                        {
                            Console.WriteLine("DF_DeliveryPlant");
                            result = server.updateDeliveryPlant(new Result(entity));
                        }
                        break;
                }
            }
            catch (Exception e)
            {
                // Catches failures from every branch except PLANT_DEFINITION_SETTING, which
                // handles its own.
                GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                throw;
            }

            return result;
        }

        /// <summary>
        /// Gets all entity definitions
        /// </summary>
        /// <param name="entityType"></param>
        /// <returns></returns>
        public Result sendSelectEntityDefinitions(EntityType entityType)
        {
            // Returned only for types without a case. For example, USER_DATA gets this empty
            // Result and no server call is made.
            Result result = new Result();
            try
            {
                // Each case returns at once. SILO here calls getAllSilosDefinitions, while the
                // same type in sendSelectEntity calls getAllSilos.
                switch (entityType)
                {
                    case EntityType.COMPONENT_DEFINITION:
                        result = server.getAllComponentsDefinitions();
                        return result;

                    case EntityType.MIX_DEFINITION:
                        result = server.getAllMixesDefinitions();
                        return result;

                    case EntityType.CURVES_DEFINITION:
                        result = server.getAllCurvesDefinitions();
                        return result;

                    case EntityType.SCALE_DEFINITION:
                        result = server.getAllScalesDefinitions();
                        return result;

                    case EntityType.SECTION_DEFINITION:
                        result = server.getAllSectionsDefinitions();
                        return result;

                    case EntityType.PROGRAM_PROCESS_DEFINITION:
                        result = server.getAllProgramProcessesDefinitions();
                        return result;

                    case EntityType.SILO:
                        result = server.getAllSilosDefinitions();
                        return result;
                }
            }
            catch (Exception e)
            {
                GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                throw;
            }

            return result;
        }

        /// <summary>
        /// Gets an entity by ID
        /// </summary>
        public Result sendSelectEntityById(EntityType entityType, Int32 id)
        {
            // The type name is written to the console before the switch, so unsupported types are
            // traced as well.
            Console.WriteLine("sendSelectEntityById: " + entityType.ToString());
            Result result = new Result();
            try
            {
                // The id is forwarded unchanged to the matching single-entity getter. Types
                // without a case return the empty Result with no server call.
                switch (entityType)
                {
                    case EntityType.COMPONENT_DEFINITION:
                        result = server.getComponent(id);
                        return result;

                    case EntityType.MIX_DEFINITION:
                        result = server.getMixes(id);
                        return result;

                    case EntityType.CURVES_DEFINITION:
                        result = server.getCurve(id);
                        return result;

                    case EntityType.SCALE_DEFINITION:
                        result = server.getScale(id);
                        return result;

                    case EntityType.SECTION_DEFINITION:
                        result = server.getSection(id);
                        return result;

                    case EntityType.PROGRAM_PROCESS_DEFINITION:
                        result = server.getProgramProcess(id);
                        return result;

                    case EntityType.SILO:
                        result = server.getSilo(id);
                        return result;
                }
            }
            catch (Exception e)
            {
                GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                throw;
            }

            return result;
        }

        public Result sendSelectEntity(EntityType entityType)
        {
            // The default for types with no case below. For example, FEEDINGVALVE_GROUP, if such a
            // member exists, would get an empty Result.
            Result result = new Result();
            try
            {
                switch (entityType)
                {
                    case EntityType.USER_DATA:
                        result = server.getAllUserData();
                        return result;

                    case EntityType.PLANT_DEFINITION_SETTING:
                        result = server.getPlantDefinitionSetting();
                        return result;


                    case EntityType.PLANT_DEFINITION:
                        result = server.getAllPlantDefinition();

                        return result;

                    // This entity type fetches all pens.
                    case EntityType.RELEASE_RAT_LOCK:
                        // Writes the calling thread's priority to the console before the pen
                        // fetch. This does not change the call.
                        Console.WriteLine("Priority: " + Thread.CurrentThread.Priority.ToString());
                        result = server.getAllPens();

                        return result;

                    case EntityType.SCALE:
                        result = server.getAllScales();

                        return result;

                    case EntityType.FEEDINGVALVE:
                        result = server.getAllFeedingValves();
                        return result;

                    case EntityType.SECTION:
                        result = server.getAllSections();

                        return result;

                    case EntityType.COMPONENT_DEFINITION:
                        result = server.getAllComponents();

                        return result;

                    case EntityType.PROGRAM_PROCESS_DEFINITION:
                        result = server.getAllProgramProcesses();

                        return result;

                    case EntityType.MIX_DEFINITION:
                        result = server.getAllMixes();

                        return result;

                    // PIPE maps to the primary pipes call, not to a call for all pipes.
                    case EntityType.PIPE:
                        result = server.getAllPrimaryPipes();

                        return result;

                    case EntityType.CURVES_DEFINITION:
                        result = server.getAllCurves();

                        return result;

                    case EntityType.SILO:
                        result = server.getAllSilos();

                        return result;

                    case EntityType.FARMLIST:
                        result = server.getAllFarmLists();

                        return result;

                    case EntityType.PROCESSCONTROLLER:
                        result = server.getAllProcessControllers();

                        return result;

                    case EntityType.CANBUS:
                        result = server.getAllCANBus();

                        return result;

                    case EntityType.IO_MODULES:
                        result = server.getAllIOModules();

                        return result;

                    case EntityType.BATCH:
                        result = server.getAllBatches();

                        return result;

                    case EntityType.LOG_ORDER:
                        result = server.getAllLogOrders();

                        return result;

                    case EntityType.LOG_PROCESS_PROGRAM:
                        result = server.getAllLogProgramProcesses();

                        return result;

                    case EntityType.REFERENCE:
                        result = server.getAllReferences();

                        return result;
                        
                }
            }
            catch (Exception e)
            {
                GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                throw;
            }

            // Reached only when no case matched, because every case returns directly.
            return result;
        }

        public UserData User
        {
            // Returns the user from the last successful login, or null before one.
            get { return user; }
        }

        public Result getUserData(Int32 userId)
        {
            // Plain forward without logging. A remote exception goes to the caller as it is.
            Result retVal = server.getUserData(userId);

            return retVal;
        }
        public Result getAllActiveProgramProcesses()
        {
            return server.getAllActiveProgramProcesses();
        }

        public Result insertUserData(UserData newUserData)
        {
            // Same server call as the USER_DATA CREATED branch of sendChangedEntity, but without
            // the console trace or log-and-rethrow.
            return server.insertUserData(newUserData);
        }

        public void setProgramClockTime(DateTime newProgramTime)
        {
            try
            {
                // Unlike getProgramClockTime, the setter logs failures before rethrowing.
                server.setProgramClockTime(newProgramTime);
            }
            catch (Exception e)
            {
                GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                throw;
            }
        }

        public DateTime getProgramClockTime()
        {
            // Returns the server's program clock, which is kept apart from the actual time read by
            // getActualTime.
            return server.getProgramClockTime();
        }

        public Result setActualTime(DateTime newSystemTime)
        {
            // The setter reports through a Result rather than by exception alone, unlike
            // setProgramClockTime.
            return server.setActualTime(newSystemTime);
        }

        public DateTime getActualTime()
        {
            return server.getActualTime();
        }

        public OperationMode getOperationMode()
        {
            return server.getOperationMode();
        }

        public void setOperationMode(OperationMode mode)
        {
            try
            {
                // The mode is sent unchanged. Failures are logged and rethrown.
                server.setOperationMode(mode);
            }
            catch (Exception e)
            {
                GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                throw;
            }
        }

        public Result getManualOperation(Int32 scaleNo)
        {
            Console.WriteLine("getManualOperation");
            Result retVal = new Result();
            // The new Result made just above is always overwritten by the server's answer.
            retVal = server.getManualOperation(scaleNo);

            return retVal;
        }

        public Result updateManualOperation(ManualOperation manualOperation, MANUAL_OPERATION_CHANGED changed)
        {
            // The changed flag is sent along with the object, so the server receives which part
            // was edited.
            return server.updateManualOperation(manualOperation, changed);
        }

        public Result getPlantDefinition(Int32 plantId)
        {
            // Plain forward by plant id. No cache is updated here.
            Result retVal = server.getPlantDefinition(plantId);

            return retVal;
        }

        /*
         *   Language section
         */

        public Hashtable getHashLanguages()
        {
            // Returns the server's table as a raw Hashtable with no Result wrapper.
            return server.getHashLanguages();
        }

        public ArrayList getLanguagesForChanging(string refLang, string editLang)
        {
            // The reference and edit language names are passed unchanged. The returned list is the
            // server's.
            return server.getLanguagesForChanging(refLang, editLang);
        }

        public Result createNewLanguageFile(String languageName)
        {
            // Forwards the new language name. The outcome comes only from the returned Result.
            return server.createNewLanguageFile(languageName);
        }

        public Result updateLanguage(ArrayList al, String editLanguage)
        {
            // This overload sends a list plus a language name. The LanguageObj overload further
            // down sends a single object.
            return server.updateLanguage(al, editLanguage);
        }

        /*
        * Scale section
        */

        public Result getScale(Int32 scaleId)
        {
            // Same server call as sendSelectEntityById with SCALE_DEFINITION, but without the
            // console trace or logging.
            return server.getScale(scaleId);
        }

        public Result updateScale(Scale newScale)
        {
            // Same server method as the SCALE branch of sendChangedEntity, reached here without
            // the change type check.
            return server.updateScale(newScale);
        }

        public Result updateFeedingValveReturnGroup(Result inResult)
        {
            // The argument is already a Result and is passed through unwrapped.
            return server.updateFeedingValveReturnGroup(inResult);
        }


        /*
         * ComponentAmounts...
         */

        #region ComponentAmounts...

        public Result viewAllScaleComponents(Int32 scaleId)
        {
            // Returns the server's view of all components for one scale id.
            return server.viewAllScaleComponents(scaleId);
        }

        #endregion ComponentAmounts...

        /*
         * Batches
         */
        #region Batches

        public Result updateComponentBatch(Batch newBatch)
        {
            // Direct route to the call that sendChangedEntity makes for BATCH with UPDATED.
            return server.updateComponentBatch(newBatch);
        }

        public Result insertComponentBatchOnStock(Batch newBatch, String description, Int32 opretAf)
        {
            // Description and opretAf are passed as they are, beside the batch.
            return server.insertComponentBatchOnStock(newBatch, description, opretAf);
        }

        public Result activateComponentBatchOnStock(Batch newBatch)
        {
            // res is built but not sent. The batch itself is passed to the server.
            Result res = new Result(newBatch);
            // Sends the typed batch. The wrapped copy built above plays no part in the call.
            return server.activateComponentBatchOnStock(newBatch);
        }

        /*
         * LogOrders
         */
        #region LogOrders

        public Result updateLogOrder(LogOrder newLogOrder)
        {
            // Forwards one log order. No cache in this class is touched.
            return server.updateLogOrder(newLogOrder);
        }

        #endregion LogOrders

        #endregion Batches
        /*
        * FeedingValveGroups & FeedingValves
        */
        #region FeedingValveGroups & FeedingValves

        public Result getFeedingValve(Int32 valveId)
        {
            // Plain forward by valve id.
            return server.getFeedingValve(valveId);
        }

        public Result getAllFeedingValves()
        {
            // Same call as the FEEDINGVALVE case of sendSelectEntity, without logging.
            return server.getAllFeedingValves();
        }

        public Result getFeedingValveGroups(Int32 groupId)
        {
            // Plain forward by group id.
            return server.getFeedingValveGroups(groupId);
        }

        public Result getPipeRange(Int32 fromPipeID, Int32 toPipeID)
        {
            // Both range ends are passed unchanged. Whether they are inclusive is decided by the
            // server.
            Result retVal = server.getPipeRange(fromPipeID, toPipeID);

            return retVal;
        }

        public Result getSiloRange(Int32 fromSiloID, Int32 toSiloID)
        {
            // Same shape as getPipeRange for silo ids.
            Result retVal = server.getSiloRange(fromSiloID, toSiloID);

            return retVal;
        }


        public Result getAllFeedingValveGroups()
        {
            // Returns every group in one Result.
            return server.getAllFeedingValveGroups();
        }

        public Result updateFeedingValveGroup(FeedingValveGroups newFeedingValveGroup)
        {
            // Forwards the edited group. The result reports success.
            return server.updateFeedingValveGroup(newFeedingValveGroup);
        }

        #endregion FeedingValveGroups & FeedingValves

        /*
        * Components
        */
        #region Components

        public Result getAllEquipmentLists(Int32 componentId)
        {
            // Lists equipment for one component id.
            return server.getAllEquipmentLists(componentId);
        }

        public Result getComponentRange(Int32 fromComponentID, Int32 toComponentID)
        {
            // Range of component ids passed unchanged.
            return server.getComponentRange(fromComponentID, toComponentID);
        }

        public Result updateHaveEquipmentCode(HaveEquipment haveEquipment)
        {
            // Forwards one HaveEquipment object.
            return server.updateHaveEquipmentCode(haveEquipment);
        }

        #endregion Components

        /*
        * Alarm
        */

        #region Alarm

        public Result operationReset()
        {
            // Takes no arguments. The reset scope is the server's.
            return server.operationReset();
        }

        public Result resetHardAlarm(HardAlarm alarm)
        {
            // Hard and soft alarms have separate reset calls, each taking its own alarm type.
            return server.resetHardAlarm(alarm);
        }

        public Result resetSoftAlarm(SoftAlarm alarm)
        {
            // The soft alarm counterpart of resetHardAlarm.
            return server.resetSoftAlarm(alarm);
        }

        #endregion Alarm

        /*
        * Section
        */
        #region Section

        public Result updateSection(Section newSection, bool withLog)
        {
            // withLog is forwarded unchanged beside the section.
            return server.updateSection(newSection, withLog);
        }

        public Result updateComponentPerSection(ComponentPerSection componentPerSection)
        {
            // Forwards one per-section component row.
            return server.updateComponentPerSection(componentPerSection);
        }

        /// <summary>
        /// Pen here resolves through the alias at the top to the business entity, not to
        /// System.Drawing.Pen.
        /// </summary>
        public Result updatePen(Pen newPen, bool withLog)
        {
            return server.updatePen(newPen, withLog);
        }

        public Result getComponentPerSection(Int32 sectionId)
        {
            // Reads the component rows for one section id.
            return server.getComponentPerSection(sectionId);
        }

        public Result getPenRange(Int32 fromPenID, Int32 toPenID)
        {
            // Same range shape as the pipe and silo range calls.
            Result retVal = server.getPenRange(fromPenID, toPenID);
            return retVal;
        }
        #endregion Section

        /*
        * Logical Physic IOs
        */
        #region Logical Physic IOs

        public Result updateSingleLogicPhysicIOs(ViewLogicPhysicIOs newViewLogicPhysicIOs)
        {
            // Sends one logic-to-physic IO view row.
            return server.updateSingleLogicPhysicIOs(newViewLogicPhysicIOs);
        }

        #endregion Logical Physic IOs 

        /*
        * Restore Section 
        */
        public String[] getAutoBackupFilesToRestore()
        {
            // Returns raw file name arrays, not a Result.
            return server.getAutoBackupFilesToRestore();
        }

        public String[] getManualBackupFilesToRestore()
        {
            // Manual backups are listed by a separate call from automatic ones.
            return server.getManualBackupFilesToRestore();
        }

        public Result backupDatabase(String backupLocation, String backupName, bool oneFilePerDataGroup, ArrayList datagroupsAL)
        {
            // The flag and the data group list decide on the server side how the backup is split.
            return server.backupDatabase(backupLocation, backupName, oneFilePerDataGroup, datagroupsAL);
        }

        public Result restoreDatabase(String restoreLocation)
        {
            // The location string is passed unchanged.
            return server.restoreDatabase(restoreLocation);
        }
        /*
         * Program Process 
         */
        #region Program Process

        public Result getProgramProcess(Int32 programProcessId)
        {
            // Same server call as sendSelectEntityById with PROGRAM_PROCESS_DEFINITION, without
            // logging.
            return server.getProgramProcess(programProcessId);
        }

        public void setpointChanged(Int32 newSetpoint)
        {
            try
            {
                // void call, so failure is known only through the logged and rethrown exception.
                server.setpointChanged(newSetpoint);
            }
            catch (Exception e)
            {
                GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                throw;
            }
        }

        public Int32 getSetpoint()
        {
            // The -1 is never returned on failure, because the exception is thrown again. The
            // returned value always comes from the server.
            Int32 setPoint = -1;

            try
            {
                // The server value is returned only if this call completes.
                setPoint = server.getSetpoint();
            }
            catch (Exception e)
            {
                GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                throw;
            }

            return setPoint;
        }

        #endregion Program Process

        /*
        * Log Events 
        */
        #region Log Events

        public Result getLogEvents(DateTime fromDate, DateTime toDate, Int32 interval)
        {
            // Assigned inside the using block, so the session is disposed before the value is
            // returned.
            Result retVal;

            // Same encrypted five-minute session as the startup package, used for the interval
            // query only. The two-argument overload below runs without it.
            using (new Belikov.GenuineChannels.Security.SecurityContextKeeper(new Belikov.GenuineChannels.Security.SecuritySessionParameters(Belikov.GenuineChannels.Security.SecuritySessionServices.DefaultContext.Name, Belikov.GenuineChannels.Security.SecuritySessionAttributes.Encrypt, new TimeSpan(0, 5, 0))))
            {

                // The interval is forwarded unchanged with the date range.
                retVal = server.getLogEvents(fromDate, toDate, interval);
            }

            return retVal;
        }

        public Result getAllLogEvents()
        {
            // No date filter. The server returns the full log set.
            Result retVal = server.getAllLogEvents();

            return retVal;
        }

        public Result getLogEvents(DateTime fromDate, DateTime toDate)
        {
            // Runs outside any security session, unlike the three-argument overload.
            Result retVal = server.getLogEvents(fromDate, toDate);
            return retVal;
        }
        #endregion Log Events 

        #region Calibrations
        public Result zeroBalancing(Int32 scaleId)
        {
            // Plain forward by scale id. The returned Result carries the outcome.
            return server.zeroBalancing(scaleId);
        }

        public Result zeroBalancingMill(Int32 scaleId)
        {
            // Mill variant without an explicit zero. The overload below passes a given zero value.
            return server.zeroBalancingMill(scaleId);
        }

        public Result zeroBalancingMill(Int32 scaleId, Int32 zeroValue)
        {
            // Sends the caller's zero value instead of letting the server take one.
            return server.zeroBalancingMill(scaleId, zeroValue);
        }

        public void pollMillAnalogIn(Int32 scaleId)
        {
            // void forward. Any reading comes back through other channels, not as a return value.
            server.pollMillAnalogIn(scaleId);
        }

		public Result ZeroBalancingSectionTemperature(Int32 sectionId, Int32 sectionTempAD)
		{
			// Passes the section id and its temperature AD value unchanged.
			return server.ZeroBalancingSectionTemperature(sectionId, sectionTempAD);
		}

		public Result ZeroBalancingScalePh(Int32 scaleId, Int32 scalePHAd)
		{
			// Passes the scale id and its pH AD value unchanged.
			return server.ZeroBalancingScalePh(scaleId, scalePHAd);
		}

        public Result maxTaring(Int32 scaleId, Int32 val)
        {
            // Takes an integer value, while the mill, pH and temperature variants take a Double.
            return server.maxTaring(scaleId, val);
        }

        public Result maxTaringMill(Int32 scaleId, Double val)
        {
            return server.maxTaringMill(scaleId, val);
        }

        public Result maxTaringScalePh(Int32 scaleId, Double val)
        {
            return server.maxTaringScalePh(scaleId, val);
        }

        public Result maxTaringSectionTemperature(Int32 sectionId, Double val)
        {
            return server.maxTaringSectionTemperature(sectionId, val);
        }

        public Result waterPulsePerLiter(Int32 sectionId, Int32 val)
        {
            // Section id comes first and the pulse value second.
            return server.waterPulsePerLiter(sectionId, val);
        }

        public void pollScalesPh(Int32 scaleId)
        {
            // void poll per scale, like pollMillAnalogIn.
            server.pollScalesPh(scaleId);
        }

        public void pollSectionsTemp(Int32 sectionId)
        {
            // void poll per section.
            server.pollSectionsTemp(sectionId);
        }

        public void pollSectionsWaterUsage(bool resetLevelShiftCounters, Int32 sectionId)
        {
            // The reset flag comes before the section id, the reverse of most calls here.
            server.pollSectionsWaterUsage(resetLevelShiftCounters, sectionId);
        }

        #endregion

        #region FarmList

        public Result farmList(Int32 farmId)
        {
            // Makes the same server call as getFarmList. For example, farmList(3) and
            // getFarmList(3) send identical requests.
            return server.getFarmList(farmId);
        }

        #endregion

        #region SystemSettings

        public Result getAllSystemSetting()
        {
            // Returns every system setting in one Result.
            return server.getAllSystemSetting();
        }

        public Result getSystemSetting(LIQUID_SYSTEM_SETTINGS id)
        {
            // The key is a LIQUID_SYSTEM_SETTINGS member, forwarded unchanged.
            return server.getSystemSetting(id);

        }

        public Result updateHardAlarmMode(int newValue)
        {
            // Sends the raw integer mode.
            return server.updateHardAlarmMode(newValue);
        }

        public Result updateSystemSetting(SystemSettings newSystemSetting)
        {
            // Forwards the whole settings object.
            return server.updateSystemSetting(newSystemSetting);
        }


        #endregion SystemSettings

        /// <summary>
        ///  FarmList
        /// </summary>

        #region Control Card


        public Result getFarmList(Int32 farmListId)
        {
            return server.getFarmList(farmListId);
        }

        public Result getAllFarmLists()
        {
            // Same call as the FARMLIST case of sendSelectEntity, without logging.
            return server.getAllFarmLists();
        }

        public Result updateFarmList(FarmList newFarmList)
        {
            // Forwards the edited farm list.
            return server.updateFarmList(newFarmList);

        }
        #endregion Control Card

        /// <summary>
        ///  SettingAccess
        /// </summary>
        #region SettingAccess
        public void reloadLanguageOnServer()
        {
            // void forward with no arguments.
            server.reloadLanguageOnServer();
        }
        #endregion SettingAccess

        /// <summary>
        ///  Manual Operation
        /// </summary>
        #region ManualOperation
        public void manualOperationKeepAlive(ClientLogin clientLogin)
        {
            // The caller must pass its own ClientLogin, since login does not keep the one it
            // sends.
            server.manualOperationKeepAlive(clientLogin);
        }
        #endregion ManualOperation

        #region DF_SectionSilo

        /// <summary>
        /// Several DF entities are sent wrapped in a Result rather than as typed arguments, and the
        /// server unwraps them.
        /// </summary>
        public Result updateSectionSilo(DF_SectionSilo df_SectionSilo)
        {
            return server.updateSectionSilo(new Result(df_SectionSilo));
        }

        #endregion
        #region DF_Feedhopper

        public Result updateFeedhopper(DF_Feedhopper df_Feedhopper)
        {
            // The wrapper wraps the hopper in a Result before sending it, as updateSectionSilo
            // does.
            return server.updateFeedHopper(new Result(df_Feedhopper));
        }

        #endregion
        #region DF_BackgroundParams

        public Result insertBackgroundRefillParams(BackgroundRefillParams backgroundRefillParams)
        {
            // Insert and delete wrap the params in a Result, while update below sends them typed.
            return server.insertBackgroundRefillParams(new Result(backgroundRefillParams));
        }

        public Result updateBackgroundRefillParams(BackgroundRefillParams backgroundRefillParams)
        {
            // The only call in this group that sends the params object unwrapped.
            return server.updateBackgroundRefillParams(backgroundRefillParams);

        }

        public Result deleteBackgroundRefillParams(BackgroundRefillParams backgroundRefillParams)
        {
            // Wrapped like the insert.
            return server.deleteBackgroundRefillParams(new Result(backgroundRefillParams));

        }
        #endregion DF_BackgroundParams

        #region DF_DeliveryPlant

        public Result updateDeliveryPlantOutlet(DF_DeliveryPlantOutlet df_DeliveryPlantOutlet)
        {
            // Wrapped in a Result like the other DF calls.
            return server.updateDeliveryPlantOutlet(new Result(df_DeliveryPlantOutlet));
        }

        #endregion

        #region ClimateCotnroller

        public Result getAnimalTableList(byte center)
        {
            // Takes only a center. The list-by-room getters below also take a room byte.
            return server.getAnimalTableList(center);
        }
        public Result getTemperatureCurveList(byte center, byte room)
        {
            // Center and room are bytes, so each is limited to 0 to 255.
            return server.getTemperatureCurveList(center, room);
        }
        public Result getHumidityCurveList(byte center, byte room)
        {
            return server.getHumidityCurveList(center, room);
        }
        public Result getMinimumVentList(byte center, byte room)
        {
            return server.getMinimumVentList(center, room);
        }
        public Result getSprinklingList(byte center, byte room)
        {
            return server.getSprinklingList(center, room);
        }
        public Result getCoolingList(byte center, byte room)
        {
            return server.getCoolingList(center, room);
        }
        /// <summary>
        /// The second argument is a room count, not a room number as in the other calls.
        /// </summary>
        public Result getPressureList(byte center, byte roomCount)
        {
            return server.getPressureList(center, roomCount);
        }
        public Result getExtraSystemList(byte center, byte room)
        {
            return server.getExtraSystemList(center, room);
        }

        /// <summary>
        /// this call also sets UI data for alarms
        /// to full conatiner V_RoomView objects
        /// </summary>
        /// <param name="center"></param>
        /// <returns></returns>
        public Result getRoomViewList(byte center)
        {
            // Besides returning the rooms, this rebuilds the shared alarm list from the alarms of
            // every room and then raises the alarms-refreshed notification.
            var res = server.getRoomViewList(center);

            // Both checks guard the cast. With a null result or a null payload, the shared alarm
            // list keeps its old content and no refresh is raised.
            if (res != null && res.EntityObject != null)
            {
                // Clear and refill run under a lock on the shared list, between BeginInit and
                // EndInit, so other readers holding the lock never see it half rebuilt. The
                // refresh callback is raised while the lock is still held.
                lock (EntityHolder.Instance.M_V_Alarms)
                {
                    // The cast sits inside the lock. A payload of another type throws before the
                    // list is cleared.
                    V_RoomViewList_Adv theRooms = (V_RoomViewList_Adv)res.EntityObject;
                    EntityHolder.Instance.M_V_Alarms.BeginInit();
                    EntityHolder.Instance.M_V_Alarms.Clear();
                    // Alarms are added room by room in list order. For example, rooms holding 2, 0
                    // and 3 alarms leave 5 entries, with the third room's alarms last.
                    foreach (V_RoomView roomview in theRooms)
                    {
                        foreach (V_Alarm alarm in roomview.AlarmList)
                        {
                            EntityHolder.Instance.M_V_Alarms.Add(alarm);
                        }
                    }
                    EntityHolder.Instance.M_V_Alarms.EndInit();

                    // Listeners run before the lock is released, so they see the completed list.
                    ClientObjectHolder.Instance.callAlarmsRefreshed();
                }
            }

            // The Result is returned unchanged whether or not the alarms were rebuilt.
            return res;
        }
        public Result getCenterSetup(byte center)
        {
            // Allocated on every call, but used only when the server returns a payload.
            var al = new ArrayList();
            var res = server.getCenterSetup(center);

            if (res != null && res.EntityObject != null)
            {
                // Wraps the single setup object in a one-element ArrayList, so callers always get
                // a list. A null or empty result is returned as it is.
                al.Add(res.EntityObject);           // to be compatible with GeneralEntityDataTable
                // The same Result object is changed in place, so its other fields come back as the
                // server set them.
                res.EntityObject = al;
            }
                
            return res;
        }
        public Result getIOList(byte center)
        {
            // Plain forward by center.
            return server.getIOList(center);
        }

        public Result getAlarmSettingsList(byte center)
        {
            // Plain forward by center.
            return server.getAlarmSettingsList(center);
        }
        public Result getSystemParametersList(byte center)
        {
            // Plain forward by center.
            return server.getSystemParametersList(center);
        }

        public Result getViewControlModeList(byte center)
        {
            // Plain forward by center.
            return server.getViewControlModeList(center);
        }

        /// <summary>
        /// Calls the server's climate list method with the same arguments.
        /// </summary>
        public Result getClimate2zoneList(byte center, byte room)
        {
            return server.getClimateList(center, room);
        }

        public Result getCombinationList(byte center, byte room)
        {
            // Center and room bytes forwarded unchanged.
            return server.getCombinationList(center, room);
        }
        public Result getLevelList(byte center, byte room)
        {
            // Center and room bytes forwarded unchanged.
            return server.getLevelList(center, room);
        }
        /// <summary>
        /// The returned list is matched to the cached room view list by position, not by id. Entry
        /// i takes the temperature sensors of room i, and entries past the end of the cache are
        /// left unchanged. Example: 5 services and 3 cached rooms means only services 0 to 2 get
        /// temperatures.
        /// </summary>
        public Result getServiceList(byte center)
        {
            var res = server.getServiceList(center);
            // Dereferences res without a null check, so a null result from the server throws here.
            // A null EntityObject just skips the temperature merge.
            var list = (System.Collections.ArrayList)res.EntityObject;

            // Without a list payload the Result is returned as received.
            if (list != null)
            {
                // This reads the cached room list kept in the shared holder, which this method
                // does not fill itself.
                var theRooms = EntityHolder.Instance.M_V_RoomViewList_Adv;

                if (theRooms != null)
                {
                    for (int i = 0; i < list.Count; i++)
                    {
                        // Every element must be a V_Service. Any other type throws
                        // InvalidCastException, which is not caught here.
                        var theRoom = (V_Service)list[i];

                        // The count is read from the holder, not from theRooms, for each element.
                        if (i < EntityHolder.Instance.M_V_RoomViewList_Adv.Count)
                        {
                            var v_roomView = EntityHolder.Instance.M_V_RoomViewList_Adv[i];
                            // Only the two temperature fields are copied. Other service fields
                            // keep the server's values.
                            theRoom.Temperature1 = v_roomView.TemperatureSensor1;
                            theRoom.Temperature2 = v_roomView.TemperatureSensor2;
                        }
                    }
                }
            }
            // The same Result is returned, with its service objects changed in place.
            return res;
        }

        public Result getHistoryHumidityList(byte center)
        {
            // Plain forward by center.
            return server.getHistoryHumidityList(center);
        }

        public Result getHistoryTemperatureList(byte center)
        {
            // Plain forward by center.
            return server.getHistoryTemperatureList(center);
        }

        public Result getHistoryAlarmEventList(byte center)
        {
            // Plain forward by center.
            return server.getHistoryAlarmEventList(center);
        }

        public Result getCenterVersion(byte center)
        {
            // Plain forward by center.
            return server.getCenterVersion(center);
        }

        public Result getAOList(byte center, byte room)
        {
            // Center and room forwarded unchanged.
            return server.getAOList(center, room);
        }

        public Result resetAlarm(byte center, byte room)
        {
            // Resets alarms for one center and room pair.
            return server.resetAlarm(center, room);
        }

        public Result setAnimalTable(ArrayList list, byte center)
        {
            // Takes a plain ArrayList and a center, with no room.
            return server.setAnimalTable(list, center);
        }
        public Result setTemperatureCurve(V_TemperatureCurveList_Adv list, byte center, byte room)
        {
            return server.setTemperatureCurve(list, center, room);
        }
        public Result setHumidityCurve(V_HumidityCurveList_Adv list, byte center, byte room)
        {
            return server.setHumidityCurve(list, center, room);
        }
        public Result setMiniumVent(V_MinimumVentList_Adv list, byte center, byte room)
        {
            // Forwards to the server method of the same name.
            return server.setMiniumVent(list, center, room);
        }
        public Result setSprinkling(V_SprinklingList_Adv list, byte center, byte room)
        {
            return server.setSprinkling(list, center, room);
        }
        public Result setCooling(V_CoolingList_Adv list, byte center, byte room)
        {
            return server.setCooling(list, center, room);
        }
        public Result setPressureList(V_PressureList_Adv list, byte center)
        {
            // No room argument, matching getPressureList.
            return server.setPressureList(list, center);
        }
        public Result setClimateList(V_ClimateList_Adv list, byte center)
        {
            // Forwards to server.setClimate, not to a method named setClimateList.
            return server.setClimate(list, center);
        }
        public Result setExtraSystem(V_ExtraSystemList_Adv list, byte center, byte room)
        {
            return server.setExtraSystem(list, center, room);
        }
        public Result setCenterSetup(V_CenterSetup v_CenterSetup, byte center)
        {
            // Sends one setup object, not a list.
            return server.setCenterSetup(v_CenterSetup, center);
        }
        public Result setIO(V_IOList_Adv list, byte center)
        {
            return server.setIO(list, center);
        }
        public Result setAlarmSettings(ArrayList list, byte center)
        {
            // Sent as a plain ArrayList, like setSystemParameters.
            return server.setAlarmSettings(list, center);
        }

        public Result setSystemParameters(ArrayList list, byte center)
        {
            return server.setSystemParameters(list, center);
        }
        public Result setCombination(V_CombinationList_Adv list, byte center, byte room)
        {
            return server.setCombination(list, center, room);
        }
        public Result setLevel(V_LevelList_Adv list, byte center, byte room)
        {
            return server.setLevel(list, center, room);
        }
        public Result setViewControlMode(V_ViewControlModeList_Adv list, byte center, byte exhaust)
        {
            // The third byte is exhaust, not room.
            return server.setViewControlMode(list, center, exhaust);
        }
        public Result setAOList(V_AOList_Adv list, byte center, byte room)
        {
            // Forwards to server.setAO.
            return server.setAO(list, center, room);
        }
        #endregion
        #region RemoteScale

        public Result getAllRemoteScales()
        {
            // Returns all remote scales in one Result.
            return server.getAllRemoteScales();
        }

        public Result updateRemoteScale(RemoteScale newRemoteScale)
        {

            // Forwards one edited remote scale.
            return server.updateRemoteScale(newRemoteScale);
        }

        #endregion

        #region LanrarexSys

        public Result getLanrarexSys()
        {
            // Returns the single system record from the server.
            return server.getLanrarexSys();
        }

        public Result updateLanrarexSys(LanrarexSys newLanrarexSys)
        {
            // Forwards the edited system record.
            return server.updateLanrarexSys(newLanrarexSys);
        }

        #endregion LanrarexSys

        #region Get server version info
        public String getServerVersionInfo()
        {
            try
            {
                // The cast needs the payload to be a string. A null payload yields null, because
                // casting null to string does not throw.
                return ((string)server.getServerVersionInfo().EntityObject);
            }
            catch (Exception)
            {
                // Any failure, including a null result or a non-string payload, becomes "??"
                // instead of an exception, unlike most calls in this class.
                return "??";
            }
        }
        #endregion Get server version info

        #region SMS

        public Result getAllSMSGateWays()
        {
            // Plain forward with no arguments.
            return server.getAllSMSGateWays();
        }

        public Result updateSMSGateWay(SMSGateWay newSMSGateWay)
        {
            // Forwards one gateway object.
            return server.updateSMSGateWay(newSMSGateWay);
        }

        #endregion SMS

        #region ThrottleValveTablePoint

        public Result getAllThrottleValveTablePoint()
        {
            // Plain forward with no arguments.
            return server.getAllThrottleValveTablePoint();
        }

        public Result updateThrottleValveTablePoint(ThrottleValveTablePoint newThrottleValveTablePoint)
        {
            // Forwards one table point.
            return server.updateThrottleValveTablePoint(newThrottleValveTablePoint);
        }

        #endregion ThrottleValveTablePoint

        #region DualPipe
        public Result getDualPipeSettings()
        {
            // Plain forward with no arguments.
            return server.getDualPipeSettings();
        }
        public Result updateDualPipeSettings(Result inResult)
        {
            // The argument is already a Result and is sent as it is.
            return server.updateDualPipeSettings(inResult);
        }
        #endregion

        #region ProcessController

        public Result getProcessController(Int32 processControllerIp)
        {
            // The parameter holds the controller's IP as an Int32 and is forwarded unchanged.
            return server.getProcessController(processControllerIp);
        }

        public Result getAllProcessControllers()
        {
            // Same call as the PROCESSCONTROLLER case of sendSelectEntity, without logging.
            return server.getAllProcessControllers();
        }
        #endregion ProcessController

        #region TaskScheduler

        public Result getTaskScheduler()
        {
            // Plain forward with no arguments.
            return server.getTaskScheduler();
        }
        public Result updateTaskScheduler(Result inResult)
        {
            // Sent as the Result received from the caller.
            return server.updateTaskScheduler(inResult);
        }

        #endregion TaskScheduler


        #region Future kosumptions measurements...
        public ExpectedConsumptionOfCompList_Adv getExpectedConsumptionOfComp()
        {
            // Returns the typed list directly with no Result wrapper, as the other three
            // expectation getters do.
            return (server.getExpectedConsumptionOfComp());
        }

        public ExpectedConsumptionOfMixList_Adv getExpectedConsumptionOfMix()
        {
            return (server.getExpectedConsumptionOfMix());
        }

        public ExpectedCriticalStockOfCompList_Adv getExpectedCriticalStockOfComp()
        {
            return (server.getExpectedCriticalStockOfComp());
        }

        public ExpectedCriticalStockOfMixList_Adv getExpectedCriticalStockOfMix()
        {
            return (server.getExpectedCriticalStockOfMix());
        }
        #endregion

        #region Mineral Silo

        public Result updateMixsilo(Result inResult)
        {
            // The Result argument is forwarded unwrapped.
            return server.updateMixsilo(inResult);
        }

        public Result getMixsilo(Int32 mixsiloId)
        {
            // Plain forward by id.
            return (server.getMixsilo(mixsiloId));
        }

        public Result getALLMixsilo()
        {
            // Plain forward with no arguments.
            return (server.getALLMixsilo());
        }

        public Result getAllMineralSilos()
        {
            // Plain forward with no arguments.
            return (server.getAllMineralSilos());
        }

        #endregion

        #region Database

        public ArrayList getDatabaseTableNames()
        {
            // Returns a raw list of names, not a Result.
            return server.getDatabaseTableNames();
        }

        #endregion

        #region Sow
        public Result insertSow(Pen pen, string sowId)
        {
            // Sends the pen together with the sow id string.
            return server.insertSow(pen, sowId);
        }

        public Result updateSow(Sow newSow)
        {
            // Update and delete both take a Sow object.
            return server.updateSow(newSow);
        }

        public Result deleteSow(Sow newSow)
        {
            return server.deleteSow(newSow);
        }
        #endregion Sow

        #region Backup / Restore Databases

        public Result getActuaelExecutionTime()
        {
            // Plain forward with no arguments.
            return server.getActuaelExecutionTime();
        }

        public String[] getBackupDirectorys(String path)
        {
            // Returns a raw array for the given path.
            return server.getBackupDirectorys(path);
        }

        public DictionaryEntry getBackupDirectoryAndFiles(String path)
        {
            // The two overloads differ only by the search pattern, which this one does not send.
            return server.getBackupDirectoryAndFiles(path);
        }

        public DictionaryEntry getBackupDirectoryAndFiles(String path, String filesSearchPattern)
        {
            // The pattern is passed unchanged and applied on the server side.
            return server.getBackupDirectoryAndFiles(path, filesSearchPattern);
        }

        #endregion

        #region Scale and Pipes

        public Result getContentOfScalesAndPipes()
        {
            // Plain forward with no arguments.
            return server.getContentOfScalesAndPipes();
        }

        public Result getDFContentOfScale(SCALE_CONTAINER container)
        {
            // The container value picks the scale.
            return server.getDFContentOfScale(container);
        }
        #endregion

        #region LogOrder
        public Result getAllLogorderContentBatches()
        {
            // Plain forward with no arguments.
            return server.getAllLogorderContentBatches();
        }
        #endregion LogOrder

        #region LogicalDrive  
        public String[] getLogicalDrives()
        {
            // The names come from the server call, not from this machine's Environment.
            return server.getLogicalDrives();
        }
        #endregion  LogicalDrives 

        public ProgramProcess getActiveProgramProcess()
        {
            // Returns a ProgramProcess directly, unlike getProgramProcess, which returns a Result.
            return server.getActiveProgramProcess();
        }

        public Result viewIOModulesLogicPhysicIOs()
        {
            // Plain forward with no arguments.
            return server.viewIOModulesLogicPhysicIOs();
        }

        #region ScaleSettings

        public Result getScaleSettings(int scaleId)
        {
            // Plain forward by scale id.
            return server.getScaleSettings(scaleId);
        }


        public Result getAllScaleSettingsHT()
        {
            // Returns every scale's settings in one Result.
            return server.getAllScaleSettingsHT();
        }

        public Result updateScaleSettings(Result result)
        {
            // The Result argument is forwarded unwrapped.
            return server.updateScaleSettings(result);
        }

        #endregion

        public Result createHardwiredAllocationForPhysicIO(ViewLogicPhysicIOs newViewLogicPhysicIOs)
        {
            // Forwards one logic-to-physic IO view row.
            return server.createHardwiredAllocationForPhysicIO(newViewLogicPhysicIOs);
        }
		public Result updateLanguage(LanguageObj languageObj)
		{
			// The single-object overload of updateLanguage.
			return server.updateLanguage(languageObj);
		}


        /// <summary>
        /// Handles global Genuine Channels events for every channel in the process, not only this
        /// communicator's server. It may run on a channel thread rather than the UI thread, so the
        /// form-closing calls below go through GuiDelegates.
        /// </summary>
        void GenuineGlobalEventProvider_GenuineChannelsGlobalEvent(object sender, Belikov.GenuineChannels.DotNetRemotingLayer.GenuineEventArgs e)
        {

            // This handler only logs the event, except that GeneralConnectionEstablished and
            // HostResourcesReleased go to the console only, not to the GUI log. Event types not
            // listed here fall through to the generic console line below.
            switch (e.EventType)
            {

                // Each listed case writes the type name to the GUI log and to the console. The
                // generic line after the switch prints it again, so for example
                // GeneralConnectionClosed appears twice on the console.
                case Belikov.GenuineChannels.DotNetRemotingLayer.GenuineEventType.BroadcastUnknownCourtReceived:
                    Util.GUI_Logger.Instance.logMessage(e.EventType.ToString());
                    Console.WriteLine(e.EventType.ToString());
                    break;
                case Belikov.GenuineChannels.DotNetRemotingLayer.GenuineEventType.GeneralConnectionClosed:
                    Util.GUI_Logger.Instance.logMessage(e.EventType.ToString());
                    Console.WriteLine(e.EventType.ToString());
                    break;
                case Belikov.GenuineChannels.DotNetRemotingLayer.GenuineEventType.GeneralConnectionEstablished:
                    Console.WriteLine(e.EventType.ToString());
                    break;
                case Belikov.GenuineChannels.DotNetRemotingLayer.GenuineEventType.GeneralConnectionIndeterminate:
                    Util.GUI_Logger.Instance.logMessage(e.EventType.ToString());
                    Console.WriteLine(e.EventType.ToString());
                    break;
                case Belikov.GenuineChannels.DotNetRemotingLayer.GenuineEventType.GeneralConnectionReestablishing:
                    Util.GUI_Logger.Instance.logMessage(e.EventType.ToString());
                    Console.WriteLine(e.EventType.ToString());
                    break;
                case Belikov.GenuineChannels.DotNetRemotingLayer.GenuineEventType.GeneralListenerFailure:
                    Util.GUI_Logger.Instance.logMessage(e.EventType.ToString());
                    Console.WriteLine(e.EventType.ToString());
                    break;
                case Belikov.GenuineChannels.DotNetRemotingLayer.GenuineEventType.GeneralListenerShutDown:
                    Util.GUI_Logger.Instance.logMessage(e.EventType.ToString());
                    Console.WriteLine(e.EventType.ToString());
                    break;
                case Belikov.GenuineChannels.DotNetRemotingLayer.GenuineEventType.GeneralListenerStarted:
                    Util.GUI_Logger.Instance.logMessage(e.EventType.ToString());
                    Console.WriteLine(e.EventType.ToString());
                    break;
                case Belikov.GenuineChannels.DotNetRemotingLayer.GenuineEventType.GeneralServerRestartDetected:
                    Util.GUI_Logger.Instance.logMessage(e.EventType.ToString());
                    Console.WriteLine(e.EventType.ToString());
                    break;
                case Belikov.GenuineChannels.DotNetRemotingLayer.GenuineEventType.GHttpConnectionAccepted:
                    Util.GUI_Logger.Instance.logMessage(e.EventType.ToString());
                    Console.WriteLine(e.EventType.ToString());
                    break;
                case Belikov.GenuineChannels.DotNetRemotingLayer.GenuineEventType.GTcpConnectionAccepted:
                    Util.GUI_Logger.Instance.logMessage(e.EventType.ToString());
                    Console.WriteLine(e.EventType.ToString());
                    break;
                case Belikov.GenuineChannels.DotNetRemotingLayer.GenuineEventType.GUdpSocketException:
                    Util.GUI_Logger.Instance.logMessage(e.EventType.ToString());
                    Console.WriteLine(e.EventType.ToString());
                    break;
                case Belikov.GenuineChannels.DotNetRemotingLayer.GenuineEventType.HostResourcesReleased:
                    Console.WriteLine(e.EventType.ToString());
                    break;
                case Belikov.GenuineChannels.DotNetRemotingLayer.GenuineEventType.SecuritySessionFailed:
                    Util.GUI_Logger.Instance.logMessage(e.EventType.ToString());
                    Console.WriteLine(e.EventType.ToString());
                    break;
                case Belikov.GenuineChannels.DotNetRemotingLayer.GenuineEventType.SecuritySessionWasNotFound:
                    Util.GUI_Logger.Instance.logMessage(e.EventType.ToString());
                    Console.WriteLine(e.EventType.ToString());
                    break;
                case Belikov.GenuineChannels.DotNetRemotingLayer.GenuineEventType.UnknownServerService:
                    Util.GUI_Logger.Instance.logMessage(e.EventType.ToString());
                    Console.WriteLine(e.EventType.ToString());
                    break;
            }

            // Every event reaches this line, including types the switch above does not list.
            // HostInformation and SourceException may be null here, so each falls back to
            // "<null>".
            Console.WriteLine(
                "Global event: {0}, Url: {1}, Exception: {2}.",
                e.EventType,
                e.HostInformation == null ? "<null>" : e.HostInformation.ToString(),
                e.SourceException == null ? "<null>" : e.SourceException.Message);
            
            // Only connection-accept events carry this parameter, so the endpoint is printed only
            // for those and the object is not cancelled here.
            if (e.AdditionalInfo is Belikov.GenuineChannels.Connection.ConnectionAcceptedCancellableEventParameter)
            {
                // The cast matches the is test above, so it cannot fail.
                Belikov.GenuineChannels.Connection.ConnectionAcceptedCancellableEventParameter eparam =
                    (Belikov.GenuineChannels.Connection.ConnectionAcceptedCancellableEventParameter)e.AdditionalInfo;

                // The tab inside the format string is printed as it stands.
                Console.WriteLine(
                    "The connection is being accepted. Remote network\tentry: {0}.", 
                    eparam.IPEndPoint.ToString());
            }

            // A reestablishing connection is treated like a closed one, so the form tied to that
            // host is closed at once rather than after reconnection fails. HostInformation is
            // dereferenced without a null check, although the console line above allows it to be
            // null.
            if (e.EventType == Belikov.GenuineChannels.DotNetRemotingLayer.GenuineEventType.GeneralConnectionReestablishing)
            {
                if (e.HostInformation.Url.IndexOf(ClientObjectHolder.Instance.currentServerIP) > 0)
                {
                    Console.WriteLine(e.HostInformation.Url);
                    // Goes through GuiDelegates rather than touching forms, because this handler
                    // may run off the UI thread.
                    GuiDelegates.Instance.callCloseStartForm();
                }
                else if (e.HostInformation.Url.IndexOf(ClientObjectHolder.Instance.currentFarmDbIP) > 0)
                {
                    Console.WriteLine(e.HostInformation.Url);
                    GuiDelegates.Instance.callCloseFdbForm();
                }
            }

            // Same routing as for reestablishing: a closed connection to the plant server closes
            // the start form, and a closed connection to the farm database closes the Fdb form.
            if (e.EventType == Belikov.GenuineChannels.DotNetRemotingLayer.GenuineEventType.GeneralConnectionClosed)
            {
                // Same index rule as the reestablishing check: the address must occur after
                // position 0.
                if (e.HostInformation.Url.IndexOf(ClientObjectHolder.Instance.currentServerIP) > 0)
                {
                    Console.WriteLine(e.HostInformation.Url);
                    GuiDelegates.Instance.callCloseStartForm();
                }
                else if (e.HostInformation.Url.IndexOf(ClientObjectHolder.Instance.currentFarmDbIP) > 0)
                {
                    Console.WriteLine(e.HostInformation.Url);
                    GuiDelegates.Instance.callCloseFdbForm();
                }
            }
        }


        public Result getAllLogOrders() {
            // Same server call as the LOG_ORDER case of sendSelectEntity, without logging.
            return (server.getAllLogOrders());
        }
        public Result shortenPowerline(int deliveryplantId, int deliveryplantLevelId, int discsRemovedFromPowerline)
        {
            // The three integers are forwarded unchanged in the same order.
            return (server.shortenPowerline(deliveryplantId, deliveryplantLevelId, discsRemovedFromPowerline));

        }

    }
}
