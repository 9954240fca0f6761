using System;
using System.Security.Cryptography;
using System.Text;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	/// <summary>
	/// One-way encoding of a password. The SHA-256 digest of the text is written as printable
	/// ASCII (33 to 126), one character per digest byte, so the encoded form may contain any of
	/// those characters, the apostrophe included. There is no way back to the plain text.
	/// </summary>
	public class EncDec
	{
		public static string Encrypt(string text)
		{
			using (SHA256 sha = SHA256.Create())
			{
				byte[] digest = sha.ComputeHash(Encoding.UTF8.GetBytes(text));
				StringBuilder encoded = new StringBuilder(digest.Length);
				foreach (byte b in digest)
					encoded.Append((char)(33 + b % 94));
				return encoded.ToString();
			}
		}
	}
}
