/*
 * Provides one shared ResultRetriever through Instance. The static field creates it when the type
 * initializes, and Instance locks on syncObject before its null check.
 */
using System.Collections;
using OverviewModel;

namespace Master.Logic
{
	public class ResultRetriever
	{
		#region private attributes
		private Hashtable groups = new Hashtable();
		private Hashtable componentsNames = new Hashtable();
		private Hashtable mixesNames = new Hashtable();
		#endregion
		#region Singleton
		/// <summary>
		/// Private, so the only instance comes through Instance.
		/// </summary>
		private ResultRetriever(){}

		public static ResultRetriever Instance
		{
			get{
				lock(syncObject)
				{
					if (instance == null) 
						instance = new ResultRetriever();
					return instance;
				}
			}
		}

		private static ResultRetriever instance = new ResultRetriever();
		private static object syncObject = new object();
		#endregion
	}
}
