// Stands in for Belikov GenuineChannels security sessions. Not rebuilt: see SecurityContextKeeper.
using System;

namespace Belikov.GenuineChannels.Security
{
	public class SecuritySessionParameters
	{
		private readonly string name;

		/// <summary>The attributes and the inactivity time are not used by this stand-in.</summary>
		public SecuritySessionParameters(string name, SecuritySessionAttributes attributes, TimeSpan closeAfterInactivity)
		{
			this.name = name;
		}

		public string Name
		{
			get { return name; }
		}
	}
}
