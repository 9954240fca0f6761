// Stands in for Belikov GenuineChannels: the kinds of global channel events.
namespace Belikov.GenuineChannels.DotNetRemotingLayer
{
	public enum GenuineEventType
	{
		GeneralConnectionEstablished,
		GeneralConnectionClosed,
		GeneralConnectionReestablishing,
		GeneralConnectionIndeterminate,
		GeneralListenerStarted,
		GeneralListenerShutDown,
		GeneralListenerFailure,
		GeneralServerRestartDetected,
		GTcpConnectionAccepted,
		GHttpConnectionAccepted,
		GUdpSocketException,
		HostResourcesReleased,
		SecuritySessionFailed,
		SecuritySessionWasNotFound,
		UnknownServerService,
		BroadcastUnknownCourtReceived,
		IncomingMessageProcessingStopped,
		OutgoingMessageBeingSent
	}
}
