/*
 * Holds the data kept for one process controller: the service interface used to reach it, its
 * farm, plant type and name, language settings, per-user data and five slots of timestamped manual
 * operations, one per scale. The constructor fills the identity fields from its arguments, while
 * language, scale count, user data and the scale slots are filled afterwards through their
 * properties. The id passed in is stored as both PdbId and ProcessControllerId, and only PdbId can
 * be changed later.
 */
using System;
using System.Collections;
using Lanrarex.Ixvario.ObdeNixOnlinePda.SharedComponents.Misc;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using ComInterfaces;

namespace Model
{
    public class PdbNode
    {
        private String farmName ="";
        private IGuiServiceInterface pdbServer;
        private int processControllerId;
        private ProcessControllerType plantType;
        private int farmId;
        private String processControllerName;
        private int pdbId;
        /// <summary>
        /// Starts at 0 and changes only through NoOfScales; nothing in this class ties it to how
        /// many scale slots are filled.
        /// </summary>
        private int noOfScales=0;
        private Hashtable curLanguageHT;
        private String language;
      
        /// <summary>
        /// Each slot stays null until it is assigned through its matching property.
        /// </summary>
        private ManualOperationWithTimestamp manualOperationScale1;
        private ManualOperationWithTimestamp manualOperationScale2;
        private ManualOperationWithTimestamp manualOperationScale3;
        private ManualOperationWithTimestamp manualOperationScale4;
        private ManualOperationWithTimestamp manualOperationScale5;

        /// <summary>
        /// Starts as an empty list so UserDataAL is not null before any assignment; the setter can
        /// still replace it with null.
        /// </summary>
        private ArrayList userDataAL = new ArrayList();

        /// <summary>
        /// ppId fills both pdbId and processControllerId; the language table starts empty and
        /// language stays null until set.
        /// </summary>
        public PdbNode(IGuiServiceInterface i, int ppId, String farmName, int farmid, ProcessControllerType plantType, String processControllerName)
        {
            pdbServer = i;
            pdbId = ppId;
            this.farmName = farmName;
            this.farmId = farmid;
            this.plantType = plantType;
            
            this.processControllerName = processControllerName;
            this.curLanguageHT = new Hashtable();
            this.processControllerId = ppId; 
        }

        public IGuiServiceInterface PdbServer
        {
            get
            {
                return pdbServer;
            }
        }
        public int ProcessControllerId
        {
            get
            {
                return this.processControllerId;
            }
        }
        public int FarmId
        {
            get
            {
                return farmId;
            }
        }
        public String FarmName
        {
            get
            {
                return farmName;
            }
        }
        public ProcessControllerType PlantType
        {
            get
            {
                return plantType;
            }
        }
        /// <summary>
        /// Changing PdbId leaves ProcessControllerId at its constructor value, so the two can
        /// differ afterwards.
        /// </summary>
        public int PdbId
        {
            get
            {
                return pdbId;
            }
            set
            {
                pdbId = value;
            }
        }
        /// <summary>
        /// The getter hands out the table itself, so entries a caller adds change this node's
        /// table.
        /// </summary>
        public Hashtable CurLanguageHT
        {
            get
            {
                return curLanguageHT;
            }
            set
            {
                curLanguageHT = value;
            }
        }
        public String Language
        {
            get
            {
                return language;
            }

            set
            {
                language = value;
            }
        }
        public int NoOfScales
        {
            get
            {
                return noOfScales;
            }
            set
            {
                noOfScales = value;
            }
        }
        /// <summary>
        /// Reads the same plantType field as PlantType.
        /// </summary>
        public ProcessControllerType PdaPlantType
        {
            get
            {
                return plantType;
            }
        }
        public String ProcessControllerName
        {
            get
            {
                return processControllerName;
            }
        }
      
        /// <summary>
        /// The getter returns the live list, so items a caller adds are kept by this node.
        /// </summary>
        public ArrayList UserDataAL
        {
            get
            {
                return userDataAL;
            }
            set
            {
                userDataAL = value;
            }
        }

        /// <summary>
        /// The slot setters store the wrapper as given, with no check against NoOfScales; assigning
        /// null clears a slot.
        /// </summary>
        public ManualOperationWithTimestamp ManualOperationScale1
        {
            get
            {
                return this.manualOperationScale1;
            }
            set
            {
                this.manualOperationScale1 = value;
            }
        }

        public ManualOperationWithTimestamp ManualOperationScale2
        {
            get
            {
                return this.manualOperationScale2;
            }
            set
            {
                this.manualOperationScale2 = value;
            }
        }

        public ManualOperationWithTimestamp ManualOperationScale3
        {
            get
            {
                return this.manualOperationScale3;
            }
            set
            {
                this.manualOperationScale3 = value;
            }
        }

        public ManualOperationWithTimestamp ManualOperationScale4
        {
            get
            {
                return this.manualOperationScale4;
            }
            set
            {
                this.manualOperationScale4 = value;
            }
        }

        public ManualOperationWithTimestamp ManualOperationScale5
        {
            get
            {
                return this.manualOperationScale5;
            }
            set
            {
                this.manualOperationScale5 = value;
            }
        }


    }
}
