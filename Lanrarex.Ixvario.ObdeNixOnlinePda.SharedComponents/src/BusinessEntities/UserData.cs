/*
 * Holds a user id and name with a password in one of two forms, a string or a byte array. Each
 * full constructor fills only one form and leaves the other at its initial value, "" for the
 * string and null for the array.
 */
using System;

namespace Lanrarex.Ixvario.ObdeNixOnlinePda.SharedComponents.BusinessEntities
{
	/// <summary>
	/// Summary description for UserData.
	/// </summary>
	[Serializable]
	public class UserData
	{
		private int userId;
		private String userName = "";
		private String password = "";
		private byte[] encryptedPassword;

		public UserData()
		{
			
		}

		public UserData(int userId, String userName, String password)
		{
			UserId = userId;
			UserName = userName;
			Password = password;
		}
		/// <summary>
		/// The byte array is stored by reference, so changing its contents later changes
		/// EncryptedPassword.
		/// </summary>
		public UserData(int userId, String userName, byte[] password)
		{
			UserId = userId;
			UserName = userName;
			EncryptedPassword = password;
		}

		public String Password
		{
			get
			{
				return password;
			}
			set
			{
				password = value;
			}
		}
		public String UserName
		{
			get
			{
				return userName;
			}
			set
			{
				userName = value;
			}
		}
		public int UserId
		{
			get
			{
				return userId;
			}
			set
			{
				userId = value;
			}
		}
		public byte[] EncryptedPassword
		{
			get
			{
				return encryptedPassword;
			}
			set
			{
				encryptedPassword = value;
			}
		}
	}
}
