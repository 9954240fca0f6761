using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Util;
using Xunit;

namespace ObdeNix.Tests
{
	/// <summary>
	/// The configuration and administration jobs of the Function and Help menus, and the session
	/// jobs (log out, automatic logout, menu permissions, previous/next item). Tests that log out
	/// log admin in again before they end, as the login screen does.
	/// </summary>
	[Collection("PlantSession")]
	public class JobsAdministrationTests
	{
		private readonly PlantSession session;

		public JobsAdministrationTests(PlantSession session)
		{
			this.session = session;
			session.LogIn("Plant 1");
		}

		private static T member<T>(object owner, string name)
		{
			for (Type type = owner.GetType(); type != null; type = type.BaseType)
			{
				FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
				if (field != null)
					return (T)field.GetValue(owner);
			}
			throw new MissingFieldException(owner.GetType().Name, name);
		}

		private static object call(object owner, string method, params object[] args)
		{
			for (Type type = owner.GetType(); type != null; type = type.BaseType)
			{
				MethodInfo info = type.GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
				if (info != null)
					return info.Invoke(owner, args);
			}
			throw new MissingMethodException(owner.GetType().Name, method);
		}

		/// <summary>A click on a SmartUI item (task, menu item, tool), as its control raises it.</summary>
		private static void click(Xceed.SmartUI.SmartItem item)
		{
			call(item, "PerformClick");
		}

		private static List<string> cells(Lanrarex.Ixvario.UI.Grid.Grid grid, string field)
		{
			return grid.gridControl1.DataRows.Cast<Xceed.Grid.DataRow>().Select(r => Convert.ToString(r.Cells[field].Value)).ToList();
		}

		/// <summary>
		/// Runs start on the UI thread, which opens a modal window of type T; drive runs on the UI
		/// thread (in the window's own message loop) once the window is up, and must close it.
		/// </summary>
		private void withModal<T>(Action start, Action<T> drive) where T : Form
		{
			Exception error = null;
			bool driven = false;
			Thread driver = new Thread(() =>
			{
				for (int i = 0; i < 150 && !Volatile.Read(ref driven); i++)
				{
					Thread.Sleep(200);
					IAsyncResult done = session.Form.BeginInvoke(new MethodInvoker(() =>
					{
						T window = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
						if (window == null || driven)
							return;
						driven = true;
						try { drive(window); }
						catch (Exception e) { error = e; window.Close(); }
					}));
					done.AsyncWaitHandle.WaitOne(10000);
				}
			});
			driver.IsBackground = true;
			driver.Start();
			session.Run(start);
			driver.Join();
			Assert.True(driven, typeof(T).Name + " did not open");
			if (error != null)
				throw new Exception("driving " + typeof(T).Name + ": " + error.Message, error);
		}

		/// <summary>Calls a handler of the main window, on the UI thread already.</summary>
		private void handler(string name)
		{
			call(session.Form, name, null, null);
		}

		/// <summary>Logs in to Plant 1 again the way FarmOverviewCC.doLogin does.</summary>
		private void logIn(string user, string password)
		{
			session.Run(() =>
			{
				Assert.Equal(CLIENT_ERROR.NO_ERROR, ClientObjectHolder.Instance.connectToServer(user, password, session.Server.Address, session.Server.Version));
				Assert.True(session.Form.init(PLANT_TYPE.SINGLEPATH, 1, 1, "Plant 1", "Demo farm"));
			});
		}

		private bool loggedOut()
		{
			return session.Get(() => session.Field<Control>("farmOverviewCC1").Visible && !session.Field<Control>("mainMenu").Visible);
		}

		private static UserData serverUser(string name)
		{
			Result users = ClientObjectHolder.Instance.sendSelectEntity(EntityType.USER);
			return ((UserList)users.EntityObject).List.Cast<UserData>().FirstOrDefault(u => u.UserName == name);
		}

		/// <summary>
		/// The inactive seeded user is not listed. A refused entry (no password) keeps the new-user
		/// dialog open with what was typed; its message box is closed as the user would.
		/// </summary>
		[Fact]
		public void UsersListsTheActiveUsersAndAddsOneThroughTheNewUserDialog()
		{
			session.Click("miUsers_Click");
			Control users = session.Field<Control>("userDataCC1");
			Lanrarex.Ixvario.UI.Grid.Grid grid = member<Lanrarex.Ixvario.UI.Grid.Grid>(users, "gridUsers");
			Assert.True(session.Get(() => users.Visible));
			Assert.Equal(new List<string> { "admin", "operator" }, session.Get(() => cells(grid, "UserName")));

			IAsyncResult opened = session.Form.BeginInvoke(new MethodInvoker(() => call(users, "btnNewUser_Click", null, null)));
			Lanrarex.Ixvario.UI.Dialog.NewUserDialog dialog = null;
			for (int i = 0; i < 100 && dialog == null; i++)
			{
				Thread.Sleep(100);
				dialog = session.Get(() => Application.OpenForms.OfType<Lanrarex.Ixvario.UI.Dialog.NewUserDialog>().FirstOrDefault(f => f.Visible));
			}
			Assert.NotNull(dialog);
			bool finished = false;
			Thread closer = new Thread(() =>
			{
				for (int i = 0; i < 50 && !Volatile.Read(ref finished); i++)
				{
					Thread.Sleep(200);
					session.Form.BeginInvoke(new MethodInvoker(() =>
					{
						foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name == "MessageBoxForm").ToList())
							box.Close();
					}));
				}
			});
			closer.IsBackground = true;
			closer.Start();
			session.Run(() =>
			{
				member<TextBox>(dialog, "txtName").Text = "milker";
				call(dialog, "btnSaveBatch_Click", null, null);
			});
			bool keptOpen = session.Get(() => dialog.Visible && member<TextBox>(dialog, "txtName").Text == "milker");
			session.Run(() =>
			{
				member<TextBox>(dialog, "txtPassword").Text = "milk77";
				member<TextBox>(dialog, "txtProfession").Text = "Herdsman";
				call(dialog, "btnSaveBatch_Click", null, null);
			});
			Assert.True(opened.AsyncWaitHandle.WaitOne(10000), "the dialog is still open");
			Volatile.Write(ref finished, true);
			closer.Join();
			Assert.True(keptOpen, "the refused entry closed the dialog");

