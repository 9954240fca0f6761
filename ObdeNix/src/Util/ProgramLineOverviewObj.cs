/*
 * Holds one row of a program line overview in six plain get/set properties with no checks.
 */
using Lanrarex.Ixvario.PDBServer.BusinessEntities;

namespace Lanrarex.Ixvario.UI.Util
{
	public class ProgramLineOverviewObj
	{
		#region Members
		/// <summary>
		/// Numbers start at 0 and strings start empty, so a new object returns no null values until
		/// one is assigned.
		/// </summary>
		private int stepNo = 0;
		private int programProcessNo = 0;
		private int refNo = 0;
		private string programProcessText = "";
    private string programProcessName = "";
		private string programLineType = "";
		#endregion

		#region Construction
		public ProgramLineOverviewObj()
		{
		}
		#endregion

		#region Properties

		public int StepNo
		{
			get {return stepNo;}
			set {stepNo = value;}
		}

		public int ProgramProcessNo
		{
			get {return programProcessNo;}
			set {programProcessNo = value;}
		}

		public int RefNo
		{
			get {return refNo;}
			set {refNo = value;}
		}

		public string ProgramProcessText
		{
			get {return programProcessText;}
			set {programProcessText = value;}
		}

    public string ProgramProcessName
    {
      get { return programProcessName; }
      set { programProcessName = value; }
    }

		public string ProgramLineType
		{
			get {return programLineType;}
			set {programLineType = value;}
		}

		#endregion

	}
}
