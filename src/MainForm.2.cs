/*
 * Runs the main window of a drive configuration tool. Loading reads connection settings and window
 * geometry from the current user's registry, opens the drive link through the shared commclcbu
 * object, lays out the panels and opens two motor databases. Closing writes those settings back
 * and releases the link and the databases. Menu handlers mostly show modal dialogs that use
 * commclcbu, and several pause tmStatus around them. Offline configuration files live in up to six
 * slots, tracked by the offnodes flags and the offnode count and shown under the tree's second
 * root. Handlers find the slot and file name by cutting the selected tree node's path text.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Diagnostics;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;

// COM file headers.
using ADODB;

namespace EltaBex
{
	/// <summary>
	/// Main windows form for the S200 configurator program.
	/// </summary>
	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Windows Forms needs the single-threaded apartment on the UI thread for COM-based pieces
		/// such as the ADODB objects and the common dialogs. The form is created only when
		/// ValidateExpireDate returns true; otherwise the program exits without showing a window.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			if (ValidateExpireDate())
			{
				Application.Run(new MainForm(args));
			}
		}

		private void MainForm_Load(object sender, System.EventArgs e)
		{
			int retr = SUCCESS;
			int usb_node_count = 0;

			justStart = true;

            // This System.Timers.Timer raises OnTimedEvent once a second on a thread-pool thread,
            // not on the UI thread. mnuSave_Click turns it off while it writes a file.
            stTimer = new System.Timers.Timer(1000);
            stTimer.Elapsed += new System.Timers.ElapsedEventHandler(OnTimedEvent);
            stTimer.Interval = 1000;
            stTimer.Enabled = true;

			// The same three status texts are restored in mnuCommunication_Click when the drive is
			// taken offline.
			stbarMain.Panels[0].Text = "No Communication";
			stbarMain.Panels[1].Text = "";
			stbarMain.Panels[2].Text = "";

			if (inhouse == true) 
			{
				mnuMfg.Visible = true;
			}

			Microsoft.Win32.RegistryKey CLCBU_key; //Holds the CLCBU key
			Microsoft.Win32.RegistryKey SOFTWARE_key;
			Microsoft.Win32.RegistryKey DMTECH_key;  // Holds the Taldarel Motion key
			string val;
			try
			{
				// A missing subkey at either level marks a first run, which makes CheckForDrives
				// probe COM ports later. Any exception while opening, such as a missing SOFTWARE
				// key, is treated the same way.
				SOFTWARE_key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE", true);
				DMTECH_key = SOFTWARE_key.OpenSubKey("TaldarelMotion");
				if (DMTECH_key != null)
				{
					CLCBU_key = DMTECH_key.OpenSubKey("CLCBU");
					if (CLCBU_key != null)
					{
						try
						{
							// Each value is cast straight to int or string, so a missing value
							// (null) or a value of another type throws. The catch then resets
							// every connection setting to its default, including any already read,
							// so the settings are either all loaded or all defaulted. UseRemoteIP
							// is read as text because Registry.SetValue stores a bool as a string,
							// which Boolean.Parse turns back into a bool.
							communicationsPort = (int)CLCBU_key.GetValue("Port");
							communicationsBaudrate = (int)CLCBU_key.GetValue("Baud");

							communicationMode = (int)CLCBU_key.GetValue("CommMode");
							// Only modes 1 and 2 are handled below, so any other saved value
							// becomes 1.
							if (communicationMode != 1 && communicationMode != 2)
							{
								communicationMode = 1;
							}

							SynqNode = (int)CLCBU_key.GetValue("SynqNode");
							SynqController = (int)CLCBU_key.GetValue("SynqController");
							lastConnectedIP = (string)CLCBU_key.GetValue("LastConnectedIP");

							val = (string)CLCBU_key.GetValue("UseRemoteIP");

							useRemoteIP = Boolean.Parse(val);
						}
						catch
						{
							communicationsPort = 1;
							communicationsBaudrate = 19200;

							communicationMode = 1;
							SynqNode = 0;
							SynqController = 0;
							lastConnectedIP = String.Empty;
							useRemoteIP = false;
						}

						try
						{
							// Geometry is read in its own try, so a missing size value does not
							// reset the connection settings. The assignments stop at the first
							// failing value: with Left and Top saved but no Height, the position
							// applies and the size keeps its designer value. StartPosition becomes
							// Manual only after Left and Top succeed.
							this.Left = (int)CLCBU_key.GetValue("Left");
							this.Top = (int)CLCBU_key.GetValue("Top");
							this.StartPosition = FormStartPosition.Manual;
							this.Height = (int)CLCBU_key.GetValue("Height");
							this.Width = (int)CLCBU_key.GetValue("Width");
							this.tvwDrives.Width = (int)CLCBU_key.GetValue("TreeWidth");
						}
						catch
						{
						}
						CLCBU_key.Close();
					}
					else
					{
						firstTimeProgramUsed = true;
					}
					DMTECH_key.Close();
				}
				else
				{
					firstTimeProgramUsed = true;
				}
				SOFTWARE_key.Close();
			}
			catch (System.Exception exc)
			{
				firstTimeProgramUsed = true;
			}

			// With no nodes reported, the mode is forced to 1 whatever was saved. Otherwise the
			// node combo gets one entry per node, indexed from 0, which is the index SynqNode
			// selects below.
			retr = commclcbu.GetMaxSynqNetNodes(out usb_node_count);

			if (usb_node_count == 0)
			{
				communicationMode = 1;
			}
			else
			{
				for (int i = 0; i < usb_node_count; i++)
				{
					cmbToolbarSynqNetNode.Items.Add("SynqNet Node " + i);
				}
			}

			// Mode 1 hides both toolbar combos. Mode 2 shows them with the saved selections, and
			// the controller combo stays visible but disabled when useRemoteIP is set.
			switch(communicationMode)
			{
				case 1:
					cmbToolbarSynqNetNode.Enabled = false;
					cmbToolbarSynqNetNode.Visible = false;
					cmbToolbarSynqNetController.Enabled = false;
					cmbToolbarSynqNetController.Visible = false;
					break;

				case 2:
					// A saved node beyond the nodes added above falls back to node 0.
					if (cmbToolbarSynqNetNode.Items.Count <= SynqNode)
					{
						SynqNode = 0;
					}
					cmbToolbarSynqNetNode.SelectedIndex = SynqNode;
					cmbToolbarSynqNetController.SelectedIndex = SynqController;

					cmbToolbarSynqNetNode.Visible = true;
					cmbToolbarSynqNetNode.Enabled = true;
					cmbToolbarSynqNetController.Visible = true;
					if (useRemoteIP)
					{
						cmbToolbarSynqNetController.Enabled = false;
					}
					else
					{
						cmbToolbarSynqNetController.Enabled = true;
					}
					break;
			}

			// Remote-IP mode 2 uses the extended call, which also takes the last IP address and
			// port; every other case uses UseComPort. Both write the reported version into
			// SynqNetVersion. The same branch is repeated in MainForm_Closing, CheckForDrives and
			// mnuCommunication_Click.
			if ((communicationMode == 2) && useRemoteIP)
			{
				int temp = 0;
				string msg = "";
				retr = commclcbu.UseComPort3(communicationsPort,
											  communicationsBaudrate,
											  communicationMode,
											  SynqNode,
											  SynqController,
											  lastConnectedIP,
											  lastConnectedPort,
											  out SynqNetVersion,
											  out temp,
											  out msg);
			}
			else
			{
				retr = commclcbu.UseComPort(communicationsPort, communicationsBaudrate, communicationMode, SynqNode, SynqController, out SynqNetVersion);
			}

			// Only the firmware-version return code is reported here; other results of the connect
			// call are not shown at load.
			if (retr == MEIControlMessageFIRMWARE_VERSION)
			{
				MessageBox.Show("MPI library not compatible with MEI SynqNet card firmware.\n  Please close out S200Tools and update MEI SynqNet card firmware using Motion Console Software!!!");
			}
			commclcbu.ChangeGetSleepTime(0);

			grpPosition.Visible = mainformStarted;

			// Sizes follow the form: an 800 by 600 form with a 200-wide tree gives a pnlMain of
			// 590 by 500 and page panels of 586 by 496. All four page panels share pnlMain's
			// top-left corner and size. MainForm_Resize repeats these sizes.
			pnlMain.Width = this.Width - tvwDrives.Width - 10;
			pnlMain.Height = this.Height - 100;
			pnlStatus.Top = 0;
			pnlStatus.Left = 0;
			pnlStatus.Width = pnlMain.Width - 4;
			pnlStatus.Height = pnlMain.Height - 4;
			pnlMotor.Top = 0;
			pnlMotor.Left = 0;
			pnlMotor.Width = pnlMain.Width - 4;
			pnlMotor.Height = pnlMain.Height - 4;
			pnlTabs.Top = 0;
			pnlTabs.Left = 0;
			pnlTabs.Width = pnlMain.Width - 4;
			pnlTabs.Height = pnlMain.Height - 4;
			pnlFaultHistory.Top = 0;
			pnlFaultHistory.Left = 0;
			pnlFaultHistory.Width = pnlMain.Width - 4;
			pnlFaultHistory.Height = pnlMain.Height - 4;

			// pnlWait is centred horizontally, with its top at half the form's height.
			pnlWait.Top = this.Height / 2;
			pnlWait.Left = this.Width / 2 - pnlWait.Width / 2;

			// Root order matters: handlers use Nodes[0] for the online drive and Nodes[1] for
			// offline files. Path checks also look for the "Online" and "Offline" prefixes.
			tvwDrives.Nodes.Clear();
			tvwDrives.Nodes.Add("Online");
			tvwDrives.Nodes.Add("Offline");

			tmStatus.Enabled = false;
			tmScanPort.Enabled = true;

			// Both Access files are located through GetFullPath, so they are looked up in the
			// current working directory, not next to the executable. The connections and keyset
			// recordsets stay open for the form's lifetime. They are passed to frmMotorDB in
			// mnuMotorEdit_Click and closed in MainForm_Closing.
			string tsPath = System.IO.Path.GetFullPath("BralezaMotor.mdb");
			string tsCon = "Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + tsPath + ";";
			Pccon.Open(tsCon, "", "", -1);
			Pcrecordset.Open("select Name, Type, Ke, Inetia, Inductance, Resistance, PoleCount, Ics, ThermalTime, MaxBusVoltage from Motors", Pccon, CursorTypeEnum.adOpenKeyset, LockTypeEnum.adLockOptimistic);

			tsPath = System.IO.Path.GetFullPath("yourMotor.mdb");
			tsCon = "Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + tsPath + ";";
			Yscon.Open(tsCon, "", "", -1);
			Ysrecordset.Open("select Name, Type, Ke, Inetia, Inductance, Resistance, PoleCount, Ics, ThermalTime, MaxBusVoltage, Ke_L, Ics_L, Inductance_L, ThermalTime_L, MaxBusVoltage_L, PoleSpacing, CoilingWeight, EncoderResolution from Motors", Yscon, CursorTypeEnum.adOpenKeyset, LockTypeEnum.adLockOptimistic);

			// This runs after the connection above is made, so on a first run its port probe
			// replaces that connection.
			CheckForDrives();

			DropDownBQType.SelectedIndex = 0;
			DropDownBQSelect.SelectedIndex = 0;
			BQ_Update = true;
		}

		private void MainForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// This handler releases the port and closes the motor databases, so the window must
			// close as well, even when an empty text box's Validating handler cancelled the close.
			e.Cancel = false;

			Microsoft.Win32.RegistryKey CLCBU_key; //Holds the CLCBU key
			Microsoft.Win32.RegistryKey SOFTWARE_key;
			Microsoft.Win32.RegistryKey DMTECH_key;  // Holds the Taldarel Motion key

			try
			{
				// This is the only guarded step: if opening SOFTWARE for writing throws, nothing
				// below runs.
				SOFTWARE_key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE", true);
			}
			catch (System.Exception exc)
			{
				return;
			}

			// Keys are opened writable because SetValue needs write access. Any missing level is
			// created, so after a first run the next load finds the full key path.
			DMTECH_key = SOFTWARE_key.OpenSubKey("TaldarelMotion", true);

			if (DMTECH_key == null)
			{
				DMTECH_key = SOFTWARE_key.CreateSubKey("TaldarelMotion");
				CLCBU_key = DMTECH_key.CreateSubKey("CLCBU");
			}
			else
			{
				CLCBU_key = DMTECH_key.OpenSubKey("CLCBU", true);
				if (CLCBU_key == null)
				{
					CLCBU_key = DMTECH_key.CreateSubKey("CLCBU");
				}
			}
			// Integers are stored as DWORD values and read back at load with int casts. The bool
			// UseRemoteIP is stored as the text "True" or "False", which is why the load path
			// parses a string.
			CLCBU_key.SetValue("Port", communicationsPort); //Writes to the key file
			CLCBU_key.SetValue("Baud", communicationsBaudrate);

			CLCBU_key.SetValue("CommMode", communicationMode);
			CLCBU_key.SetValue("SynqNode", SynqNode);
			CLCBU_key.SetValue("SynqController", SynqController);
			CLCBU_key.SetValue("LastConnectedIP", lastConnectedIP);
			CLCBU_key.SetValue("UseRemoteIP", useRemoteIP);

			// Geometry is not written while the form is minimized, so the previously saved
			// position and size stay in the registry.
			if (this.WindowState != System.Windows.Forms.FormWindowState.Minimized)
			{
				CLCBU_key.SetValue("Left", this.Left);
				CLCBU_key.SetValue("Width", this.Width);
				CLCBU_key.SetValue("Top", this.Top);
				CLCBU_key.SetValue("Height", this.Height);
				CLCBU_key.SetValue("TreeWidth", tvwDrives.Width);
			}

			SOFTWARE_key.Close();

			int temp = 0;

			// Port 0 is passed here instead of communicationsPort, which has already been saved
			// above.
			if ((communicationMode == 2) && useRemoteIP)
			{
				int temp1 = 0;
				string temp2 = "";
				commclcbu.UseComPort3(0,
									  communicationsBaudrate,
									  communicationMode,
									  SynqNode,
									  SynqController,
									  lastConnectedIP,
									  lastConnectedPort,
									  out temp,
									  out temp1,
									  out temp2);
			}
			else
			{
				commclcbu.UseComPort(0, communicationsBaudrate, communicationMode, SynqNode, SynqController, out temp);
			}

			Pcrecordset.Close();
			Pccon.Close();

			Ysrecordset.Close();
			Yscon.Close();

			// Back to offline mode
			if (driveCurrentlyOnline && regValsLoaded)
			{
				pnlStatus_Leave(null, null);
			}
		}

		/// <summary>
		/// Probes COM ports only on a first run. Ports 1 to 4 are tried in order with the current
		/// baud rate and mode. The first port where both the connect call and GetModelOnline return
		/// SUCCESS becomes communicationsPort, which MainForm_Closing then saves. If no port
		/// answers, communicationsPort keeps its value and the last call made was for port 4. The
		/// flag is cleared either way, so a later call does not probe again unless the flag is set
		/// again.
		/// </summary>
		private void CheckForDrives()
		{
			int retr;
			int tvalue = 0;
			int modelOnline;

			tmScanPort.Enabled = true;
			if (firstTimeProgramUsed)
			{
				for (int i = 1; i < 5; i++)
				{
					if ((communicationMode == 2) && useRemoteIP)
					{
						int temp1 = 0;
						string temp2 = "";
						retr = commclcbu.UseComPort3(i,
													  communicationsBaudrate,
													  communicationMode,
													  SynqNode,
													  SynqController,
													  lastConnectedIP,
													  lastConnectedPort,
													  out tvalue,
													  out temp1,
													  out temp2);
					}
					else
					{
						retr = commclcbu.UseComPort(i, communicationsBaudrate, communicationMode, SynqNode, SynqController, out tvalue);
					}

					if (retr == SUCCESS)
					{
						retr = commclcbu.GetModelOnline(out modelOnline);
						if (retr == SUCCESS)
						{
							communicationsPort = i;
							MessageBox.Show("Currently connected with a S200 Drive (Base Unit) using COM" + i);
							break;
						}
					}
				}

				firstTimeProgramUsed = false;
			}
		}

		/// <summary>
		/// Recomputes the sizes MainForm_Load sets, widths first and then heights. Positions are
		/// not touched, because the panels stay at 0,0.
		/// </summary>
		private void MainForm_Resize(object sender, System.EventArgs e)
		{
			pnlMain.Width = this.Width - tvwDrives.Width - 10;
			pnlMain.Height = this.Height - 100;
			pnlStatus.Width = pnlMain.Width - 4;
			pnlMotor.Width = pnlMain.Width - 4;
			pnlTabs.Width = pnlMain.Width - 4;
			pnlFaultHistory.Width = pnlMain.Width - 4;
			pnlStatus.Height = pnlMain.Height - 4;
			pnlMotor.Height = pnlMain.Height - 4;
			pnlTabs.Height = pnlMain.Height - 4;
			pnlFaultHistory.Height = pnlMain.Height - 4;
		}

		private void splitter1_SplitterMoved(object sender, System.Windows.Forms.SplitterEventArgs e)
		{

		}

		private void mnuExit_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// tmStatus stays off for the whole modal dialog and is turned back on after it closes;
		/// mnuAccess_Click and mnuVarStatistics_Click do the same.
		/// </summary>
		private void mnuTuningWizard_Click(object sender, System.EventArgs e)
		{
			tmStatus.Enabled = false;
			frmTuning frm = new frmTuning();

			frm.ShowDialog();
			tmStatus.Enabled = true;
			ShowTabs(1 + CurrentObject);
		}

		private void mnuAbout_Click(object sender, System.EventArgs e)
		{
			string outBuffer;
			commclcbu.GetDLLVersion(out outBuffer);
			string MPIVersion;
			commclcbu.GetMPIVersion(out MPIVersion);

			Assembly thisExe;
			thisExe = System.Reflection.Assembly.GetExecutingAssembly();
			object[] attributes = thisExe.GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
			AssemblyTitleAttribute titleAttribute = (AssemblyTitleAttribute)attributes[0];
			attributes = thisExe.GetCustomAttributes(typeof(AssemblyProductAttribute), false);
			AssemblyProductAttribute ProductAttribute = (AssemblyProductAttribute)attributes[0];
			attributes = thisExe.GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
			AssemblyDescriptionAttribute DescriptionAttribute = (AssemblyDescriptionAttribute)attributes[0];
			attributes = thisExe.GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
			AssemblyCopyrightAttribute CopyrightAttribute = (AssemblyCopyrightAttribute)attributes[0];

			string ver = System.Windows.Forms.Application.ProductVersion;

			string[] verSplit;
			verSplit = ver.Split('.');
			string str;
			str = "";
			if (verSplit.Length > 3)
			{
				string Ver1 = "." + verSplit[1];
				if (verSplit[1].Length == 1)
				{
					Ver1 = ".0" + verSplit[1];
				}
				string Build = "." + verSplit[2];

				switch (verSplit[2].Length)
				{
					case 1:
						Build = ".000" + verSplit[2];
						break;
					case 2:
						Build = ".00" + verSplit[2];
						break;
					case 3:
						Build = ".0" + verSplit[2];
						break;
				}

				str = verSplit[0] + Ver1 + Build + "    Build: " + verSplit[3];
			}

			string DescText;
			DescText = titleAttribute.Title;
			DescText += " ";
			DescText += " ";
			DescText += "Version: ";
			DescText += str;

			AboutBox dlg = new AboutBox(DescText, DescriptionAttribute.Description, CopyrightAttribute.Copyright, "", outBuffer, MPIVersion);
			// Show is modeless, so the main form can still be used while the About box is open.
			dlg.Show();

		}

		private void mnuStatusbar_Click(object sender, System.EventArgs e)
		{
			// The check mark sets the bar's visibility, and the panel layout is then recomputed
			// from the form size.
			mnuStatusbar.Checked = !mnuStatusbar.Checked;
			stbarMain.Visible = mnuStatusbar.Checked;
			MainForm_Resize(sender, e);
		}



		private void mnuToolbar_Click(object sender, System.EventArgs e)
		{
			mnuToolbar.Checked = !mnuToolbar.Checked;
			tlbarMain.Visible = mnuToolbar.Checked;
			MainForm_Resize(sender, e);
		}

		private void mnuNVEdit_Click(object sender, System.EventArgs e)
		{

			if (driveCurrentlyOnline == false)
			{
				commclcbu.SetNode(6);
			}

			frmNVEdit frm;
			string str;
			// The editor mode comes from the selected path. Paths under 15 characters ("Online",
			// "Offline", "Offline\Node1") give mode 0, longer Online paths give mode 1, and longer
			// Offline paths give mode 2 with the file name cut out. With the backslash separator,
			// "Offline\Node1\" is 14 characters and "\Drive Setup" is 12, so
			// "Offline\Node1\cfg.S2C\Drive Setup" yields "cfg.S2C" through Substring(14, Length -
			// 26). A null selection throws at FullPath.
			str = tvwDrives.SelectedNode.FullPath;
			if (str.Length < 15)
			{
				frm = new frmNVEdit(commclcbu, 0, inhouse, " ");
			}
			else if (str.Substring(0, 6) == "Online")
			{
				frm = new frmNVEdit(commclcbu, 1, inhouse, " ");
			}
			else
			{
				if (str.Substring(str.Length - 11, 11) == "Drive Setup")
				{
					str = str.Substring(14, str.Length - 26);
				}
				else
				{
					str = str.Substring(14, str.Length - 14);
				}
				frm = new frmNVEdit(commclcbu, 2, inhouse, str);
			}


			frm.ShowDialog();


		}

		private void mnuNVEditMfg_Click(object sender, System.EventArgs e)
		{

			if (driveCurrentlyOnline == false)
			{
				commclcbu.SetNode(6);
			}

			frmNVEdit frm;
			string str;
			// The mode is 10 unless the path is an Online path of at least 15 characters, which
			// gives 11. Unlike mnuNVEdit_Click, no file name is passed.
			int mode = 10;
			str = tvwDrives.SelectedNode.FullPath;
			
			if (str.Length >= 15)
			{
				if (str.Substring(0, 6) == "Online")
				{
					mode = 11;
				}
			}

			frm = new frmNVEdit(commclcbu, mode, inhouse, " ");


			frm.ShowDialog();


		}

		private void mnuAccess_Click(object sender, System.EventArgs e)
		{
			tmStatus.Enabled = false;

			frmAccess frm = new frmAccess(commclcbu);
			frm.ShowDialog();

			tmStatus.Enabled = true;
		}

		private void mnuVarStatistics_Click(object sender, System.EventArgs e)
		{
			tmStatus.Enabled = false;

			frmVarStatistics frm = new frmVarStatistics(commclcbu);
			frm.ShowDialog();

			tmStatus.Enabled = true;
		}

		private void mnuContents_Click(object sender, System.EventArgs e)
		{
			string strFilePath = Path.GetDirectoryName(Application.ExecutablePath);
			// The help file is looked up next to the executable, unlike the databases. A start
			// failure of any kind shows the not-found message.
			string strFileName = Path.Combine(strFilePath, HELPFILENAME);

			try
			{
				// Mono starts no viewer for a document itself, so on Unix xdg-open is asked to.
				if (Environment.OSVersion.Platform == PlatformID.Unix && File.Exists(strFileName))
					Process.Start("xdg-open", "\"" + strFileName + "\"");
				else
					Process.Start(strFileName);
			}
			catch (Exception x)
			{
				MessageBox.Show(this, "Cannot find the file: " + strFileName, "Error");
			}
		}

		private void mnuTopic_Click(object sender, System.EventArgs e)
		{
			// Mono's ShowHelpIndex does nothing, so on Unix Index opens the help file as Contents does.
			if (Environment.OSVersion.Platform == PlatformID.Unix)
				mnuContents_Click(sender, e);
			else
				System.Windows.Forms.Help.ShowHelpIndex(this, HELPFILENAME);
		}

		/// <summary>
		/// Two confirmations come first, and No on either returns before any library call.
		/// </summary>
		private void mnuDefault_Click(object sender, System.EventArgs e)
		{
			string strChoice;
			int errcode;
			string retMsg;
			string caption = "Warning";
			MessageBoxButtons buttons = MessageBoxButtons.YesNo;

			strChoice = "All user settings will be erased and factory defaults will be restored. \nWould you like to continue?";

			DialogResult result1;
			result1 = MessageBox.Show(strChoice, caption, buttons, MessageBoxIcon.Question);
			if (result1 == System.Windows.Forms.DialogResult.No)
			{
				return;
			}

			strChoice = "For safety, you must disable the drive before restoring defaults! \nWould you like to continue?";
			DialogResult result2;
			result2 = MessageBox.Show(strChoice, caption, buttons, MessageBoxIcon.Question);
			if (result2 == System.Windows.Forms.DialogResult.No)
			{
				return;
			}

			// DoEvents lets pnlWait paint before the blocking library calls.
			pnlWait.Visible = true;
			Application.DoEvents();


			// User defaults are restored before manufacturing defaults. The first failure stops
			// the sequence and shows the library's text for that code. pnlWait is hidden on every
			// exit path after it has been shown.
			errcode = commclcbu.SetDefaultUser();
			if (errcode != SUCCESS)
			{
				pnlWait.Visible = false;
				commclcbu.ErrorMessage(errcode, out retMsg);
				MessageBox.Show(retMsg);

				return;
			}

			errcode = commclcbu.SetDefaultMfg();
			if (errcode != SUCCESS)
			{
				pnlWait.Visible = false;
				commclcbu.ErrorMessage(errcode, out retMsg);
				MessageBox.Show(retMsg);
				return;
			}
			pnlWait.Visible = false;

			strChoice = "Please cycle Off/On the drive control power to complete the Restore.";
			MessageBox.Show(strChoice, "Information", MessageBoxButtons.OK,
					MessageBoxIcon.Information);
		}

		private void mnuCommunication_Click(object sender, System.EventArgs e)
		{
			int retr = SUCCESS;

			tmStatus.Enabled = false;

			// Mode and node are kept from before the dialog so that a change can be detected
			// afterwards. The dialog's result is not checked, so the link is reopened with
			// whatever values the dialog holds when it closes.
			int currentCommMode = communicationMode;
			int currentSynqNetNode = SynqNode;

			frmComm frmCommunications = new frmComm(communicationsPort,
													communicationsBaudrate,
													communicationMode,
													SynqNode,
													SynqController,
													useRemoteIP,
													SynqNetVersion,
													lastConnectedIP,
													lastConnectedPort,
													commclcbu);


			frmCommunications.ShowDialog();

			// Clearing regValsLoaded stops MainForm_Closing from running the online close-down
			// until the flag is set again.
			regValsLoaded = false;

			int TempVersion = frmCommunications.SynqNetVersion;
			if ((frmCommunications.CommMode == 2) && frmCommunications.UseRemoteIP)
			{
				int temp1 = 0;
				string temp2 = "";
				retr = commclcbu.UseComPort3(frmCommunications.Port,
											  frmCommunications.Baud,
											  frmCommunications.CommMode,
											  frmCommunications.SynqNode,
											  frmCommunications.SynqController,
											  frmCommunications.LastConnectedIP,
											  frmCommunications.LastConnectedPort,
											  out TempVersion,
											  out temp1,
											  out temp2);
			}
			else
			{
				retr = commclcbu.UseComPort(frmCommunications.Port, frmCommunications.Baud, frmCommunications.CommMode, frmCommunications.SynqNode, frmCommunications.SynqController, out TempVersion);
			}
			frmCommunications.SynqNetVersion = TempVersion;

			// The form's fields take the dialog's values only when the connect call does not
			// return NotS200DeviceVendor. Otherwise they keep their previous values, and a message
			// names the rejected controller and node.
			if (retr != NotS200DeviceVendor)
			{
				communicationsPort = frmCommunications.Port;
				communicationsBaudrate = frmCommunications.Baud;

				communicationMode = frmCommunications.CommMode;
				SynqNode = frmCommunications.SynqNode;
				SynqController = frmCommunications.SynqController;
				SynqNetVersion = frmCommunications.SynqNetVersion;
				useRemoteIP = frmCommunications.UseRemoteIP;
				lastConnectedIP = frmCommunications.LastConnectedIP;
				lastConnectedPort = frmCommunications.LastConnectedPort;

				// The node selection is guarded by the combo's item count, so a node beyond the
				// listed entries keeps the previous selection.
				if (cmbToolbarSynqNetNode.Items.Count > SynqNode)
				{
					cmbToolbarSynqNetNode.SelectedIndex = SynqNode;
				}
				cmbToolbarSynqNetController.SelectedIndex = SynqController;

				switch (communicationMode)
				{
					case 1:
						cmbToolbarSynqNetNode.Enabled = false;
						cmbToolbarSynqNetNode.Visible = false;
						cmbToolbarSynqNetController.Enabled = false;
						cmbToolbarSynqNetController.Visible = false;
						break;

					case 2:
						cmbToolbarSynqNetNode.Visible = true;
						cmbToolbarSynqNetNode.Enabled = true;
						cmbToolbarSynqNetController.Visible = true;
						if (useRemoteIP)
						{
							cmbToolbarSynqNetController.Enabled = false;
						}
						else
						{
							cmbToolbarSynqNetController.Enabled = true;
						}
						break;
				}

				// Changing mode or node while onoffline is set takes the drive offline in the
				// form: the flags and status bar are reset, and the first Online child is removed.
				// If the selection lies inside the Online subtree, it is first moved to the Online
				// root so that it does not point at the removed child.
				if ((currentCommMode != communicationMode) ||
					(currentSynqNetNode != SynqNode))
				{
					if (onoffline == true)
					{
						onoffline = false;
						motoronoff = false;
						commclcbu.ChangeGetSleepTime(6);
						stbarMain.Panels[0].Text = "No Communication";
						stbarMain.Panels[1].Text = "";
						stbarMain.Panels[2].Text = "";
						if (tvwDrives.SelectedNode != null && tvwDrives.SelectedNode.FullPath.StartsWith("Online"))
							tvwDrives.SelectedNode = tvwDrives.Nodes[0];
						tvwDrives.Nodes[0].Nodes[0].Remove();
					}
					// Index 0 of driveSetupFirstVisit belongs to the online drive; offline slots
					// use indexes 1 to 6.
					verLwFlag = true;
					driveSetupFirstVisit[0] = true;
				}
			}
			else
			{
				MessageBox.Show(string.Format("Controller {0} SynqNet Node {1} is a not a S200 Drive!\r\n", frmCommunications.SynqController, frmCommunications.SynqNode),
					"Drive Communication", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}

			tmStatus.Enabled = true;
		}

		private void mnuMotorEdit_Click(object sender, System.EventArgs e)
		{
			frmMotorDB frmM = new frmMotorDB(Pcrecordset, Ysrecordset);
			frmM.ShowDialog();
		}

		private void mnuNew_Click(object sender, System.EventArgs e)
		{
			int i;
			string fname = "untitled.S2C";
			// At most six offline entries exist, and offnode counts the entries shown under the
			// Offline root.
			if (offnode >= 6)
			{
				MessageBox.Show("All offline nodes have been taken, please close some files before opening new one.", "Information",MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			// A slot is reserved before the model dialog. If the dialog does not return Result 1,
			// the slot flag is released; no tree entry was added, so offnode is unchanged.
			AddOfflineFile1(out i);

			frmSelModel g = new frmSelModel();

			LoadTabCmb(g.cmbModel, offnode);

			g.ShowDialog();

			if (g.Result == 1)
			{
				int save = CurrentObject;
				// The new node is selected while the model table is written, and the previous
				// selection is restored afterwards.
				CurrentObject = i - 1;
				rdiCurrent.Checked = true;
				commclcbu.SetSetupS21(1);
				WriteTabCmbbox(g.cmbModel);
				CurrentObject = save;
				AddOfflineFile2(i, fname);

				// A new file starts unsaved, so mnuClose_Click offers to save it. The per-slot
				// arrays use i - 1, but driveSetupFirstVisit uses i because its index 0 is the
				// online drive. New files get logicalVersion 3 and every feature flag set except
				// bFileBIQCoefs.
				nodesave[i - 1] = false;
				driveSetupFirstVisit[i] = true;

				logicalVersion[i - 1] = 3;
				encOutPPR[i - 1] = true;
				cmdInNullEnb[i - 1] = true;
				fltRstMode[i - 1] = true;
				posErrorMax[i - 1] = true;
				inputPols[i - 1] = true;
				bFileBIQCoefs[i - 1] = false;

				cmbSynqNet.SelectedIndex = g.cmbSynqNet.SelectedIndex;
				// The combo index is shifted by one, so index 0 becomes drive type 1.
				commclcbu.SetDriveType(g.cmbSynqNet.SelectedIndex + 1);

				commclcbu.SetParamsArray();
			}
			else
			{
                offnodes[i - 1] = false;
			}
		}

		/// <summary>
		/// Takes the lowest free of the six offnodes flags, marks it used and returns its 1-based
		/// number, then points the library at that node and sets it up offline. For example, with
		/// slots 1 and 3 taken, node is 2. If all six are taken, it shows an error and returns 6
		/// without marking a slot or calling the library.
		/// </summary>
		private void AddOfflineFile1(out int node)
		{
			int cnode;
			if (offnodes[0] == false)
			{ 
				cnode = 1; offnodes[0] = true;
			}
			else if (offnodes[1] == false)
			{
				cnode = 2; offnodes[1] = true;
			}
			else if (offnodes[2] == false)
			{ 
				cnode = 3; offnodes[2] = true;
			}
			else if (offnodes[3] == false)
			{ 
				cnode = 4; offnodes[3] = true;
			}
			else if (offnodes[4] == false)
			{ 
				cnode = 5; offnodes[4] = true;
			}
			else if (offnodes[5] == false)
			{ 
				cnode = 6; offnodes[5] = true;
			}
            else
			{
				MessageBox.Show("System Error");
				node = 6;
				return;
			}

			commclcbu.SetNode(cnode);
			node = cnode;
			commclcbu.SetupOfflineNode(node);
		}

		/// <summary>
		/// Adds Node&lt;n&gt;, the file entry and its Drive Setup child under the Offline root,
		/// then selects the node entry. The new entry is found at index offnode, which is correct
		/// only while offnode equals the Offline root's child count; offnode then grows by one. A
		/// node outside 1 to 6 shows an error and adds nothing.
		/// </summary>
		private void AddOfflineFile2(int node, string fname)
		{
			string Nodestr;

			int n = node;
			switch (n)
			{
				case 1: Nodestr = "Node1"; break;
				case 2: Nodestr = "Node2"; break;
				case 3: Nodestr = "Node3"; break;
				case 4: Nodestr = "Node4"; break;
				case 5: Nodestr = "Node5"; break;
				case 6: Nodestr = "Node6"; break;
                default:
					MessageBox.Show("System Error");
					return;
			}
			tvwDrives.Nodes[1].Nodes.Add(Nodestr);
			tvwDrives.Nodes[1].Nodes[offnode].Nodes.Add(fname);
			tvwDrives.Nodes[1].Nodes[offnode].Nodes[0].Nodes.Add("Drive Setup");
			tvwDrives.ExpandAll();
			tvwDrives.SelectedNode = tvwDrives.Nodes[1].Nodes[offnode];

			offnode++;
		}

		private void mnuOpen_Click(object sender, System.EventArgs e)
		{
			int i, errcode;
			string str;
			string nextLine = "";
			StreamReader objReader = null; // A StreamReader for input.
			openFileDlg.Filter = "Configuration files (*.S2C)|*.S2C|All files (*.*)|*.*";

			if (offnode >= 6)
			{
				MessageBox.Show("All offline nodes have been taken, please close some files before opening new one.", "Information",
				MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			if (openFileDlg.ShowDialog() != System.Windows.Forms.DialogResult.OK)
			{
				return;
			}

			str = openFileDlg.FileName;
			// AddOfflineFile1 has already pointed the library at the reserved node when
			// RDFromFileUser runs.
			AddOfflineFile1(out i);

		    errcode = commclcbu.RDFromFileUser(str);
		
		    if (errcode != SUCCESS)
		    {
				objReader = null;
				try 
				{
					// The file is read again to show the line tied to the error code. (errcode -
					// 50000) / 100 + 4 lines are read and the last one is kept, so 50312 gives 3 +
					// 4 = 7 and the seventh line is shown. Only codes above 50000 show that line;
					// other codes are shown as numbers. A read exception leaves nextLine empty.
					objReader = new StreamReader(str);
					for (int x = 0; x < (((errcode-50000)/100)+4); x++)
					{
						nextLine = objReader.ReadLine();
					}
					objReader.Close();
				}
				catch (Exception exc) 
				{
					if (objReader != null)
					  objReader.Close();
					nextLine = "";
				}

				if(errcode > 50000 )
					MessageBox.Show("Failed to open file. \nCheck the line: " + nextLine.Trim(), "S200Tools",
						MessageBoxButtons.OK, MessageBoxIcon.Information);
				else
					MessageBox.Show( string.Format( "Failed to open file (Error code: {0})", errcode ), "S200Tools",
						MessageBoxButtons.OK, MessageBoxIcon.Information);
				// No tree entry was added, so only the slot flag is released and offnode is
				// unchanged.
				offnodes[i - 1] = false;
				return;
		    }

			// The tree entry is named with the full path, which mnuSave_Click later cuts out of
			// the tree path to write the file back.
			AddOfflineFile2(i, str);

			objReader = null;
			try
			{
				objReader = new StreamReader(str);
				nextLine = objReader.ReadToEnd();
				objReader.Close();

				// Each feature flag depends on whether its tag text appears anywhere in the file.
				// fltRstMode and inputPols are set regardless, and bFileBIQCoefs follows the
				// library's answer for the loaded file.
				encOutPPR[ i - 1 ] = nextLine.IndexOf("EncOutPPR") >= 0;
				cmdInNullEnb[ i - 1 ] = nextLine.IndexOf("CmdInNullEnb") >= 0;
				fltRstMode[ i - 1 ] = true;
				posErrorMax[i - 1] = nextLine.IndexOf("PosErrorMax") >= 0;
				inputPols[i - 1] = true;
				bFileBIQCoefs[ i - 1 ] = 0 == commclcbu.IsFileBiqCoef() ? false : true;

				int tempVersion = 0;
				try
				{
					// Get the FileVersion number for this file
					string pSearch = "FileVersion ";
					// For example, "FileVersion 4" gives 4. A missing tag makes IndexOf return -1,
					// and Substring then throws, which ends in the same message and version 0.
					int tempIndex = nextLine.IndexOf(pSearch);
					// The digits after "FileVersion " are read. If the tag is missing or no digit
					// follows it, the conversion throws and leaves the version at 0.
					tempVersion = Convert.ToInt32(Regex.Match(nextLine.Substring(tempIndex), "^" + pSearch + "(\\d+)").Groups[1].Value);
				}
				catch (Exception exc)
				{
					MessageBox.Show("Unable to read file version");
				}
				logicalVersion[i - 1] = tempVersion;
			}
			catch (Exception exc)
			{
				if (objReader != null)
				  objReader.Close();
			}

            // An opened file matches the disk, so it starts as saved. These two lines run even
            // when reading the file for the flags failed.
            nodesave[i - 1] = true;
            driveSetupFirstVisit[i] = true;
		}

		private void mnuClose_Click(object sender, System.EventArgs e)
		{
			int i;
			string str;
			for (i = 0; i < offnode; i++)
			{
				// Finds the Offline entry whose slot digit matches CurrentObject + 1: in
				// "Offline\Node3" the character at index 12 is 3, which matches CurrentObject 2.
				// Only one character is parsed, so slot numbers must stay single-digit. An unsaved
				// entry offers a save first. The slot flag is then released, and the selection
				// moves to the Offline root before the entry is removed.
				str = tvwDrives.Nodes[1].Nodes[i].FullPath;
				if (str.Length > 8)
				{
					int keylength = int.Parse(str.Substring(12, 1));
					if (keylength == (CurrentObject + 1))
					{
						if (nodesave[CurrentObject] == false)
						{
							str = "This configuration file has been changed or this is an untitled file.\nWould you like to save it?";
							DialogResult DlgResult = MessageBox.Show(str, "Warning",
											MessageBoxButtons.YesNo, MessageBoxIcon.Question);
							if (DlgResult == System.Windows.Forms.DialogResult.Yes)
							{
								mnuSave_Click(sender, e);
							}
						}
						offnodes[CurrentObject] = false;
						tvwDrives.SelectedNode = tvwDrives.Nodes[1];
						tvwDrives.Nodes[1].Nodes[i].Remove();
						break;
					}
				}
				else
				{
					MessageBox.Show("System Error");
				}
			}
			// The loop leaves early, with i below offnode, only after removing a node.
			if (i < offnode)
				offnode--;
		}

		private void mnuSave_Click(object sender, System.EventArgs e)
		{
			int errcode;
			string errmsg;
			string str;
			// Short paths such as "Offline\Node1" (13 characters) are replaced by the first
			// child's path, so selecting a node entry saves its file. The file name is then cut
			// out as in mnuNVEdit_Click.
			str = tvwDrives.SelectedNode.FullPath;
			if (str.Length < 14)
			{
				try
				{
					str = tvwDrives.SelectedNode.Nodes[0].FullPath;
				}
				catch
				{
					MessageBox.Show("System Error2");
					return;
				}
			}
			if (str.Substring(0, 7) == "Offline")
			{
				if (str.Substring(str.Length - 11, 11) == "Drive Setup")
				{
					str = str.Substring(14, str.Length - 26);
				}
				else
				{
					str = str.Substring(14, str.Length - 14);
				}

				// An untitled entry asks for a path, starting from a default name. Cancelling
				// leaves the entry unsaved.
				if (str == "untitled.S2C")
				{
					saveFileDlg.Filter = "Configuration files (*.S2C)|*.S2C|All files (*.*)|*.*";
                    saveFileDlg.FileName = "S200CFG";
					if (saveFileDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
					{
						// stTimer is off only for the duration of the write and is turned back on
						// before the result is checked.
						if (stTimer != null)
						{
							stTimer.Enabled = false;
						}
						errcode = commclcbu.WRToFileUser(saveFileDlg.FileName);
						if (stTimer != null)
						{
							stTimer.Enabled = true;
						}
						if (errcode != SUCCESS)
						{
							commclcbu.ErrorMessage(errcode, out errmsg);
							MessageBox.Show(errmsg);
							return;
						}

						// After a successful save, the file entry's text becomes the chosen full
						// path. The entry is the parent of a selected Drive Setup, the first child
						// of a selected Node entry, or else the selection itself. The slot is then
						// marked saved.
						if (CurrentObject != -1)
						{
							if (tvwDrives.SelectedNode.Text == "Drive Setup")
							{
								tvwDrives.SelectedNode.Parent.Text = saveFileDlg.FileName;
							}
							else if (tvwDrives.SelectedNode.Text.Substring(0, 4) == "Node")
							{
								tvwDrives.SelectedNode.Nodes[0].Text = saveFileDlg.FileName;
							}
							else
							{
								tvwDrives.SelectedNode.Text = saveFileDlg.FileName;
							}
							nodesave[CurrentObject] = true;
						}
					}

				}
				else
				{
					// A named entry is written back to the path held in its tree text, which is
					// the full path set by mnuOpen_Click or by an earlier save-as.
					if (stTimer != null)
					{
						stTimer.Enabled = false;
					}
					errcode = commclcbu.WRToFileUser(str);
					if (stTimer != null)
					{
						stTimer.Enabled = true;
					}
					if (errcode != SUCCESS)
					{
						commclcbu.ErrorMessage(errcode, out errmsg);
						MessageBox.Show(errmsg);
						return;
					}
					nodesave[CurrentObject] = true;
				}

			}
			else
			{
				MessageBox.Show("System Error1");
			}
		}

	}
}