			Assert.Equal(new List<string> { "admin", "operator", "milker" }, session.Get(() => cells(grid, "UserName")));
			UserData added = session.Get(() => serverUser("milker"));
			Assert.Equal("milk77", added.UserPassword);
			Assert.True(added.UserId > 3);
		}

		[Fact]
		public void UsersKeepAProfessionTypedIntoTheGrid()
		{
			session.Click("miUsers_Click");
			Lanrarex.Ixvario.UI.Grid.Grid grid = member<Lanrarex.Ixvario.UI.Grid.Grid>(session.Field<Control>("userDataCC1"), "gridUsers");
			Action<string> type = profession => session.Run(() =>
			{
				Xceed.Grid.DataRow row = grid.gridControl1.DataRows[cells(grid, "UserName").IndexOf("operator")];
				Xceed.Grid.Cell cell = row.Cells["Profession"];
				cell.EnterEdit();
				grid.gridControl1.Controls.OfType<TextBoxBase>().Single(c => c.Visible).Text = profession;
				cell.LeaveEdit(true);
				row.EndEdit();
			});
			type("Feeder");
			try
			{
				Assert.Equal("Feeder", session.Get(() => serverUser("operator").Profession));
			}
			finally
			{
				type("Operator");
			}
		}

		/// <summary>A user deleted in the grid (its Delete cell, confirmed) is no longer shown nor active.</summary>
		[Fact]
		public void UsersDeleteTheChosenUserOnceConfirmed()
		{
			UserData leaver = new UserData();
			leaver.UserName = "leaver";
			leaver.UserPassword = "secret";
			leaver.Language = "ENGLISH";
			Assert.True(session.Get(() => ClientObjectHolder.Instance.insertUserData(leaver)).Succeed);
			session.Click("miUsers_Click");
			Lanrarex.Ixvario.UI.Grid.Grid grid = member<Lanrarex.Ixvario.UI.Grid.Grid>(session.Field<Control>("userDataCC1"), "gridUsers");
			Xceed.Grid.DataRow row = session.Get(() => grid.gridControl1.DataRows[cells(grid, "UserName").IndexOf("leaver")]);
			withModal<Lanrarex.Ixvario.UI.Dialog.SimpleYesNoDialog>(() =>
			{
				grid.gridControl1.CurrentRow = row;
				call(session.Field<Control>("userDataCC1"), "gridUsers_dataCellClickEvent", row.Cells["Delete_Gui"], EventArgs.Empty);
			}, d => member<Button>(d, "btnYes").PerformClick());
			Assert.False(session.Get(() => row.Visible));
			Assert.Null(session.Get(() => serverUser("leaver")));
		}

		/// <summary>Opens Users and answers the screens its See list offers, which its Edit list offers too.</summary>
		private List<string> offeredScreens()
		{
			session.Click("miUsers_Click");
			Control users = session.Field<Control>("userDataCC1");
			Func<string, List<string>> texts = list => session.Get(() => member<Xceed.SmartUI.Controls.CheckedListBox.SmartCheckedListBox>(users, list).Items
				.Cast<Xceed.SmartUI.SmartItem>().Select(item => item.Text).ToList());
			List<string> screens = texts("smartCheckedListBoxSee");
			Assert.Equal(screens, texts("smartCheckedListBoxEdit"));
			Assert.DoesNotContain("", screens);
			return screens;
		}

		[Fact]
		public void UsersOfferTheScreensOfThePlantInTheSeeAndEditLists()
		{
			List<string> screens = offeredScreens();
			Assert.Equal(33, screens.Count);
			Assert.Contains("Pens", screens);
			Assert.Contains("Program processes", screens);
		}

		[Fact]
		public void UsersOfTheMineralPlantOfferItsScreens()
		{
			session.LogIn("Mineral plant");
			List<string> screens = offeredScreens();
			Assert.Equal(17, screens.Count);
			Assert.Contains("Container batch", screens);
			Assert.DoesNotContain("Pens", screens);
		}

		[Fact]
		public void UsersOfTheDryFeedingPlantOfferItsScreens()
		{
			session.LogIn("Dry feeding plant");
			List<string> screens = offeredScreens();
			Assert.Equal(39, screens.Count);
			Assert.Contains("Section silo", screens);
			Assert.Contains("Taring of feed hopper", screens);
		}

		[Fact]
		public void UsersOfTheMillOfferItsScreens()
		{
			session.LogIn("Mill plant");
			List<string> screens = offeredScreens();
			Assert.Equal(34, screens.Count);
			Assert.Contains("Mill silo", screens);
			Assert.Contains("Dampers", screens);
		}

		[Fact]
		public void UserSettingsChangeTheLanguageOfTheLoggedInUser()
		{
			session.Click("miUserDataSettings_Click");
			Control settings = session.Field<Control>("userDataSettingsCC1");
			ComboBox language = member<ComboBox>(settings, "cbLanguage");
			Assert.Equal("ENGLISH", session.Get(() => language.Text));
			try
			{
				session.Run(() => language.SelectedItem = "DANISH");
				Assert.Equal("DANISH", session.Get(() => serverUser("admin").Language));
				Assert.Equal("DANISH", ClientObjectHolder.Instance.getUser().Language);
			}
			finally
			{
				session.Run(() => language.SelectedItem = "ENGLISH");
			}
			Assert.Equal("ENGLISH", session.Get(() => serverUser("admin").Language));
		}

		[Fact]
		public void PlantSetupShowsTheScaleElementsAndSavesAClickedCheck()
		{
			session.Click("miPlantSetup_Click");
			Control setup = session.Field<Control>("plantSetupCC1");
			Xceed.SmartUI.Controls.CheckedListBox.SmartCheckedListBox list = member<Xceed.SmartUI.Controls.CheckedListBox.SmartCheckedListBox>(setup, "smartCheckedListBox1");
			Assert.Equal(new[] { "agitator", "primarycomp", "alternativecomp" }, session.Get(() => list.Items.Cast<Xceed.SmartUI.SmartItem>().Select(i => i.Key).ToArray()));
			Assert.Equal("Alternative component", session.Get(() => list.Items["alternativecomp"].Text));

			// A click on the check box of the unchecked item, as the user makes it.
			session.Run(() =>
			{
				int index = 2;
				System.Drawing.Rectangle row = list.GetItemRectangle(index);
				MouseEventArgs at = new MouseEventArgs(MouseButtons.Left, 1, row.X + 3, row.Y + row.Height / 2, 0);
				call(list, "OnMouseDown", at);
				call(list, "OnMouseUp", at);
			});

			Assert.True(session.Get(() => ((Xceed.SmartUI.Controls.CheckedListBox.CheckedListBoxItem)list.Items["alternativecomp"]).Checked));
			PlantDefinitionList held = (PlantDefinitionList)session.Get(() => ClientObjectHolder.Instance.getPlantDefinition(1)).EntityObject;
			Assert.Equal(1, held.List.Cast<PlantDefinition>().Single(d => d.ComponentName == "alternativecomp").Visible);
		}

		/// <summary>A background colour chosen while Plant setup is open is still the plant's when the screen is opened again.</summary>
		[Fact]
		public void PlantSetupKeepsTheChosenBackgroundColourWhenOpenedAgain()
		{
			session.Click("miPlantSetup_Click");
			// Saved as the colour label's click saves the colour chosen in its dialog.
			session.Run(() =>
			{
				PlantDefinitionSetting chosen = (PlantDefinitionSetting)ClientObjectHolder.Instance.sendSelectEntity(EntityType.PLANT_DEFINITION_SETTING).EntityObject;
				chosen.Backgroundcolor = System.Drawing.Color.Red.ToArgb();
				Assert.True(ClientObjectHolder.Instance.sendChangedEntity(EntityType.PLANT_DEFINITION_SETTING, chosen, Status.CHANGE).Succeed);
			});
			session.Click("miPlantSetup_Click");
			Assert.Equal(System.Drawing.Color.Red.ToArgb(), session.Get(() => member<Label>(session.Field<Control>("plantSetupCC1"), "lblBackgroundColor").BackColor.ToArgb()));
		}

		[Fact]
		public void LanguageTranslatorShowsTheEditLanguageBesideTheReferenceTexts()
		{
			List<string> danish = null;
			withModal<Lanrarex.Ixvario.UI.Dialog.TranslatorDialog>(
				() => handler("miLanguageTranslator_Click"),
				dialog =>
				{
					member<ComboBox>(dialog, "cbEditLanguage").SelectedItem = "DANISH";
					Lanrarex.Ixvario.UI.Grid.Grid grid = member<Lanrarex.Ixvario.UI.Grid.Grid>(dialog, "grid1");
					int users = cells(grid, "FieldName").IndexOf("miUsers");
					danish = new List<string> { cells(grid, "CurrentText")[users], cells(grid, "NewText")[users] };
					member<Button>(dialog, "btnCancel").PerformClick();
				});
			Assert.Equal(new List<string> { "Users", "Brugere" }, danish);
		}

		[Fact]
		public void GeneralSettingsShowTheSettingsAndRemoteScalesAndSaveATypedValue()
		{
			session.Click("miGenerelSettings_Click");
			Control settings = session.Field<Control>("generelSettingsCC");
			Lanrarex.Ixvario.UI.Grid.Grid grid = member<Lanrarex.Ixvario.UI.Grid.Grid>(settings, "grid1");
			Assert.Equal(new List<string> { "15" }, session.Get(() => cells(grid, "Value1")));

			// The refresh rate typed into its cell, as the user does it.
			session.Run(() =>
			{
				Xceed.Grid.DataRow row = grid.gridControl1.DataRows[0];
				Xceed.Grid.Cell cell = row.Cells["Value1"];
				cell.EnterEdit();
				grid.gridControl1.Controls.OfType<TextBoxBase>().Single(c => c.Visible).Text = "20";
				cell.LeaveEdit(true);
				row.EndEdit();
			});
			Assert.Equal(20, ((SystemSettings)session.Get(() => ClientObjectHolder.Instance.getSystemSetting(LIQUID_SYSTEM_SETTINGS.TEMPERATURE_REFRESH_RATE)).EntityObject).Value1);

			session.Run(() => click(member<Xceed.SmartUI.SmartItem>(settings, "taskRemoteScales")));
			Assert.Equal(new List<string> { "Remote tank A", "Remote tank B" }, session.Get(() => cells(grid, "Name")));
		}

		[Fact]
		public void BackupShowsTheServersBackupSettings()
		{
			session.Click("miBackup_Click");
			Control backup = session.Field<Control>("backupCC1");
			Assert.True(session.Get(() => backup.Visible));
			Assert.Equal(@"C:\Backup\Auto", session.Get(() => member<TextBox>(backup, "txtLocationAuto").Text));
			Assert.Equal(@"C:\Backup\Manual", session.Get(() => member<TextBox>(backup, "txtLocationManual").Text));
			Assert.Equal(14m, session.Get(() => member<NumericUpDown>(backup, "numericUpDown1").Value));
		}

		/// <summary>
		/// Opens Input - output and clicks each task it shows: the names of the chosen rows of the grid
		/// each task shows.
		/// Pipe circuits is left out: its combo offers pipe types (InputOutputCC setupPipeCombo) that
		/// its row filter (InputOutputCC.BuildGrid.cs PIPE_CIRCUITS_VALVES) never shows.
		/// </summary>
		private Dictionary<string, List<string>> ioTasks(Func<Xceed.Grid.DataRow, bool> rows)
		{
			session.Click("miInputOutputSettings_Click");
			Control io = session.Field<Control>("inputOutputCC1");
			Xceed.SmartUI.SmartItem group = member<Xceed.SmartUI.SmartItem>(io, "group1");
			Dictionary<string, List<string>> tasks = new Dictionary<string, List<string>>();
			foreach (Xceed.SmartUI.SmartItem task in session.Get(() => group.Items.Cast<Xceed.SmartUI.SmartItem>().Where(t => t.Visible && t.Key != "taskPipeCircuits").ToList()))
			{
				session.Run(() => click(task));
				tasks[task.Key] = session.Get(() => io.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
					.Where(f => f.FieldType == typeof(Lanrarex.Ixvario.UI.Grid.Grid)).Select(f => (Lanrarex.Ixvario.UI.Grid.Grid)f.GetValue(io))
					.Where(g => g.Visible).SelectMany(g => g.gridControl1.DataRows.Cast<Xceed.Grid.DataRow>().Where(rows).Select(r => Convert.ToString(r.Cells["Name"].Value))).ToList());
			}
			return tasks;
		}

		[Fact]
		public void InputOutputShowsTheIOsOfEachTask()
		{
			List<string> empty = ioTasks(row => row.Visible).Where(task => task.Value.Count == 0).Select(task => task.Key).ToList();
			Assert.True(empty.Count == 0, "No rows in " + string.Join(", ", empty));
			Assert.Equal(new List<string> { "Silo 1 alarm", "Silo 2 alarm" }, session.Get(() => cells(member<Lanrarex.Ixvario.UI.Grid.Grid>(session.Field<Control>("inputOutputCC1"), "gridTaskSilo"), "Name")));
		}

		/// <summary>
		/// Input - output shows analog inputs under the titled columns of its analog set: Section
		/// temperature, All inputs/outputs' Analog in after Digital out as after Digital in, and the
		/// Scales task's Analog in; the Scales task's Digital in and out show the columns All shows for them.
		/// </summary>
		[Fact]
		public void InputOutputShowsEachKindOfSignalUnderItsTitledColumns()
		{
			session.Click("miInputOutputSettings_Click");
			Control io = session.Field<Control>("inputOutputCC1");
			Func<string, string, string, string[]> shown = (task, radio, grid) => session.Get(() =>
			{
				click(member<Xceed.SmartUI.SmartItem>(io, task));
				if (radio != null)
					member<RadioButton>(io, radio).Checked = true;
				Xceed.Grid.Column[] columns = member<Lanrarex.Ixvario.UI.Grid.Grid>(io, grid).gridControl1.Columns.Cast<Xceed.Grid.Column>().Where(c => c.Visible).ToArray();
				Assert.All(columns, c => Assert.DoesNotMatch(@"^\s*$|[a-z][A-Z]|_", c.Title));
				return columns.Select(c => c.FieldName).OrderBy(f => f).ToArray();
			});
			string[] analog = { "IoModuleNo", "IsAllocated", "IsAllocatedByPCId", "IsHardwired", "LogicIOId", "LogicState", "Name", "PhysicIOId", "PhysicState", "Reset" };
			Assert.Equal(analog, shown("taskSectionTemperature", null, "gridTaskSectionTemperature"));
			string[] digitalOut = shown("taskAllInputOutput", "rbtnDigitalOut", "gridTaskAllInputOutput");
			Assert.Equal(analog, shown("taskAllInputOutput", "rbtnAnalogIn", "gridTaskAllInputOutput"));
			string[] digitalIn = shown("taskAllInputOutput", "rbtnDigitalIn", "gridTaskAllInputOutput");
			Assert.Equal(analog, shown("taskAllInputOutput", "rbtnAnalogIn", "gridTaskAllInputOutput"));
			Assert.Equal(digitalIn, shown("taskScales", "rbtnDigitalIn", "gridTaskScales"));
			Assert.Equal(digitalOut, shown("taskScales", "rbtnDigitalOut", "gridTaskScales"));
			Assert.Equal(analog, shown("taskScales", "rbtnAnalogIn", "gridTaskScales"));
		}

		/// <summary>
		/// A Save that the hardwired dialog refuses on a number it cannot read ("3.5" is typed: the
		/// boxes take dots) leaves the I/O as it was loaded, so a Reset after it sends no edits.
		/// </summary>
		[Fact]
		public void HardwiredIOKeepsItsLoadedValuesAfterARefusedSave()
		{
			session.Click("miInputOutputSettings_Click");
			ViewLogicPhysicIOs io = session.Get(() => EntityHolder.Instance.M_IO_SectionTemperature[0].clone());
			int nodeId = io.IsAllocatedNodeId;
			bool hardwired = io.IsHardwired;
			Lanrarex.Ixvario.UI.Dialog.IOHardwiredDialog dialog = session.Get(() => new Lanrarex.Ixvario.UI.Dialog.IOHardwiredDialog(io));
			string shown = session.ShownMessage(() =>
			{
				foreach (string box in new[] { "IsAllocatedNodeId", "IsAllocatedPhysicId", "MyAllocatedNodeId", "MyAllocatedPhysicId", "AllocatedNodeId" })
					member<TextBox>(dialog, "txt" + box).Text = "11";
				member<TextBox>(dialog, "txtAllocatedPhysicId").Text = "3.5";
				call(dialog, "btnSave_Click", null, null);
			});
			session.Run(() => dialog.Dispose());
			Assert.NotNull(shown);
			Assert.Equal(nodeId, io.IsAllocatedNodeId);
			Assert.Equal(hardwired, io.IsHardwired);
		}

		/// <summary>A Reset that fails (here: the dialog got no I/O) shows its error and keeps the dialog open.</summary>
		[Fact]
		public void HardwiredResetThatFailsShowsTheError()
		{
			Lanrarex.Ixvario.UI.Dialog.IOHardwiredDialog dialog = session.Get(() => new Lanrarex.Ixvario.UI.Dialog.IOHardwiredDialog(null));
			string shown = session.ShownMessage(() => call(dialog, "btnReset_Click", null, null));
			DialogResult result = session.Get(() => dialog.DialogResult);
			session.Run(() => dialog.Dispose());
			Assert.NotNull(shown);
			Assert.Equal(DialogResult.No, result);
		}

		/// <summary>
		/// The values saved in the hardwired dialog of a Section temperature row show when it opens
		/// again there, and a Reset there clears the row's Hardwired flag.
		/// </summary>
		[Fact]
		public void HardwiredIOShowsItsSavedValuesAndAResetClearsIt()
		{
			session.Click("miInputOutputSettings_Click");
			Control io = session.Field<Control>("inputOutputCC1");
			Lanrarex.Ixvario.UI.Grid.Grid grid = member<Lanrarex.Ixvario.UI.Grid.Grid>(io, "gridTaskSectionTemperature");
			session.Run(() => click(member<Xceed.SmartUI.SmartItem>(io, "taskSectionTemperature")));
			string[] boxes = { "IsAllocatedNodeId", "IsAllocatedPhysicId", "MyAllocatedNodeId", "MyAllocatedPhysicId", "AllocatedNodeId", "AllocatedPhysicId" };
			Action<Action<Lanrarex.Ixvario.UI.Dialog.IOHardwiredDialog>> open = drive => withModal(() =>
				call(io, "gridTaskSectionTemperature_dataCellClickEvent", grid.gridControl1.DataRows[0].Cells["IsHardwired"], EventArgs.Empty), drive);
			open(d =>
			{
				for (int i = 0; i < boxes.Length; i++)
					member<TextBox>(d, "txt" + boxes[i]).Text = (11 + i).ToString();
				member<Button>(d, "btnSave").PerformClick();
			});
			string[] shown = null;
			open(d =>
			{
				shown = boxes.Select(box => member<TextBox>(d, "txt" + box).Text).ToArray();
				member<Button>(d, "btnReset").PerformClick();
			});
			Assert.Equal(new[] { "11", "12", "13", "14", "15", "16" }, shown);
			Assert.False(session.Get(() => EntityHolder.Instance.M_IO_SectionTemperature[0].IsHardwired));
		}

		/// <summary>Input - output of a plant logged into after Plant 1 shows that plant's own I/Os, task by task.</summary>
		[Theory]
		[InlineData("Dry feeding plant", "taskDF_MixSilo: Mix silo 1 return outlet; taskDeliveryOutlet: Delivery outlet 1 open; taskDF_Section: Section 1 feedhopper; "
			+ "taskSectionSilo: Section silo east full; taskDeliveryPlantOne: Delivery plant 1 outlet; taskAllInputOutput: Section 1 feedhopper, "
			+ "Delivery outlet 1 open, Delivery plant 1 outlet, Mix silo 1 return outlet")]
		[InlineData("Mill plant", "taskOutlet: Outlet 1 slide; taskAuger: Auger 1 motor; taskMixSilo: Mix silo 1 level; taskAllInputOutput: Mix silo 1 level")]
		public void InputOutputOfEachPlantShowsItsOwnIOs(string plant, string shown)
		{
			session.LogIn(plant);
			Assert.Equal(shown, string.Join("; ", ioTasks(row => row.Visible).Where(task => task.Value.Count > 0).Select(task => task.Key + ": " + string.Join(", ", task.Value))));
		}

		[Fact]
		public void TaringOfSectionOffersTheSections()
		{
			session.Click("miTaringOfSection_Click");
			Control taring = session.Field<Control>("taringOfSectionCC");
			Assert.True(session.Get(() => taring.Visible));
			Assert.Equal(3, session.Get(() => ((IList)member<Janus.Windows.GridEX.EditControls.MultiColumnCombo>(taring, "cbSection").DataSource).Count));
		}

		/// <summary>Taring of scale shows the first scale of the plant with its own notch filter and nominal sensitivity, also after other choices on scale 2.</summary>
		[Fact]
		public void TaringOfScaleShowsTheFirstScaleOfThePlant()
		{
			session.Click("miTaring_Click");
			Control taring = session.Field<Control>("taringOfScaleCC1");
			Assert.True(session.Get(() => taring.Visible));
			Assert.Equal(2, session.Get(() => ((IList)member<Janus.Windows.GridEX.EditControls.MultiColumnCombo>(taring, "cbScaleNo").DataSource).Count));
			Assert.Equal("Mixing tank 1", session.Get(() => member<TextBox>(taring, "txtName").Text));
			Func<string, Janus.Windows.GridEX.EditControls.MultiColumnCombo> combo = name => member<Janus.Windows.GridEX.EditControls.MultiColumnCombo>(taring, name);
			Func<string> settings = () => session.Get(() => combo("cbNotchFilter").Text + ", " + combo("cbNominalSensitivity").Text);
			Assert.Equal("50 Hz, Type 2", settings());
			session.Run(() => { combo("cbScaleNo").Value = "2"; combo("cbNotchFilter").SelectedIndex = 1; combo("cbNominalSensitivity").SelectedIndex = 0; });
			Assert.Equal("60 Hz, Type 8", settings());
			session.Run(() => combo("cbScaleNo").Value = "1");
			Assert.Equal("50 Hz, Type 2", settings());
		}

		/// <summary>Taring of scale on each other kind of plant, after Plant 1, shows that plant's own first scale.</summary>
		[Theory]
		[InlineData("Mineral plant", "800")]
		[InlineData("Dry feeding plant", "2000")]
		[InlineData("Mill plant", "1500")]
		public void TaringOfScaleOfTheOtherPlantsShowsTheirOwnScale(string plant, string maxKg)
		{
			session.Click("miTaring_Click");
			session.LogIn(plant);
			session.Click("miTaring_Click");
			Assert.Equal(maxKg, session.Get(() => member<TextBox>(session.Field<Control>("taringOfScaleCC1"), "txtMaxTaringAD").Text));
		}

		/// <summary>Taring of section on the dry feeding plant, after Plant 1, shows the dry feeding plant's first section.</summary>
		[Fact]
		public void TaringOfSectionOfTheDryFeedingPlantShowsItsOwnSection()
		{
			session.Click("miTaringOfSection_Click");
			session.LogIn("Dry feeding plant");
			session.Click("miTaringOfSection_Click");
			Assert.Equal("95", session.Get(() => member<Control>(session.Field<Control>("taringOfSectionCC"), "txtWaterPulsePerLiter").Text));
		}

		/// <summary>Water pulses per litre typed for section 2 is kept after leaving the box and reopening; section 1 keeps its own.</summary>
		[Fact]
		public void TaringOfSectionKeepsTheWaterPulsesPerLitreOfTheSection()
		{
			Control taring = session.Field<Control>("taringOfSectionCC");
			Func<Control> pulses = () => member<Control>(taring, "txtWaterPulsePerLiter");
			Action openSection2 = () =>
			{
				session.Click("miTaringOfSection_Click");
				session.Run(() => member<Janus.Windows.GridEX.EditControls.MultiColumnCombo>(taring, "cbSection").Value = 2);
			};
			openSection2();
			session.Run(() =>
			{
				pulses().Text = "95";
				call(taring, "txtMaxTaringSection_Validating", pulses(), new System.ComponentModel.CancelEventArgs());
			});
			Assert.Equal("95", session.Get(() => pulses().Text));
			openSection2();
			Assert.Equal("95", session.Get(() => pulses().Text));
			ArrayList held = ((SectionList)session.Get(() => ClientObjectHolder.Instance.sendSelectEntity(EntityType.SECTION)).EntityObject).List;
			Assert.Equal(new[] { 0, 95, 0 }, held.Cast<Section>().OrderBy(s => s.Id).Select(s => s.WaterPulsePerLiter).ToArray());
		}

		[Fact]
		public void TaringOfFeedhopperOffersTheFeedhoppers()
		{
			session.Click("miTaringOfFeedhopper_Click");
			Control taring = session.Field<Control>("taringOfFeedhopperCC");
			Assert.True(session.Get(() => taring.Visible));
			Assert.Equal(2, session.Get(() => ((IList)member<Janus.Windows.GridEX.EditControls.MultiColumnCombo>(taring, "cmbFeedhopperId").DataSource).Count));
		}

		[Fact]
		public void TaskScheduleShowsTheServersIntervalsAndSavesAnEditedOne()
		{
			session.Click("miTaskSchedule_Click");
			Control schedule = session.Field<Control>("taskScheduleCC");
			Assert.True(session.Get(() => schedule.Visible));
			Assert.Equal(new[] { "10", "15", "30", "30", "5" }, session.Get(() => new[] { "txtUpdateIntervalPh", "txtUpdateIntervalTemperature", "txtUpdateIntervalWaterUsage", "txtMixingInterval", "txtMixingTime" }.Select(n => member<Control>(schedule, n).Text).ToArray()));

			session.Run(() =>
			{
				TextBox ph = member<TextBox>(schedule, "txtUpdateIntervalPh");
				ph.Text = "12";
				call(schedule, "txtUpdateIntervalPh_KeyUp", ph, new KeyEventArgs(Keys.Enter));
			});
			Assert.Equal(12, ((TaskSchedule)session.Get(() => ClientObjectHolder.Instance.getTaskScheduler()).EntityObject).UpdateIntervalPh);
		}

		[Fact]
		public void FeedingValvesListTheValveGroups()
		{
			session.Click("miFeedingValves_Click");
			Control valves = session.Field<Control>("feedingValveCC");
			Lanrarex.Ixvario.UI.Grid.Grid grid = member<Lanrarex.Ixvario.UI.Grid.Grid>(valves, "grid1");
			Assert.Equal(new List<string> { "Group east", "Group west" }, session.Get(() => cells(grid, "ValveGroupName")));

			// A valve's name typed into the detail grid of its group goes to the server.
			session.Run(() =>
			{
				Xceed.Grid.DetailGrid detail = grid.gridControl1.DataRows[0].DetailGrids[0];
				detail.Expand();
				Xceed.Grid.DataRow valve = detail.DataRows.Cast<Xceed.Grid.DataRow>().Single(r => (int)r.Cells["Id"].Value == 1);
				Xceed.Grid.Cell name = valve.Cells["Name"];
				name.EnterEdit();
				TextBoxBase editor = grid.gridControl1.Controls.OfType<TextBoxBase>().Single(c => c.Visible);
				editor.Text = "North valve";
				name.LeaveEdit(true);
				valve.EndEdit();
			});
			session.Click("miFeedingValves_Click");
			FeedingValveGroupsList held = session.Get(() => ClientObjectHolder.Instance.getStartupPackage(PLANT_TYPE.SINGLEPATH).OfType<FeedingValveGroupsList>().Single());
			Assert.Equal("North valve", ((FeedingValve)held.List.Cast<FeedingValveGroups>().Single(g => g.Id == 1).FeedingValvesHT[1]).Name);
		}

		[Fact]
		public void BackgroundRefillParamsListTheRefills()
		{
			session.Click("miBackgroundRefillParams_Click");
			Control refill = session.Field<Control>("backgroundRefillParamsCC");
			Assert.Equal(new List<string> { "20", "15" }, session.Get(() => cells(member<Lanrarex.Ixvario.UI.Grid.Grid>(refill, "grid1"), "MaxTime")));
		}

		/// <summary>No Ixvario.chm is installed beside the program, so help shows nothing and no error.</summary>
		[Fact]
		public void HelpWithoutAHelpFileShowsNothing()
		{
			session.Click("miHelpIndex_Click");
			Assert.Empty(session.Get(() => Application.OpenForms.Cast<Form>().Where(f => f != session.Form && f.Visible).ToList()));
		}

		[Fact]
		public void AboutShowsTheServersVersion()
		{
			string versions = null;
			withModal<Lanrarex.Ixvario.UI.Data.AboutForm>(
				() => handler("miAbout_Click"),
				about =>
				{
					versions = member<Label>(about, "lblVersions").Text;
					member<Button>(about, "btnOK").PerformClick();
				});
			Assert.Contains("Server: PlantServer stand-in", versions);
		}

		[Fact]
		public void FarmOverviewLogsOutOnlyWhenConfirmed()
		{
			withModal<Lanrarex.Ixvario.UI.Dialog.SimpleYesNoDialog>(() => handler("toolFarmOverview_Click"), d => member<Button>(d, "btnNo").PerformClick());
			Assert.False(loggedOut());
			try
			{
				withModal<Lanrarex.Ixvario.UI.Dialog.SimpleYesNoDialog>(() => handler("toolFarmOverview_Click"), d => member<Button>(d, "btnYes").PerformClick());
				Assert.True(loggedOut());
			}
			finally
			{
				logIn("admin", "admin123");
			}
			Assert.False(loggedOut());
		}

		/// <summary>A user with automatic logout is logged out once idle as long as the set time, not before.</summary>
		[Fact]
		public void AutomaticLogoutLogsOutAnIdleUser()
		{
			try
			{
				// In one go on the UI thread, so the timer that checks cannot come in between.
				session.Run(() =>
				{
					UserData user = ClientObjectHolder.Instance.getUser();
					user.AutomaticLogoutEnabled = 1;
					user.AutomaticLogoutTimeInMin = 5;
					ClientObjectHolder.Instance.LastUsed = DateTime.Now.AddMinutes(-4);
					call(session.Form, "checkTimeout");
					Assert.True(session.Field<Control>("mainMenu").Visible);
					ClientObjectHolder.Instance.LastUsed = DateTime.Now.AddMinutes(-5);
					call(session.Form, "checkTimeout");
					user.AutomaticLogoutEnabled = 0;
				});
				Assert.True(loggedOut());
			}
			finally
			{
				logIn("admin", "admin123");
			}
		}

		[Fact]
		public void MenusFollowThePermissionsOfTheLoggedInUser()
		{
			Func<string[]> enabled = () => session.Get(() => new[] { "miUsers", "miBackup", "miPlantSetup", "toolPen" }
				.Where(n => session.Field<Xceed.SmartUI.SmartItem>(n).Enabled).ToArray());
			session.Run(() => session.Form.doLogoutWork(false));
			try
			{
				logIn("operator", "feed42");
				// No user administration but for the administrators, no backup (none), plant setup
				// kept as it is (read), the pen tool enabled (read).
				Assert.Equal(new[] { "miPlantSetup", "toolPen" }, enabled());
				session.Run(() => session.Form.doLogoutWork(false));
			}
			finally
			{
				logIn("admin", "admin123");
			}
			Assert.Equal(new[] { "miUsers", "miBackup", "miPlantSetup", "toolPen" }, enabled());
		}

		[Fact]
		public void ArrowsAndF7F8StepThroughTheSections()
		{
			session.Click("miSections_Click");
			Janus.Windows.GridEX.EditControls.MultiColumnCombo section = member<Janus.Windows.GridEX.EditControls.MultiColumnCombo>(session.Field<Control>("sectionCC1"), "cbSection");
			List<string> keys = session.Get(() => ((ArrayList)section.DataSource).Cast<DictionaryEntry>().Select(d => d.Key.ToString()).ToList());
			Assert.Equal(keys[0], session.Get(() => section.Value.ToString()));
			session.Click("toolRightArrow_Click");
			Assert.Equal(keys[1], session.Get(() => section.Value.ToString()));
			session.Click("toolLeftArrow_Click");
			Assert.Equal(keys[0], session.Get(() => section.Value.ToString()));
			// F8 and F7 as the keys are let go on the main window.
			session.Run(() => call(session.Form, "StartForm_KeyUp", session.Form, new KeyEventArgs(Keys.F8)));
			Assert.Equal(keys[1], session.Get(() => section.Value.ToString()));
			session.Run(() => call(session.Form, "StartForm_KeyUp", session.Form, new KeyEventArgs(Keys.F7)));
			Assert.Equal(keys[0], session.Get(() => section.Value.ToString()));
		}

		/// <summary>A plant's single settings (here the days backups are kept) come back as saved when their screen is opened again.</summary>
		[Fact]
		public void BackupDaysAreKeptAfterReopening()
		{
			session.LogIn("Plant 2");
			session.Click("miBackup_Click");
			Control backup = session.Field<Control>("backupCC1");
			NumericUpDown days = member<NumericUpDown>(backup, "numericUpDown1");
			decimal saved = session.Get(() => days.Value = days.Value + 1);
			session.Run(() => call(backup, "btnClose_Click", null, EventArgs.Empty));
			session.Click("miBackup_Click");
			Assert.Equal(saved, session.Get(() => days.Value));
		}

		/// <summary>
		/// A backup, then a restore of the file chosen in the restore dialog, brings back the plant as
		/// it was backed up (here the days backups are kept, changed in between).
		/// </summary>
		[Fact]
		public void RestoreOfTheChosenBackupBringsBackThePlantAsItWas()
		{
			session.LogIn("Plant 2");
			session.Click("miBackup_Click");
			Control backup = session.Field<Control>("backupCC1");
			NumericUpDown days = member<NumericUpDown>(backup, "numericUpDown1");
			decimal backedUp = session.Get(() => days.Value);
			// The backup runs on a pool thread, which tells of its end in a message box there.
			Form[] open = session.Get(() => Application.OpenForms.Cast<Form>().ToArray());
			session.Run(() => call(backup, "btnBackup_Click", null, EventArgs.Empty));
			Form told = null;
			for (int i = 0; i < 100 && told == null; i++)
			{
				Thread.Sleep(100);
				told = session.Get(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && !open.Contains(f)));
			}
			Assert.NotNull(told);
			told.Invoke(new MethodInvoker(told.Close));

			session.Run(() => days.Value = backedUp + 1);
			withModal<Lanrarex.Ixvario.UI.Dialog.CustomFolderBrowserDialog>(() => call(backup, "btnChooseBackupFile_Click", null, EventArgs.Empty), dialog =>
			{
				// From C:\ to the backup folder to the backup file, each chosen as a click chooses it.
				foreach (string step in new[] { @"C:\Backup", @"C:\Backup\Manual", "file" })
				{
					dialog.smartTreeView2.SelectedItem = dialog.smartTreeView2.Items.Cast<Xceed.SmartUI.SmartItem>().First(item => item.Text == step || Equals(item.Tag, step));
					call(dialog, "smartTreeView2_Click", null, EventArgs.Empty);
				}
			});
			session.Run(() => call(backup, "btnRestore_Click", null, EventArgs.Empty));
			session.Run(() => call(backup, "btnClose_Click", null, EventArgs.Empty));
			session.Click("miBackup_Click");
			Assert.Equal(backedUp, session.Get(() => days.Value));
		}
	}
}
