// Stands in for Belikov GenuineChannels: helpers around gtcp:// proxies.
using System;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using Belikov.GenuineChannels.TransportContext;

namespace Belikov.GenuineChannels
{
	public static class GenuineUtility
	{
		/// <summary>
		/// Gives the gtcp://host:port a proxy talks to and the registered gtcp channel carrying it.
		/// Both are null for a local object or a proxy of another channel.
		/// </summary>
		public static void FetchChannelUriFromMbr(MarshalByRefObject mbr, out string uri, out ITransportContext transportContext)
		{
			uri = null;
			transportContext = null;
			if (mbr == null || !RemotingServices.IsTransparentProxy(mbr))
				return;
			string url = RemotingServices.GetObjectUri(mbr);
			if (url == null || !url.StartsWith(GenuineTcpChannel.Scheme, StringComparison.OrdinalIgnoreCase))
				return;
			int pathStart = url.IndexOf('/', GenuineTcpChannel.Scheme.Length);
			uri = pathStart < 0 ? url : url.Substring(0, pathStart);
			transportContext = ChannelServices.GetChannel("gtcp") as ITransportContext;
		}
	}
}
