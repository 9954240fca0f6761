// Stands in for Belikov GenuineChannels: the endpoint of an incoming connection. This stand-in
// raises no accept events, so nothing creates it.
using System.Net;

namespace Belikov.GenuineChannels.Connection
{
	public class ConnectionAcceptedCancellableEventParameter
	{
		private readonly IPEndPoint ipEndPoint;

		public ConnectionAcceptedCancellableEventParameter(IPEndPoint ipEndPoint)
		{
			this.ipEndPoint = ipEndPoint;
		}

		public IPEndPoint IPEndPoint
		{
			get { return ipEndPoint; }
		}
	}
}
