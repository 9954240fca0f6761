/*
 * Defines three independent helper types for the UI layer. ThreeValDictionaryEntry is a mutable
 * struct that pairs a key and a value with a display object and sorts by the string form of its
 * key. PlantOverviewObj is a plain holder of public flags for one scale number, and each instance
 * carries its own OperationMessage. DayComparer is a non-generic comparer over boxed short values
 * that places zero after every other value.
 */
namespace Lanrarex.Ixvario.UI.Util
{
    using System;
    using System.Drawing.Imaging;

    using System.Collections;
    using System.Drawing.Printing;
    using Lanrarex.Ixvario.PDBServer.BusinessEntities;    

    public struct ThreeValDictionaryEntry:IComparable
    {
        private object oKey;
        private object oValue;
        private object oDisplay;
        public ThreeValDictionaryEntry(object Key, object Value, object Display)
        {
            oKey=Key;
            oValue=Value;
            oDisplay=Display;
        }
        public object Key
        {
            get
            {
                return oKey;
            }
            set
            {
                oKey=value;
            }
        }
        public object Value
        {
            get
            {
                return oValue;
            }
            set
            {
                oValue=value;
            }
        }
        public object Display
        {
            get
            {
                return oDisplay;
            }
            set
            {
                oDisplay=value;
            }
        }
        /// <summary>
        /// Orders entries by their keys' ToString results using String.CompareTo, which is
        /// culture-sensitive: keys 10 and 9 compare as "10" and "9", so 10 sorts first. A null key
        /// on either side throws, and an argument of any other type raises ArgumentException.
        /// </summary>
        public int CompareTo(Object obj)
        {
            if (obj is ThreeValDictionaryEntry)
            {
                ThreeValDictionaryEntry src = (ThreeValDictionaryEntry) obj;
                return oKey.ToString().CompareTo(src.oKey.ToString()); 
            }
            throw new ArgumentException("object is not a ThreeValDictionaryEntry");
        }
    }

    public class PlantOverviewObj
    {        
        public int scaleNo=1;
        public bool showMixDesignationAndMixName;
        public bool showAgitator;        
        public bool showPrimaryComp;
        public bool showAlternativeComp;        
        public bool showValveUnderMixingTank;        
        public bool showFeedPump;        
        public bool showFeedDistributionRate;        
        public bool showPipeCircuitForFeedingDualPipe;        
        public bool showPipeCircuitForFeeding;
        public bool showTroughSensor;
        public bool showIntaketank;
        public bool showFeedPumpOnIntakeTank;
        public bool showFlowValveOnIntakeTank;
        public bool showFeedValveOnIntakeTank;
        public bool showSatellittank;
        public bool showFlowValveToSatellitetank;
        public bool showFeedValveToSatelliteTank;
        public bool agigator1Active;
        public bool agigator2Active;
        public bool agigator3Active;
        public bool agigator4Active;
        public bool agigator5Active;
        public bool showDiagonalMixer;
        public bool showHorizontalMixerOvercontainer;
        public bool showHorizontalMixerUndercontainer;
        public bool millActive;
        public bool showBufferSilo;
        public bool showPen;
        public bool showSection;        
        public bool showSectionSilo;
        /// <summary>
        /// Each instance gets its own OperationMessage.
        /// </summary>
        public OperationMessage localOperationMessage = new OperationMessage();
		
        /// <summary>
        /// scaleNo defaults to 1 in its initializer, but this constructor always overwrites it;
        /// every bool flag starts false.
        /// </summary>
        public PlantOverviewObj(int scaleNo)
        {
            this.scaleNo=scaleNo;
        }
    }

    public class DayComparer : IComparer
    {

        public DayComparer()
        {
        }

        /// <summary>
        /// Both arguments must be boxed shorts; a boxed int throws InvalidCastException on
        /// unboxing. Equal values give 0. Otherwise zero is placed after any other value, negatives
        /// included, and the rest keep numeric order, so sorting 3, 0, -1, 1 gives -1, 1, 3, 0.
        /// </summary>
        public int Compare(Object obj, Object obj2)
        {
            int cmp=((short)obj).CompareTo((short)obj2);
            if(cmp!=0)
            {
                if((short)obj==(short)0) return 1;
                if((short)obj2==(short)0) return -1;
                
                return cmp;
            }
            else
            {
                return 0;
            }
            
            }
    }

    }
