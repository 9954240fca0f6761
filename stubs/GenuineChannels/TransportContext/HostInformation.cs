// Stands in for Belikov GenuineChannels: the remote end of a connection.
namespace Belikov.GenuineChannels.TransportContext
{
	public class HostInformation
	{
		private readonly string url;

		public HostInformation(string url)
		{
			this.url = url;
		}

		/// <summary>gtcp://host:port of the remote end.</summary>
		public string Url
		{
			get { return url; }
		}

		public override string ToString()
		{
			return url;
		}
	}
}
