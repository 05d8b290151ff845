/*
 * Tests of Drive Setup and of .S2C files, each run through a fresh Session. A test opens a tree
 * entry's "Drive Setup" child, then changes controls through helpers that call the window's
 * handlers by name, in the order a user's actions would raise them. It checks results by
 * refreshing from the drive or reselecting the entry, then reading control texts, saved files or
 * the messages collected by Dialogs. Files come from S2C in the session's folder and are opened by
 * setting Dialogs.FileName before the menu handler runs. New swaps Dialogs.Reply for the model
 * dialog and restores it afterwards.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace EltaBex.Tests
{
	/// <summary>
	/// Drive Setup, online and offline, and the .S2C configuration files (jobs J8 to J19), and the
	/// rules they rest on.
	/// </summary>
	public class SetupTests
	{
		/// <summary>
		/// Unlike Session's flags, these leave out Static, so Choose's lookup finds only instance
		/// handlers.
		/// </summary>
		const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

		[Fact]
		public void J8_DriveSetupShowsTheSettingsAndWritesChanges()
		{
			// This edit replaces or adds SelSFDParam in the image's NV section; the other expected
			// values come from the shipped image.
			using (Session s = new Session("NV.SelSFDParam=0"))
			{
				Setup(s, s.Drive);
				// A combo counts as filled from the drive only if it has more than one item and a
				// selection.
				string[] combos = { "DPoles", "OpMode", "CmdSrc", "PosCmdSrc", "SelSFDParam", "CommMode", "DM1Map", "DM2Map", "EncOut",
					"CmdInNullEnb", "EnInhibitCCW", "EnInhibitCW", "BatFDis", "FltDiag", "ITMode", "FltRstMode", "SFDSpan", "Model", "AuxFBType", "FBSrc", "FbType" };
				foreach (string c in combos)
					Assert.True(s.Get<ComboBox>("cmb" + c).Items.Count > 1 && s.Get<ComboBox>("cmb" + c).SelectedIndex >= 0, c);
				Assert.Equal("Velocity", Text(s, "cmbOpMode"));
				Assert.Equal("S2-10A", Text(s, "cmbModel"));
				Assert.Equal("Current", Text(s, "cmbDM2Map"));
				Assert.Equal("125.66", Text(s, "txtKIP"));
				Assert.Equal("3.5", Text(s, "txtI2TTrip"));
				Assert.Equal("194.32", Text(s, "txtARF0"));

				Choose(s, "cmbDM1Map", "Bus Voltage");
				Type(s, "txtKVI", "7.5");
				// A refresh reads the drive again, so the values shown after it prove the commit
				// and the leave wrote them.
				s.Call("btnRefreshAll_Click");
				Assert.Equal("Bus Voltage", Text(s, "cmbDM1Map"));
				Assert.Equal("7.5", Text(s, "txtKVI"));

				// This is the first file opened in this session, so it goes under Offline\Node1.
				string file = S2C(s, "a.S2C", 3, "Model 3", "DM1Map 1", "KVI 9");
				Open(s, file);
				Setup(s, @"Offline\Node1\" + file);
				// The file's "DM1Map 1" is shown by its item text.
				Assert.Equal("Current Command", Text(s, "cmbDM1Map"));
				Choose(s, "cmbDM1Map", "Position Error");
				Type(s, "txtKVI", "12");
				// Showing the drive's setup and coming back checks that the edits stay with the
				// offline entry; nothing is saved to the file.
				Setup(s, s.Drive);
				Setup(s, @"Offline\Node1\" + file);
				Assert.Equal("Position Error", Text(s, "cmbDM1Map"));
				Assert.Equal("12", Text(s, "txtKVI"));
				// The whole session, including the file steps, must raise no message box.
				Assert.Empty(Said(s));
			}
			using (Session s = new Session("Status.LogicVer=2"))
			{
				Setup(s, s.Drive);
				// With this LogicVer, opening Drive Setup must raise exactly one message, the
				// older-drive warning.
				Assert.StartsWith("The connected drive is older", Said(s).Single());
			}
		}

		[Fact]
		public void J9_FeedbackTypeIsWrittenWithTheSwitchInstruction()
		{
			using (Session s = new Session())
			{
				Setup(s, s.Drive);
				Tab(s, "tabMode");
				Assert.True(s.Get<Panel>("pnlEncSelect").Visible);
				Assert.Equal("SFD", Text(s, "cmbFbType"));

				// Choosing Hall must show the switch instruction as the last dialog.
				Choose(s, "cmbFbType", "Hall");
				Assert.Contains("Please set switch S2-3", s.Dialogs.Texts.Last());
				// After the refresh, the feedback type reads back as Hall and SelSFDParam shows
				// Drive.
				s.Call("btnRefreshAll_Click");
				Assert.Equal("Hall", Text(s, "cmbFbType"));
				Assert.Equal("Drive", Text(s, "cmbSelSFDParam"));
			}
		}

		[Fact]
		public void J10_FilterRadiosWriteFilterTypeAndShowOrHideTheBiquadTab()
		{
			using (Session s = new Session("Status.VerLW=4.0a"))
			{
				Setup(s, s.Drive);
				Tab(s, "tabLoopGain");
				TabControl tabs = s.Get<TabControl>("tbcConfigure");
				TabPage biquad = s.Get<TabPage>("tabBiqCoeff");
				RadioButton arf = s.Get<RadioButton>("rdiFilterSelectARF"), biq = s.Get<RadioButton>("rdiFilterSelectBIQ");
				Assert.True(arf.Checked);
				// While ARF is checked the biquad page is removed from the tab control, not just
				// hidden.
				Assert.DoesNotContain(biquad, tabs.TabPages.Cast<TabPage>());

				biq.PerformClick();
				Assert.Contains(biquad, tabs.TabPages.Cast<TabPage>());
				// A refresh must bring back the clicked radio, which proves the filter type was
				// written.
				s.Call("btnRefreshAll_Click");
				Assert.True(biq.Checked && !arf.Checked);

				arf.PerformClick();
				Assert.DoesNotContain(biquad, tabs.TabPages.Cast<TabPage>());
				s.Call("btnRefreshAll_Click");
				Assert.True(arf.Checked && !biq.Checked);
				Assert.Empty(s.Dialogs.Texts);
			}
		}

		[Fact]
		public void J11_BandPassDesignWritesTheCoefficientsThatShowTheSameFrequencies()
		{
			// In NodeSelection the biquad page shows for FilterType 2, which this test needs in
			// order to reach tabBiqCoeff.
			using (Session s = new Session("NV.FilterType=2"))
			{
				Setup(s, s.Drive);
				Tab(s, "tabBiqCoeff");
				// Filter 1 with type 0 takes the four design values typed below.
				s.Get<ComboBox>("DropDownBQSelect").SelectedIndex = 1;
				s.Get<ComboBox>("DropDownBQType").SelectedIndex = 0;
				string[] design = { "500", "0.5", "1000", "0.7" };
				for (int i = 0; i < 4; i++)
					s.Get<TextBox>("txtBQParam" + (i + 1)).Text = design[i];
				s.Call("btnBQApply_Click");
				string[] raw = Biquad1(s);
				Assert.NotEqual(new[] { "128", "1017", "417", "105" }, raw);

				// The coefficients read back must equal those written. The design fields,
				// recomputed from them, must each lie within 1% of what was typed: for 500, a
				// shown 503 passes and 506 fails.
				s.Call("btnRefreshAll_Click");
				Assert.Equal(raw, Biquad1(s));
				for (int i = 0; i < 4; i++)
				{
					double shown = double.Parse(Text(s, "txtBQParam" + (i + 1))), wanted = double.Parse(design[i]);
					Assert.True(Math.Abs(shown - wanted) < wanted * 0.01, design[i] + " shows as " + shown);
				}
				// With type 4, K1 is editable; entering it, typing and pressing Enter is the path
				// that writes one coefficient.
				s.Get<ComboBox>("DropDownBQType").SelectedIndex = 4;
				TextBox k1 = s.Get<TextBox>("txtBQ1K1");
				Assert.False(k1.ReadOnly);
				s.Call("txtBIQ_Enter", k1, EventArgs.Empty);
				k1.Text = "300";
				s.Call("txtBIQ_KeyUp", k1, new KeyEventArgs(Keys.Enter));
				s.Call("btnRefreshAll_Click");
				Assert.Equal("300", k1.Text);
				Assert.Empty(s.Dialogs.Texts);
			}
		}

		[Fact]
		public void J12_OfflineModelDriveTypeAndSetupUnitAreKeptInTheNode()
		{
			// "none" writes no image and online is false, so the tree has offline entries only.
			using (Session s = new Session("none", online: false))
			{
				New(s, "S2-10A", 0);
				Setup(s, @"Offline\Node1\untitled.S2C");
				TabControl tabs = s.Get<TabControl>("tbcConfigure");
				Assert.DoesNotContain(s.Get<TabPage>("tabSynqNet"), tabs.TabPages.Cast<TabPage>());
				Assert.True(s.Get<RadioButton>("rdiCurrent").Checked);

				// Choosing SynqNet drive type 1 must add the SynqNet page at once.
				Choose(s, "cmbModel", "S2-30A");
				s.Get<ComboBox>("cmbSynqNet").SelectedIndex = 1;
				s.Get<RadioButton>("rdiVelocity").PerformClick();
				Assert.Contains(s.Get<TabPage>("tabSynqNet"), tabs.TabPages.Cast<TabPage>());

				// Leaving for Offline and coming back checks that model, drive type and setup unit
				// are kept in the node.
				s.Select("Offline");
				Setup(s, @"Offline\Node1\untitled.S2C");
				Assert.Equal("S2-30A", Text(s, "cmbModel"));
				Assert.Equal(1, s.Get<ComboBox>("cmbSynqNet").SelectedIndex);
				Assert.True(s.Get<RadioButton>("rdiVelocity").Checked);
			}
		}

		[Fact]
		public void J13_NewFileAsksForModelAndDriveType()
		{
			using (Session s = new Session("none", online: false))
			{
				Open(s, S2C(s, "biquad.S2C", 3, "BQ0K1 417"));
				// Closing the only open entry leaves nothing to close or save.
				s.Call("mnuClose_Click");
				Assert.False(s.Get<MenuItem>("mnuClose").Enabled || s.Get<MenuItem>("mnuSave").Enabled);
				// New takes Node1 again, so the number freed by the close is given out anew.
				New(s, "S2-30A", 1);
				Assert.Contains("New Drive Setup", s.Dialogs.Texts);
				Setup(s, @"Offline\Node1\untitled.S2C");
				Assert.Equal("S2-30A", Text(s, "cmbModel"));
				Assert.Equal("SynqNet Drive (-SQS)", Text(s, "cmbSynqNet"));
				// The download button is visible for an offline entry.
				Assert.True(s.Get<Button>("btnDownloadDrive").Visible);
				Assert.DoesNotContain(s.Get<TabPage>("tabBiqCoeff"), s.Get<TabControl>("tbcConfigure").TabPages.Cast<TabPage>());
				// A second New goes under Node2 and keeps its own drive type.
				New(s, "S2-30A", 1);
				Setup(s, @"Offline\Node2\untitled.S2C");
				Assert.Equal("SynqNet Drive (-SQS)", Text(s, "cmbSynqNet"));
			}
		}

		[Fact]
		public void J14_OpenShowsTheFilesValuesOrTheBadLine()
		{
			using (Session s = new Session("none", online: false))
			{
				string good = S2C(s, "good.S2C", 3, "Model 2", "OpMode 0", "DPoles 6", "KVI 9", "DInp2Pol 1");
				Open(s, good);
				Setup(s, @"Offline\Node1\" + good);
				// "Model 2" shows as S2-06A and "OpMode 0" as Torque.
				Assert.Equal("S2-06A", Text(s, "cmbModel"));
				Assert.Equal("Torque", Text(s, "cmbOpMode"));
				Assert.Equal("6", Text(s, "cmbDPoles"));
				Assert.Equal("9", Text(s, "txtKVI"));
				// A version-2 file, saved after its Drive Setup was shown, opens again.
				string two = S2C(s, "two.S2C", 2, "Model 2");
				Open(s, two);
				Setup(s, @"Offline\Node2\" + two);
				// Saving the version-2 file after its setup was shown, then reopening it, must add
				// Node3.
				s.Call("mnuSave_Click");
				Open(s, two);
				Assert.NotNull(s.Node(@"Offline\Node3"));

				// Parsing stops at "KVP fast". The message quotes that line, and no entry is
				// added.
				Open(s, S2C(s, "bad.S2C", 3, "Model 2", "KVI 9", "KVP fast", "KIP 100"));
				Assert.Equal("Failed to open file. \nCheck the line: KVP fast", s.Dialogs.Texts.Last());
				Assert.Null(s.Node(@"Offline\Node4"));
				// New then takes Node4, so a failed open uses up no node number.
				New(s, "S2-06A", 0);
				Assert.NotNull(s.Node(@"Offline\Node4"));
			}
		}

		[Fact]
		public void J15_SaveWritesAnUntitledFileThroughTheSaveDialog()
		{
			using (Session s = new Session("none", online: false))
			{
				New(s, "S2-06A", 0);
				Setup(s, @"Offline\Node1\untitled.S2C");
				Type(s, "txtKVI", "7");
				string file = Path.Combine(s.Folder, "saved.S2C");
				// The save dialog returns this name, because the entry is still untitled.
				s.Dialogs.FileName = file;
				s.Call("mnuSave_Click");
				string[] lines = File.ReadAllLines(file);
				Assert.Contains("Model 2", lines);
				Assert.Contains("KVI 7", lines);
				// After saving, the entry is renamed to the saved file's full path.
				Assert.NotNull(s.Node(@"Offline\Node1\" + file));
			}
		}

		[Fact]
		public void J16_SaveAsFromTheDriveSavesItsSettings()
		{
			using (Session s = new Session())
			{
				Setup(s, s.Drive);
				Type(s, "txtKVI", "6.5");
				// Selecting the drive entry itself, rather than its Drive Setup, makes Save As
				// take the drive's settings.
				s.Select(s.Drive);
				string file = Path.Combine(s.Folder, "drive.S2C");
				s.Dialogs.FileName = file;
				s.Call("mnuSaveAs_Click");
				string[] lines = File.ReadAllLines(file);
				// The second line is the version header; the drive's model S2-10A is saved as
				// "Model 3".
				Assert.Equal("FileVersion 4", lines[1]);
				Assert.Contains("Model 3", lines);
				Assert.Contains("KIP 125.66", lines);
				Assert.Contains("KVI 6.5", lines);
				Assert.Contains("FbType 0", lines);
			}
		}

		[Fact]
		public void J17_CloseAsksToSaveChangedFilesOnly()
		{
			using (Session s = new Session("none", online: false))
			{
				string file = S2C(s, "a.S2C", 3, "Model 3", "KVI 9");
				// Opening the same file six times gives Node1 to Node6.
				for (int n = 0; n < 6; n++)
					Open(s, file);
				Setup(s, @"Offline\Node1\" + file);
				Type(s, "txtKVI", "8");
				// Answering No closes without saving, so the file keeps KVI 9.
				s.Dialogs.Reply = (form, text) => DialogResult.No;
				s.Call("mnuClose_Click");
				Assert.Contains("Would you like to save it?", Said(s).Single());
				Assert.Null(s.Node(@"Offline\Node1"));
				Assert.Contains("KVI 9", File.ReadAllLines(file));

				New(s, "S2-06A", 0);
				s.Dialogs.FileName = null;
				s.Call("mnuSave_Click");
				s.Call("mnuClose_Click");
				// The count rising to two means closing the new entry asked once more.
				Assert.Equal(2, Said(s).Length);

				Setup(s, @"Offline\Node6\" + file);
				// Node6 was never changed, so closing it asks nothing.
				s.Call("mnuClose_Click");
				Assert.Equal(2, Said(s).Length);
				Assert.Null(s.Node(@"Offline\Node6"));
				s.Call("mnuClose_Click");
				New(s, "S2-06A", 0);
				Assert.NotNull(s.Node(@"Offline\Node1\untitled.S2C"));
			}
		}

		[Fact]
		public void J18_DownloadRamPutsTheFileIntoTheDrive()
		{
			using (Session s = new Session())
			{
				string other = S2C(s, "b.S2C", 3, "Model 5", "KVI 11");
				Open(s, other);
				Setup(s, @"Offline\Node1\" + other);
				// "Model 5" is not the drive's model, so the download is refused with one message.
				s.Call("btnDownloadDrive_Click");
				Assert.Contains("model differs", Said(s).Single());

				string file = S2C(s, "a.S2C", 3, "Model 3", "KVI 9", "DPoles 6");
				Open(s, file);
				Setup(s, @"Offline\Node2\" + file);
				s.Call("btnDownloadDrive_Click");
				// A file download reports that SelSFDParam was set to SFD and marks the button
				// Done.
				Assert.Contains("'SelSFDParam' has been set to 'SFD'", s.Dialogs.Texts.Last());
				Assert.Equal("Done", Text(s, "btnDownloadDrive"));
				// The drive's own setup must now show the file's KVI and poles.
				Setup(s, s.Drive);
				Assert.Equal("9", Text(s, "txtKVI"));
				Assert.Equal("6", Text(s, "cmbDPoles"));
			}
		}

		[Fact]
		public void J19_DownloadNvKeepsTheFileAfterARestart()
		{
			string image;
			using (Session s = new Session())
			{
				string file = S2C(s, "a.S2C", 3, "Model 3", "KVI 9", "DPoles 6");
				Open(s, file);
				Setup(s, @"Offline\Node1\" + file);
				s.Call("btnDownloadNV_Click");
				Assert.Equal("Done", Text(s, "btnDownloadNV"));
				// Each key=value line of the written image's [NV] section becomes an "NV." edit.
				// Feeding them to a new Session stands for a drive restart that keeps only
				// non-volatile values.
				image = string.Join("\n", File.ReadAllLines(s.Image).SkipWhile(l => l != "[NV]").Skip(1).TakeWhile(l => !l.StartsWith("[")).Select(l => "NV." + l));
			}
			using (Session s = new Session(image))
			{
				Setup(s, s.Drive);
				Assert.Equal("9", Text(s, "txtKVI"));
				Assert.Equal("6", Text(s, "cmbDPoles"));
			}
		}

		[Fact]
		public void NodeSelection_EachTreeEntryShowsItsOwnValues()
		{
			// The three edits are joined by '\n', as Edit splits them; serial false saves a
			// SynqNet link to node 0.
			using (Session s = new Session("Status.Enabled=1\nStatus.VerLW=104.01\nNV.FilterType=2", serial: false))
			{
				string a = S2C(s, "a.S2C", 4, "Model 2", "DPoles 6", "KVI 9", "FilterType 3");
				string b = S2C(s, "b.S2C", 4, "Model 4", "DPoles 10", "KVI 11", "FilterType 2");
				Open(s, a);
				Open(s, b);
				// Each row holds a path, the model, poles and KVI, plus a fifth item only where
				// the biquad page must show. Rows revisit Node1 and the drive to catch values
				// carried over from the previous entry.
				string[][] shown =
				{
					new[] { @"Offline\Node1\" + a, "S2-06A", "6", "9" },
					new[] { s.Drive, "S2-10A", "8", "5", "BiQuad" },
					new[] { @"Offline\Node2\" + b, "S2-18A", "10", "11", "BiQuad" },
					new[] { @"Offline\Node1\" + a, "S2-06A", "6", "9" },
					new[] { s.Drive, "S2-10A", "8", "5", "BiQuad" },
				};
				foreach (string[] node in shown)
				{
					Setup(s, node[0]);
					Tab(s, "tabLoopGain");
					Assert.Equal(node.Skip(1).Take(3), new[] { Text(s, "cmbModel"), Text(s, "cmbDPoles"), Text(s, "txtKVI") });
					Assert.Equal(node.Length > 4, s.Get<TabControl>("tbcConfigure").TabPages.Contains(s.Get<TabPage>("tabBiqCoeff")));
					// The download button shows only for offline entries.
					Assert.Equal(node[0] != s.Drive, s.Get<Button>("btnDownloadDrive").Visible);
					for (int g = 1; g <= 4; g++)
						Assert.Equal(Text(s, "txtSetup" + g + "N").Split('\n').Length, Text(s, "txtSetup" + g + "V").Split('\n').Length);
				}
				Assert.Empty(Said(s));
			}
		}

		[Fact]
		public void DriveSetup_HidesWhatTheVersionLacksAndLocksSfdSettings()
		{
			using (Session s = new Session())
			{
				Setup(s, s.Drive);
				// With the shipped image these SFD-backed controls start disabled, and choosing
				// Drive enables them.
				string[] sfd = { "txtKIP", "txtKVP", "txtI2TTrip", "txtILmtPlus", "cmbDPoles" };
				Assert.All(sfd, c => Assert.False(s.Get<Control>(c).Enabled, c));
				Assert.True(s.Get<TextBox>("txtKVI").Enabled);
				Choose(s, "cmbSelSFDParam", "Drive");
				Assert.All(sfd, c => Assert.True(s.Get<Control>(c).Enabled, c));

				string two = S2C(s, "two.S2C", 2, "Model 3", "KVI 9");
				Open(s, two);
				Setup(s, @"Offline\Node1\" + two);
				Tab(s, "tabMotor");
				// For a version-2 file, this group shows and the divisor box is hidden.
				Assert.True(s.Get<GroupBox>("groupBox10").Visible);
				Assert.False(s.Get<TextBox>("txtFBDivisor").Visible);
				Assert.Empty(Said(s));
			}
		}

		[Fact]
		public void WrongInput_EmptyOrNotANumberIsRefusedAndOutOfRangeIsClamped()
		{
			using (Session s = new Session())
			{
				Setup(s, s.Drive);
				TextBox kvi = s.Get<TextBox>("txtKVI");
				foreach (string typed in new[] { "", "abc" })
				{
					Type(s, "txtKVI", typed);
					Assert.Equal("Please enter a number in KVI text box.", Said(s).Last());
				}
				CancelEventArgs empty = new CancelEventArgs();
				kvi.Text = "";
				// Validating an empty box must cancel, so focus cannot leave it.
				s.Call("txtKVI_Validating", kvi, empty);
				Assert.True(empty.Cancel);
				KeyPressEventArgs letter = new KeyPressEventArgs('x'), digit = new KeyPressEventArgs('7');
				s.Call("txtKVI_KeyPress", kvi, letter);
				s.Call("txtKVI_KeyPress", kvi, digit);
				// KeyPress must swallow a letter and pass a digit.
				Assert.True(letter.Handled && !digit.Handled);
				s.Call("btnRefreshAll_Click");
				// The refused inputs were never written, so the refresh shows the drive's 5.
				Assert.Equal("5", kvi.Text);

				// 600 is above the 0 to 500 range, so it is set to 500 with a message. Then -2 is
				// set to 0.
				Type(s, "txtKVI", "600");
				Assert.Contains("The range of KVI is from 0 to 500\nThe variable will be set to its maximum value.", Said(s).Last());
				Assert.Equal("500", kvi.Text);
				Type(s, "txtKVI", "-2");
				Assert.Contains("set to its minimum value", Said(s).Last());
				s.Call("btnRefreshAll_Click");
				Assert.Equal("0", kvi.Text);
				// Two refusals and two clamps make four messages; validating and key presses add
				// none.
				Assert.Equal(4, Said(s).Length);
			}
		}

		/// <summary>
		/// What the message boxes said (leaving out the captions of the file dialogs and of New's dialog).
		/// </summary>
		static string[] Said(Session s)
		{
			return s.Dialogs.Texts.Where(t => t != "Open" && t != "Save As" && t != "New Drive Setup").ToArray();
		}

		static string[] Biquad1(Session s)
		{
			// Filter 1's four coefficient boxes, in B1, B2, K1, K2 order.
			return new[] { "B1", "B2", "K1", "K2" }.Select(c => Text(s, "txtBQ1" + c)).ToArray();
		}

		static void Setup(Session s, string node)
		{
			// Drive Setup is a child entry of each node in the tree.
			s.Select(node + @"\Drive Setup");
		}

		static void Tab(Session s, string page)
		{
			s.Get<TabControl>("tbcConfigure").SelectedTab = s.Get<TabPage>(page);
		}

		static string Text(Session s, string control)
		{
			return s.Get<Control>(control).Text;
		}

		/// <summary>
		/// Chooses a combo's item as a user does: enters the combo, picks the item, commits.
		/// </summary>
		static void Choose(Session s, string combo, string item)
		{
			// The fb-type combo's handlers use a different capitalization from the control's name.
			string handler = combo == "cmbFbType" ? "cmbFBType" : combo;
			if (typeof(MainForm).GetMethod(handler + "_Enter", Any) != null)
				s.Call(handler + "_Enter");
			// Setting SelectedItem in code does not raise SelectionChangeCommitted, so the handler
			// is called directly.
			s.Get<ComboBox>(combo).SelectedItem = item;
			s.Call(handler + "_SelectionChangeCommitted");
		}

		/// <summary>
		/// Types into a text box as a user does: enters it, types, leaves it.
		/// </summary>
		static void Type(Session s, string box, string text)
		{
			// Call passes (null, EventArgs.Empty). The leave handler is where the value is checked
			// and written.
			s.Call(box + "_Enter");
			s.Get<TextBox>(box).Text = text;
			s.Call(box + "_Leave");
		}

		/// <summary>
		/// File > New, answering the model dialog with a model and a drive type and OK.
		/// </summary>
		static void New(Session s, string model, int driveType)
		{
			// The previous reply is kept, so only the model dialog is answered here and every
			// other dialog goes on as before.
			Func<Form, string, DialogResult> reply = s.Dialogs.Reply;
			s.Dialogs.Reply = (form, text) =>
			{
				frmSelModel g = form as frmSelModel;
				if (g == null)
					return reply(form, text);
				g.cmbModel.SelectedItem = model;
				g.cmbSynqNet.SelectedIndex = driveType;
				g.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
				return DialogResult.OK;
			};
			s.Call("mnuNew_Click");
			// Restoring the reply keeps later dialogs from being answered as the model dialog.
			s.Dialogs.Reply = reply;
		}

		/// <summary>
		/// File > Open of that file through the open dialog.
		/// </summary>
		static void Open(Session s, string file)
		{
			s.Dialogs.FileName = file;
			s.Call("mnuOpen_Click");
		}

		/// <summary>
		/// A .S2C file in the session's folder: the header of a standard drive in velocity unit, then
		/// "Name Value" lines.
		/// </summary>
		static string S2C(Session s, string name, int version, params string[] lines)
		{
			string file = Path.Combine(s.Folder, name);
			// The four header lines come before the given lines; only the version number varies.
			File.WriteAllLines(file, new[] { "S200 Drive Configuration", "FileVersion " + version, "DriveType 1", "SetupS21 0" }.Concat(lines));
			return file;
		}
	}
}
