/*
 * Records one pen event for updateWithPenlog: a sow id, counts and average weights of dead and
 * moved animals, and ids for where moved animals went and came from. All values are stored as
 * given, with no range or null checks.
 */
using System;

namespace Lanrarex.Ixvario.ObdeNixOnlinePda.SharedComponents.BusinessEntities
{
	/// <summary>
	/// Summary description for PdaPenlog.
	/// </summary>
	[Serializable]
	public class PdaPenlog
	{
		/// <summary>
		/// Starts at 0 and changes only through PdaPenlogKey, since neither constructor takes it.
		/// </summary>
		private int pdaPenlogKey = 0;
		private int penId = 0;
		/// <summary>
		/// Empty rather than null by default, but the full constructor stores whatever it is
		/// passed, null included.
		/// </summary>
		private String sowId = "";
		private int noOfDead = 0;
		private double avgWeightOfDead = 0.0d;
		private int noOfMoved = 0;
		private double avgWeightOfMoved = 0.0d;
		private int movedToId = 0;
		private int movedToNodeId = 0;
		private int movedFromNodeId = 0;

		public int PenId
		{
			get
			{
				return penId;
			}
			set
			{
				penId = value;
			}
		}
		public String SowId
		{
			get
			{
				return sowId;
			}
			set
			{
				sowId = value;
			}
		}
		public int NoOfDead
		{
			get
			{
				return noOfDead;
			}
			set
			{
				noOfDead = value;
			}
		}
		public double AvgWeightOfDead
		{
			get
			{
				return avgWeightOfDead;
			}
			set
			{
				avgWeightOfDead = value;
			}
		}
		public int NoOfMoved
		{
			get
			{
				return noOfMoved;
			}
			set
			{
				noOfMoved = value;
			}
		}
		public double AvgWeightOfMoved
		{
			get
			{
				return avgWeightOfMoved;
			}
			set
			{
				avgWeightOfMoved = value;
			}
		}
		public int MovedToId
		{
			get
			{
				return movedToId;
			}
			set
			{
				movedToId = value;
			}
		}
		public int MovedToNodeId
		{
			get
			{
				return movedToNodeId;
			}
			set
			{
				movedToNodeId = value;
			}
		}
		public int MovedFromNodeId
		{
			get
			{
				return movedFromNodeId;
			}
			set
			{
				movedFromNodeId = value;
			}
		}

		public int PdaPenlogKey
		{
			get
			{
				return pdaPenlogKey;
			}
			set
			{
				pdaPenlogKey = value;
			}
		}

		/// <summary>
		/// Takes every value except the key, in the order pen, sow, dead, moved, then the three
		/// target and source ids; nothing is checked or derived.
		/// </summary>
		public PdaPenlog(int penId, String sowId,int noOfDead, double avgWeightOfDead, int noOfMoved, 
			double avgWeightOfMoved, int movedToId, int movedToNodeId, int movedFromNodeId)
		{
			this.penId = penId;
			this.sowId = sowId;
			this.noOfDead = noOfDead;
			this.avgWeightOfDead = avgWeightOfDead;
			this.noOfMoved = noOfMoved;
			this.avgWeightOfMoved = avgWeightOfMoved;
			this.movedToId = movedToId;
			this.movedToNodeId = movedToNodeId;
			this.movedFromNodeId = movedFromNodeId;
		}

		public PdaPenlog()
		{
		}
	}
}
