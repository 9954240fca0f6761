/*
 * Holds a database id paired with a timestamp. Both properties are checked on every get and set,
 * and a failing check throws DataValidatingException. One constructor rebuilds the DateTime from a
 * raw tick count, and another takes a DateTime directly. clone copies through the validated
 * properties, and the serialization pair hands the whole object to SerializationHelper in both
 * directions.
 */
using System;
using System.Runtime.Serialization;


namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
  [Serializable]
	public class TransferId : ISerializable
	{
		private DateTime timeStamp;
		private long id = 0;

    public TransferId(long dbId, long dbTimeStamp)
    {
      this.Id = dbId;
      // The stamp is reset to tick 0 first, so AddTicks yields a DateTime whose Ticks equal
      // dbTimeStamp. For example, 0 gives DateTime.MinValue, and a negative count makes AddTicks
      // throw ArgumentOutOfRangeException.
      this.TimeStamp = new DateTime();
      TimeStamp = timeStamp.AddTicks(dbTimeStamp);
    }

    public TransferId(long dbId, DateTime dbTimeStamp)
    {
      this.Id = dbId;
      this.TimeStamp = new DateTime();
      TimeStamp = dbTimeStamp;
    }

    public TransferId()
		{
		}

		public long Id 
		{
			get 
			{ 
				// Any value from -1 upward passes, so -1 is accepted as an id.
				if( id < -1)
					throw new DataValidatingException( "\nId property less than 0.", "TransferId_Id"); 
				return id; 
			}
			set 
			{
				if( value < -1) 
					throw new DataValidatingException( "\nId set value less than 0. Value was " + value + ".", "TransferId_Id"); 
				id = value; 
			}
		}

		public DateTime TimeStamp 
		{
			get 
			{ 
				if(  0 > timeStamp.Hour || timeStamp.Hour > 23
					|| 0 > timeStamp.Minute || timeStamp.Minute > 59)
					throw new DataValidatingException( "\nTimeStamp property not a valid DateTime objekt.", "TransferId_TimeStamp"); 
				return timeStamp; 
			}
			set 
			{
				if( 0 > value.Hour || value.Hour > 23
					|| 0 > value.Minute || value.Minute > 59) 
					throw new DataValidatingException( "\nTimeStamp set value not a valid DateTime objekt.", "TransferId_TimeStamp"); 
				timeStamp = value; 
			}
		}

    public TransferId clone()
    {
      // The constructor is fed through the getters, so a field holding an out-of-range id makes
      // the copy throw.
      TransferId transferId = new TransferId(Id, TimeStamp);
      return transferId;
    }

    #region Serialization
    // Used to deserialize the objekt.
    public TransferId(SerializationInfo info, StreamingContext context)
    {
      SerializationHelper.deserializeObject(info, this);
    }

    // Used to serialize the objekt.
    public void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      SerializationHelper.serializeObject(info, this);
    }
    #endregion
  }
}
