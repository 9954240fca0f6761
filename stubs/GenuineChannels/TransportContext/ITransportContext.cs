// Stands in for Belikov GenuineChannels: the channel that carries a connection.
namespace Belikov.GenuineChannels.TransportContext
{
	public interface ITransportContext
	{
	}
}
