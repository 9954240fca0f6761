/*
 * Pairs a Batch with a volume in liters and refuses any negative volume, on both write and read.
 */
namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	/// <summary>
	/// Summary description for BatchInPipe.
	/// </summary>
	public class BatchInPipe
	{
		private Batch batch;
		private double amountInLiters = 0;

		public BatchInPipe ()
		{
		}

		public BatchInPipe (Batch inBatch, double inAmountInLiters)
		{
			this.Batch = inBatch;
			AmountInLiters = inAmountInLiters;
		}

		public Batch Batch
		{
			get { return batch;  }
			set	{ batch = value; }
		}

		public double AmountInLiters 
		{
			get 
			{
				if ( amountInLiters < 0.0)
					throw new DataValidatingException (
						"\nAmountInLiters property less than 0.", 
						"BatchInPipe_AmountInKg");
				else return amountInLiters;
			}
			// For example, -2.5 throws DataValidatingException whose message ends "Value was
			// -2.5." and leaves the stored amount as it was; 0 is accepted.
			set
			{
				if ( value < 0.0)
					throw new DataValidatingException (
						"\nAmountInLiters set value less than 0. Value was " 
						+ value 
						+ ".", 
						"BatchInPipe_AmountInKg");
				else amountInLiters = value;
			}
		}

		/// <summary>
		/// Goes through the two-argument constructor, so the copied amount passes the same
		/// non-negative check.
		/// </summary>
		public BatchInPipe clone()
		{
			return new BatchInPipe (Batch, AmountInLiters);
		}
	}
}
