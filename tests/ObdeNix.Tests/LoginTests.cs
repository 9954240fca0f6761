using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Threading;
using System.Windows.Forms;
using Belikov.GenuineChannels;
using ComInterfaces;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.ComInterface;
using Lanrarex.Ixvario.UI.Util;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.TreeView;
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

		/// <summary>A client whose callback can no longer be reached when a change is pushed to it leaves the server running.</summary>
		[Fact]
		public void ServerOutlivesAClientThatWentAway()
		{
			IGuiServiceInterface plant = (IGuiServiceInterface)Activator.GetObject(typeof(IGuiServiceInterface), "gtcp://" + server.Address + "/ClientTCP");
			GuiCallback callback = new GuiCallback();
			plant.attach(callback);
			RemotingServices.Disconnect(callback);
			plant.updateSection((Section)plant.getSection(1).EntityObject, false);
			Thread.Sleep(2000);
			Assert.Equal(CLIENT_ERROR.NO_ERROR, ClientObjectHolder.Instance.connectToServer("admin", "admin123", server.Address, server.Version));
		}
	}

	/// <summary>
	/// The plants the stand-in serves, one of each kind, as the login screen lists them and as a
	/// login to each shows them.
	/// </summary>
	[Collection("PlantSession")]
	public class PlantLoginTests
	{
		private readonly PlantSession session;

		public PlantLoginTests(PlantSession session)
		{
			this.session = session;
		}

		[Fact]
		public void LoginTreeListsThePlantsUnderTheirKinds()
		{
			Control login = session.Field<Control>("farmOverviewCC1");
			SmartTreeView tree = (SmartTreeView)login.GetType().GetField("smartTreeView1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(login);
			string[] kinds = { "LIQUID_FEEDING", "LIQUID_MINERALS", "DRY_FEEDING", "MILL", "VENTILATION" };
			Assert.Equal(new[] { "Plant 1, Plant 2", "Mineral plant", "Dry feeding plant", "Mill plant", "Stable ventilation" },
				session.Get(() => kinds.Select(kind => string.Join(", ", tree.Items["nodeFarmParent"].Items["1"].Items[kind].Items.Cast<SmartItem>().Select(plant => plant.Text))).ToArray()));
		}

		[Theory]
		[InlineData("Plant 1", PLANT_TYPE.LIQUID_FEEDING)]
		[InlineData("Mineral plant", PLANT_TYPE.LIQUID_MINERALS)]
		[InlineData("Dry feeding plant", PLANT_TYPE.DRY_FEEDING)]
		[InlineData("Mill plant", PLANT_TYPE.MILL)]
		[InlineData("Stable ventilation", PLANT_TYPE.VENTILATION)]
		public void LoginToAPlantShowsItsMainWindow(string plant, PLANT_TYPE kind)
		{
			session.LogIn(plant);
			Assert.Equal(kind, session.Get(() => ClientObjectHolder.Instance.Plant_type));
			Assert.True(session.Get(() => session.Field<Control>("mainMenu").Visible && !session.Field<Control>("farmOverviewCC1").Visible));
			// A ventilation plant shows its rooms in place of the plant's drawing.
			Assert.Equal(kind == PLANT_TYPE.VENTILATION, session.Get(() => session.Field<Control>("gridVentilation").Visible));
		}

		[Fact]
		public void LoginScreenLogsInToThePlantChosenInTheTree()
		{
			session.Run(logOut);
			try
			{
				Assert.Null(messageOf(() => login("Plant 1", "admin", "admin123")));
				Assert.True(session.Get(() => session.Field<Control>("mainMenu").Visible && !session.Field<Control>("farmOverviewCC1").Visible));
				Assert.Equal("Plant 1", session.Get(() => ClientObjectHolder.Instance.PcName));
			}
			finally
			{
				session.LogIn("Plant 1");
			}
		}

		[Fact]
		public void LoginScreenRefusesAnEmptyUserName()
		{
			session.Run(logOut);
			try
			{
				string told = messageOf(() => login("Plant 1", "", "admin123"));
				Assert.Equal("Please enter logon information.", told);
				Assert.True(session.Get(() => session.Field<Control>("farmOverviewCC1").Visible && !session.Field<Control>("mainMenu").Visible));
			}
			finally
			{
				session.LogIn("Plant 1");
			}
		}

		/// <summary>On the UI thread: logs out to the login screen as Data > Farm overview does once confirmed.</summary>
		private void logOut()
		{
			session.Form.doLogoutWork(false);
			typeof(Lanrarex.Ixvario.UI.Data.StartForm).GetMethod("showFarmOverviewCC", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(session.Form, null);
		}

		/// <summary>On the UI thread: chooses the plant in the login tree, types the user and presses Login.</summary>
		private void login(string plant, string user, string password)
		{
			// The version the library check of StartForm.Main reads from BusinessEntities.dll.
			Lanrarex.Ixvario.UI.Data.StartForm.businessEntitiesVersion = session.Server.Version;
			Control screen = session.Field<Control>("farmOverviewCC1");
			SmartTreeView tree = (SmartTreeView)screen.GetType().GetField("smartTreeView1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(screen);
			tree.SelectedItem = tree.Items["nodeFarmParent"].Items["1"].Items["LIQUID_FEEDING"].Items.Cast<SmartItem>().First(item => item.Text == plant);
			((TextBox)screen.GetType().GetField("txtUserName").GetValue(screen)).Text = user;
			((TextBox)screen.GetType().GetField("txtPassword").GetValue(screen)).Text = password;
			screen.GetType().GetMethod("btnLogin_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(screen, new object[] { null, EventArgs.Empty });
		}

		/// <summary>
		/// Runs a job on the UI thread that shows a message box; answers the box's text once the
		/// box is closed (as the user closes it) and the job has come back.
		/// </summary>
		private string messageOf(Action job)
		{
			IAsyncResult done = session.Form.BeginInvoke(job);
			string text = null;
			for (int i = 0; i < 300 && text == null && !done.IsCompleted; i++)
			{
				Thread.Sleep(100);
				text = session.Get(() =>
				{
					Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible);
					if (box == null)
						return null;
					// Mono's box draws its message: it is read from the box's own string field.
					string message = box.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
						.Where(f => f.FieldType == typeof(string)).Select(f => (string)f.GetValue(box)).FirstOrDefault(t => !string.IsNullOrEmpty(t) && t != box.Text);
					box.Close();
					return message;
				});
			}
			Assert.True(done.AsyncWaitHandle.WaitOne(60000), "the job did not come back");
			session.Form.EndInvoke(done);
			return text;
		}
	}
}
