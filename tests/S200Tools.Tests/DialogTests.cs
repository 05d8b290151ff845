/*
 * Drives the program's dialogs through a Session the way a user would. Menu items are clicked
 * through Menu, each dialog is opened and worked inside Dialogs.Work, and controls are found by
 * name with Find and Click. Values read inside a dialog's callback go into locals and are asserted
 * after Work returns, together with the message texts gathered in Dialogs.Texts. Type, Logic,
 * Flash and Query are the helpers: Type feeds keystrokes, Logic writes logic files into the
 * session's folder, Flash runs one flash pass, and Query reads a motor database with SQLite.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static EltaBex.Tests.DialogCloser;

namespace EltaBex.Tests
{
	/// <summary>
	/// The jobs that run through the program's dialogs, and the rules of their input.
	/// </summary>
	public class DialogTests
	{
		/// <summary>
		/// Chooses a menu item as a user does; it must be enabled.
		/// </summary>
		static void Menu(Session s, string item)
		{
			MenuItem menu = s.Get<MenuItem>(item);
			// Asserting Enabled first makes the test fail here, naming the item, instead of
			// clicking an item a user could not reach.
			Assert.True(menu.Enabled, item + " is disabled");
			menu.PerformClick();
		}

		[Fact]
		public void J23_MotorDatabaseEditsTheUserMotorsOnly()
		{
			using (Session s = new Session())
			{
				// These start as null and true, so a dialog whose callback never runs fails both
				// asserts below.
				string[] builtIn = null;
				bool builtInEditable = true;
				s.Dialogs.Work<frmMotorDB>(() => Menu(s, "mnuMotorEdit"), f =>
				{
					DataGridView grid = Find<DataGridView>(f, "dgvBuiltIn");
					builtIn = grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["Name"].Value).ToArray();
					grid.CurrentCell = grid.Rows[0].Cells["Ke"];
					// BeginEdit returns false when the cell cannot enter edit mode, so a read-only
					// built-in grid leaves false here.
					builtInEditable = grid.BeginEdit(false);
					// A built-in name is tried first and must be refused with the built-in
					// database message; only then is a new name added.
					Find<TextBox>(f, "txtName").Text = "BZM-0402";
					Click(f, "btnAdd");
					Find<TextBox>(f, "txtName").Text = "MyMotor-1";
					Click(f, "btnAdd");
					grid = Find<DataGridView>(f, "dgvUser");
					grid.CurrentCell = grid.Rows[0].Cells["Ke"];
					grid.BeginEdit(false);
					// Setting the editing control's text and then calling EndEdit commits 21.5 as
					// typing would, and the query afterwards reads it back from yourMotor.mdb.
					grid.EditingControl.Text = "21.5";
					grid.EndEdit();
				});
				Assert.Equal(new[] { "BZM-0402", "BZM-0603", "BZM-0904", "BZM-1306" }, builtIn);
				Assert.False(builtInEditable);
				Assert.Contains("A motor with this name already exists in the built-in motor database", s.Dialogs.Texts);
				// In SQLite, || joins strings, so the single value is the name, a space, then Ke.
				Assert.Equal("MyMotor-1 21.5", Query(s, "yourMotor.mdb", "select Name || ' ' || Ke from Motors"));
			}
		}

		/// <summary>
		/// The first value that sql finds in a motor database of the session.
		/// </summary>
		static string Query(Session s, string db, string sql)
		{
			using (Mono.Data.Sqlite.SqliteConnection c = new Mono.Data.Sqlite.SqliteConnection("Data Source=" + Path.Combine(s.Folder, db)))
			{
				c.Open();
				using (Mono.Data.Sqlite.SqliteCommand q = new Mono.Data.Sqlite.SqliteCommand(sql, c))
					return q.ExecuteScalar().ToString();
			}
		}

		[Fact]
		public void J24_TuningWizardMediumWritesTheGains()
		{
			// Each line of the argument is a Section.Name=value edit to the drive image, giving
			// known starting gains and filter values.
			using (Session s = new Session("NV.SelSFDParam=0\nNV.KVP=0.2\nNV.KVI=1\nNV.KPP=5\nNV.ARF0=1500\nNV.ARF1=3000"))
			{
				s.Select(s.Drive);
				string[] gains = null;
				s.Dialogs.Work<frmTuning>(() => Menu(s, "mnuTuningWiz"), f =>
				{
					// An inertia ratio that is not a number is refused, and the preset uses 1.0.
					Type(f, "txtIR", "x");
					Click(f, "btnMedium");
					// The five boxes are read right after the Medium preset and before Kvi is
					// retyped, so gains holds the preset's own values.
					gains = new[] { "txtKvp", "txtKvi", "txtKpp", "txtARF0", "txtARF1" }.Select(n => Find<TextBox>(f, n).Text).ToArray();
					// An emptied box is refused, and the wizard closes only once it is filled again.
					try { Type(f, "txtKvi", ""); } finally { Type(f, "txtKvi", "0.12"); }
				});
				Assert.Equal(new[] { "0.0771", "5", "15", "194.32", "971.6" }, gains);
				Assert.Contains("Please enter a number in Kvi text box.", s.Dialogs.Texts);
				Assert.Contains("Please enter a number in Inertia Ratio text box.", s.Dialogs.Texts);
				// txtKVI is the main form's box, not the wizard's txtKvi: 0.12, typed last in the
				// wizard, is what the main window shows.
				Assert.Equal("0.12", s.Get<TextBox>("txtKVI").Text);
				// The main window's Drive Setup reads the drive again afterwards.
				Assert.StartsWith("0.07711", s.Get<TextBox>("txtKVP").Text);
				Assert.Equal("15", s.Get<TextBox>("txtKPP").Text);
			}
			// Without SFD data the wizard says so, and a preset does not throw.
			using (Session s = new Session("Status.SFDRdy=0"))
			{
				s.Select(s.Drive);
				s.Dialogs.Work<frmTuning>(() => Menu(s, "mnuTuningWiz"), f => Click(f, "btnMedium"));
				// Texts also holds the wizard's title, so Single over the other texts demands
				// exactly one further message.
				Assert.StartsWith("Error while initializing Tuning Wizard!", s.Dialogs.Texts.Single(t => t != "Tuning Wizard"));
			}
		}

		/// <summary>
		/// Types keys into a box of the dialog as a user does, each through the box's key filter,
		/// then leaves the box.
		/// </summary>
		static void Type(Form f, string box, string keys)
		{
			TextBox t = Find<TextBox>(f, box);
			// raise calls a protected Control method by reflection, so the box's own KeyPress and
			// Leave handlers run as they would for a real user.
			System.Action<string, System.EventArgs> raise = (on, e) => typeof(Control).GetMethod(on, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(t, new object[] { e });
			t.Text = "";
			foreach (KeyPressEventArgs key in keys.Select(c => new KeyPressEventArgs(c)))
			{
				raise("OnKeyPress", key);
				// A handler that sets Handled rejects the key, and only unhandled characters are
				// appended; with empty keys the box is simply cleared and left.
				if (!key.Handled)
					t.Text += key.KeyChar;
			}
			raise("OnLeave", System.EventArgs.Empty);
		}

		[Fact]
		public void J25_FlashProgramsVerifiesAndConfiguresTheDrive()
		{
			using (Session s = new Session())
			{
				s.Select(s.Drive);
				// Browse takes its file from FileName; the logic file here is 4000 bytes long.
				s.Dialogs.FileName = Logic(s, "S200LW_105_07.i00", 4000);
				bool progress = false;
				string status = null, version = null;
				s.Dialogs.Work<frmISP>(() => Menu(s, "mnuFlash"), f =>
				{
					Click(f, "btnBrowse");
					ProgressBar bar = Find<ProgressBar>(f, "ProcessProgress");
					Click(f, "btnGo");
					// Pump waits until the lambda returns true, here until the dialog is enabled
					// again, with a limit of 30000. Because the lambda runs on every check,
					// progress latches true once the bar is ever seen at 4000 of 4000.
					s.Pump(() =>
					{
						progress |= bar.Maximum == 4000 && bar.Value == 4000;
						return f.Enabled;
					}, 30000);
					status = Find<TextBox>(f, "StatusTextBox").Text;
					version = Find<Label>(f, "lblVerLW").Text;
				});
				Assert.Contains("Flash operation succeeded.", s.Dialogs.Texts);
				Assert.True(progress, "no progress reached the bar");
				Assert.Contains("Verify Flash succeeded.", status);
				Assert.Contains("Version check succeeded.", status);
				// The version shown matches the one in the file name.
				Assert.Equal("Current VerLW: 105.07", version);
			}
		}

		/// <summary>
		/// A control logic file of that name and length in the session's folder.
		/// </summary>
		static string Logic(Session s, string name, int length)
		{
			string file = Path.Combine(s.Folder, name);
			// Byte i is i*7 cut to a byte: index 37 gives 259, stored as 3. A length of 0 gives an
			// empty file.
			File.WriteAllBytes(file, Enumerable.Range(0, length).Select(i => (byte)(i * 7)).ToArray());
			return file;
		}

		[Fact]
		public void J26_NvEditorChangesAndSavesAUserSetting()
		{
			using (Session s = new Session())
			{
				s.Select(s.Drive);
				string listed = null, changed = null;
				string[] names = null, before = null;
				s.Dialogs.Work<frmNVEdit>(() => Menu(s, "mnuNVEdit"), f =>
				{
					ListView list = Find<ListView>(f, "lvwParams");
					names = list.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
					ListViewItem row = list.Items.Cast<ListViewItem>().Single(i => i.Text == "CmdGain");
					listed = row.SubItems[1].Text;
					row.Selected = true;
					// Work nests: the value editor opens from Edit inside the NV editor's
					// callback, and once it closes the same row shows 2500.
					s.Dialogs.Work<frmVarEdit>(() => Click(f, "btnEdit"), v =>
					{
						Find<TextBox>(v, "txtValue").Text = "2500";
						Click(v, "btnOK");
					});
					changed = row.SubItems[1].Text;
					// The image is read before NV Save, so the test shows that the edit alone left
					// 3000 in NV and only the save wrote 2500.
					before = File.ReadAllLines(s.Image);
					Click(f, "btnNVSave");
				});
				Assert.Contains("KVP", names);
				// SerialNum appears only in the in-house editor, as the next test shows.
				Assert.DoesNotContain("SerialNum", names);
				Assert.DoesNotContain("DriveOK", names);
				Assert.Equal("3000 /V", listed);
				Assert.Equal("2500 /V", changed);
				Assert.Contains("CmdGain=3000", before);
				Assert.Contains("CmdGain=2500", File.ReadAllLines(s.Image));
			}
		}

		[Fact]
		public void J27_InHouseNvEditorListsTheOtherSettings()
		{
			// The last argument, -inhouse, turns on the Manufacturing menu asserted next.
			using (Session s = new Session(null, true, true, 0, "-inhouse"))
			{
				Assert.True(s.Get<MenuItem>("mnuMfg").Visible);
				s.Select(s.Drive);
				string[] names = null;
				string serial = null;
				s.Dialogs.Work<frmNVEdit>(() => Menu(s, "mnuNVEditMfg"), f =>
				{
					ListView list = Find<ListView>(f, "lvwParams");
					names = list.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
					serial = list.Items.Cast<ListViewItem>().Single(i => i.Text == "SerialNum").SubItems[1].Text;
				});
				Assert.Equal("S2X10-041187", serial);
				Assert.Contains("FltDiag", names);
				Assert.DoesNotContain("CmdGain", names);
			}
		}

		[Fact]
		public void J28_AccessReadsAndWritesAnFpgaRegister()
		{
			// The Access item sits in the in-house Manufacturing menu.
			using (Session s = new Session(null, true, true, 0, "-inhouse"))
			{
				s.Select(s.Drive);
				string read = null;
				s.Dialogs.Work<frmAccess>(() => Menu(s, "mnuAccess"), f =>
				{
					Find<TextBox>(f, "txtRegister").Text = "17";
					Find<TextBox>(f, "txtValue").Text = "1234";
					// The box is written, cleared and then read again, so the 1234 that comes back
					// was read from the register and not left over in the box.
					Click(f, "btnWrite");
					Find<TextBox>(f, "txtValue").Text = "";
					Click(f, "btnRead");
					read = Find<TextBox>(f, "txtValue").Text;
				});
				Assert.Equal("1234", read);
			}
		}

		[Fact]
		public void J29_VariableStatisticsSampleTheDrive()
		{
			using (Session s = new Session("NV.Command=100"))
			{
				s.Select(s.Drive);
				string[] stats = null;
				s.Dialogs.Work<frmVarStatistics>(() => Menu(s, "mnuVarStatistics"), f =>
				{
					Find<ComboBox>(f, "cmbVariable").SelectedItem = "Command";
					Label count = Find<Label>(f, "lblCount");
					Click(f, "btnStart");
					s.Pump(() => count.Text == "2");
					Click(f, "btnStop");
					// The drive's value changes between the two runs.
					s.Get<CLCBUCOMLib.CLCBUClass>("commclcbu").PutVariableOnline("Command", 400);
					Click(f, "btnStart");
					// A restart continues the count: one more sample, at 400, makes three.
					s.Pump(() => count.Text == "3");
					Click(f, "btnStop");
					stats = new[] { "lblCount", "lblLast", "lblMin", "lblMax", "lblMean" }.Select(n => Find<Label>(f, n).Text).ToArray();
				});
				// Over the samples 100, 100 and 400: count 3, last 400, min 100, max 400, mean
				// 600/3 = 200.
				Assert.Equal(new[] { "3", "400", "100", "400", "200" }, stats);
			}
		}

		[Fact]
		public void J30_AboutShowsTheProgramAndLibraryVersions()
		{
			using (Session s = new Session())
			{
				Menu(s, "mnuAbout");
				// About is shown modeless, so it is found among Application.OpenForms and closed
				// by hand.
				AboutBox about = Application.OpenForms.OfType<AboutBox>().Single();
				Assert.False(about.Modal);
				string[] lines = Find<FlowLayoutPanel>(about, "pnlText").Controls.Cast<Control>().Where(c => c.Visible).Select(c => c.Text).ToArray();
				about.Close();
				Assembly program = typeof(MainForm).Assembly;
				System.Version v = program.GetName().Version;
				Assert.Equal(5, lines.Length);
				Assert.Equal(string.Format("{0}  Version: {1}.{2:00}.{3:0000}    Build: {4}", program.GetCustomAttribute<AssemblyTitleAttribute>().Title,
					v.Major, v.Minor, v.Build, v.Revision), lines[0]);
				Assert.Equal(program.GetCustomAttribute<AssemblyDescriptionAttribute>().Description, lines[1]);
				Assert.Equal(program.GetCustomAttribute<AssemblyCopyrightAttribute>().Copyright, lines[2]);
				Assert.Matches(@"^CLCBU DLL Version: \d", lines[3]);
				Assert.Matches(@"^MPI Version: \d", lines[4]);
			}
		}

		[Fact]
		public void Flash_FailuresGetTheirOwnMessages()
		{
			using (Session s = new Session())
			{
				s.Select(s.Drive);
				string status = null, version = null;
				s.Dialogs.Work<frmISP>(() => Menu(s, "mnuFlash"), f =>
				{
					// A file gone by the time Go is pressed, an empty file, then a file programmed
					// but configured under the name of another version.
					string gone = Logic(s, "S200LW_105_08.i00", 100);
					// The file is deleted after Browse has taken it, so Go finds it gone.
					Flash(s, f, gone, () => File.Delete(gone));
					Flash(s, f, Logic(s, "S200LW_105_09.i00", 0), () => { });
					// This pass programs the file but skips configuration, and it is the pass that
					// succeeds, so the label then shows 105.10.
					Flash(s, f, Logic(s, "S200LW_105_10.i00", 100), () => Find<CheckBox>(f, "chkConfig").Checked = false);
					// This pass configures without programming, so configuration names 105.11
					// while the drive still holds 105.10.
					Flash(s, f, Logic(s, "S200LW_105_11.i00", 100), () =>
					{
						Find<CheckBox>(f, "chkProgram").Checked = false;
						Find<CheckBox>(f, "chkConfig").Checked = true;
					});
					status = Find<TextBox>(f, "StatusTextBox").Text;
					version = Find<Label>(f, "lblVerLW").Text;
				});
				// The dialog title and texts starting with Please choose are dropped, leaving one
				// message per pass, in order.
				string[] messages = s.Dialogs.Texts.Where(t => t != "Update Base Drive FLASH" && !t.StartsWith("Please choose")).ToArray();
				Assert.Equal(4, messages.Length);
				Assert.StartsWith("PROGRAM UPDATE FAILED!", messages[0]);
				Assert.Equal("File format is wrong, OK to power cyle after abort.", messages[1]);
				Assert.Equal("Flash operation succeeded.", messages[2]);
				Assert.Equal("Update control logic Failed.", messages[3]);
				Assert.Contains("Program Flash failed. (Error opening file)", status);
				Assert.Contains("Wrong format detected, download aborted.", status);
				Assert.Contains("Version check failed. (28)", status);
				Assert.Equal("Current VerLW: 105.10", version);
			}
			// A drive too old for updates, also where the decimal separator is a comma: the dialog
			// refuses and closes, and the program runs on.
			using (Session s = new Session("Status.LogicVer=3\nStatus.VerLW=2.10"))
			{
				s.Select(s.Drive);
				System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
				// The culture is changed only while the dialog opens and reads the image's 2.10,
				// and finally restores it for the tests that follow.
				System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
				try { Menu(s, "mnuFlash"); } finally { System.Threading.Thread.CurrentThread.CurrentCulture = culture; }
				Assert.StartsWith("ERROR: The connected drive hardware is too old", s.Dialogs.Texts.Last());
				// The refusal closes only the dialog; the main form stays visible.
				Assert.True(s.Form.Visible);
			}
		}

		/// <summary>
		/// Browses to file, prepares (after the file is chosen), presses Go and waits until the
		/// flash dialog is usable again.
		/// </summary>
		static void Flash(Session s, Form f, string file, System.Action prepare)
		{
			s.Dialogs.FileName = file;
			Click(f, "btnBrowse");
			// prepare runs after the file is chosen, so it can delete that file or change the
			// check boxes first.
			prepare();
			Click(f, "btnGo");
			s.Pump(() => f.Enabled, 30000);
		}

		[Fact]
		public void DriveMenus_AreEnabledOnlyOnTheOnlineDrive()
		{
			using (Session s = new Session())
			{
				string[] menus = { "mnuTuningWiz", "mnuDefault", "mnuVarStatistics", "mnuSaveAs", "mnuNVEdit", "mnuNVEditMfg", "mnuAccess", "mnuFlash" };
				// Each pass first reselects the drive's Status node, so every menu must be enabled
				// again on the drive and then disabled on each other node: the Online root, the
				// port node and Offline.
				foreach (string other in new[] { "Online", @"Online\COM1", "Offline" })
				{
					s.Select(s.Drive + @"\Status");
					Assert.All(menus, m => Assert.True(s.Get<MenuItem>(m).Enabled, m + " disabled on the drive"));
					s.Select(other);
					Assert.All(menus, m => Assert.False(s.Get<MenuItem>(m).Enabled, m + " enabled on " + other));
				}
			}
		}
	}
}
