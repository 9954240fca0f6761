using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Remoting.Channels;
using Belikov.GenuineChannels;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Util;
using Xunit;

namespace ObdeNix.Tests
{
	/// <summary>
	/// The login job of the client (ClientObjectHolder.connectToServer through ServerCommunicator)
	/// against the server stand-in (stubs/PlantServer) run as a process on free ports of 127.0.0.1.
	/// </summary>
	public class LoginTests : IClassFixture<PlantServerProcess>
	{
		private readonly PlantServerProcess server;

		public LoginTests(PlantServerProcess server)
		{
			this.server = server;
		}

		[Fact]
		public void SeededUserWithRightPasswordIsLoggedIn()
		{
			ClientObjectHolder coh = ClientObjectHolder.Instance;
			Assert.Equal(CLIENT_ERROR.NO_ERROR, coh.connectToServer("admin", "admin123", server.Address, server.Version));
			Assert.Equal(1, coh.getUser().UserId);
		}

		[Fact]
		public void WrongPasswordIsRefused()
		{
			Assert.Equal(CLIENT_ERROR.PDB_LOGON_FAILED, ClientObjectHolder.Instance.connectToServer("admin", "admin124", server.Address, server.Version));
		}
	}
}
