/*
 * Runs the program's online jobs against a Session whose drive is described by image edits,
 * checking the tree, status bar, status panel, menus and the dialogs that open. Watch writes the
 * program's watch list into the current user's registry before a session starts, and J33 checks
 * what exit writes to that same key. Several tests run two sessions in a row: Saved turns the
 * image the first session left into edits for the second, so NV memory lasts over a restart.
 * UserMotors reads yourMotor.mdb in the session folder with SQLite. Pick and Commit choose combo
 * box items, and Commit also raises SelectionChangeCommitted.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using Xunit;
using static EltaBex.Tests.DialogCloser;

namespace EltaBex.Tests
{
	/// <summary>
	/// The jobs on the online drive: the link, the drive's status, the watch list, NV memory,
	/// defaults, fault history, motor data, help, the bars and exit.
	/// </summary>
	public class OnlineTests
	{
		[Fact]
		public void J2_TestReportsTheDriveAndOkConnectsToIt()
		{
			using (Session s = new Session())
			{
				// On COM2 no drive answers: the drive goes offline (J4) and stays so.
				StatusBar bar = s.Get<StatusBar>("stbarMain");
				s.Select(s.Drive + @"\Status");
				s.Dialogs.Work<frmComm>(() => s.Get<MenuItem>("mnuCommunication").PerformClick(),
					f => { Pick(f, "cmbPort", "COM2"); Click(f, "btnOK"); });
				// Pump waits until the Online node has no children left.
				s.Pump(() => s.Node("Online").Nodes.Count == 0);
				Assert.Equal("No Communication", bar.Panels[0].Text);
				Assert.False(s.Get<Panel>("pnlStatus").Visible || s.Get<MenuItem>("mnuTuningWiz").Enabled);
				// After a 2600 wait the tree is still empty, so later polls on COM2 find no drive
				// either.
				s.Wait(2600);
				Assert.Empty(s.Node("Online").Nodes);

				// Test on COM1 reports the base unit before OK reconnects; Pump then waits for the
				// drive's node under COM1.
				s.Dialogs.Work<frmComm>(() => s.Get<MenuItem>("mnuCommunication").PerformClick(),
					f => { Pick(f, "cmbPort", "COM1"); Click(f, "btnTest"); Click(f, "btnOK"); });
				Assert.Contains("Currently connected with a S200 Drive (Base Unit)", s.Dialogs.Texts);
				s.Pump(() => s.Node(@"Online\COM1\S2-10A") != null);

				// Controller 1 has no nodes; MPI v3 gives way to the v4 the library reports.
				s.Dialogs.Work<frmComm>(() => s.Get<MenuItem>("mnuCommunication").PerformClick(), f =>
				{
					Find<RadioButton>(f, "rdiSynqNet").Checked = true;
					Pick(f, "cmbSynqNetController", "Controller 1");
					Find<RadioButton>(f, "rdiMpiVersion3").Checked = true;
					Click(f, "btnTest");
					// After Test the version radio must have moved to 4, and the dialog must still
					// be open.
					Assert.True(Find<RadioButton>(f, "rdiMpiVersion4").Checked && f.Visible);
				});
				Assert.Equal("No Connection", s.Dialogs.Texts.Last());

				// A remote link's port box emptied, or pasted with what is not a number, is refused.
				s.Dialogs.Work<frmComm>(() => s.Get<MenuItem>("mnuCommunication").PerformClick(), f =>
				{
					Find<RadioButton>(f, "rdiSynqNet").Checked = true;
					Find<CheckBox>(f, "useIP").Checked = true;
					Find<TextBox>(f, "serverPort").Text = "";
					Click(f, "btnTest");
					Find<TextBox>(f, "serverIP").Text = "localhost";
					Find<TextBox>(f, "serverPort").Text = "80x";
					Click(f, "btnOK");
					Assert.True(f.Visible);
				});
				// Test catches the emptied port and OK catches 80x. Each shows the same message,
				// so it appears twice, and OK leaves the dialog open.
				Assert.Equal(2, s.Dialogs.Texts.Count(t => t == "Please enter a Port Number."));
			}
		}

		[Fact]
		public void J3_ToolbarSwitchesSynqNetNodeAndController()
		{
			using (Session s = new Session("Drive.SynqNetNodes=2", serial: false))
			{
				Assert.Equal(@"Online\SYNQNET v4 NODE 0\S2-10A", s.Drive);
				StatusBar bar = s.Get<StatusBar>("stbarMain");
				// Each combo box moves to index 1, where no drive answers, and then back to 0,
				// where Pump waits for the drive to return.
				foreach (string combo in new[] { "cmbToolbarSynqNetNode", "cmbToolbarSynqNetController" })
				{
					ComboBox box = s.Get<ComboBox>(combo);
					Assert.True(box.Visible);
					s.Select(s.Drive + @"\Status");
					Commit(box, 1);
					Assert.Equal("No Communication", bar.Panels[0].Text);
					Assert.Empty(s.Node("Online").Nodes);
					Assert.False(s.Get<Panel>("pnlStatus").Visible || s.Get<MenuItem>("mnuTuningWiz").Enabled);
					// The tree is still empty after a wait, so the drive is not found again on
					// index 1.
					s.Wait(2600);
					Assert.Empty(s.Node("Online").Nodes);
					Commit(box, 0);
					s.Pump(() => s.Node(@"Online\SYNQNET v4 NODE 0\S2-10A") != null);
				}
			}
			// A restart on a saved node without a drive selects the saved controller, so node 0 brings the drive back.
			using (Session s = new Session("Drive.SynqNetNodes=3", serial: false, online: false, node: 2))
			{
				Assert.Equal("Controller 0", s.Get<ComboBox>("cmbToolbarSynqNetController").Text);
				Commit(s.Get<ComboBox>("cmbToolbarSynqNetNode"), 0);
				s.Pump(() => s.Node(@"Online\SYNQNET v4 NODE 0\S2-10A") != null);
			}
		}

		[Fact]
		public void J4_FindsTheDriveAndShowsItsStatus()
		{
			using (Session s = new Session())
			{
				Assert.Equal(@"Online\COM1\S2-10A", s.Drive);
				StatusBar bar = s.Get<StatusBar>("stbarMain");
				// The second panel fills only after a status read, so it is awaited before the
				// three panels are checked.
				s.Pump(() => bar.Panels[1].Text.Length > 0);
				Assert.Equal("Drive: S2-10A", bar.Panels[0].Text);
				Assert.Contains("Velocity", bar.Panels[1].Text);
				Assert.Equal("No Fault", bar.Panels[2].Text);

				// The drive goes away with its image, and comes back with the image's RAM.
				string image = File.ReadAllText(s.Image);
				// Deleting the image file takes the drive away. Writing it back with Model=4
				// brings back a node named S2-18A instead of S2-10A, so the model is read again
				// when the drive returns.
				File.Delete(s.Image);
				s.Pump(() => bar.Panels[0].Text == "No Communication");
				File.WriteAllText(s.Image, image.Replace("Model=3", "Model=4"));
				s.Pump(() => s.Node(@"Online\COM1\S2-18A") != null);
			}
			// "No" at the older-drive prompt ends the program.
			using (Session s = new Session("Status.LogicVer=3", online: false))
			{
				// Every message box is answered No, and Pump waits until the main form has been
				// disposed; Single then demands that the older-drive prompt was the only message.
				s.Dialogs.Reply = (form, text) => DialogResult.No;
				s.Pump(() => s.Form.IsDisposed);
				Assert.Contains("older", s.Dialogs.Texts.Single());
			}
		}

		[Fact]
		public void J5_StatusShowsWatchedValuesAndInputLamps()
		{
			// Watch runs before the Session, so the program reads these names into the first three
			// watch slots as it starts.
			Watch("KVI", "Enabled", "Model");
			using (Session s = new Session("Status.DInp1 (EnbHWInp)=1\nStatus.HSInp1=1"))
			{
				s.Select(s.Drive + @"\Status");

				Assert.Equal("KVI", s.Get<ComboBox>("cmbVar1").Text);
				Assert.Equal("5 Hz", s.Get<Label>("lblVar1").Text);
				Assert.Equal("Change", s.Get<Button>("btnVar1").Text);
				Assert.Equal("Disabled", s.Get<Label>("lblVar2").Text);
				Assert.Equal("View", s.Get<Button>("btnVar2").Text);
				Assert.Equal("S2-10A", s.Get<Label>("lblVar3").Text);
				// Red where the image has 1: input 1, input 5 (HSInp1) and output 1 (DriveOK).
				string lamps = "";
				foreach (string lamp in new[] { "Input1", "Input2", "Input3", "Input4", "Input5", "Output1", "Output2" })
					lamps += s.Get<PictureBox>("pic" + lamp + "R").Visible ? "R" : s.Get<PictureBox>("pic" + lamp + "G").Visible ? "G" : "-";
				Assert.Equal("RGGGRRG", lamps);
			}
		}

		[Fact]
		public void J6_ChangeButtonWritesTheValueToTheDrive()
		{
			Watch("KVI", "KIP", "SelSFDParam");
			using (Session s = new Session())
			{
				s.Select(s.Drive + @"\Status");
				// Tabbing onto OK writes nothing and leaves the dialog open.
				s.Dialogs.Work<frmVarEdit>(() => s.Get<Button>("btnVar1").PerformClick(), f =>
				{
					Find<TextBox>(f, "txtValue").Text = "9";
					// OnKeyUp with Tab is raised on OK by reflection, as arriving there by Tab
					// would do; the dialog must stay open.
					typeof(Control).GetMethod("OnKeyUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Find<Button>(f, "btnOK"), new object[] { new KeyEventArgs(Keys.Tab) });
					Assert.True(f.Visible);
				});
				// Pump waits for the status panel's next refresh to show the 7.5 written through
				// ChangeKvi.
				ChangeKvi(s, "7.5");
				s.Pump(() => s.Get<Label>("lblVar1").Text == "7.5 Hz");
				// With SelSFDParam Drive, the SFD-selected KIP can be changed.
				Assert.Equal("View", s.Get<Button>("btnVar2").Text);
				// btnVar3 edits SelSFDParam. Choosing rdi0 and OK turns KIP's button from View to
				// Change.
				s.Dialogs.Work<frmVarEdit>(() => s.Get<Button>("btnVar3").PerformClick(),
					f => { Find<RadioButton>(f, "rdi0").Checked = true; Click(f, "btnOK"); });
				s.Pump(() => s.Get<Button>("btnVar2").Text == "Change");
			}
		}

		[Fact]
		public void J7_NvSaveKeepsTheValueOverARestart()
		{
			Watch("KVI");
			string image;
			using (Session s = new Session())
			{
				s.Select(s.Drive + @"\Status");
				ChangeKvi(s, "7.5");
				s.Get<Button>("btnNVSave1").PerformClick();
				Assert.Equal("Done", s.Get<Button>("btnNVSave1").Text);
				// The second session starts from the image left here, so it shows 7.5 Hz only if
				// NV Save reached the image.
				image = Saved(s);
			}
			using (Session s = new Session(image))
			{
				s.Select(s.Drive + @"\Status");
				Assert.Equal("7.5 Hz", s.Get<Label>("lblVar1").Text);
			}
		}

		[Fact]
		public void J20_RestoreDefaultsPutsTheDefaultsIntoNv()
		{
			Watch("ARF0");
			string image;
			using (Session s = new Session())
			{
				s.Select(s.Drive);
				Assert.True(s.Get<MenuItem>("mnuDefault").Enabled);
				s.Get<MenuItem>("mnuDefault").PerformClick();
				Assert.Equal("Please cycle Off/On the drive control power to complete the Restore.", s.Dialogs.Texts.Last());
				// ARF0 is checked only in a second session started from the saved image, in line
				// with the prompt to cycle power.
				image = Saved(s);
			}
			using (Session s = new Session(image))
			{
				s.Select(s.Drive + @"\Status");
				Assert.Equal("1500 Hz", s.Get<Label>("lblVar1").Text);
			}
		}

		[Fact]
		public void J21_FaultHistoryListsTheRowsAndTheirDetails()
		{
			using (Session s = new Session("FaultHistory.1=21 00 00 00 08"))
			{
				s.Select(s.Drive + @"\Fault History");
				ListBox list = s.Get<ListBox>("listFaultHistory");
				ListBox details = s.Get<ListBox>("listFaultDetails");

				// The list shows rows 02 and then 01, and the details list both faults; selecting
				// row index 1 narrows the details to that row's fault.
				Assert.Equal(new[] { "02 - Motor Over temp", "01 - Bus Over Voltage" }, list.Items.Cast<string>());
				Assert.Equal(new[] { "Motor Over temp", "Bus Over Voltage" }, details.Items.Cast<string>());
				list.SelectedIndex = 1;
				Assert.Equal(new[] { "Bus Over Voltage" }, details.Items.Cast<string>());
			}
		}

		[Fact]
		public void FaultHistory_HidesPowerUpRowsAndDecodesBit80ByLogicVersion()
		{
			using (Session s = new Session("Status.FAULTHISPNTR=3\nFaultHistory.2=80 00 00 00 00", true, true, 0, "-inhouse"))
			{
				s.Select(s.Drive + @"\Fault History");
				ListBox list = s.Get<ListBox>("listFaultHistory");
				Assert.Equal(2, list.Items.Count);
				CheckBox powerUp = s.Get<CheckBox>("checkBoxShowPowerUpFaults");
				// The power-up check box is visible in this in-house session. Ticking it and
				// pressing Update brings the hidden third row into the list.
				Assert.True(powerUp.Visible);
				powerUp.Checked = true;
				s.Get<Button>("btnUpdateFaultHistory").PerformClick();
				Assert.Equal(3, list.Items.Count);
				Assert.Equal("03 - Motor or Regen Short or HW OT", list.Items[0]);
			}
			using (Session s = new Session("Status.LogicVer=3\nStatus.FAULTHISPNTR=3\nFaultHistory.2=80 00 00 00 08"))
			{
				s.Select(s.Drive + @"\Fault History");
				// The same bit-80 row reads differently under logic version 3 than under the
				// default image.
				Assert.Equal("03 - Motor 1-1 or 1-n Short", s.Get<ListBox>("listFaultHistory").Items[0]);
			}
		}

		[Fact]
		public void StatusBar_FaultTextComesFromTheSubCodeOfTheFault()
		{
			using (Session s = new Session("Status.DriveOK=0\nStatus.FaultCode=19\nStatus.ExtFaults=16\nStatus.AuxFBEnDatFlt=1"))
			{
				Assert.Equal("Drive Fault: AuxFB EnDat Comm Error", s.Get<StatusBar>("stbarMain").Panels[2].Text);
			}
			// Sub-code 3 (feedback loss) does not belong to fault 2 (non-volatile memory).
			using (Session s = new Session("Status.DriveOK=0\nStatus.FaultCode=2\nStatus.ExtFaults=3"))
			{
				// Here the sub-code does not belong to the fault code, and the status bar shows
				// Illegal Value.
				Assert.Equal("Drive Fault: Illegal Value", s.Get<StatusBar>("stbarMain").Panels[2].Text);
			}
		}

		[Fact]
		public void J22_MotorSummaryShowsTheSfdDataAndAddsItToTheUserDatabase()
		{
			using (Session s = new Session())
			{
				s.Select(s.Drive + @"\Motor Summary");
				Assert.Equal("MTR-2330-SFD", s.Get<Label>("lblMtPartNum").Text);
				// Each value label is joined to its unit label by a space so that one comparison
				// covers both.
				Assert.Equal("33.00000 V/krpm", s.Get<Label>("lblKe").Text + " " + s.Get<Label>("lblKeUnit").Text);
				Assert.Equal("0.45000 kg-cm^2", s.Get<Label>("lblInertia").Text + " " + s.Get<Label>("lblInertiaUnit").Text);
				Assert.Equal("5.00", s.Get<Label>("lblThermalTime").Text);

				s.Get<Button>("btnAddMotor").PerformClick();
				Assert.Equal("Done", s.Get<Button>("btnAddMotor").Text);
				object[] motor = UserMotors(s).Single();
				// SQLite returns doubles for the measures and a long for PoleCount, so the
				// expected array needs 8L; an int 8 would not equal a boxed long.
				Assert.Equal(new object[] { "MTR-2330-SFD", 33.0, 0.45, 0.0052, 4.2, 8L, 3.5, 5.0 }, motor);
			}
		}

		[Fact]
		public void AddMotor_RefusesAMotorAlreadyInEitherDatabase()
		{
			using (Session s = new Session())
			{
				s.Select(s.Drive + @"\Motor Summary");
				s.Get<Button>("btnAddMotor").PerformClick();
				// A second Add of the same motor gives the user-database message and still leaves
				// one row.
				s.Get<Button>("btnAddMotor").PerformClick();
				Assert.Equal("A user-defined motor with this name already exists.", s.Dialogs.Texts.Single());
				Assert.Single(UserMotors(s));
			}
			// MNum names a motor in the built-in list, so nothing is added to the user database.
			using (Session s = new Session("Motor.MNum=BZM-0603"))
			{
				s.Select(s.Drive + @"\Motor Summary");
				s.Get<Button>("btnAddMotor").PerformClick();
				Assert.Equal("A motor with this name already exists in the built-in motor database", s.Dialogs.Texts.Single());
				Assert.Empty(UserMotors(s));
			}
		}

		[Fact]
		public void WatchList_InHouseSessionsListMoreNames()
		{
			string[] user, inhouse;
			Watch("SerialNum");
			using (Session s = new Session("Status.LogicVer=3"))
			{
				s.Select(s.Drive + @"\Status");
				// SerialNum was saved in slot 1, but the user session leaves that slot empty; the
				// in-house session keeps it.
				Assert.Equal("", s.Get<ComboBox>("cmbVar1").Text);
				user = s.Get<ComboBox>("cmbVar1").Items.Cast<string>().ToArray();
			}
			Watch("SerialNum");
			using (Session s = new Session("Status.LogicVer=3", true, true, 0, "-inhouse"))
			{
				s.Select(s.Drive + @"\Status");
				Assert.Equal("SerialNum", s.Get<ComboBox>("cmbVar1").Text);
				inhouse = s.Get<ComboBox>("cmbVar1").Items.Cast<string>().ToArray();
			}
			Assert.Contains("KVI", user);
			// SerialNum is in-house only; FbType needs logic version 4.
			Assert.DoesNotContain("SerialNum", user);
			Assert.DoesNotContain("FbType", user);
			Assert.Contains("SerialNum", inhouse);
			Assert.Contains("FbType", inhouse);
			// An empty Except means every name in the user list is also in the in-house list.
			Assert.Empty(user.Except(inhouse));
		}

		[Fact]
		public void J31_HelpContentsOpensTheHelpFileBesideTheProgram()
		{
			string program = new Uri(typeof(MainForm).Assembly.CodeBase).LocalPath;
			// The help file must exist beside the program assembly before the run copies it beside
			// the runner.
			Assert.True(File.Exists(Path.Combine(Path.GetDirectoryName(program), "S200Help.chm")));
			using (Session s = new Session("none", online: false))
			{
				// Under the test runner the program is the runner: the help file is put beside it,
				// and a viewer on PATH records the files it is asked to open.
				string help = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "S200Help.chm");
				string opened = Path.Combine(s.Folder, "opened.txt");
				// The xdg-open script appends its first argument to opened.txt. With the session
				// folder first on PATH, this script is the one found.
				File.WriteAllText(Path.Combine(s.Folder, "xdg-open"), "#!/bin/sh\necho \"$1\" >> " + opened + "\n");
				// WaitForExit makes sure the script is runnable before any help item is clicked.
				System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(s.Folder, "xdg-open")).WaitForExit();
				string path = Environment.GetEnvironmentVariable("PATH");
				Environment.SetEnvironmentVariable("PATH", s.Folder + ":" + path);
				File.Copy(Path.Combine(Path.GetDirectoryName(program), "S200Help.chm"), help, true);
				try
				{
					s.Get<MenuItem>("mnuContents").PerformClick();
					s.Get<MenuItem>("mnuTopic").PerformClick();
					ToolBar toolbar = s.Get<ToolBar>("tlbarMain");
					// The toolbar's Help button is clicked by raising the protected OnButtonClick,
					// since ToolBarButton has no PerformClick.
					typeof(ToolBar).GetMethod("OnButtonClick", BindingFlags.NonPublic | BindingFlags.Instance)
						.Invoke(toolbar, new object[] { new ToolBarButtonClickEventArgs(s.Get<ToolBarButton>("tbbtnHelp")) });
					// Contents, Topic and the toolbar button each open the help file once, so
					// three lines are expected.
					s.Pump(() => File.Exists(opened) && File.ReadAllLines(opened).Length == 3);
					Assert.Equal(new[] { help, help, help }, File.ReadAllLines(opened));
					File.Delete(help);
					s.Get<MenuItem>("mnuContents").PerformClick();
					// Once the help file is deleted, Contents shows a message instead of opening
					// it.
					Assert.Equal(new[] { "Cannot find the file: " + help }, s.Dialogs.Texts);
				}
				finally
				{
					// PATH is restored and the copied help file removed even if an assert fails.
					Environment.SetEnvironmentVariable("PATH", path);
					File.Delete(help);
				}
			}
		}

		[Fact]
		public void J32_ViewMenuHidesAndShowsTheStatusBarAndToolbar()
		{
			using (Session s = new Session("none", online: false))
			{
				// Each View item is toggled twice, and its check mark and the bar's visibility
				// must change together.
				foreach (string[] bar in new[] { new[] { "mnuStatusbar", "stbarMain" }, new[] { "mnuToolbar", "tlbarMain" } })
				{
					MenuItem item = s.Get<MenuItem>(bar[0]);
					Control control = s.Get<Control>(bar[1]);
					Assert.True(item.Checked && control.Visible);
					item.PerformClick();
					Assert.False(item.Checked || control.Visible);
					item.PerformClick();
					Assert.True(item.Checked && control.Visible);
				}
			}
		}

		[Fact]
		public void J33_ExitSavesTheLinkAndReleasesThePort()
		{
			using (Session s = new Session())
			{
				Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"SOFTWARE\TaldarelMotion\CLCBU");
				// Port 3 and CommMode 2 are written first, so finding 1 and 1 after exit proves
				// that exit saved the current link.
				key.SetValue("Port", 3);
				key.SetValue("CommMode", 2);
				// The program's process ends after exit; here its poll timer would open the port again.
				s.Get<System.Timers.Timer>("stTimer").Enabled = false;
				// This location is set so the next session can show it was saved.
				s.Form.Location = new System.Drawing.Point(50, 70);

				s.Get<MenuItem>("mnuExit").PerformClick();

				Assert.True(s.Form.IsDisposed);
				Assert.Equal(1, key.GetValue("Port"));
				Assert.Equal(1, key.GetValue("CommMode"));
				Assert.Equal(s.Form.Width, key.GetValue("Width"));
				key.Close();
				// Call runs RefreshOnlineDriveData after exit; it must return something other than
				// 1, which is how the test checks that the port was released.
				Assert.NotEqual(1, s.Call("RefreshOnlineDriveData"));
			}
			using (Session s = new Session("none", online: false))
				Assert.Equal(new System.Drawing.Point(50, 70), s.Form.Location);
		}

		/// <summary>
		/// Writes the watch list's choices (Var1Online...) as the program saves them.
		/// </summary>
		static void Watch(params string[] names)
		{
			Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"SOFTWARE\TaldarelMotion\CLCBU");
			// All ten slots, Var1Online to Var10Online, are written, and unused slots get empty
			// strings, so names from an earlier test cannot remain.
			for (int i = 0; i < 10; i++)
				key.SetValue("Var" + (i + 1) + "Online", i < names.Length ? names[i] : "");
			key.Close();
		}

		/// <summary>
		/// Changes the first watched variable (KVI) through its Change button and frmVarEdit.
		/// </summary>
		static void ChangeKvi(Session s, string value)
		{
			Assert.Equal("Change", s.Get<Button>("btnVar1").Text);
			s.Dialogs.Work<frmVarEdit>(() => s.Get<Button>("btnVar1").PerformClick(),
				f => { Find<TextBox>(f, "txtValue").Text = value; Click(f, "btnOK"); });
		}

		/// <summary>
		/// The drive image a session left (its NV memory) as Session's image edits, to start the
		/// drive again from it.
		/// </summary>
		static string Saved(Session s)
		{
			string section = "", edits = "";
			// The image is read as sections. A [Section] line sets the prefix, blank lines and
			// lines starting with ; are skipped, and each other line becomes Section.line: KVI=7.5
			// under [NV] gives NV.KVI=7.5.
			foreach (string line in File.ReadAllLines(s.Image).Where(l => l.Length > 0 && !l.StartsWith(";")))
			{
				if (line.StartsWith("["))
					section = line.Trim('[', ']');
				else
					edits += section + "." + line + "\n";
			}
			return edits;
		}

		/// <summary>
		/// The rows of yourMotor.mdb: name, Ke, inertia, inductance, resistance, poles, Ics,
		/// thermal time.
		/// </summary>
		static List<object[]> UserMotors(Session s)
		{
			List<object[]> rows = new List<object[]>();
			using (SqliteConnection db = new SqliteConnection("Data Source=" + Path.Combine(s.Folder, "yourMotor.mdb")))
			{
				db.Open();
				SqliteCommand select = new SqliteCommand("select Name, Ke, Inetia, Inductance, Resistance, PoleCount, Ics, ThermalTime from Motors", db);
				using (SqliteDataReader reader = select.ExecuteReader())
				{
					while (reader.Read())
					{
						object[] row = new object[reader.FieldCount];
						// GetValues fills each row in the select's column order, so callers
						// compare rows in that order.
						reader.GetValues(row);
						rows.Add(row);
					}
				}
			}
			return rows;
		}

		static void Pick(Form form, string combo, string item)
		{
			// Setting SelectedItem in code does not raise SelectionChangeCommitted; Commit covers
			// handlers that need that event.
			Find<ComboBox>(form, combo).SelectedItem = item;
		}

		/// <summary>
		/// Chooses an item of a combo box as the user does, which raises SelectionChangeCommitted.
		/// </summary>
		static void Commit(ComboBox box, int index)
		{
			box.SelectedIndex = index;
			// SelectionChangeCommitted is raised only by user action, so it is raised here by
			// reflection after the index is set.
			typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(box, new object[] { EventArgs.Empty });
		}
	}
}
