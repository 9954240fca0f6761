// Stands in for Belikov GenuineChannels: the gtcp:// channel. It wraps the framework's TcpChannel,
// publishes its addresses as gtcp://host:port and turns every gtcp:// address into tcp:// before a
// message goes out, so both ends must use this channel.
using System;
using System.Collections;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Serialization.Formatters;
using Belikov.GenuineChannels.TransportContext;

namespace Belikov.GenuineChannels
{
	/// <summary>
	/// A two-way channel for gtcp:// URLs: it makes proxies for gtcp://host:port/Uri and listens on
	/// a port for incoming calls, including callbacks on objects this process passed out.
	/// </summary>
	public class GenuineTcpChannel : IChannelSender, IChannelReceiver, ITransportContext
	{
		internal const string Scheme = "gtcp://";
		private const string TcpScheme = "tcp://";

		private readonly TcpChannel tcpChannel;

		/// <summary>
		/// Listens on the given port; 0 takes any free port (enough for a client that only gets
		/// callbacks).
		/// </summary>
		public GenuineTcpChannel(int port) : this(new Hashtable { { "port", port } })
		{
		}

		/// <summary>
		/// Takes the TcpChannel properties ("port", "bindTo", "machineName", ...).
		/// </summary>
		public GenuineTcpChannel(IDictionary properties)
		{
			Hashtable tcpProperties = new Hashtable();
			foreach (DictionaryEntry entry in properties)
				tcpProperties[entry.Key] = entry.Value;
			tcpProperties["name"] = ChannelName;
			BinaryClientFormatterSinkProvider clientProvider = new BinaryClientFormatterSinkProvider();
			clientProvider.Next = new GenuineClientSinkProvider();
			BinaryServerFormatterSinkProvider serverProvider = new BinaryServerFormatterSinkProvider();
			// Callback objects and the project's entities must pass in both directions.
			serverProvider.TypeFilterLevel = TypeFilterLevel.Full;
			tcpChannel = new TcpChannel(tcpProperties, clientProvider, serverProvider);
		}

		public string ChannelName
		{
			get { return "gtcp"; }
		}

		public int ChannelPriority
		{
			get { return 1; }
		}

		public string Parse(string url, out string objectURI)
		{
			objectURI = null;
			if (url == null || !url.StartsWith(Scheme, StringComparison.OrdinalIgnoreCase))
				return null;
			string channelUrl = tcpChannel.Parse(ToTcp(url), out objectURI);
			return channelUrl == null ? null : ToGtcp(channelUrl);
		}

		public IMessageSink CreateMessageSink(string url, object remoteChannelData, out string objectURI)
		{
			objectURI = null;
			if (url == null)
			{
				// An object passed by reference carries the addresses of its home channel.
				IChannelDataStore store = remoteChannelData as IChannelDataStore;
				if (store == null)
					return null;
				foreach (string channelUri in store.ChannelUris)
				{
					if (channelUri.StartsWith(Scheme, StringComparison.OrdinalIgnoreCase))
					{
						url = channelUri;
						break;
					}
				}
			}
			if (url == null || !url.StartsWith(Scheme, StringComparison.OrdinalIgnoreCase))
				return null;
			IMessageSink formatterSink = tcpChannel.CreateMessageSink(ToTcp(url), null, out objectURI);
			ChannelDataStore own = ChannelData as ChannelDataStore;
			return formatterSink == null ? null : new GenuineMessageSink(formatterSink, own != null && own.ChannelUris.Length > 0 ? own.ChannelUris[0] : null);
		}

		public object ChannelData
		{
			get
			{
				ChannelDataStore tcpData = tcpChannel.ChannelData as ChannelDataStore;
				if (tcpData == null)
					return null;
				string[] uris = new string[tcpData.ChannelUris.Length];
				for (int i = 0; i < uris.Length; i++)
					uris[i] = ToGtcp(tcpData.ChannelUris[i]);
				return new ChannelDataStore(uris);
			}
		}

		public string[] GetUrlsForUri(string objectURI)
		{
			string[] urls = tcpChannel.GetUrlsForUri(objectURI);
			for (int i = 0; i < urls.Length; i++)
				urls[i] = ToGtcp(urls[i]);
			return urls;
		}

		public void StartListening(object data)
		{
			tcpChannel.StartListening(data);
		}

		public void StopListening(object data)
		{
			tcpChannel.StopListening(data);
		}

		internal static string ToTcp(string url)
		{
			if (url != null && url.StartsWith(Scheme, StringComparison.OrdinalIgnoreCase))
				return TcpScheme + url.Substring(Scheme.Length);
			return url;
		}

		internal static string ToGtcp(string url)
		{
			if (url != null && url.StartsWith(TcpScheme, StringComparison.OrdinalIgnoreCase))
				return Scheme + url.Substring(TcpScheme.Length);
			return url;
		}
	}
}
