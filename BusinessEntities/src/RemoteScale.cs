/*
 * Holds the settings of one remote scale: identifiers for the scale, its PC, pipe and local scale,
 * hose air and water times, a drain valve I/O id and an afterflow weight in kilograms. Every
 * numeric property checks a fixed range in both setter and getter and throws
 * DataValidatingException outside it. As a result, the full constructor, clone and ToString all
 * fail on the first out-of-range value. Serialization is delegated to SerializationHelper.
 */
using System;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities  
{
    /// <summary>
    /// RemoteScale Data Container Class
    /// </summary>
    [Serializable()]
    public class RemoteScale : ISerializable
    {        

        private int id = 0;
        private string name = "";
        private int scaleId = 0;
        private int pcId = 0;
        private int hoseAirTime = 0;
        private int hoseWaterTime = 0;
        private int drainValveIOId = 0;
        private int pipeId = 0;
        private int localScaleId = 0;
        private double afterflowInKg = 0.0;

        #region PUBLIC CONSTRUCTOR
        /// <summary>
        /// Fields keep their initializers, and all of them are inside their ranges, including
        /// drainValveIOId, whose 0 is allowed as a special case.
        /// </summary>
        public RemoteScale() : base() 
        {

        }
        /// <summary>
        /// Assigns through the setters in parameter order, so a bad value throws after the earlier
        /// properties are already set. For example, dbPcId 200 fails at PcId with Id, Name and
        /// ScaleId already stored.
        /// </summary>
        public RemoteScale(int dbId,  string dbName,  int dbScaleId,  int dbPcId, int dbHoseAirTime, int dbHoseWaterTime, int dbDrainValveIOId, int dbPipeId, int dbLocalScaleId, double dbAfterFlowInKg) 
        {
            this.Id = dbId;
            this.Name = dbName;
            this.ScaleId = dbScaleId;
            this.PcId = dbPcId;
            this.HoseAirTime = dbHoseAirTime;
            this.HoseWaterTime = dbHoseWaterTime;
            this.DrainValveIOId = dbDrainValveIOId;
            this.PipeId = dbPipeId;
            this.LocalScaleId = dbLocalScaleId;
            this.AfterflowInKg = dbAfterFlowInKg;
        }
        #endregion

        #region PROPERTIES

        public int Id 
        {
            get 
			{
				// Id is limited to 0 through 10, a narrower range than the other identifiers here.
				if(this.id < 0 || this.id > 10) throw new DataValidatingException("\nId property not between 0 and 10.","RemoteScale_Id");
                return this.id; 
			}
            set 
			{
				if(value < 0 || value > 10) throw new DataValidatingException("\nId set value not between 0 and 10. Value was "+value+".","RemoteScale_Id");
				this.id = value; 
			}
        }

        public string Name 
        {
            get 
			{
                return this.name; 
			}
            set 
			{
                // Apostrophes are stripped before storing, so a'b becomes ab. A null name throws
                // NullReferenceException from Replace.
                value = value.Replace("'", "");
                this.name = value; 
			}
        }

        public int ScaleId 
        {
            get 
			{
				if(this.scaleId < 0 || this.scaleId > 5) throw new DataValidatingException("\nScaleId property not between 0 and 5.","RemoteScale_ScaleId");
                return this.scaleId; 
			}
            set 
			{
				if(value < 0 || value > 5) throw new DataValidatingException("\nScaleId set value not between 0 and 5. Value was "+value+".","RemoteScale_ScaleId");
				this.scaleId = value; 
			}
        }

        public int PcId 
        {
            get 
			{
				if(this.pcId < 0 || this.pcId > 199) throw new DataValidatingException("\nPcId property not between 0 and 199.","RemoteScale_PcId");
                return this.pcId; 
			}
            set 
			{
				if(value < 0 || value > 199) throw new DataValidatingException("\nPcId set value not between 0 and 199. Value was "+value+".","RemoteScale_PcId");
				this.pcId = value; 
			}
        }

        public int HoseAirTime 
        {
            get 
			{
				// Only a lower bound is enforced: any non-negative time up to int.MaxValue is
				// accepted, and this class fixes no unit for it.
				if(this.hoseAirTime <0 ) throw new DataValidatingException("\nHoseAirTime property less than 0.","RemoteScale_HoseAirTime");
                return this.hoseAirTime; 
			}
            set 
			{
				if(value <0 )  throw new DataValidatingException("\nHoseAirTime set value less than 0. Value was "+value+".","RemoteScale_HoseAirTime");
				this.hoseAirTime = value; 
			}
        }

        public int HoseWaterTime 
        {
            get 
			{
				if(this.hoseWaterTime <0 ) throw new DataValidatingException("\nHoseWaterTime property less than 0.","RemoteScale_HoseWaterTime");
                return this.hoseWaterTime; 
			}
            set 
			{
				if(value <0 )  throw new DataValidatingException("\nHoseWaterTime set value less than 0. Value was "+value+".","RemoteScale_HoseWaterTime");
				this.hoseWaterTime = value; 
			}
        }

        public int DrainValveIOId 
        {
            get 
			{
				// Valid values are 0 or 10000 through 50000: 0 and 12000 pass, while 9999 and
				// 50001 throw. The && lets 0 through even though it is below 10000.
				if((this.drainValveIOId < 10000 || this.drainValveIOId > 50000) && this.drainValveIOId != 0 ) throw new DataValidatingException("\nDrainValveIOId property not 0 or between 10.000 and 50.000.","RemoteScale_DrainValveIOId");
                return this.drainValveIOId; 
			}
            set 
			{
				if((value < 10000 || value > 50000) && value !=0 )  throw new DataValidatingException("\nDrainValveIOId set value not 0 or between 10.000 and 50.000. Value was "+value+".","RemoteScale_DrainValveIOId");
				this.drainValveIOId = value; 
			}
        }

        /// <summary>
        /// PipeId uses 0 to 99, the same range Recirculation applies to PipeCircuitNo.
        /// </summary>
        public int PipeId 
        {
            get 
			{
				if(this.pipeId < 0 || this.pipeId > 99) throw new DataValidatingException("\nPipeId property not between 0 and 99.","RemoteScale_PipeId");
                return this.pipeId; 
			}
            set 
			{
				if(value < 0 || value > 99) throw new DataValidatingException("\nPipeId set value not between 0 and 99. Value was "+value+".","RemoteScale_PipeId");
				this.pipeId = value; 
			}
        }

        /// <summary>
        /// LocalScaleId shares the 0 to 5 range of ScaleId.
        /// </summary>
        public int LocalScaleId 
        {
            get 
			{
				if(this.localScaleId < 0 || this.localScaleId > 5) throw new DataValidatingException("\nLocalScaleId property not between 0 and 5.","RemoteScale_LocalScaleId");
                return this.localScaleId; 
			}
            set 
			{
				if(value < 0 || value > 5) throw new DataValidatingException("\nLocalScaleId set value not between 0 and 5. Value was "+value+".","RemoteScale_LocalScaleId");
				this.localScaleId = value; 
			}
        }

        public double AfterflowInKg 
        {
            get 
			{
				// The upper limit is 99999.999 kg. The value is a double, so 99999.9995 exceeds it
				// and throws while 99999.999 passes.
				if(this.afterflowInKg<0.0 || this.afterflowInKg > 99999.999) throw new DataValidatingException("\nAfterflowInKg property not between 0 and 99.999,999.","RemoteScale_AfterflowInKg");
                return this.afterflowInKg; 
			}
            set 
			{
				if(value <0.0 || value > 99999.999)  throw new DataValidatingException("\nAfterflowInKg set value not between 0 and 99.999,999. Value was "+value+".","RemoteScale_AfterflowInKg");
				this.afterflowInKg = value; 
			}
        }
        #endregion

        /// <summary>
        /// Passes each value back through the getters and then the setters, so a copy is made only
        /// of an instance whose fields are all in range.
        /// </summary>
        public RemoteScale clone()
        {
            RemoteScale clone = new RemoteScale(this.Id
                , this.Name
                , this.ScaleId
                , this.PcId
                , this.HoseAirTime
                , this.HoseWaterTime
                , this.DrainValveIOId
                , this.PipeId
                , this.LocalScaleId
                , this.AfterflowInKg);
            return clone;
        }
        public override string ToString()
        {
            // Every value is read through its checking getter, so ToString itself throws
            // DataValidatingException if any field is out of range.
            string retval = "RemoteScale values are: " + "Id = "+this.Id
                + ", Name = "+this.Name
                + ", ScaleId = "+this.ScaleId
                + ", PcId = "+this.PcId
                + ", HoseAirTime = "+this.HoseAirTime
        
                + ", HoseWaterTime = "+this.HoseWaterTime
                + ", DrainValveIOId = "+this.DrainValveIOId
                + ", PipeId = "+this.PipeId
                + ", LocalScaleId = "+this.LocalScaleId
                + ", AfterflowInKg = "+this.AfterflowInKg + ""
                ;
        
            return retval;
        }

        //Deserialization constructor.
        public RemoteScale(SerializationInfo info, StreamingContext context) 
        {
            // Restores fields from info through SerializationHelper, matching GetObjectData below.
            SerializationHelper.deserializeObject(info,this);
        }

        //Serialization function.
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            SerializationHelper.serializeObject(info,this);        
        }

    }
}
