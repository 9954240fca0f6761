/*
 * Carries thirteen independent strings through plain get/set properties with no checks or
 * conversion; callers may set and read them in any order, and any left unset read as null.
 */
namespace Lanrarex.Ixvario.UI.FarmDatabase
{
	public class PrintHeaderGroupReport
	{
		/// <summary>
		/// These seven fields have no Val suffix; each is stored and returned exactly as assigned,
		/// with no trimming or formatting.
		/// </summary>
		private string firstFeeding;
		private string lastFeeding;
		private string insertedPigs;
		private string deadPigs;
		private string deadPigsAvgWeight;
		private string fesvPrPig;
		private string groupReport;

		/// <summary>
		/// Each of these six Val fields shares its stem with a field above, but only by name; no
		/// code links a pair or keeps them in step.
		/// </summary>
		private string firstFeedingVal;
		private string lastFeedingVal;
		private string insertedPigsVal;
		private string deadPigsVal;
		private string deadPigsAvgWeightVal;
		private string fesvPrPigVal;

		/// <summary>
		/// Sets nothing, so all thirteen fields start as null.
		/// </summary>
		public PrintHeaderGroupReport()
		{	
		}
		public string FirstFeeding
		{
			get{ return firstFeeding;}
			set{ firstFeeding = value;}
		}

		public string LastFeeding
		{
			get{return lastFeeding;}
			set{lastFeeding = value;}
		}

		public string InsertedPigs
		{
			get{return insertedPigs;}
			set{insertedPigs = value;}
		}
		public string DeadPigs
		{
			get{return deadPigs;}
			set{deadPigs = value;}
		}
		public string DeadPigsAvgWeight
		{
			get{return deadPigsAvgWeight;}
			set{deadPigsAvgWeight = value;}
		}
		public string FesvPrPig
		{
			get{return fesvPrPig;}
			set{fesvPrPig = value;}
		}
		/// <summary>
		/// GroupReport is the only suffixless property with no Val counterpart.
		/// </summary>
		public string GroupReport
		{
			get{return groupReport;}
			set{groupReport = value;}
		}
		public string FirstFeedingVal
		{
			get{return firstFeedingVal;}
			set{firstFeedingVal = value;}
		}

		public string LastFeedingVal
		{
			get{return lastFeedingVal;}
			set{lastFeedingVal = value;}
		}

		public string InsertedPigsVal
		{
			get{return insertedPigsVal;}
			set{insertedPigsVal = value;}
		}
		public string DeadPigsVal
		{
			get{return deadPigsVal;}
			set{deadPigsVal = value;}
		}
		public string DeadPigsAvgWeightVal
		{
			get{return deadPigsAvgWeightVal;}
			set{deadPigsAvgWeightVal = value;}
		}
		public string FesvPrPigVal
		{
			get{return fesvPrPigVal;}
			set{fesvPrPigVal = value;}
		}

	}
}
