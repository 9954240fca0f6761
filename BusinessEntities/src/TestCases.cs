/*
 * Lazily creates one shared instance on first access to Instance. That instance holds a LogOrder,
 * an OperationMessage, a ViewScaleContens and a ViewObjectCollection.
 */
using Lanrarex.Ixvario.PDBServer.BusinessEntities;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	public class TestCases
	{
		#region :: Variables
		public LogOrder logOrder = new LogOrder();
		public OperationMessage op = new OperationMessage();
		public ViewScaleContens scaleC = new ViewScaleContens();
		public ViewObjectCollection viewObjectCollection=new ViewObjectCollection();

		static TestCases instance = null;
		#endregion
		
		#region :: Constructor
		/// <summary>
		/// Private, so instances come only from Instance.
		/// </summary>
		private TestCases()
		{}
		#endregion

		#region :: Singleton
		public static TestCases Instance
		{ 
			get{if (instance==null) instance=new TestCases();
				return instance;}
		}
		#endregion
	}
}
