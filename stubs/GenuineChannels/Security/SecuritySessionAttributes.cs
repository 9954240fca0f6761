// Stands in for Belikov GenuineChannels security sessions. Not rebuilt: see SecurityContextKeeper.
namespace Belikov.GenuineChannels.Security
{
	public enum SecuritySessionAttributes
	{
		None,
		Encrypt
	}
}
