using System;

namespace Lanrarex.Ixvario.OverviewDB.SharedClasses
{
	/// <summary>
	/// Stored by member name and parsed back, so the SUCCES spelling must stay.
	/// </summary>
	public enum EVENT_TYPE
	{
		SUCCES,
		FAILED
	}

	/// <summary>
	/// One retrieval run of the overview database: whether it succeeded, the farms it covered
	/// (comma separated ids) and when it ran.
	/// </summary>
	[Serializable]
	public class FarmOverviewEvent
	{
		private EVENT_TYPE eventType;
		private string farmIds;
		private DateTime executeTime;

		public FarmOverviewEvent(EVENT_TYPE eventType, string farmIds, DateTime executeTime)
		{
			this.eventType = eventType;
			this.farmIds = farmIds;
			this.executeTime = executeTime;
		}

		public EVENT_TYPE EventType
		{
			get{return this.eventType;}
			set{this.eventType = value;}
		}

		public string FarmIds
		{
			get{return this.farmIds;}
			set{this.farmIds = value;}
		}

		public DateTime ExecuteTime
		{
			get{return this.executeTime;}
			set{this.executeTime = value;}
		}
	}
}
