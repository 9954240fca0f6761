// Stands in for Belikov GenuineChannels: helpers around gtcp:// proxies, and the host that sent the
// call being served.
using System;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Messaging;
using Belikov.GenuineChannels.TransportContext;

namespace Belikov.GenuineChannels
{
	public static class GenuineUtility
	{
		internal const string CallerKey = "Belikov.GenuineChannels.Caller";

		/// <summary>The calling host, carried in the call context of each call sent through gtcp.</summary>
		[Serializable]
		internal class Caller : ILogicalThreadAffinative
		{
			public readonly string Url;

			public Caller(string url)
			{
				Url = url;
			}
		}

		/// <summary>
		/// gtcp://host:port the calling host listens on (and its objects passed out carry), while a
		/// call that came in through gtcp is served; null otherwise.
		/// </summary>
		public static string CurrentRemoteUri
		{
			get
			{
				Caller caller = CallContext.GetData(CallerKey) as Caller;
				return caller != null ? caller.Url : null;
			}
		}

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
