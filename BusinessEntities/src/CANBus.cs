using System;
using System.Collections;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// CANBus xml Annotation class with properties and methods.
    /// CANBus Business Entity
    /// </summary>
    [Serializable()]
    public class CANBus : ISerializable
	{	
		#region constructors
		/// <summary>
		/// CANBus constructor with all parameters.
		/// CANBus Business Entity
		/// </summary>
		/// <param name="dbPort"></param>
		/// <param name="dbPcCANId"></param>
		public CANBus( 
			int		 dbPort,
			int		 dbPcCANId)
		{

			// Port is validated first, so a port outside 0..9 throws before PcCANId is checked or
			// the module table is created.
			Port			= dbPort;
			PcCANId	 		= dbPcCANId;
			// Every constructor creates an empty table, so IOModuleHT is never null unless a
			// caller assigns null.
			IOModuleHT		= new Hashtable();

		}

		/// <summary>
		/// CANBus constructor with all parameters.
		/// CANBus Business Entity
		/// </summary>
		/// <param name="dbPort"></param>
		public CANBus( 
			int		 dbPort)
		{

			// PcCANId keeps its default of 0, which is outside 100..103, so reading PcCANId or
			// calling clone on this instance throws.
			Port			= dbPort;
			IOModuleHT		= new Hashtable();

		}

		/// <summary>CANBus default constructor.
		/// CANBus Business Entity
		/// </summary>
		public CANBus()
		{
			IOModuleHT = new Hashtable();
		}
		#endregion

		#region properties
		///<summary>
		///
		///Properties property.
		///</summary>
		public int PcCANId 
		{
			get 
			{
				// The only valid values are 100 to 103; the default of 0 is invalid until the
				// value is set.
				if (100 > pcCANId || pcCANId > 103 )
					throw new DataValidatingException("\nPcCANId property not between 100 and 103." , "CANBus_PcCANId");
			
				return pcCANId; 
			}
			set 
			{
				if (100 > value || value > 103)
					throw new DataValidatingException("\nPcCANId set value not between 100 and 103. Value was " + value + "." , "CANBus_PcCANId");
				pcCANId = value;
			}
		}
		private int pcCANId = 0;
		
		///<summary>
		///
		///Properties property.
		///</summary>
		public int Port 
		{
			get 
			{
				if (0 > port || port > 9)
					throw new DataValidatingException("\nPort property not between 0 and 9." , "CANBus_Port");
			
				return port; 
			}
			set 
			{
				if (0 > value || value > 9)
					throw new DataValidatingException("\nPort set value not between 0 and 9. Value was " + value + "." , "CANBus_Port");
				port = value;
			}
		}
		private int port = 0;

		/// <summary>
		/// Defines enumeration of list of io modules that are installed on this bus.
		/// </summary>
		public Hashtable IOModuleHT
		{
			get { return iOModuleHT; }
			set { iOModuleHT = value; }
		}
		private Hashtable iOModuleHT;

		#endregion

		#region methods
		/// <summary>
		/// Returns a deep copy CANBus instance.
		/// </summary>
		/// <returns></returns>
		public CANBus clone()
		{
			// clone the CANBus
			CANBus clonedCANBus = new CANBus(Port,PcCANId);

			try
			{
				// The modules are re-keyed by each clone's Id rather than by the original key; two
				// modules with the same Id make Add throw.
				IDictionaryEnumerator hashtableEnumerator = IOModuleHT.GetEnumerator();
				while(hashtableEnumerator.MoveNext()) 
				{
					IOModule iom = (IOModule)hashtableEnumerator.Value;
					IOModule TempIOModule = iom.clone();
					// add a clone copy of the io module to the CANBus
					clonedCANBus.IOModuleHT.Add(TempIOModule.Id,TempIOModule);
				}
			}
			catch(Exception E)
			{
				// Any exception during the copy is swallowed, so the returned bus can hold only
				// the modules copied before the failure.
				E=E;
			}

			return(clonedCANBus);
		}
		#endregion
		#region serialization
		public CANBus (SerializationInfo info, StreamingContext context)
		{
			SerializationHelper.deserializeObject (info, this);
		}
		
		public void GetObjectData(SerializationInfo info, StreamingContext context) 
		{
			SerializationHelper.serializeObject (info, this);
		}
		#endregion
	}
}
