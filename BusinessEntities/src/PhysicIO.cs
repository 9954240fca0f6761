using System;
using System.Collections;
using System.Runtime.Serialization; 

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	/// <summary>
	/// The PhysicIOit representing all physical IO on a IXVARIO system.
	/// </summary>
	[Serializable()]
	public class PhysicIO : ISerializable 
	{
		/// <summary>
		/// The type of IO port.
		/// </summary>
		private PHYSICIO_EXIT_TYPE exitType;

		/// <summary>
		/// DB table id
		/// </summary>
	private Int32 tid = 0;
			
		/// <summary>
		/// The TIDC-assigned IO name.
		/// </summary>
	private Int32 physicId = 0;
		
		/// <summary>
		/// The id of the IOModule that contains the IO.
		/// </summary>
	private	int fK_IOModule_ID		= 0 ;

		/// <summary>
		/// For digital ins, 0 = ON 1 = OFF;
		/// For digital Outs,  1= ON and 0 = OFF
		/// For analog ins, value = x;
		/// For Analog Outs,  value = 4-20;
		/// </summary>
		private int				physicState			= 0 ;
				
		/// <summary>
		/// Flag to indicate whether the io has been allocated.
		/// </summary>
		private bool			isAllocated			= false;
		
		/// <summary>
		/// Which pc a physic is allocated to
		/// </summary>
		private int				isAllocatedByPc		= -1;
		
		/// <summary>
		/// If this variable = true then this PhysicIO is Heavy Threaded
		/// </summary>
		private bool			isHeavyThreaded		= false;

		/// <summary>
		/// A IntegerHashtable of IsHeavyThreaded that the Physic IO is heavy Threaded to 
		/// </summary>
		private Hashtable		heavyThreadedHT		= null;

		/// <summary>
		/// A IntegerHashtable of Logic IOs that use the PhysicIO
		/// </summary>
		private Hashtable		logicIoHT			= null;

		/// <summary>
		/// whether the physic IO is inverted 0 = normal , 1 = inverted
		/// </summary>
		private bool		    isInverted        = false;

		/// <summary>
		/// Analoge In Mode
		/// </summary>
		private ANALOGINMODE	analogInMode		= ANALOGINMODE.VOLTAGE;

		/// <summary>
		/// Digital In Mode
		/// </summary>
		private DIGITALINMODE	digitalInMode		= DIGITALINMODE.ONOFF;

		/// <summary>
		/// counter for the digital in meoery map
		/// </summary>
		private int				counter				= 0;

		/// <summary>
		/// variable that stores running total 
		/// that gets send to PLCC
		/// </summary>
		private int                 runningCounter     = 0;

		/// <summary>
		/// variable that stores running total of counter for each backup 
		/// </summary>
		private int                 runningCounter2    = 0;

		/// <summary>
		/// Default BusinessEntity constructor.
		/// </summary>
		public PhysicIO() 
		{
			// Both tables are always created, so clone and callers can add entries without a null
			// check.
			HeavyThreadedHT			= new Hashtable();
			LogicIoHT				= new Hashtable();
				  
		}// End constructor .          

		/// <summary>
		/// BusinessEntity constructor that takes all parameters.
		/// </summary>
		public PhysicIO(
			int dbTid, int dbPhysicId, PHYSICIO_EXIT_TYPE dbExitType, 
			int dbFK_IOModule_ID, int dbPhysicState, bool dbIsAllocated, 
			int dbIsAllocatedByPc, bool dbIsHeavyThreaded,bool isInverted,
			ANALOGINMODE analogInMode, DIGITALINMODE	digitalInMode) 
		{
			Tid							= dbTid;
			PhysicId						= dbPhysicId;
			ExitType						= dbExitType;
			FK_IOModule_ID				= dbFK_IOModule_ID; 
			PhysicState					= dbPhysicState; 
			IsAllocated					= dbIsAllocated;
			IsAllocatedByPc				= dbIsAllocatedByPc;
			IsHeavyThreaded				= dbIsHeavyThreaded;
			this.isInverted             = isInverted;
			AnalogInMode				= analogInMode;
			DigitalInMode				= digitalInMode;
				
			HeavyThreadedHT				= new Hashtable();
			LogicIoHT				    = new Hashtable();
		}// End constructor.

		/// <summary>
		/// BusinessEntity constructor that takes all parameters.
		/// </summary>
		public PhysicIO(
			int dbTid, int dbPhysicId, int dbExitType, 
			int dbFK_IOModule_ID, bool isInverted,
			ANALOGINMODE analogInMode, DIGITALINMODE digitalInMode) 
		{
			Tid							= dbTid;
			PhysicId						= dbPhysicId;
			// The raw int is cast unchecked, and the ExitType setter then throws for any value not
			// defined in PHYSICIO_EXIT_TYPE.
			ExitType						= (PHYSICIO_EXIT_TYPE)dbExitType;
			FK_IOModule_ID				= dbFK_IOModule_ID; 
				
			HeavyThreadedHT				= new Hashtable();
			LogicIoHT				    = new Hashtable();
			// The field is assigned directly because IsInverted has no validation.
			this.isInverted             = isInverted;
			AnalogInMode				= analogInMode;
			DigitalInMode				= digitalInMode;
		}// End constructor.

		/// <summary>
		/// Gets/sets Tid attribute of PhysicIO.
		/// </summary>
		public int Tid                      
		{                                  
			get 
			{
				// The getter repeats the setter's check, so a field value that was stored without
				// passing through the setter still throws when read.
				if( 0 > tid ) 
					throw new DataValidatingException("\nTid property less than 0.", "PhysicIO_Tid");
				return tid;
			}
			set 
			{ 
				if( 0 > value ) 
					throw new DataValidatingException("\nTid set value less than 0. Value was " + value + ".", "PhysicIO_Tid");
				tid = value;
			}
		}

		/// <summary>
		/// Gets/sets AnalogInMode attribute of PhysicIO.
		/// </summary>
		public ANALOGINMODE AnalogInMode                      
		{                                  
			get 
			{
				// An enum field can hold any integer, so reading an undefined stored value throws
				// here instead of passing it on.
				if(! Enum.IsDefined(typeof(ANALOGINMODE), analogInMode)) 
					throw new DataValidatingException("\nAnalogInMode not a valid enum.", "AnalogInMode");
				return analogInMode;
			}
			set 
			{ 
				if(! Enum.IsDefined(typeof(ANALOGINMODE), value) ) 
					throw new DataValidatingException("\nAnalogInMode not a valid enum. Value was " + value + ".", "AnalogInMode");
				analogInMode = value;
			}
		}

	
		/// <summary>
		/// Gets/sets DigitalInMode attribute of PhysicIO.
		/// </summary>
		public DIGITALINMODE DigitalInMode                      
		{                                  
			get 
			{
				if(! Enum.IsDefined(typeof(DIGITALINMODE), digitalInMode)) 
					throw new DataValidatingException("\nDigitalInMode not a valid enum.", "DigitalInMode");
				return digitalInMode;
			}
			set 
			{ 
				if(! Enum.IsDefined(typeof(DIGITALINMODE), value) ) 
					throw new DataValidatingException("\nDigitalInMode not a valid enum. Value was " + value + ".", "DigitalInMode");
				digitalInMode = value;
			}
		}
	
		/// <summary>
		/// Gets/sets PhysicId attribute of PhysicIO.
		/// </summary>
		public Int32 PhysicId                      
		{                                  
			get 
			{
				// Valid ids lie in two bands, 0 to 40 and 10000 to 50000. For example, 41 and 9999
				// are rejected.
				if( 0 > physicId || physicId > 50000 || (physicId > 40 && physicId < 10000))
					throw new DataValidatingException("\nPhysicId property not between 0 and 40 or between 10000 and 50000.", "PhysicIO_PhysicId");
				return physicId;
			}
			set 
			{ 
				if( 0 > value || value > 50000 || (value > 40 && value < 10000) ) 
					throw new DataValidatingException("\nPhysicId set value not between 0 and 40 or between 10000 and 50000. Value was " + value + ".", "PhysicIO_PhysicId");
				physicId = value;
			}
		}


		/// <summary>
		/// Gets/sets ExitType attribute of PhysicIO.
		/// </summary>
		public PHYSICIO_EXIT_TYPE ExitType                      
		{                                  
			get 
			{
				if(! Enum.IsDefined(typeof(PHYSICIO_EXIT_TYPE), exitType)) 
					throw new DataValidatingException("\nExitType property not a valid enum.", "PhysicIO_ExitType");
				return exitType;
			}
			set 
			{ 
				if( ! Enum.IsDefined(typeof(PHYSICIO_EXIT_TYPE), value) ) 
					throw new DataValidatingException("\nExitType set value not a valid enum. Value was " + value + ".", "PhysicIO_ExitType");
				exitType = value;
			}
		}


		/// <summary>
		/// Gets/sets FK_IOModule_ID attribute of PhysicIO.
		/// </summary>
		public Int32 FK_IOModule_ID                      
		{                                  
			get 
			{
				// Valid module ids lie in two bands, 0 to 99 and 1000 to 1099. For example, 100
				// and 999 are rejected.
				if( 0 > fK_IOModule_ID || fK_IOModule_ID > 1099 || (fK_IOModule_ID > 99 && fK_IOModule_ID < 1000))
					throw new DataValidatingException("\nFK_IOModule_ID property not between 0 and 99 or between 1000 and 1099.", "PhysicIO_FK_IOModule_ID");
				return fK_IOModule_ID;
			}
			set 
			{ 
				if( 0 > value || value > 1099 || (value > 99 && value < 1000) ) 
					throw new DataValidatingException("\nFK_IOModule_ID set value not between 0 and 99 or between 1000 and 1099. Value was " + value + ".", "PhysicIO_FK_IOModule_ID");
				fK_IOModule_ID = value;
			}
		}


		/// <summary>
		/// Gets/sets PhysicState attribute of PhysicIO.
		/// </summary>
		public int PhysicState   
		{                   
			get 
			{
				// For a DIGITAL_IN that is inverted, XOR 1 flips only the lowest bit (0 becomes 1,
				// 1 becomes 0, 2 becomes 3). Every other exit type returns the stored value
				// unchanged.
				if(this.ExitType == PHYSICIO_EXIT_TYPE.DIGITAL_IN && this.isInverted)
					return ( physicState ^ 1 ) ;
				else 
					return physicState;
			}
			set         
			{ 
				// The raw value is stored as given. Inversion is applied only on read, so
				// RealPhysicState returns exactly what was last set here.
				physicState = value;
			}
		}

		/// <summary>
		/// returns the state of the input or output (inverted to what is on funkicns)
		/// </summary>
		public int RealPhysicState
		{
			get 
			{
				// This always returns the raw stored value, whatever the values of IsInverted and
				// ExitType.
				return physicState ;
			}
		}
		

		/// <summary>
		/// Gets/sets IsAllocated attribute of PhysicIO.
		/// </summary>
		public bool IsAllocated                      
		{                                  
			get 
			{
				return isAllocated;
			}
			set 
			{ 
				isAllocated = value;
			}
		}


		/// <summary>
		/// Gets/sets IsAllocatedByPc attribute of PhysicIO.
		/// </summary>
		public int IsAllocatedByPc                      
		{                                  
			get 
			{
				// -1 is allowed and is the field's initial value. Otherwise the value must be 0 to
				// 199.
				if( -1 > isAllocatedByPc || isAllocatedByPc > 199) 
					throw new DataValidatingException("\nIsAllocatedByPc property not between -1 and 199.", "PhysicIO_IsAllocatedByPc");
				return isAllocatedByPc;
			}
			set 
			{ 
				if( -1 > value || value > 199 )
					throw new DataValidatingException("\nIsAllocatedByPc set value not between -1 and 199. Value was " + value + ".", "PhysicIO_IsAllocatedByPc");
				isAllocatedByPc = value;
			}
		}



		/// <summary>
		/// Gets/sets Counter attribute of PhysicIO.
		/// <remarks>This attribute is synchronized because it's used by multiple threads</remarks>
		/// </summary>
		public int Counter                      
		{                                  
			get 
			{
				if( 0 > counter || counter > 65536 ) 
					throw new DataValidatingException("\nCounter property not between 0 and 65536.", "PhysicIO_Counter");
				return counter;
			}
			set 
			{ 
				// This is the same lock used by both reset methods, so an addition cannot
				// interleave with a read-and-reset and lose a pulse.
				lock(this)
				{
					// The range check runs before anything is assigned, so a rejected value leaves
					// counter and both totals untouched.
					if( 0 > value || value > 65536 )
						throw new DataValidatingException("\nCounter set value not between 0 and 65536. Value was " + value + ".", "PhysicIO_Counter");
					
					counter = value;
		

					// we must keep track of the two separatetly because the runningCounter will 
					// be reset whe writing to the PLC,
					RunningCounter += value;
					
					// runningCounter2 is reset to 0 before adding if the sum would pass
					// Int32.MaxValue. For example, at Int32.MaxValue - 5 plus 10 it becomes 10.
					if(runningCounter2 > Int32.MaxValue - value)
						runningCounter2 = 0;
					runningCounter2 += value;


					// Only nonzero pulses are logged, so repeated zero writes stay silent.
					if(value > 0)
					{
						Console.WriteLine("counter :" + counter);
						Console.WriteLine("RunningCounter :" + RunningCounter);
						Console.WriteLine("runningCounter2 :" + runningCounter2);
					}
				}//end of synchronized block
				
				
			}
		}//end of counter property


		/// <summary>
		/// Gets/sets RunningCounter attribute of PhysicIO.
		/// </summary>
		public int RunningCounter                      
		{                                  
			get 
			{
				return runningCounter;
			}
			set 
			{ 
				runningCounter = value;
			}
		}

		/// <summary>
		/// method used to get the value of the running counter , and then to reset its value to 0
		/// valve
		/// </summary>
		public int getCounterAndResetValve()
		{
			int tempCounter			= 0 ;

			lock (this)
			{
				// The read and the reset happen under one lock, so pulses added by the Counter
				// setter land either in this result or in the next one.
				tempCounter			= RunningCounter ;
				RunningCounter      = 0;
			}

			return tempCounter;
			
		}//end of method

		/// <summary>
		/// method that returns the current value of the 2nd counter(runningCounter2)
		/// and then reset the value to 0.
		/// </summary>
		public int getSecondaryCounterValueAndResetValve()
		{
			int tempCounter	   = 0 ;

			lock (this)
			{
				// This works the same as getCounterAndResetValve, but for the per-backup total.
				tempCounter    = runningCounter2 ;
				runningCounter2 = 0;
			}

			return tempCounter;
		}//end of methodd
		



		/// <summary>
		/// Gets/sets IsHeavyThreaded attribute of PhysicIO.
		/// </summary>
		public bool IsHeavyThreaded                      
		{                                  
			get 
			{
				return isHeavyThreaded;
			}
			set 
			{ 
				isHeavyThreaded = value;
			}
		}

		/// <summary>
		/// Gets/sets LogicIoHT attribute of PhysicIO.
		/// </summary>
		public Hashtable LogicIoHT                      
		{                                  
			get 
			{
				return logicIoHT;
			}
			set 
			{ 
				logicIoHT = value;
			}
		}

		/// <summary>
		/// Gets/sets HeavyThreadedHT attribute of PhysicIO.
		/// </summary>
		public Hashtable HeavyThreadedHT                      
		{                                  
			get 
			{
				return heavyThreadedHT;
			}
			set 
			{ 
				heavyThreadedHT = value;
			}
		}

		/// <summary>
		/// Gets/sets IsInverted attribute of PhysicIO.
		/// </summary>
		public bool IsInverted                      
		{                                  
			get 
			{
				return isInverted;
			}
			set 
			{ 
				isInverted = value;
			}
		}
		

		/// <summary>
		/// Creates a copy of the PhysicIO with copies of its logic IOs and heavy threads.
		/// </summary>
		public PhysicIO clone()
		{
			// Each value is read through its getter, so an out-of-range stored value throws here
			// before any copy exists. The pulse counters are not passed on, so the copy starts
			// with all counters at 0.
			PhysicIO returnPhysicIO		= new PhysicIO(
				Tid, PhysicId, ExitType, 
				FK_IOModule_ID, RealPhysicState, 
				IsAllocated, IsAllocatedByPc,
				IsHeavyThreaded, 	IsInverted, 
				AnalogInMode, 	DigitalInMode );

			// Any exception while copying the tables is passed on to the caller.
			try
			{
				IDictionaryEnumerator enumerator = LogicIoHT.GetEnumerator();
				
				// Iterate through the Hashtable.
				while (enumerator.MoveNext() != false)
				{
					LogicIO localLogicIo			= (LogicIO)enumerator.Value ;
					LogicIO newLogicIo			= localLogicIo.clone() ;
					
					// Entries are keyed by the copy's LogicId. A duplicate id makes Add throw,
					// which ends the copying.
					returnPhysicIO.LogicIoHT.Add(newLogicIo.LogicId, newLogicIo);
				}//end of while


				IDictionaryEnumerator enumerator2	= HeavyThreadedHT.GetEnumerator();
				
				while (enumerator2.MoveNext() != false)
				{
					IsHeavyThreaded localHT			= (IsHeavyThreaded)enumerator2.Value ;
					IsHeavyThreaded newHT			= localHT.clone() ;
					
					// Heavy-thread entries are keyed by the copy's Id, and a duplicate id ends the
					// copying in the same way.
					returnPhysicIO.HeavyThreadedHT.Add(newHT.Id, newHT);
				}//end of while

			}
			catch(Exception)
			{
				throw;
			}

			return returnPhysicIO;
		}//end of method clone

		/// <summary>
		///  Constructor for serialization
		/// </summary>
		public PhysicIO(SerializationInfo info, StreamingContext context)
		{
			// The field values are restored by SerializationHelper rather than through the
			// property setters.
			SerializationHelper.deserializeObject(info, this);
		}//end of constructor 

		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			SerializationHelper.serializeObject(info, this);
		}//end of method

	}//end of class
}//end of namespace
