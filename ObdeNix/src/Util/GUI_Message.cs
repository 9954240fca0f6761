/*
 * A lazily created singleton that holds program line type strings, a settings split buffer, two
 * queues and a list for grid cells. The first read of Instance builds the object under a lock. Its
 * constructor subscribes to the user language event, and then setupProgramProcessSpecial runs on
 * the new instance before any caller receives it.
 */
using System.Collections;
using ComInterfaces;
using FarmOverviewInterfaces;

namespace Lanrarex.Ixvario.UI.Util {
    public partial class GUI_Message {
            /// <summary>
            /// Captures the ClientObjectHolder singleton once, when this object is constructed.
            /// </summary>
            private ClientObjectHolder coh = ClientObjectHolder.Instance;
            /// <summary>
            /// Fixed at 500 slots, so only indexes 0 to 499 are valid.
            /// </summary>
            private string[] splitSettings = new string[500];
            /// <summary>
            /// Non-generic queue, so items go in and come out as object and need casts.
            /// </summary>
            private Queue queue = new Queue();
            /// <summary>
            /// A separate Queue instance from queue, starting empty.
            /// </summary>
            private Queue queueClone = new Queue();
            public ArrayList programLineTypesForGridCell = new ArrayList();
            /// <summary>
            /// These CONST_ names are public mutable instance fields, not const, and each starts as
            /// an empty string until something assigns it.
            /// </summary>
            public string CONST_PROGRAM_LINE_DEFAULT = "";
            public string CONST_PROGRAM_LINE_ACTIVATIONSTARTSTOP = "";
            public string CONST_PROGRAM_LINE_CHECK_DISTRIBUTION = "";
            public string CONST_PROGRAM_LINE_COMPONENT_INTAKE = "";
            public string CONST_PROGRAM_LINE_FEED_DISTRIBUTION = "";
            public string CONST_PROGRAM_LINE_GOTOANDDO = "";
            public string CONST_PROGRAM_LINE_MIX_INTAKE = "";
            public string CONST_PROGRAM_LINE_MIXING = "";
            public string CONST_PROGRAM_LINE_RESET_STARTTIME = "";
            public string CONST_PROGRAM_LINE_DATABASE_BACKUP_RESTORE = "";
            public string CONST_PROGRAM_LINE_CLEAR_ORDER_QUEUE = "";
            public string CONST_PROGRAM_LINE_PAUSE = "";
            public string CONST_PROGRAM_LINE_RECIRCULATION = "";
            public string CONST_PROGRAM_LINE_RETURN = "";
            public string CONST_PROGRAM_LINE_SETVALVESTATUS = "";
            public string CONST_PROGRAM_LINE_STRATEGY = "";
            public string CONST_PROGRAM_LINE_SYNCHRONIZATION = "";
            public string CONST_PROGRAM_LINE_TANK_EMPTYING = "";
            public string CONST_PROGRAM_LINE_TRANSFER_MIX = "";
            public string CONST_PROGRAM_LINE_WATER_DOSAGE = "";
            public string CONST_PROGRAM_LINE_MIDNIGHT_CALCULATION = "";
            public string CONST_PROGRAM_LINE_DATABASE_CLEANER = "";
            public string CONST_PROGRAM_LINE_LIQUID_MINERAL_INTAKE = "";
            public string CONST_PROGRAM_LINE_CHANGE_BATCH_ON_PIPE = "";
            public string CONST_PROGRAM_LINE_ORDER_MIXTURE = "";
            public string CONST_PROGRAM_LINE_INTAKE_FROM_BUFFER_TANK = "";
            public string CONST_PROGRAM_LINE_CHECKORDERQUEUE = "";
            public string CONST_PROGRAM_LINE_MP_CHECKMIXSILOSENSORS = "";
            public string CONST_PROGRAM_LINE_MP_MIXDELIVERYTOMIXSILO = "";
            public string CONST_PROGRAM_LINE_MP_MIXINTAKE = "";
            public string CONST_PROGRAM_LINE_MP_TRANSFERMIX = "";
            public string CONST_PROGRAM_LINE_WAIT_FOR_IN = "";
            public string CONST_PROGRAM_LINE_CHECK_IN = "";
            public string CONST_PROGRAM_LINE_DRYFEED_ORDERMIXTURE = "";
            public string CONST_PROGRAM_LINE_DRYFEED_CHECK_ORDER_QUEUE = "";
            public string CONST_PROGRAM_LINE_DRYFEED_MIX_INTAKE = "";
            public string CONST_PROGRAM_LINE_DRYFEED_MIX_DELIVERY = "";
            public string CONST_PROGRAM_LINE_DRYFEED_MOVE_MIXTURE = "";
            public string CONST_PROGRAM_LINE_DRYFEED_RUN_EMPTY = "";
            public string CONST_PROGRAM_LINE_RESIDUE_FREE_INTAKE = "";
            public string CONST_PROGRAM_LINE_RESIDUE_FREE_FEEDING = "";
    
            // get instance of GUI_Message singleton class
            public static GUI_Message Instance {
                // The lock is taken on every access, including after creation, so concurrent first
                // callers get one instance.
                get {
                    lock(lockObject)
                   {
                        if (instance == null) {
                            instance = new GUI_Message();
                            // Runs inside the lock, so a second thread waits here and then sees a
                            // non-null instance and skips the setup.
                            instance.setupProgramProcessSpecial();
                        }
                    }
                    // The return sits outside the lock and reads the field after release.
                    return instance;
                }
            }

            /// <summary>
            /// Private, so Instance is the only way to create the object.
            /// </summary>
            private GUI_Message() {
                // Runs once because the constructor runs once, so the handler is attached a single
                // time.
                GuiDelegates.Instance.setupUserLanguageEvent += new GuiDelegates.SetupUserLanguageDelegate(Instance_setupUserLanguageEvent);
            }
    }
}
