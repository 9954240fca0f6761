// Stands in for Belikov GenuineChannels: the process-wide channel event. A remote host counts as
// connected after its first answered call; when a later call to it fails at the transport,
// GeneralConnectionClosed is raised once for it.
using System;
using System.Collections;
using System.Threading;
using Belikov.GenuineChannels.TransportContext;

namespace Belikov.GenuineChannels.DotNetRemotingLayer
{
	public delegate void GenuineChannelsGlobalEventHandler(object sender, GenuineEventArgs e);

	public static class GenuineGlobalEventProvider
	{
		public static event GenuineChannelsGlobalEventHandler GenuineChannelsGlobalEvent;

		/// <summary>gtcp://host:port of the hosts that answered and have not failed since.</summary>
		private static readonly Hashtable connectedHosts = new Hashtable();

		internal static void ConnectionWorked(string hostUrl)
		{
			lock (connectedHosts)
			{
				if (connectedHosts.ContainsKey(hostUrl))
					return;
				connectedHosts[hostUrl] = hostUrl;
			}
			raise(new GenuineEventArgs(GenuineEventType.GeneralConnectionEstablished, null, new HostInformation(hostUrl), null));
		}

		internal static void ConnectionFailed(string hostUrl, Exception e)
		{
			lock (connectedHosts)
			{
				if (!connectedHosts.ContainsKey(hostUrl))
					return;
				connectedHosts.Remove(hostUrl);
			}
			raise(new GenuineEventArgs(GenuineEventType.GeneralConnectionClosed, e, new HostInformation(hostUrl), null));
		}

		/// <summary>
		/// Handlers run on a pool thread, as they would on a channel thread, so a handler that
		/// waits for the UI cannot block the failing call.
		/// </summary>
		private static void raise(GenuineEventArgs e)
		{
			GenuineChannelsGlobalEventHandler handler = GenuineChannelsGlobalEvent;
			if (handler != null)
				ThreadPool.QueueUserWorkItem(delegate { handler(null, e); });
		}
	}
}
