/*
 * Applies saved per-scale display settings to the plant overview objects held by
 * ClientObjectHolder. loadPlantOverviewObjSettings walks every scale in plantViews and asks the
 * holder for that scale's plant definitions. It keeps only definitions of the holder's current
 * plant type and passes each component name and visibility to setFlag. setFlag turns the name into
 * one show flag on the scale's PlantOverviewObj. The class is a lazily created singleton reached
 * through Instance.
 */
using System;
using System.Collections;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;

namespace Lanrarex.Ixvario.UI.Util
{
    /// <summary>
    /// Loads the saved display settings of the plant overview: for each scale the plant
    /// definitions of the current plant type say which parts (ComponentName, a CLIENT_LANGUAGE
    /// key as Function/PlantSetupCC saves it) are shown (Visible = 1).
    /// </summary>
    public class PlantOverviewUtil
    {
        /// <summary>
        /// Created on first read of Instance and then shared by every caller.
        /// </summary>
        private static PlantOverviewUtil instance = null;
        private static object lockObject = new object();

        private PlantOverviewUtil()
        {
        }

        public static PlantOverviewUtil Instance
        {
            get
            {
                // Every read takes the lock, even after creation, so two threads arriving together
                // still get the same object.
                lock (lockObject)
                {
                    if (instance == null)
                    {
                        instance = new PlantOverviewUtil();
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// Sets the flags of every PlantOverviewObj in ClientObjectHolder.plantViews from the
        /// server's plant definitions of its scale. A scale the server gives no definitions for
        /// keeps its default values.
        /// </summary>
        public void loadPlantOverviewObjSettings()
        {
            ClientObjectHolder coh = ClientObjectHolder.Instance;
            // Iterates a new Hashtable built from plantViews, so a change to coh.plantViews during
            // the loop does not break the enumeration. The copy holds the same PlantOverviewObj
            // references, so flags set here land on the objects in the holder. Keys must be boxed
            // ints and values PlantOverviewObj, or the casts below throw InvalidCastException.
            foreach (DictionaryEntry entry in new Hashtable(coh.plantViews))
            {
                PlantOverviewObj plantObj = (PlantOverviewObj)entry.Value;
                Result result = coh.getPlantDefinition((int)entry.Key);
                // A missing, failed or wrongly typed result skips only this scale, and its object
                // keeps the flags it already had.
                if (result == null || !result.Succeed || !(result.EntityObject is PlantDefinitionList))
                {
                    continue;
                }
                foreach (PlantDefinition pd in ((PlantDefinitionList)result.EntityObject).List)
                {
                    // Definitions for other plant types in the same list are ignored. If two
                    // matching definitions name the same component, the later one in the list
                    // wins.
                    if (pd.PlantType == coh.Plant_type)
                    {
                        // Trim lets a padded name such as "agitator  " still match. Only Visible
                        // == 1 shows a part; 0 or any other value hides it. A null ComponentName
                        // throws NullReferenceException here.
                        setFlag(plantObj, pd.ComponentName.Trim(), pd.Visible == 1);
                    }
                }
            }
        }

        private void setFlag(PlantOverviewObj plantObj, string componentName, bool visible)
        {
            // Matching is exact and case-sensitive: "Agitator" or an unknown name sets nothing and
            // leaves every flag unchanged.
            switch (componentName)
            {
                case "mixdesignationandmixname": plantObj.showMixDesignationAndMixName = visible; break;
                case "agitator": plantObj.showAgitator = visible; break;
                case "primarycomp": plantObj.showPrimaryComp = visible; break;
                case "alternativecomp": plantObj.showAlternativeComp = visible; break;
                // Keys must match the stored component text exactly as written here, so several do
                // not spell their field name. Look a setting up by its key, not by its field.
                case "componentvalve": plantObj.showValveUnderMixingTank = visible; break;
                case "feedpump": plantObj.showFeedPump = visible; break;
                case "feeddistributionrate": plantObj.showFeedDistributionRate = visible; break;
                case "pipecircuitforfeeding": plantObj.showPipeCircuitForFeeding = visible; break;
                case "pipecircuitforfeedingdualpipe": plantObj.showPipeCircuitForFeedingDualPipe = visible; break;
                case "trogsensor": plantObj.showTroughSensor = visible; break;
                case "intaketank": plantObj.showIntaketank = visible; break;
                case "intaketankfeedpump": plantObj.showFeedPumpOnIntakeTank = visible; break;
                case "intaketankflowvalve": plantObj.showFlowValveOnIntakeTank = visible; break;
                case "intaketankfeedvalve": plantObj.showFeedValveOnIntakeTank = visible; break;
                case "satellittank": plantObj.showSatellittank = visible; break;
                case "flowvalvetosatellitetank": plantObj.showFlowValveToSatellitetank = visible; break;
                case "feedvaluetosatellitetank": plantObj.showFeedValveToSatelliteTank = visible; break;
                case "horizontalmixerundercontainer": plantObj.showHorizontalMixerUndercontainer = visible; break;
                case "diagonalmixer": plantObj.showDiagonalMixer = visible; break;
                case "horizontalmixerovercontainer": plantObj.showHorizontalMixerOvercontainer = visible; break;
                case "buffersilo": plantObj.showBufferSilo = visible; break;
                case "showpen": plantObj.showPen = visible; break;
                case "showsection": plantObj.showSection = visible; break;
                case "showsectionsilo": plantObj.showSectionSilo = visible; break;
            }
        }
    }
}
