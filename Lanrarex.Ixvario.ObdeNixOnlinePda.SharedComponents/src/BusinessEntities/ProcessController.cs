/*
 * Describes one process controller on a farm: its id, farm id, name, number of scales, plant type
 * and a list of user data entries. Every value is stored as given.
 */
using System;
using System.Collections;
using Lanrarex.Ixvario.ObdeNixOnlinePda.SharedComponents.Misc;

namespace Lanrarex.Ixvario.ObdeNixOnlinePda.SharedComponents.BusinessEntities
{
	/// <summary>
	/// Summary description for ProcessController.
	/// </summary>
	[Serializable]
	public class ProcessController
	{
		private int processControllerId;
		private int farmId; 
		private String processControllerName = "";
		private int noOfScales = 0;
		private ProcessControllerType processControllerType = ProcessControllerType.Default;
		/// <summary>
		/// Starts as an empty list, so a controller built with the parameterless constructor
		/// returns a list, not null, from UserDataAL.
		/// </summary>
		private ArrayList userDataAL = new ArrayList();

		public ProcessController()
		{
		}

		public ProcessController(int processControllerId, String processControllerName, int farmId, int noOfScales,ProcessControllerType processControllerType, ArrayList userDataAL)
		{
			// Assigns through the properties; none of them checks, so this matches writing the
			// fields.
			ProcessControllerId = processControllerId;
			ProcessControllerName = processControllerName;
			FarmId = farmId;
			NoOfScales = noOfScales;
			ProcessControllerType = processControllerType;
			// Stores the caller's list by reference in place of the empty starting list, so a null
			// argument makes UserDataAL null and later changes to the caller's list show here.
			this.userDataAL = userDataAL;
		}


		public int ProcessControllerId
		{
			get
			{
				return this.processControllerId;
			}
			set
			{
				this.processControllerId = value;
			}
		}
		public String ProcessControllerName
		{
			get
			{
				return this.processControllerName;
			}
			set
			{
				this.processControllerName = value;
			}
		}
		public int FarmId
		{
			get
			{
				return this.farmId;
			}
			set
			{
				this.farmId = value;
			}
		}
		public int NoOfScales
		{
			get
			{
				return this.noOfScales;
			}
			set
			{
				this.noOfScales = value;
			}
		}

		public ProcessControllerType ProcessControllerType
		{
			get
			{
				return this.processControllerType;
			}
			set
			{
				this.processControllerType = value;
			}
		}
		public ArrayList UserDataAL
		{
			get
			{
				return this.userDataAL;
			}
			set
			{
				this.userDataAL = value;
			}
		}
	}
}
