using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Data;
using Lanrarex.Ixvario.UI.Util;
using Xunit;

// The client's ClientObjectHolder is one per process: tests that log in must not run side by side.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ObdeNix.Tests
{
	/// <summary>
	/// The program as it runs after a login: the server stand-in with its farm agent on the port
	/// the client looks for, the main window on its own UI thread, and the seeded admin logged in
	/// to "Plant 1" the way FarmOverviewCC.doLogin does it. Jobs are started through the main
	/// window's own menu and toolbar handlers.
	/// </summary>
	public class PlantSession : IDisposable
	{
		public readonly PlantServerProcess Server = new PlantServerProcess(13001);
		public readonly StartForm Form;
		private readonly Thread ui;
		private bool stuck;
		private readonly ManualResetEvent held = new ManualResetEvent(false);

		[DllImport("libc")]
		private static extern int kill(int pid, int signal);

		public PlantSession()
		{
			ManualResetEvent shown = new ManualResetEvent(false);
			StartForm form = null;
			ui = new Thread(() =>
			{
				form = StartForm.Instance;
				form.Shown += (s, e) => shown.Set();
				Application.Run(form);
			});
			ui.SetApartmentState(ApartmentState.STA);
			ui.IsBackground = true;
			ui.Start();
			// A UI thread that did not come back may be held by a runtime lock that a later test or the test host's end
			// waits for too: a minute after it, once the results are out, the stand-in and the test host are ended
			// instead of hanging the run. Bound here, before any lock can be held.
			int pid = Process.GetCurrentProcess().Id, server = Server.ProcessId;
			Thread watchdog = new Thread(() =>
			{
				kill(pid, 0);
				Thread.Sleep(0);
				held.WaitOne();
				Thread.Sleep(60000);
				kill(server, 9);
				kill(pid, 9);
			});
			watchdog.IsBackground = true;
			watchdog.Start();
			Assert.True(shown.WaitOne(60000), "the main window did not come up");
			Form = form;
			Run(() =>
			{
				Assert.Equal(CLIENT_ERROR.NO_ERROR, ClientObjectHolder.Instance.connectToServer("admin", "admin123", Server.Address, Server.Version));
				Assert.True(Form.init(PLANT_TYPE.SINGLEPATH, 1, 1, "Plant 1", "Demo farm"));
			});
		}

		/// <summary>
		/// Runs an action on the UI thread; its exception is thrown here. A job that does not come
		/// back within a minute (a modal message box, say) fails the test instead of hanging it.
		/// </summary>
		public void Run(Action action)
		{
			Assert.False(stuck, "the UI thread is still held by an earlier job");
			Exception error = null;
			IAsyncResult done = Form.BeginInvoke(new MethodInvoker(() =>
			{
				try { action(); }
				catch (Exception e) { error = e; }
			}));
			stuck = !done.AsyncWaitHandle.WaitOne(60000);
			if (stuck)
				held.Set();
			Assert.False(stuck, "the UI thread did not come back (a modal window open?)");
			if (error != null)
				throw new Exception("on the UI thread: " + error.Message, error);
		}

		/// <summary>
		/// Logs admin in to the served plant of that name as FarmOverviewCC.doLogin does with the
		/// plant chosen in the login tree (the farm agent's entry), after logging out of the plant
		/// shown; nothing when that plant is shown already. Each test class starts on its plant so.
		/// </summary>
		public void LogIn(string plant)
		{
			Run(() =>
			{
				if (ClientObjectHolder.Instance.PcName == plant && Field<Control>("mainMenu").Visible)
					return;
				FarmAgent.PDBServer pdb = FarmAgentConnection.FarmAgentConnector.Instance.PDBsWithRemote.Values.Cast<FarmAgent.PDBServer>().First(p => p.PcName == plant);
				Form.doLogoutWork(false);
				Assert.Equal(CLIENT_ERROR.NO_ERROR, ClientObjectHolder.Instance.connectToServer("admin", "admin123", pdb.Ip + ":" + pdb.Port, Server.Version));
				Assert.True(Form.init((PLANT_TYPE)pdb.Type, pdb.Id, pdb.FarmId, pdb.PcName, pdb.FarmName));
				ClientObjectHolder.Instance.currentServerIP = pdb.Ip + ":" + pdb.Port;
			});
		}

		public T Get<T>(Func<T> read)
		{
			T value = default(T);
			Run(() => value = read());
			return value;
		}

		/// <summary>Calls a handler of the main window (a menu or tool Click) as its item would.</summary>
		public void Click(string handler)
		{
			MethodInfo method = typeof(StartForm).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
			Assert.NotNull(method);
			Run(() => method.Invoke(Form, new object[method.GetParameters().Length]));
		}

		/// <summary>
		/// Runs a job on the UI thread and answers the text of the message box it shows (closed
		/// again), or null when it shows none.
		/// </summary>
		public string ShownMessage(Action job)
		{
			IAsyncResult done = Form.BeginInvoke(job);
			string shown = null;
			while (!done.AsyncWaitHandle.WaitOne(100) && shown == null)
			{
				shown = Get(() =>
				{
					Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name.Contains("MessageBox") && f.Visible);
					if (box == null)
						return null;
					// Mono's box draws its message: it is read from the box's own string fields.
					string text = string.Join(" ", box.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
						.Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(box)));
					box.Close();
					return text;
				});
			}
			Assert.True(done.AsyncWaitHandle.WaitOne(60000), "the job did not come back");
			Form.EndInvoke(done);
			return shown;
		}

		/// <summary>A field of the main window (a screen, menu item or panel).</summary>
		public T Field<T>(string name)
		{
			FieldInfo field = typeof(StartForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
			Assert.NotNull(field);
			return (T)field.GetValue(Form);
		}

		public void Dispose()
		{
			try { Form.BeginInvoke(new MethodInvoker(Application.ExitThread)); } catch (Exception) { }
			Server.Dispose();
		}
	}

	[CollectionDefinition("PlantSession")]
	public class PlantSessionCollection : ICollectionFixture<PlantSession>
	{
	}
}
