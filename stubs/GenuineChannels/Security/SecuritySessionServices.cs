// Stands in for Belikov GenuineChannels security sessions. Not rebuilt: see SecurityContextKeeper.
using System;

namespace Belikov.GenuineChannels.Security
{
	public static class SecuritySessionServices
	{
		private static readonly SecuritySessionParameters defaultContext =
			new SecuritySessionParameters("Default", SecuritySessionAttributes.None, TimeSpan.Zero);

		/// <summary>The session calls run in when no keeper names another.</summary>
		public static SecuritySessionParameters DefaultContext
		{
			get { return defaultContext; }
		}
	}
}
