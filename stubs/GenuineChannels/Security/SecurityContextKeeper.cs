// Stands in for Belikov GenuineChannels security sessions. The encrypting security session is NOT
// rebuilt: this keeper does nothing, and the calls inside its using block go over the plain
// gtcp:// channel like any other.
using System;

namespace Belikov.GenuineChannels.Security
{
	public class SecurityContextKeeper : IDisposable
	{
		public SecurityContextKeeper(SecuritySessionParameters parameters)
		{
		}

		public void Dispose()
		{
		}
	}
}
