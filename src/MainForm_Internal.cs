/*
 * Handles the main form's events for saving configurations, switching configuration tabs, polling
 * an online drive and navigating the drive tree. OnTimedEvent polls the drive through commclcbu
 * into form fields and sets updateStatus. The tmStatus tick then calls RefreshOnlineDrive, which
 * copies those fields onto the status bar, labels and tree. Tree paths decide CurrentObject: -1
 * for the online drive and 0 to 6 for offline nodes. Most calls pass CurrentObject + 1, so index 0
 * means online. The flags onoffline, motoronoff and verLwFlag make one-time work run once per
 * connection and are reset when communication is lost; that work is building the online branch,
 * loading motor data and the version warning.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Globalization;
using System.Timers;

namespace EltaBex
{
	public partial class MainForm : System.Windows.Forms.Form
	{
 		private void mnuSaveAs_Click(object sender, System.EventArgs e)
		{

			ShowTabs(CurrentObject+1);

			int k;
			string Text2;

			// Prompt the user for a file name
			string name = tvwDrives.SelectedNode.FullPath;
			// A path shorter than 14 characters has no file segment, such as "Offline\Node1" (13
			// characters) or the bare "Online" root. Such a path is replaced by its first child's
			// path. A node with no children throws here, and the save is abandoned with a message.
			if (name.Length < 14) {
				try {
					name = tvwDrives.SelectedNode.Nodes[0].FullPath;
				}
				catch {
					MessageBox.Show("System Error2");
					return;
				}
			}
			saveFileDlg.Filter = "Configuration files (*.S2C)|*.S2C|All files (*.*)|*.*";

			if (CurrentObject != -1) {
				if (name.Substring(name.Length - 11, 11) == "Drive Setup") {
					name = name.Substring(14, name.Length - 26);
				}
				else {
					name = name.Substring(14, name.Length - 14);
				}
				// A node still named "untitled.S2C" is offered the generic name, as is the online
				// drive.
				if (name == "untitled.S2C") {
					saveFileDlg.FileName = "S200CFG";
				}
				else {
					saveFileDlg.FileName = name;
				}
			}
			else {
				saveFileDlg.FileName = "S200CFG";
			}

			if (saveFileDlg.ShowDialog() == DialogResult.OK)
			{
				// Polling is paused while the file is written and resumed afterwards, whatever
				// result code the write returns.
				if (stTimer != null) {
					stTimer.Enabled = false;
				}
				k = commclcbu.WRToFileUser(saveFileDlg.FileName);
				if (stTimer != null) {
					stTimer.Enabled = true;
				}

				// WRToFileUser reports failure through its return code. ErrorMessage turns any
				// code other than SUCCESS into text for the user, and the tree is left unchanged.
				if (k != SUCCESS)
				{
					commclcbu.ErrorMessage(k, out Text2);
					MessageBox.Show(Text2);
				}
				else
				{
					// Only offline nodes carry a file name in the tree. The selected level decides
					// which entry holds it: the parent of "Drive Setup", the first child of a
					// "Node..." entry, or the selected entry itself. After the rename, nodesave
					// marks this node as saved.
					if (CurrentObject != -1)
					{
						if (tvwDrives.SelectedNode.Text == "Drive Setup") {
							tvwDrives.SelectedNode.Parent.Text = saveFileDlg.FileName;
						}
						else if (tvwDrives.SelectedNode.Text.Substring(0, 4) == "Node") {
							tvwDrives.SelectedNode.Nodes[0].Text = saveFileDlg.FileName;
						}
						else {
							tvwDrives.SelectedNode.Text = saveFileDlg.FileName;
						}
						nodesave[CurrentObject] = true;
					}
				}
			}

		}

 		/// <summary>
 		/// Refreshes whichever configuration tab is selected; the separate index checks mean only
 		/// one branch runs. For the online drive (CurrentObject + 1 == 0), controls for
 		/// version-dependent parameters are shown or hidden by asking the drive for LogicVer and
 		/// VerLW. Offline nodes take the same decision from per-node flag arrays indexed by
 		/// CurrentObject. tvwDrives_AfterSelect also calls this with null arguments to refresh the
 		/// current tab.
 		/// </summary>
 		private void tabSummary_Click(object sender, System.EventArgs e)
		{
			string verLW;
			string Text2;
			double r = 0.0;
			
			if (tbcConfigure.SelectedIndex == 0)
			{
				ShowTabs(CurrentObject+1);
			}
			if (tbcConfigure.SelectedIndex == 1)
			{
				ReadTabCmbbox(cmbOpMode);
				ReadTabCmbbox(cmbCmdSrc);
				ReadTabCmbbox(cmbPosCmdSrc);
				ReadTabCmbbox(cmbSelSFDParam);
				// The encoder selection panel follows the board test for the current node index.
				pnlEncSelect.Visible = isSpartan6_PWB(CurrentObject + 1);
			}
			if (tbcConfigure.SelectedIndex == 2)
			{
				int k;

				// Before reading tab 2's values, the online drive's settings are fetched with
				// RDFromDriveUser. A failure shows the error and returns before any control on the
				// tab is updated.
				if (CurrentObject+1 == 0)
				{
					k = commclcbu.RDFromDriveUser();
					if (k != SUCCESS)
					{
						commclcbu.ErrorMessage(k, out Text2);
						MessageBox.Show(Text2);
						return;
					}
				}

				ReadTabCmbbox(cmbDPoles);
				ReadTabCmbbox(cmbCommMode);

				ReadTabTxtbox(txtI2TF0, lblI2TF0, CurrentObject + 1);
				ReadTabTxtbox(txtI2TTrip, lblI2TTrip, CurrentObject + 1);
				ReadTabTxtbox(txtCommOff, lblCommOff, CurrentObject + 1);

				// Offline nodes keep param_supported at 1, so FBDivisor is always shown for them.
				// Only the online drive is asked whether its version supports it, with LogicVer
				// truncated to an int.
				int param_supported = 1;
				if (CurrentObject < 0)
				{
					commclcbu.GetVariableOnline("LogicVer", out r);
					commclcbu.GetStringOnline("VerLW", out verLW);
					commclcbu.ParamSupportedByVersion("FBDivisor", verLW, (int)r, (CurrentObject + 1), out param_supported);
				}

				groupBox10.Visible = param_supported != 0;
				if (param_supported != 0)
				{
					ReadTabTxtbox(txtFBDivisor, lblFBDivisor, CurrentObject + 1);
				}
			}
			if (tbcConfigure.SelectedIndex == 3)
			{
				if (CurrentObject + 1 == 0) {
					commclcbu.GetVariableOnline("LogicVer", out r);
					// A drive reporting LogicVer of 2 or below gets neither parameter. Above 2,
					// each parameter is checked by name against the drive's VerLW string.
					if (r > 2) {
						commclcbu.GetStringOnline("VerLW", out verLW);
						int commandNullEnablesSupported = 0;
						commclcbu.ParamSupportedByVersion("CmdInNullEnb", verLW, (int)r, 0, out commandNullEnablesSupported);
						cmbCmdInNullEnb.Visible = commandNullEnablesSupported != 0;
						lblCmdInNullEnb.Visible = commandNullEnablesSupported != 0;

						int posErrorMaxSupported = 0;
						commclcbu.ParamSupportedByVersion("PosErrorMax", verLW, (int)r, 0, out posErrorMaxSupported);
						txtPosErrorMax.Visible = posErrorMaxSupported != 0;
						lblPosErrorMax.Visible = posErrorMaxSupported != 0;
						lblPosMaxTitle.Visible = posErrorMaxSupported != 0;
					}
					else
					{
						cmbCmdInNullEnb.Visible = false;
						lblCmdInNullEnb.Visible = false;
						txtPosErrorMax.Visible = false;
						lblPosErrorMax.Visible = false;
						lblPosMaxTitle.Visible = false;
					}
				}
				else
				{
					// Offline nodes reuse the support flags stored for that node instead of
					// querying a drive.
					cmbCmdInNullEnb.Visible = cmdInNullEnb[CurrentObject];
					lblCmdInNullEnb.Visible = cmdInNullEnb[CurrentObject];
					txtPosErrorMax.Visible = posErrorMax[CurrentObject];
					lblPosErrorMax.Visible = posErrorMax[CurrentObject];
					lblPosMaxTitle.Visible = posErrorMax[CurrentObject];
				}
			}
			if (tbcConfigure.SelectedIndex == 5) // Velocity Tuning
			{
				// Velocity tuning also refreshes the online drive's values first and stops on a
				// read error. UpdateFilterTypePnl runs only after all gains and filter values are
				// read.
				if (CurrentObject + 1 == 0)
				{
					int k = commclcbu.RDFromDriveUser();
					if (k != SUCCESS)
					{
						commclcbu.ErrorMessage(k, out Text2);
						MessageBox.Show(Text2);
						return;
					}
				}

				ReadTabTxtbox(txtKIP, lblKIP, CurrentObject + 1);
				ReadTabTxtbox(txtKVP, lblKVP, CurrentObject + 1);
				ReadTabTxtbox(txtKVI, lblKVI, CurrentObject + 1);
				ReadTabTxtbox(txtKPP, lblKPP, CurrentObject + 1);
				ReadTabTxtbox(txtKVFF, lblKVFF, CurrentObject + 1);

				ReadTabTxtbox(txtARF0, lblARF0, CurrentObject + 1);
				ReadTabTxtbox(txtARF1, lblARF1, CurrentObject + 1);

				UpdateFilterTypePnl();
			}
			// The encoder output rows and the five input polarity groups follow the same pattern:
			// a version check online, and per-node flags offline.
			if (tbcConfigure.SelectedIndex == 4)
			{
				if (CurrentObject + 1 == 0)
				{
					commclcbu.GetVariableOnline("LogicVer", out r);
					if (r > 2)
					{
						commclcbu.GetStringOnline("VerLW", out verLW);
						int paramSupported = 0;
						commclcbu.ParamSupportedByVersion("EncOutPPR", verLW, (int)r, (0), out paramSupported);
						txtEncOutPPR.Visible = (paramSupported != 0);
						llblEncOutPPR1.Visible = (paramSupported != 0);
						lblEncOutPPR.Visible = (paramSupported != 0);

						commclcbu.ParamSupportedByVersion("EncOutZOffset", verLW, (int)r, (0), out paramSupported);
						txtEncOutZOffset.Visible = (paramSupported != 0);
						llblEncOutZOffset1.Visible = (paramSupported != 0);
						lblEncOutZOffset.Visible = (paramSupported != 0);

						commclcbu.ParamSupportedByVersion("DInp1Pol", verLW, (int)r, (0), out paramSupported);
						grpInput1Pol.Visible = (paramSupported != 0);
						grpInput2Pol.Visible = (paramSupported != 0);
						grpInput3Pol.Visible = (paramSupported != 0);
						grpInput4Pol.Visible = (paramSupported != 0);
						grpInput5Pol.Visible = (paramSupported != 0);
					}
					else
					{
						txtEncOutPPR.Visible = false;
						llblEncOutPPR1.Visible = false;
						lblEncOutPPR.Visible = false;

						txtEncOutZOffset.Visible = false;
						llblEncOutZOffset1.Visible = false;
						lblEncOutZOffset.Visible = false;

						grpInput1Pol.Visible = false;
						grpInput2Pol.Visible = false;
						grpInput3Pol.Visible = false;
						grpInput4Pol.Visible = false;
						grpInput5Pol.Visible = false;
					}
				}
				else // offline devices
				{
					// For offline nodes, both encoder output rows take their visibility from
					// encOutPPR, and the polarity groups take theirs from inputPols.
					txtEncOutPPR.Visible = encOutPPR[CurrentObject];
					llblEncOutPPR1.Visible = encOutPPR[CurrentObject];
					lblEncOutPPR.Visible = encOutPPR[CurrentObject];

					txtEncOutZOffset.Visible = encOutPPR[CurrentObject];
					llblEncOutZOffset1.Visible = encOutPPR[CurrentObject];
					lblEncOutZOffset.Visible = encOutPPR[CurrentObject];

					grpInput1Pol.Visible = inputPols[CurrentObject];
					grpInput2Pol.Visible = inputPols[CurrentObject];
					grpInput3Pol.Visible = inputPols[CurrentObject];
					grpInput4Pol.Visible = inputPols[CurrentObject];
					grpInput5Pol.Visible = inputPols[CurrentObject];
				}
			}
			// When the fault reset mode group is shown, the SFD span group is placed at (280,
			// 200). When it is hidden, the span group moves up to the hidden group's Y position
			// and takes its place.
			if (tbcConfigure.SelectedIndex == 6)
			{
				if (CurrentObject + 1 == 0)
				{
					commclcbu.GetVariableOnline("LogicVer", out r);
					if (r > 2)
					{
						commclcbu.GetStringOnline("VerLW", out verLW);
						int paramSupported = 0;
						commclcbu.ParamSupportedByVersion("FltRstMode", verLW, (int)r, 0, out paramSupported);
						
						grpFltRstMode.Visible = paramSupported != 0;
						if (paramSupported != 0)
						{
							grpSFDSpan.Location = new Point(280, 200);
						}
						else
						{
							grpSFDSpan.Location = new Point(280, grpFltRstMode.Location.Y);
						}
					}
					else
					{
						grpFltRstMode.Visible = false;
						grpSFDSpan.Location = new Point(280, grpFltRstMode.Location.Y); 
					}
				}
				else // offline devices
				{
					grpFltRstMode.Visible = fltRstMode[CurrentObject];
					if (fltRstMode[CurrentObject])
					{
						grpSFDSpan.Location = new Point(280, 200);
					}
					else
					{
						grpSFDSpan.Location = new Point(280, grpFltRstMode.Location.Y);
					}
				}
			}
		}

 		/// <summary>
 		/// Routes each toolbar button to the handler of the matching menu item. A button not listed
 		/// here does nothing.
 		/// </summary>
 		private void tlbarMain_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{

			if (e.Button == tbbtnComm)
				mnuCommunication_Click(sender, e);
			else if (e.Button == tbbtnNew)
				mnuNew_Click(sender, e);
			else if (e.Button == tbbtnSave)
				mnuSave_Click(sender, e);
			else if (e.Button == tbbtnOpen)
				mnuOpen_Click(sender, e);
			else if (e.Button == tbbtnClose)
				mnuClose_Click(sender, e);
			else if (e.Button == tbbtnHelp)
				mnuContents_Click(sender, e);
		}
		// Update the status screen
		private void tmStatus_Tick(object sender, System.EventArgs e)
		{
			// updateStatus is set by OnTimedEvent after every poll. Clearing it here means
			// controls are updated at most once per poll, from this tick rather than from the
			// polling callback.
			if (updateStatus)
			{
				RefreshOnlineDrive();
				updateStatus = false;
			}
		}

		/// <summary>
		/// Applies the last polled drive state to the form. While online, it enables the download
		/// buttons, shows the model, fault and mode, builds the online tree branch once, and loads
		/// motor data once. When communication is lost, it disables the buttons and removes the
		/// branch once, resetting the once-per-connection flags.
		/// </summary>
		private void RefreshOnlineDrive()
		{



			if (driveCurrentlyOnline)
			{
				btnDownloadNV.Enabled = true;
				btnDownloadDrive.Enabled = true;

                int r;
                string str;

				// GetValStr converts modelNumber into display text. The same str becomes the
				// drive's label in the tree below.
				r = commclcbu.GetValStr("Model", modelNumber, out str);
				if (r == SUCCESS)
				{
					stbarMain.Panels[0].Text = "Drive: " + str;
					lblStModel.Text = str;
				}

                string faultStr, verLW;
				r = commclcbu.GetStringOnline("VerLW", out verLW);
				if (r == SUCCESS)
				{
					// verLwFlag limits this warning to once per connection. The offline branch
					// sets the flag back to true.
					if (!verLwIsSupported(verLW) && verLwFlag == true)
					{
						verLwFlag = false;
						MessageBox.Show(this, "This VerLW version is not supported by this application's version.\nPlease contact technical support", "Error");	
					}
				}

                string str2, fRstr;
                int isOLogic;
                double val;
				r = commclcbu.GetVariableOnline("LogicVer", out val);
				// COM port
				if (onoffline == false)
				{
					// onoffline is set before the branch is built so that later ticks skip this
					// block until the connection drops.
					onoffline = true;
					commclcbu.ChangeGetSleepTime(0);

					// Mode 1, and any unknown mode, labels the connection "COM" plus the port
					// number, so port 3 gives "COM3". Mode 2 labels it with the SynqNet version
					// and node. The controller box can be changed only when no remote IP is used.
					switch (communicationMode)
					{
						case 1:
							str2 = "COM";
							str2 += communicationsPort.ToString("G");
							cmbToolbarSynqNetNode.Enabled = false;
							cmbToolbarSynqNetNode.Visible = false;
							cmbToolbarSynqNetController.Enabled = false;
							cmbToolbarSynqNetController.Visible = false;
							break;
						case 2:
							str2 = "SYNQNET v" + SynqNetVersion + " NODE ";
							str2 = str2 + SynqNode;

							cmbToolbarSynqNetNode.Visible = true;
							cmbToolbarSynqNetNode.Enabled = true;
							cmbToolbarSynqNetController.SelectedIndex = SynqController;
							cmbToolbarSynqNetController.Visible = true;
							if (useRemoteIP == true)
							{
								cmbToolbarSynqNetController.Enabled = false;
							}
							else
							{
								cmbToolbarSynqNetController.Enabled = true;
							}
							break;
						default:
							str2 = "COM";
							str2 += communicationsPort.ToString("G");
							break;
					}

					// The online branch is Online, then the connection label, then the drive
					// label, then the entries. tvwDrives_AfterSelect recognises drive-level paths
					// by a second segment starting with COM or SYNQNET and a third starting with
					// S2. Fault History is added only for drives at least as recent as 3.2E.
					tvwDrives.Nodes[0].Nodes.Add(str2);
					tvwDrives.Nodes[0].Nodes[0].Nodes.Add(str);
					tvwDrives.Nodes[0].Nodes[0].Nodes[0].Nodes.Add("Status");
					tvwDrives.Nodes[0].Nodes[0].Nodes[0].Nodes.Add("Drive Setup");
					tvwDrives.Nodes[0].Nodes[0].Nodes[0].Nodes.Add("Motor Summary");
					if (isVersionAsRecentAs(3, 2, 'E')) {
						tvwDrives.Nodes[0].Nodes[0].Nodes[0].Nodes.Add("Fault History");
					}
					// Expand the tree
					tvwDrives.ExpandAll();

					// Check if the drive's program has an equivalent version, otherwise ask user.
					r = commclcbu.CKLogicVersion(out isOLogic);
					// Answering No closes the form and ends this refresh.
					if (r == SUCCESS && isOLogic != 1) {
						fRstr = "The connected drive is older";
						fRstr += " than this software. It may";
						fRstr += " not work properly. \n";
						fRstr += "Would you like to continue?";
						if (MessageBox.Show(fRstr, "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No) {
							Close();
							return;
						}					
					}			
					
					// Lets pending window messages, such as repainting the new tree, run before
					// continuing.
					Application.DoEvents();
					stMode_old = stMode; // to avoid showing window of running tuning
									// until we read motion parameters.
					stMode_old = stMode_GUI;
				}
				// Any GUI mode other than torque/current or velocity is shown as Position.
				if (stMode_GUI == (int) operationModeGUI.OpModeTorqueCurrent)
				{
					stbarMain.Panels[1].Text = "Operation Mode: Torque/Current";
					lblStMode.Text = "Torque/Current";
				}
				else if (stMode_GUI == (int) operationModeGUI.OpModeVelocity)
				{
					stbarMain.Panels[1].Text = "Operation Mode: Velocity";
					lblStMode.Text = "Velocity";
				}
				else
				{
					stbarMain.Panels[1].Text = "Operation Mode: Position";
					lblStMode.Text = "Position";
				}
				if (stMode_GUI != stMode_old)
				{
					stMode_old = stMode_GUI;
				}

				// Drive Fault
				if(driveOK == 1)
				{
					// DriveOK equal to 1 means no fault. Otherwise the fault text comes from
					// GetFaultDescription, and "Illegal Value" is shown if that lookup fails.
					stbarMain.Panels[2].Text = "No Fault";
					lblStFault.Text = "No Fault";
				}
				else
				{
					r = GetFaultDescription(out faultStr);
					if (r == SUCCESS)
					{
						stbarMain.Panels[2].Text = "Drive Fault: " + faultStr;
						lblStFault.Text = faultStr;
					}
					else
					{
						stbarMain.Panels[2].Text = "Drive Fault: Illegal Value";
						lblStFault.Text = "Illegal Value";
					}
				}

				// The SFD motor section is shown only when SixStep is 0. motoronoff ensures
				// ShowMotorDB reads the motor once per connection instead of on every tick.
				if (sixStep == 0)
				{
					if (motoronoff == false)
					{
						motoronoff = true;
						// ShowMotorDB replaces this when the SFD data is not valid.
						lblMtType.Text = "Rotary";
						ShowMotorDB();
					}
					lblStMotor.Visible = true;
					lblstMotorT.Visible = true;
					lblStMotor.Text = lblMtPartNum.Text;
					pnlRotary.Visible = true;
					lblMtPartNum.Visible = true;
					lblPartNum.Visible = true;
					// The add button shows only while the type still reads "Rotary", so it stays
					// hidden after ShowMotorDB reports no valid SFD motor.
					btnAddMotor.Visible = lblMtType.Text == "Rotary";
				}
				else
				{
					if (motoronoff == true)
					{
						// Clearing motoronoff makes the motor data reload if SixStep later returns
						// to 0.
						motoronoff = false;
					}
					lblStMotor.Visible = false;
					lblstMotorT.Visible = false;
					pnlRotary.Visible = false;
					lblMtPartNum.Visible = false;
					lblPartNum.Visible = false;
					lblMtType.Text = "No SFD motor is connected";
					btnAddMotor.Visible = false;
				}

				// statusShowing is set only while the Status entry is selected, so the variable
				// list and I/O are polled only then.
				if (statusShowing == true)
				{
					RefreshVarList();
					RefreshIO();
				}
			}
			else
			{
				// Resetting these makes the next connection warn again about VerLW and open Drive
				// Setup on its first tab.
				verLwFlag = true;
				driveSetupFirstVisit[0] = true;
				btnDownloadNV.Enabled = false;
				btnDownloadDrive.Enabled = false;

				if (onoffline == true)
				{
					onoffline = false;
					motoronoff = false;
					commclcbu.ChangeGetSleepTime(6);

					stbarMain.Panels[0].Text = "No Communication";
					stbarMain.Panels[1].Text = "";
					stbarMain.Panels[2].Text = "";
					// Mono's tree selects nothing when the selected entry goes, so the root is selected.
					if (tvwDrives.SelectedNode != null && tvwDrives.SelectedNode.FullPath.StartsWith("Online"))
						tvwDrives.SelectedNode = tvwDrives.Nodes[0];
					// Removing the connection entry also removes the drive and all its child
					// entries. The next connection rebuilds them.
					tvwDrives.Nodes[0].Nodes[0].Remove();
				}
			}
		}

		// The following will execute when the timer raises the event
		private void OnTimedEvent (Object source, ElapsedEventArgs e)
		{
			int value;
			int r;

			// The poll result sets driveCurrentlyOnline. updateStatus is raised either way, so the
			// next tick shows the online or offline state. On failure, the connection is reopened
			// with the stored settings, except for SynqNet over a remote IP. The reopen result is
			// not checked here; the next poll shows whether it worked.
			r = RefreshOnlineDriveData();
			updateStatus = true;
			if (r == SUCCESS)
			{
				driveCurrentlyOnline = true;
			}
			else
			{
				driveCurrentlyOnline = false;
				if ((communicationMode == 2) && (useRemoteIP == true))
				{
					return;
				}
				value = 0;
				r = commclcbu.UseComPort(communicationsPort, communicationsBaudrate, communicationMode, SynqNode, SynqController, out value);
			}
		}
		/// <summary>
		/// Reads the model, both operation modes, DriveOK, FaultCode and SixStep into fields, in
		/// that order. It returns the first failing read's code, so fields after it keep their
		/// previous values. A model number of 0 counts as no drive and returns 2 instead of
		/// SUCCESS.
		/// </summary>
		private int RefreshOnlineDriveData()
		{
			int r;

			r = commclcbu.GetModelOnline(out modelNumber);
			if (r != SUCCESS)
			{
				return r;
			}
			if ((r == SUCCESS) & (modelNumber == 0))
			{
				return 2;
			}

			r = commclcbu.GetModeOnline(out stMode);
			if (r != SUCCESS)
			{
				return r;
			}
			r = commclcbu.GetModeOnline_GUI(out stMode_GUI);
			if (r != SUCCESS)
			{
				return r;
			}
			r = commclcbu.GetVariableOnline("DriveOK", out driveOK);
			if (r != SUCCESS)
			{
				return r;
			}
			r = commclcbu.GetVariableOnline("FaultCode", out faultCode);
			if (r != SUCCESS)
			{
				return r;
			}
			r = commclcbu.GetVariableOnline("SixStep", out sixStep);
			if (r != SUCCESS)
			{
				return r;
			}

			return SUCCESS;
		}

		private void tvwDrives_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			// Hide everythin //
			pnlStatus.Visible = false;
			// Every panel and drive-specific menu is hidden first. The code below then re-enables
			// only what the selected path allows.
			pnlMotor.Visible = false;
			pnlMain.Visible = false;
			pnlTabs.Visible = false;
			pnlFaultHistory.Visible = false;
			mnuTuningWiz.Enabled = false;
			mnuDefault.Enabled = false;
			mnuVarStatistics.Enabled = false;
			mnuClose.Enabled = false;
			tlbarMain.Buttons[2].Enabled = false;
			mnuSave.Enabled = false;
			tlbarMain.Buttons[3].Enabled = false;
			mnuSaveAs.Enabled = false;
			mnuNVEditMfg.Enabled = false;
			mnuNVEdit.Enabled = false;
			mnuAccess.Enabled = false;
			mnuFlash.Enabled = false;

			statusShowing = false;

			string selected_tvwDrives_String = e.Node.FullPath;
			string[] s_split;
			// Any path under Online sets CurrentObject to -1. Drive menus are enabled only at or
			// below a drive entry, for example "Online\COM3\S2...". The connection entry and root
			// leave them disabled.
			if (selected_tvwDrives_String.Substring(0, 6) == "Online") {			
				CurrentObject = -1;
				s_split = selected_tvwDrives_String.Split('\\');
				if ((selected_tvwDrives_String.Length > 14) && (s_split.Length >= 3) && s_split[1].StartsWith("COM") && s_split[2].StartsWith("S2")) // if we select the COM port
				{
					mnuTuningWiz.Enabled = true;
					mnuDefault.Enabled = true;
					mnuVarStatistics.Enabled = true;
					mnuSaveAs.Enabled = true;
                    mnuNVEditMfg.Enabled = true;
                    mnuNVEdit.Enabled = true;
					mnuAccess.Enabled = true;
					mnuFlash.Enabled = true;
				}
				else if ((selected_tvwDrives_String.Length > 25) && (s_split.Length >= 3) && s_split[1].StartsWith("SYNQNET") && s_split[2].StartsWith("S2")) {
					mnuTuningWiz.Enabled = true;
					mnuDefault.Enabled = true;
					mnuVarStatistics.Enabled = true;
					mnuSaveAs.Enabled = true;
					mnuNVEditMfg.Enabled = true;
					mnuNVEdit.Enabled = true;
					mnuAccess.Enabled = true;
					mnuFlash.Enabled = true;
				}
			}
			else if (selected_tvwDrives_String.Length > 8)
			{
				// The first 13 characters pick the offline node: "Offline\Node3..." gives 2. Any
				// path not matching Node1 to Node6 gives 6. File menus are enabled for every
				// offline path longer than 8 characters.
				if (selected_tvwDrives_String.Substring(0, 13) == "Offline\\Node1") {
					CurrentObject = 0;
				}
				else if (selected_tvwDrives_String.Substring(0, 13) == "Offline\\Node2") {
					CurrentObject = 1;
				}
				else if (selected_tvwDrives_String.Substring(0, 13) == "Offline\\Node3") {
					CurrentObject = 2;
				}
				else if (selected_tvwDrives_String.Substring(0, 13) == "Offline\\Node4") {
					CurrentObject = 3;
				}
				else if (selected_tvwDrives_String.Substring(0, 13) == "Offline\\Node5") {
					CurrentObject = 4;
				}
				else if (selected_tvwDrives_String.Substring(0, 13) == "Offline\\Node6") {
					CurrentObject = 5;
				}
				else {
					CurrentObject = 6;
				}
				mnuClose.Enabled = true;
				tlbarMain.Buttons[2].Enabled = true;

				mnuSave.Enabled = true;
				tlbarMain.Buttons[3].Enabled = true;
				mnuSaveAs.Enabled = true;
			}
			// The node index given to commclcbu uses the same scheme as elsewhere: 0 for the
			// online drive, 1 to 7 for offline nodes.
			commclcbu.SetNode(CurrentObject+1);

			switch(e.Node.Text) 
			{
				case "Status":
					pnlStatus.Visible = true;
					pnlMain.Visible = true;
					statusShowing = true;
					ShowStatus();
					break;

				case "Drive Setup":
					pnlTabs.Visible = true;
					pnlMain.Visible = true;
					Application.DoEvents();
					ShowTabs(CurrentObject + 1);
					// On the first visit for a node index, Drive Setup opens on tab 0. Later
					// visits keep the previously selected tab and refresh it by calling
					// tabSummary_Click directly.
					if (driveSetupFirstVisit[CurrentObject + 1] == true)
					{
						tbcConfigure.SelectedIndex = 0;
						driveSetupFirstVisit[CurrentObject + 1] = false;
					}
					else
					{
						tabSummary_Click(null, null);
					}
					break;

				case "Motor Summary":
					pnlMotor.Visible = true;
					pnlMain.Visible = true;
					break;

				case "Fault History":
					CollectAndDisplayFaultHistory();

					pnlFaultHistory.Visible = true;
					pnlMain.Visible = true;
					break;

				default:
					pnlMain.Visible = true;
					break;
			}
		}

		/// <summary>
		/// Fills the motor summary labels from the connected SFD motor. A failed SFDRdy read
		/// returns silently. A value other than 1 is reported in lblMtType. Values and units are
		/// then read in pairs, and the first failure shows its context and returns, so later labels
		/// keep whatever they held before.
		/// </summary>
		private void ShowMotorDB () {
			double r;
			string Text2;

			int x = commclcbu.GetVariableOnline("SFDRdy", out r);
			if (x != SUCCESS)
			{
				return;
			}
			if (r != 1)
			{
				lblMtType.Text = "There is no valid SFD Motor connected.";
				return;
			}

			x = commclcbu.LoadShowData();
			if (x != SUCCESS)
			{
				commclcbu.ErrorMessage(x, out Text2);
				Text2 += "\n when checking if loading SFD data.";
				MessageBox.Show(Text2);
				return;
			}

			string str;
			x = commclcbu.GetMotorData("MNum", out str);
			if (x != SUCCESS)
			{
				commclcbu.ErrorMessage(x, out Text2);
				Text2 += "\n when checking Part Number.";
				MessageBox.Show(Text2);
				return;
			}
			lblMtPartNum.Text = str;

			x = commclcbu.GetMotorData("Ke", out str);
			if (x != SUCCESS)
			{
				commclcbu.ErrorMessage(x, out Text2);
				Text2 += "\n when checking Ke.";
				MessageBox.Show(Text2);
				return;
			}
			lblKe.Text = str;
			x = commclcbu.GetDataUnit("Ke", out str);
			if (x != SUCCESS)
			{
				commclcbu.ErrorMessage(x, out Text2);
				Text2 += "\n when checking Ke unit.";
				MessageBox.Show(Text2);
				return;
			}
			lblKeUnit.Text = str;

			x = commclcbu.GetMotorData("Kt", out str);
			if (x != SUCCESS)
			{
				commclcbu.ErrorMessage(x, out Text2);
				Text2 += "\n when checking Kt.";
				MessageBox.Show(Text2);
				return;
			}
			lblKt.Text = str;
			x = commclcbu.GetDataUnit("Kt", out str);
			if (x != SUCCESS)
			{
				commclcbu.ErrorMessage(x, out Text2);
				Text2 += "\n when checking Kt unit.";
				MessageBox.Show(Text2);
				return;
			}
			lblKtUnit.Text = str;

			x = commclcbu.GetMotorData("Jmtot", out str);
			if (x != SUCCESS)
			{
				commclcbu.ErrorMessage(x, out Text2);
				Text2 += "\n when checking Inertia.";
				MessageBox.Show(Text2);
				return;
			}
			lblInertia.Text = str;
			x = commclcbu.GetDataUnit("Jmtot", out str);
			if (x != SUCCESS)
			{
				commclcbu.ErrorMessage(x, out Text2);
				Text2 += "\n when checking Inertia unit.";
				MessageBox.Show(Text2);
				return;
			}
			lblInertiaUnit.Text = str;

			x = commclcbu.GetMotorData("Lqll", out str);
			if (x != SUCCESS)
			{
				commclcbu.ErrorMessage(x, out Text2);
				Text2 += "\n when checking Inductance.";
				MessageBox.Show(Text2);
				return;
			}
			lblInductance.Text = str;
			x = commclcbu.GetDataUnit("Lqll", out str);
			if (x != SUCCESS)
			{
				commclcbu.ErrorMessage(x, out Text2);
				Text2 += "\n when checking Inductance.";
				MessageBox.Show(Text2);
				return;
			}
			lblInductanceUnit.Text = str;

			x = commclcbu.GetMotorData("MICont", out str);
			if (x != SUCCESS)
			{
				commclcbu.ErrorMessage(x, out Text2);
				Text2 += "\n when checking Ics.";
				MessageBox.Show(Text2);
				return;
			}
			lblIcs.Text = str;
			x = commclcbu.GetDataUnit("MICont", out str);
			if (x != SUCCESS)
			{
				commclcbu.ErrorMessage(x, out Text2);
				Text2 += "\n when checking Ics Unit.";
				MessageBox.Show(Text2);
				return;
			}
			lblIcsUnit.Text = str;

			x = commclcbu.GetMotorData("MPoles", out str);
			if (x != SUCCESS)
			{
				commclcbu.ErrorMessage(x, out Text2);
				Text2 += "\n when checking DPoles.";
				MessageBox.Show(Text2);
				return;
			}
			lblPoleCount.Text = str;
			x = commclcbu.GetDataUnit("MPoles", out str);
			if (x != SUCCESS)
			{
				commclcbu.ErrorMessage(x, out Text2);
				Text2 += "\n when checking DPoles Unit.";
				MessageBox.Show(Text2);
				return;
			}
			lblPoleCountUnit.Text = str;

			x = commclcbu.GetMotorData("Rll", out str);
			if (x != SUCCESS)
			{
				commclcbu.ErrorMessage(x, out Text2);
				Text2 += "\n when checking Resistance.";
				MessageBox.Show(Text2);
				return;
			}
			lblResistance.Text = str;
			x = commclcbu.GetDataUnit("Rll", out str);
			if (x != SUCCESS)
			{
				commclcbu.ErrorMessage(x, out Text2);
				Text2 += "\n when checking Resistance Unit.";
				MessageBox.Show(Text2);
				return;
			}
			lblResistanceUnit.Text = str;

			x = commclcbu.GetMotorData("MTF0", out str);
			if (x != SUCCESS)
			{
				commclcbu.ErrorMessage(x, out Text2);
				Text2 += "\n when checking ThermalTime.";
				MessageBox.Show(Text2);
				return;
			}
			// MTF0 is parsed with the invariant culture, so it must use '.' as the decimal point;
			// a non-numeric string throws here. The shown value is 1 / (2π · 60 · MTF0). For MTF0
			// = 0.01, that is 0.159 / 0.6 ≈ 0.265, displayed as 0.27 under a culture using two
			// decimals.
			double thermal_time = double.Parse(str, CultureInfo.InvariantCulture);
			thermal_time = (1 / (2 * Math.PI)) / (thermal_time * (60.0));
			lblThermalTime.Text = thermal_time.ToString("N");
		}

		/// <summary>
		/// Adds the displayed SFD motor to the user motor recordset unless its part number is
		/// already in the built-in one (Pcrecordset) or the user one (Ysrecordset). The search
		/// criterion is Name='&lt;part number&gt;'.
		/// </summary>
		private void btnAddMotor_Click(object sender, System.EventArgs e)
		{
			string Mquest = "Name='" + lblMtPartNum.Text + "'";

			Pcrecordset.MoveFirst();
			Pcrecordset.Find(Mquest, 0, ADODB.SearchDirectionEnum.adSearchForward, Pcrecordset.Bookmark);

			// After an ADO Find with no match, the cursor sits at EOF, so EOF being false means
			// the name was found.
			if (Pcrecordset.EOF == false)
			{
				MessageBox.Show("A motor with this name already exists in the built-in motor database");
				return;
			}

			// An empty user recordset is at BOF, so the search is skipped and the motor is added
			// directly. A search error is shown and nothing is added; otherwise the result is
			// judged by EOF.
			if (Ysrecordset.BOF == false)
			{
				try
				{
					Ysrecordset.MoveFirst();
					Ysrecordset.Find(Mquest, 0, ADODB.SearchDirectionEnum.adSearchForward, Ysrecordset.Bookmark);
				}
				catch (Exception exc)
				{
					MessageBox.Show(exc.Message);
					return;
				}

				if (Ysrecordset.EOF == false)
				{
					MessageBox.Show("A user-defined motor with this name already exists.");
					return;
				}
			}

			// AddNew creates the row with only the name. UpdateMDB then writes the remaining
			// columns from the labels. The button text and tmRefreshBtn change only after both
			// steps run.
			Ysrecordset.AddNew("Name", lblMtPartNum.Text);
			UpdateMDB();

			btnAddMotor.Text = "Done";
			tmRefreshBtn.Enabled = true;
		}

		/// <summary>
		/// Writes the displayed motor values into the current user recordset row, according to
		/// lblMtType. "Linear" writes nothing, "Rotary" writes seven columns, and any other text
		/// shows an error. In every case, the row already added by AddNew stays. Column names are
		/// used exactly as the database defines them.
		/// </summary>
		private void UpdateMDB () {
			if (lblMtType.Text == "Linear") {
				return;
			}
			else if (lblMtType.Text == "Rotary") {
				Ysrecordset.Update("Ke", lblKe.Text);
				Ysrecordset.Update("Inetia", lblInertia.Text);
				Ysrecordset.Update("Inductance", lblInductance.Text);
				Ysrecordset.Update("Resistance", lblResistance.Text);
				Ysrecordset.Update("PoleCount", lblPoleCount.Text);
				Ysrecordset.Update("Ics", lblIcs.Text);
				Ysrecordset.Update("ThermalTime", lblThermalTime.Text);
			}
			else {
				MessageBox.Show("System Error");
			}
			return;
		}

		private void ShowStatus () {
			// The status view first sets up the selected variables. The form then handles pending
			// messages before the values and I/O are refreshed.
			ShowSelectVars();
			Application.DoEvents();
			RefreshVarList();
			RefreshIO();
		}

		private void btnUpdateFaultHistory_Click(object sender, EventArgs e)
		{
			// Re-reads the fault history on demand, as selecting the Fault History entry does.
			CollectAndDisplayFaultHistory();
		}
	}

}
