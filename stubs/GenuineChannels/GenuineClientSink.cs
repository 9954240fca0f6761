// Stands in for Belikov GenuineChannels: the client sinks of the gtcp:// channel. The message sink
// in front of the binary formatter gives each call the tcp:// address of its object and the
// gtcp:// address of the calling host (GenuineUtility.CurrentRemoteUri on the other end); the
// channel sink between the formatter and the TCP transport raises the global connection events.
using System;
using System.Collections;
using System.IO;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Messaging;
using Belikov.GenuineChannels.DotNetRemotingLayer;

namespace Belikov.GenuineChannels
{
	internal class GenuineMessageSink : IMessageSink
	{
		private readonly IMessageSink next;
		/// <summary>gtcp://host:port this host listens on.</summary>
		private readonly string localUrl;

		public GenuineMessageSink(IMessageSink next, string localUrl)
		{
			this.next = next;
			this.localUrl = localUrl;
		}

		public IMessageSink NextSink
		{
			get { return next; }
		}

		public IMessage SyncProcessMessage(IMessage msg)
		{
			toTcp(msg);
			return next.SyncProcessMessage(msg);
		}

		public IMessageCtrl AsyncProcessMessage(IMessage msg, IMessageSink replySink)
		{
			toTcp(msg);
			return next.AsyncProcessMessage(msg, replySink);
		}

		/// <summary>
		/// The receiving TcpChannel finds the object only by a tcp:// or a bare object URI.
		/// </summary>
		private void toTcp(IMessage msg)
		{
			string uri = msg.Properties["__Uri"] as string;
			if (uri != null)
				msg.Properties["__Uri"] = GenuineTcpChannel.ToTcp(uri);
			IMethodCallMessage call = msg as IMethodCallMessage;
			if (call != null && localUrl != null)
				call.LogicalCallContext.SetData(GenuineUtility.CallerKey, new GenuineUtility.Caller(localUrl));
		}
	}

	internal class GenuineClientSinkProvider : IClientChannelSinkProvider
	{
		public IClientChannelSinkProvider Next { get; set; }

		public IClientChannelSink CreateSink(IChannelSender channel, string url, object remoteChannelData)
		{
			IClientChannelSink transportSink = Next.CreateSink(channel, url, remoteChannelData);
			return transportSink == null ? null : new GenuineClientSink(transportSink, url);
		}
	}

	internal class GenuineClientSink : IClientChannelSink
	{
		private readonly IClientChannelSink next;
		/// <summary>gtcp://host:port of the remote end.</summary>
		private readonly string hostUrl;

		public GenuineClientSink(IClientChannelSink next, string tcpUrl)
		{
			this.next = next;
			int pathStart = tcpUrl.IndexOf('/', "tcp://".Length);
			hostUrl = GenuineTcpChannel.ToGtcp(pathStart < 0 ? tcpUrl : tcpUrl.Substring(0, pathStart));
		}

		public IClientChannelSink NextChannelSink
		{
			get { return next; }
		}

		public IDictionary Properties
		{
			get { return next.Properties; }
		}

		public void ProcessMessage(IMessage msg, ITransportHeaders requestHeaders, Stream requestStream,
			out ITransportHeaders responseHeaders, out Stream responseStream)
		{
			try
			{
				next.ProcessMessage(msg, requestHeaders, requestStream, out responseHeaders, out responseStream);
			}
			catch (Exception e)
			{
				GenuineGlobalEventProvider.ConnectionFailed(hostUrl, e);
				throw;
			}
			GenuineGlobalEventProvider.ConnectionWorked(hostUrl);
		}

		public void AsyncProcessRequest(IClientChannelSinkStack sinkStack, IMessage msg, ITransportHeaders headers, Stream stream)
		{
			try
			{
				next.AsyncProcessRequest(sinkStack, msg, headers, stream);
			}
			catch (Exception e)
			{
				GenuineGlobalEventProvider.ConnectionFailed(hostUrl, e);
				throw;
			}
		}

		public void AsyncProcessResponse(IClientResponseChannelSinkStack sinkStack, object state, ITransportHeaders headers, Stream stream)
		{
			sinkStack.AsyncProcessResponse(headers, stream);
		}

		public Stream GetRequestStream(IMessage msg, ITransportHeaders headers)
		{
			return next.GetRequestStream(msg, headers);
		}
	}
}
