/*
 * Ties a sow id to a pen on a process controller, keeping the constructor values in plain fields
 * and a separately settable Pda-prefixed copy whose setters check length or range. Both full
 * constructors fill the Pda copy through those setters, so a sow id longer than six characters or
 * a pen or controller id out of range makes construction throw. LastModified and IsActive are
 * stored without checks.
 */
using System;

namespace Lanrarex.Ixvario.ObdeNixOnlinePda.SharedComponents.BusinessEntities
{
	[Serializable]
	public class PdaSow
	{
		private String sowId = "";
		private int penId = 0;
		private int pcid = 0;

		private bool isActive;

		private string pdaSowId = "";
		private int pdaPenId = 0;
		private int pdaPcid = 0;
		private long lastModified = 0;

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

		public int Pcid
		{
			get
			{
				return pcid;
			}
			set
			{
				pcid = value;
			}
		}

		public string PdaSowId
		{
			get{ return pdaSowId;}
			set
			{ 
				// A null value throws NullReferenceException from Length; six characters pass and
				// seven throw.
				if(value.Length > 6 )
					throw new Exception("Data validation: (PdaSowId) max length 6 " +  value);
				pdaSowId = value;
			}
		}

		public int PdaPenId
		{
			get{ return pdaPenId;}
			set
			{ 
				if(value < 0 || value > 999)
					throw new Exception("Data validation: (PdaPenId) 0 - 999 value was " + value);
				pdaPenId = value;
			}
		}

		public int PdaPcid
		{
			get{ return pdaPcid;}
			set
			{ 
				// Controller ids run from 0 to 199 inclusive; 200 throws.
				if(value < 0 || value > 199)
					throw new Exception("Data validation: (PdaPcid) 0 - 199 value was " + value);
				pdaPcid = value;
			}
		}


		public long LastModified
		{
			get{ return lastModified;}
			set
			{ 
				lastModified = value;
			}
		}

		public bool IsActive
		{
			get
			{ 
				return isActive;
			}
			set
			{ 
				isActive = value;
			}
		}


		//different constructor when creating a PdaSow object.
		public PdaSow(String sowId, int penId, int pcid)
		{
			this.sowId = sowId;
			this.penId = penId;
			this.pcid = pcid;

			// The checks run after the plain fields are set, so a sowId of "1234567" throws here.
			this.PdaSowId = sowId;
			this.PdaPenId = penId;
			this.PdaPcid = pcid;
			this.IsActive = true;
		}

		public PdaSow(String sowId, int penId, int pcid,bool isActive, long lastModified)
		{
			this.sowId = sowId;
			this.penId = penId;
			this.pcid = pcid;
			this.PdaSowId = sowId;
			this.PdaPenId = penId;
			this.PdaPcid = pcid;
			// Written to the field directly; the IsActive setter has no check, so this is the same
			// as going through it.
			this.isActive = isActive;
			this.lastModified = lastModified;

		}

		public PdaSow()
		{
			// The Pda values stay at their initialisers, "" and 0, and no check runs.
			this.IsActive = true;
		}

		public PdaSow clone()
		{
			// Clone copies both server values and handheld values as they stand.
			PdaSow copy = new PdaSow();
			// No setter runs during the copy, so no check happens and a value can be copied even
			// if a setter would refuse it.
			copy.sowId = sowId;
			copy.penId = penId;
			copy.pcid = pcid;
			copy.pdaSowId = pdaSowId;
			copy.pdaPenId = pdaPenId;
			copy.pdaPcid = pdaPcid;
			copy.isActive = isActive;
			copy.lastModified = lastModified;
			return copy;
		}

	}
}
