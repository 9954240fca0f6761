// Stands in for Belikov GenuineChannels: the data of a global channel event.
using System;
using Belikov.GenuineChannels.TransportContext;

namespace Belikov.GenuineChannels.DotNetRemotingLayer
{
	public class GenuineEventArgs : EventArgs
	{
		private readonly GenuineEventType eventType;
		private readonly Exception sourceException;
		private readonly HostInformation hostInformation;
		private readonly object additionalInfo;

		public GenuineEventArgs(GenuineEventType eventType, Exception sourceException, HostInformation hostInformation, object additionalInfo)
		{
			this.eventType = eventType;
			this.sourceException = sourceException;
			this.hostInformation = hostInformation;
			this.additionalInfo = additionalInfo;
		}

		public GenuineEventType EventType
		{
			get { return eventType; }
		}

		/// <summary>The error that caused the event, or null.</summary>
		public Exception SourceException
		{
			get { return sourceException; }
		}

		/// <summary>The remote host concerned, or null.</summary>
		public HostInformation HostInformation
		{
			get { return hostInformation; }
		}

		public object AdditionalInfo
		{
			get { return additionalInfo; }
		}
	}
}
