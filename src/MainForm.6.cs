/*
 * Handles many of the main form's UI events for configuring a connected drive, and reads drive
 * values through commclcbu. Most input controls copy their current value into the shared value_org
 * field when focused, then push edits through the WriteTabCmbbox, WriteTabRadiobox and
 * WriteTabTxtbox helpers. Changing the SynqNet controller pauses tmStatus, reopens the port with
 * the new node and controller, and resets the online state. Firmware download is allowed only when
 * the drive reports a high enough LogicVer, and the VerLW text is parsed for version comparisons.
 * Fault codes are turned into readable text by reading sub-code variables from the drive, and
 * BiQuad filter settings are converted between frequency/Q values and the fixed-point B and K
 * coefficients.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Reflection;
using EltaBex.DriveObjects;
using System.Collections.Generic;


namespace EltaBex
{
    public partial class MainForm : System.Windows.Forms.Form
    {

        // =====================================================================
        // Auxfeedback 
        // Auxfeedback type selection dialog
        private void cmbAuxFBType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Precondition: an item is selected, because SelectedItem is dereferenced without a
            // null check.
            String s = cmbAuxFBType.SelectedItem.ToString();
            switch(s)
            {
                // Matching is on the item's display text, so only the exact string "EnDat 2.1"
                // disables the divisor box; any other item, including a renamed one, re-enables
                // it.
                case "EnDat 2.1":
                    txtAuxFBDivisor.Enabled=false;
            
                    break;

                default:
                    txtAuxFBDivisor.Enabled=true;
                    break;
            }
        }


        // =====================================================================
        // Handle changes to feedback source comboboxes
        private void cmbFBSrc_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            // SelectionChangeCommitted is raised only for user changes, not for programmatic
            // SelectedIndex changes, so reloading the tabs here does not re-enter this handler.
            WriteTabCmbbox(cmbFBSrc);
            // the user changed the feedback source so reload the feedback source properties
            ShowTabs(CurrentObject + 1);
        }


        // =====================================================================
        // Handle changes to digital input radio boxes
        private void rdiDInp1Pol_CheckedChanged(object sender, System.EventArgs e)
        {
            rdiDInp1Pol.Checked = rdiDInp1Pol.Checked;
            // CheckedChanged fires both when the button is checked and when it is unchecked, so
            // the invert button is recomputed from the normal one each time; the two stay opposite
            // before the pair is written.
            rdiDInp1PolInvert.Checked = !rdiDInp1Pol.Checked;
            WriteTabRadiobox(rdiDInp1Pol,rdiDInp1PolInvert);
        }
        /// <summary>
        /// Same complementary-pair pattern as digital input 1: the invert button mirrors the normal
        /// one and both are written together.
        /// </summary>
        private void rdiDInp2Pol_CheckedChanged(object sender, System.EventArgs e)
        {
            rdiDInp2Pol.Checked = rdiDInp2Pol.Checked;
            rdiDInp2PolInvert.Checked = !rdiDInp2Pol.Checked;
            WriteTabRadiobox(rdiDInp2Pol,rdiDInp2PolInvert);
        }
        /// <summary>
        /// Same pattern for digital input 3.
        /// </summary>
        private void rdiDInp3Pol_CheckedChanged(object sender, System.EventArgs e)
        {
            rdiDInp3Pol.Checked = rdiDInp3Pol.Checked;
            rdiDInp3PolInvert.Checked = !rdiDInp3Pol.Checked;
            WriteTabRadiobox(rdiDInp3Pol, rdiDInp3PolInvert);
        }
        /// <summary>
        /// Same pattern for digital input 4.
        /// </summary>
        private void rdiDInp4Pol_CheckedChanged(object sender, System.EventArgs e)
        {
            rdiDInp4Pol.Checked = rdiDInp4Pol.Checked;
            rdiDInp4PolInvert.Checked = !rdiDInp4Pol.Checked;
            WriteTabRadiobox(rdiDInp4Pol,rdiDInp4PolInvert);
        }
        /// <summary>
        /// Same pattern for the high-speed input, which writes through the same radio-pair helper
        /// as the digital inputs.
        /// </summary>
        private void rdiHSInp1Pol_CheckedChanged(object sender, System.EventArgs e)
        {
            rdiHSInp1Pol.Checked = rdiHSInp1Pol.Checked;
            rdiHSInp1PolInvert.Checked = !rdiHSInp1Pol.Checked;
            WriteTabRadiobox(rdiHSInp1Pol, rdiHSInp1PolInvert);
        }


        // =====================================================================
        // Handle the high speed settings
		private void cmbToolbarSynqNetController_SelectionChangedCommitted(object sender, System.EventArgs e)
        {
            int pollResult;
            int rtnVal;
            string ipAddress;
            // Stop polling for the drive status 
            // Turn off the generic status monitoring timer
            tmStatus.Enabled = false;

            // Status polling stays off from here to the end of the method. It is turned back on
            // whether or not the controller changed. Only a change of controller index triggers a
            // reconnect; if the controller is unchanged, the node selection is read but not
            // stored.
            int node = cmbToolbarSynqNetNode.SelectedIndex;
            int controller = cmbToolbarSynqNetController.SelectedIndex;
            if (controller != SynqController)
            {
                // Both values are stored before reconnecting; mnuFlash_Click later passes SynqNode
                // and SynqController to the flash dialog.
                SynqNode = node;
                SynqController = controller;

                // In IQN mode with useRemoteIP set, the tunnelled variant reopens the link using
                // lastConnectedIP and lastConnectedPort. Otherwise the plain port open is used
                // with the same node and controller.
                if ((communicationMode == (int)CommunicationsModeEnum.IQN) && useRemoteIP)
                {// SynqNet drive using TCPIP tunneling
                    pollResult = 0;
                    ipAddress = "";
                    commclcbu.UseComPort3(communicationsPort, communicationsBaudrate, communicationMode, node, controller, lastConnectedIP, lastConnectedPort, out pollResult, out rtnVal, out ipAddress);
                }
                else
                {
                    commclcbu.UseComPort(communicationsPort, communicationsBaudrate, communicationMode, node, controller, out pollResult);
                }
                // Clear out the contents of the tree control and status bars
                if(onoffline)
                {
                    // 'Ref:' node is convenient node to remember reference position
                    // TVIEW.Nodes[<node>]                                   = parent node at indicated depth, could have child nodes
                    // TVIEW.Nodes[<node>].Nodes[<node>].Nodes[<node>]...    = leaf node at depth indicated by the number of '.Nodes[<node>]'
                    // string s = TVIEW.Nodes[1].Nodes[0].FullPath;          = fully qualified leaf node name, nodes delimited by '\\'
                    if (tvwDrives.SelectedNode != null && tvwDrives.SelectedNode.FullPath.StartsWith("Online"))
                        tvwDrives.SelectedNode = tvwDrives.Nodes[0];
                    // Removes the first child of the first root node. Just above, the selection is
                    // moved to that root if it was on a path starting with "Online", so the tree
                    // is not left with a removed node selected.
                    tvwDrives.Nodes[0].Nodes[0].Remove();
                }
                // Both flags are cleared after any controller switch, even when the tree branch
                // was not removed because the form was already offline.
                onoffline = false;
                motoronoff = false;

                commclcbu.ChangeGetSleepTime(6);      // Lower the communication frequency for a short time

                // The first status panel shows "No Communication" and the other two are cleared
                // until polling resumes.
                stbarMain.Panels[0].Text = "No Communication";
                stbarMain.Panels[1].Text = "";
                stbarMain.Panels[2].Text = "";
            }
            // Restart polling for the drive status 
            tmStatus.Enabled = true;

        }

        // =====================================================================
        // Verify if the dates is within the range to proper use of tools
        private static bool ValidateExpireDate()
        {
            // Starts true; only the expired branch sets it false, so the warning branch still lets
            // the caller continue.
            bool rtnVal = true;
            System.Reflection.Assembly a = System.Reflection.Assembly.GetExecutingAssembly();
            
            // Takes element [0], so the executing assembly must carry an
            // AssemblyDescriptionAttribute; without one the indexing throws.
            System.Reflection.AssemblyDescriptionAttribute nameAttribute = 
                (AssemblyDescriptionAttribute)a.GetCustomAttributes(typeof (AssemblyDescriptionAttribute),false)[0];
            string assemblyFileName = nameAttribute.Description.ToString();

            // The date check runs only when the description text is non-empty; otherwise no
            // message is shown and true is returned.
            if(assemblyFileName.Length > 0)
            {
                int daysToShowWarning = 50;
                DateTime dtExpireDate = new DateTime(2006,3,1);
                DateTime curTime = System.DateTime.Now;
                // TimeSpan.Days truncates toward zero. With 30 days left, Days is 30, which is
                // below 50, so the warning shows and true is returned. With 60 days left nothing
                // is shown. Half a day past gives Days 0, not -1, so the expired branch needs at
                // least one full day past.
                TimeSpan tsExpireDays = dtExpireDate.Subtract(curTime);


                // Have the tools expired
                if(tsExpireDays.Days < 0)
                {
                    rtnVal = false;

                    MessageBox.Show("The expire date for this pre release version of the S200 Tools has past.\n\n\rPlease contact Talbebex to get an updated version.",
                        "Pre Release Expire Date Check");

                }
                // Display a warning indicating the user that the software is about to expire
                else if(tsExpireDays.Days < daysToShowWarning )
                {
                    // The message shows the date only, formatted with the current culture's short
                    // date pattern.
                    MessageBox.Show(string.Format("The expire date for this pre release of the S200 Tools will past at {0}.\n\n\rPlease contact Talbebex to get an updated version.",dtExpireDate.Date.ToShortDateString()),
                        "Pre Release Expire Date Check");
                }

            }

            return rtnVal;
        }

        // =====================================================================
        // Handle download firmware clicked event
        private void mnuFlash_Click(object sender, System.EventArgs e)
        {
            // The timer may be null here, so it is paused only if it exists. It is re-enabled at
            // the end on every path, after any modal dialog or message box has closed.
            if(stTimer != null)
            {
                stTimer.Enabled = false;
            }
            double logicVer = 0;
            string VerLW;
            // The LogicVer value decides which path is taken. Exactly 2.0 is not greater than 2.0,
            // so it goes to the error branch.
            commclcbu.GetVariableOnline("LogicVer", out logicVer);
            if(logicVer > 2.0)
            {
            	// SynqNet (IQN mode) drives get only a note and no flash dialog, whatever their
            	// LogicVer.
            	if(communicationMode == (int)CommunicationsModeEnum.IQN)
				{
            		MessageBox.Show(this, "Please use SynqNet master console software interface for" +
            		                      " downloading to base unit Flash for SynqNet interface drives.", "Note");
				}
            	else
            	{
            		// VerLW is fetched just before the dialog opens and passed in with the
            		// connection settings, node, controller and logicVer. ShowDialog blocks, so
            		// stTimer stays disabled until the dialog closes.
            		commclcbu.GetStringOnline ("VerLW", out VerLW);
                    // try to open the ISP window
                    frmISP IspWindow = new frmISP(commclcbu, inhouse, VerLW, communicationsPort, communicationsBaudrate, 
                                                    communicationMode, SynqNode, SynqController, logicVer );
                    IspWindow.ShowDialog();
            	}
            }
            else
            {
                MessageBox.Show(this, "ERROR: The connected drive hardware is "
                                + "too old to support downloading updates to the "
                                + "control logic. \nUpdating this drive requires "
                                + "exchanging a socketed PROM.  Please contact "
                                + "Technical Support for further details.", "Error");
            }

            if(stTimer != null)
            {
                stTimer.Enabled = true;
            }

        }
        /// <summary>
        /// Drops the last character (the revision letter) and compares the rest against a fixed
        /// list. For example "3.1a" becomes "3.1" and matches. For the 100-series, one more
        /// character is dropped, so "104.2b" becomes "104." and matches, but "104.12b" becomes
        /// "104.1" and does not.
        /// </summary>
        bool verLwIsSupported(string verLW)
        {
        	// Compare the LW version against matching versions in the burn firmware dialog's ddl.
        	verLW = verLW.Substring(0, verLW.Length - 1);        	
        	// Expects at least two characters: a one-character input leaves an empty string, and
        	// the nested Substring(0, -1) in the prefix checks would then throw.
        	if (verLW == "2.0" || verLW == "2.1" || verLW == "3.0" || verLW == "3.1"
        	    || verLW == "3.2" || verLW == "4.0" || verLW == "S2.0" || verLW == "S1.0"
                || verLW.Substring(0, verLW.Length - 1) == "100." || verLW.Substring(0, verLW.Length - 1) == "102."
                || verLW.Substring(0, verLW.Length - 1) == "103." || verLW.Substring(0, verLW.Length - 1) == "104."
                || verLW.Substring(0, verLW.Length - 1) == "105." || verLW.Substring(0, verLW.Length - 1) == "106.")
        	{
				return true;
        	}
        	return false;
        }
        /// <summary>
        /// The outputs are set to 0, 0 and a space first, so a false return leaves them in that
        /// known state.
        /// </summary>
        bool getVerLW(out int major, out int minor, out char letter)
        {
        	major = minor = 0;
            letter = ' ';	
			
			string verLW;
			int rtnval = commclcbu.GetStringOnline ("VerLW", out verLW);        	
			if (rtnval != SUCCESS) {
				return false;
			}
			
			// verLW matches 1.5, 2.1, etc.			
			Regex regex = new Regex(@"^S?(?<major>\d+)\.(?<minor>\d+)(?<letter>\w)$");
			// The pattern accepts an optional leading S, digits, a dot, digits, then exactly one
			// trailing word character. "3.1a" gives 3, 1, 'a' and "S2.0b" gives 2, 0, 'b'. A bare
			// "3.1" does not match because the final \w needs a character after the minor digits.
			// "3.12" matches with minor 1 and letter '2', since \w also accepts digits.
			Match match = regex.Match(verLW);
			if (!match.Success) {
				return false;
			}
			
			// The S prefix is not captured, so "S2.0b" and "2.0b" give the same numbers.
			major = int.Parse(match.Groups["major"].Value);
			minor = int.Parse(match.Groups["minor"].Value);
			letter = match.Groups["letter"].Value[0];
			return true;
		}
		/// <summary>
		/// Compares major, then minor, then letter, in that order. If the drive reports 3.1b and
		/// the target is 3.1a, it returns true; 3.0z against 3.1a returns false. Letters compare by
		/// character code, so 'B' sorts below 'a'. If VerLW cannot be read or parsed, it returns
		/// false.
		/// </summary>
		bool isVersionAsRecentAs(int major, int minor, char letter)
		{			
			int verMajor, verMinor;
			char verLetter;
			// A read or parse failure counts as "not recent enough" rather than raising an error.
			if (!getVerLW(out verMajor, out verMinor, out verLetter)) {
				return false;
			}
			
			// The letter test uses >=, so an exact version match returns true.
			if (verMajor > major
			    || (verMajor == major && verMinor > minor)
			    || (verMajor == major && verMinor == minor && verLetter >= letter))
			{
				return true;
			}
			return false;
		}

        // =====================================================================
        // ILmt
        private void cmbILmtPlus_Enter(object sender, System.EventArgs e)
        {
            // value_org is one shared field, and each Enter handler overwrites it with its own
            // control's value, so it only reflects the control focused last. The two current-limit
            // handlers skip the update when nothing is selected, which leaves the previous
            // control's value in place.
            if (cmbILmtPlus.SelectedItem != null)
            {
                value_org = cmbILmtPlus.SelectedItem.ToString();
            }
        }

        private void cmbILmtMinus_Enter(object sender, System.EventArgs e)
        {
            if (cmbILmtMinus.SelectedItem != null)
            {
                value_org = cmbILmtMinus.SelectedItem.ToString();
            }
        }
        /// <summary>
        /// From here on, the Enter handlers read SelectedItem without a null check, so they rely on
        /// the combo having a selection when it gets focus.
        /// </summary>
        private void cmbCmdInNullEnb_Enter(object sender, System.EventArgs e)
        {
            value_org = cmbCmdInNullEnb.SelectedItem.ToString();
        }
        private void cmbOpMode_Enter(object sender, System.EventArgs e)
        {
            value_org = cmbOpMode.SelectedItem.ToString();
        }

        private void cmbCmdSrc_Enter(object sender, System.EventArgs e)
        {
            value_org = cmbCmdSrc.SelectedItem.ToString();
        }

        private void cmbPosCmdSrc_Enter(object sender, System.EventArgs e)
        {
            value_org = cmbPosCmdSrc.SelectedItem.ToString();
        }

        private void cmbSelSFDParam_Enter(object sender, System.EventArgs e)
        {
            value_org = cmbSelSFDParam.SelectedItem.ToString();
        }

        private void cmbDPoles_Enter(object sender, System.EventArgs e)
        {
            value_org = cmbDPoles.SelectedItem.ToString();
        }

        private void cmbCommMode_Enter(object sender, System.EventArgs e)
        {
            value_org = cmbCommMode.SelectedItem.ToString();
        }

        private void cmbEncOut_Enter(object sender, System.EventArgs e)
        {
            value_org = cmbEncOut.SelectedItem.ToString();
        }

        private void cmbDM1Map_Enter(object sender, System.EventArgs e)
        {
            value_org = cmbDM1Map.SelectedItem.ToString();
        }

        private void cmbDM2Map_Enter(object sender, System.EventArgs e)
        {
            value_org = cmbDM2Map.SelectedItem.ToString();
        }

        private void cmbEnInhibitCCW_Enter(object sender, System.EventArgs e)
        {
            value_org = cmbEnInhibitCCW.SelectedItem.ToString();
        }
        private void cmbEnInhibitCW_Enter(object sender, System.EventArgs e)
        {
            value_org = cmbEnInhibitCW.SelectedItem.ToString();
        }

        private void cmbBatFDis_Enter(object sender, System.EventArgs e)
        {
            value_org = cmbBatFDis.SelectedItem.ToString();
        }
        private void cmbITMode_Enter(object sender, System.EventArgs e)
        {
            value_org = cmbITMode.SelectedItem.ToString();
        }
        private void cmbFltDiag_Enter(object sender, System.EventArgs e)
        {
            value_org = cmbFltDiag.SelectedItem.ToString();
        }
        private void cmbFltRstMode_Enter(object sender, System.EventArgs e)
        {
            value_org = cmbFltRstMode.SelectedItem.ToString();
        }
        private void cmbSFDSpan_Enter(object sender, System.EventArgs e)
        {
            value_org = cmbSFDSpan.SelectedItem.ToString();
        }


        // =====================================================================
        // AuxFBType
        private void cmbAuxFBType_Enter(object sender, EventArgs e)
        {
            value_org = cmbAuxFBType.SelectedItem.ToString();
        }
        // =====================================================================
        // FB Source
        private void cmbFBSrc_Enter(object sender, System.EventArgs e)
        {
            value_org = cmbFBSrc.SelectedItem.ToString();
        }
        // =====================================================================
        // Digital Input polarity
        private void rdiDInp1Pol_Enter(object sender, System.EventArgs e)
        {
            // For radio buttons the stored value is bool.ToString(), so value_org holds "True" or
            // "False" instead of an item's text.
            value_org = rdiDInp1Pol.Checked.ToString();
        }

        /// <summary>
        /// The invert button of each pair records its own checked state, which is the opposite of
        /// the normal button's value.
        /// </summary>
        private void rdiDInp1PolInvert_Enter(object sender, System.EventArgs e)
        {
            value_org = rdiDInp1PolInvert.Checked.ToString();
        }

        private void rdiDInp2Pol_Enter(object sender, System.EventArgs e)
        {
            value_org = rdiDInp2Pol.Checked.ToString();
        }

        private void rdiDInp2PolInvert_Enter(object sender, System.EventArgs e)
        {
            value_org = rdiDInp2PolInvert.Checked.ToString();
        }

        private void rdiDInp3Pol_Enter(object sender, System.EventArgs e)
        {
            value_org = rdiDInp3Pol.Checked.ToString();
        }

        private void rdiDInp3PolInvert_Enter(object sender, System.EventArgs e)
        {
            value_org = rdiDInp3PolInvert.Checked.ToString();
        }

        private void rdiDInp4Pol_Enter(object sender, System.EventArgs e)
        {
            value_org = rdiDInp4Pol.Checked.ToString();
        }

        private void rdiDInp4PolInvert_Enter(object sender, System.EventArgs e)
        {
            value_org = rdiDInp4PolInvert.Checked.ToString();
        }
        //=========================================================
        private int GetFaultDescription(out string faultDescription)
        {
            // Starts empty, so every -1 return and every early return after a failed read leaves
            // the description as an empty string.
            faultDescription = "";
            int rtnValue;
            double value;
            // The return value is a status code and the text comes back through the out parameter.
            // Codes outside 0 to 19 reach the default case and return -1.
            switch ((int)faultCode) 
            {
                //FAULT_NONE = 0
                case 0: {
                        // Plain codes look up display text for the code itself in the drive's
                        // FaultCode value list and return that call's status.
                        rtnValue = commclcbu.GetValStr("FaultCode", (int)faultCode, out faultDescription);
                        break;
                }

                //FAULT_HARDWARE = 1
                case 1: {
                        rtnValue = commclcbu.GetValStr("FaultCode", (int)faultCode, out faultDescription);
                        break;
                }

                //FAULT_NONVOLATILE = 2
                case 2: {
                        // This case and codes 9 and 14 to 19 need a sub-code first. A failed read
                        // returns its status unchanged. Only the listed sub-codes are turned into
                        // text, and any other sub-code returns -1.
                        rtnValue = commclcbu.GetVariableOnline("ExtFaults", out value);
                        if (rtnValue != SUCCESS)
                        {
                            return rtnValue;
                        }

                        //NVRAM Checksum Error = 8
                        //NVRAM_WriteToken = 9
                        if ((value == 8) || (value == 9))
                        {
                            // The text comes from the ExtFaults value list, indexed by the
                            // sub-code and not by the main fault code.
                            rtnValue = commclcbu.GetValStr("ExtFaults", (int)value, out faultDescription);
                        }
                        else
                        {
                            return -1;
                        }
                        break;
                }
                //FAULT_UNDERVOLTAGE = 3
                case 3: {
                        rtnValue = commclcbu.GetValStr("FaultCode", (int)faultCode, out faultDescription);
                        break;
                }

                //FAULT_OVERVOLTAGE = 4
                case 4: {
                        rtnValue = commclcbu.GetValStr("FaultCode", (int)faultCode, out faultDescription);
                        break;
                }
                //FAULT_OVERSPEED = 5
                case 5: {
                        rtnValue = commclcbu.GetValStr("FaultCode", (int)faultCode, out faultDescription);
                        break;
                }

                //FAULT_ILLEGALHALL = 6
                case 6: {
                        rtnValue = commclcbu.GetValStr("FaultCode", (int)faultCode, out faultDescription);
                        break;
                }

                //FAULT_FOLLERR = 7
                case 7: {
                        rtnValue = commclcbu.GetValStr("FaultCode", (int)faultCode, out faultDescription);
                        break;
                }

                //FAULT_INPUTRANGE = 8
                case 8: {
                        rtnValue = commclcbu.GetValStr("FaultCode", (int)faultCode, out faultDescription);
                        break;
                }

                //FAULT_PWR_FET_TMP = 9
                case 9: {
                        rtnValue = commclcbu.GetVariableOnline("ExtFaults", out value);
                        if (rtnValue != SUCCESS)
                        {
                            return rtnValue;
                        }

                        //FET Temperature Warning
                        //FET Temperature Trip
                        if ((value == 10) ||            // FET_TEMP_WARN
                            (value == 11))              // FET_TEMP_TRIP
                        {
                            rtnValue = commclcbu.GetValStr("ExtFaults", (int)value, out faultDescription);
                        }
                        else
                        {
                            return -1;
                        }
                        break;
                }
                //FAULT_PWR_CHASSIS_TMP = 10
                case 10: {
                        rtnValue = commclcbu.GetValStr("FaultCode", (int)faultCode, out faultDescription);
                        break;
                }
                //FAULT_PWR_INTERNAL = 11
                case 11: {
                        rtnValue = commclcbu.GetValStr("FaultCode", (int)faultCode, out faultDescription);
                        break;
                }

                //FAULT_PWR_EXTERNAL= 12
                case 12: {
                        rtnValue = commclcbu.GetValStr("FaultCode", (int)faultCode, out faultDescription);
                        break;
                }

                //FAULT_MTR_TMP = 13
                case 13: {
                        rtnValue = commclcbu.GetValStr("FaultCode", (int)faultCode, out faultDescription);
                        break;
                }
                //FAULT_CMDINPUT = 14
                case 14: {
                        // This case reads SFDExtFaults instead of ExtFaults, and looks up the text
                        // in that same list.
                        rtnValue = commclcbu.GetVariableOnline("SFDExtFaults", out value);
                        if (rtnValue != SUCCESS)
                        {
                            return rtnValue;
                        }
                        //SCD Feedback  = 1
                        //B Amplitude Error = 3
                        if ((value == 1) || (value == 3))
                        {
                            rtnValue = commclcbu.GetValStr("SFDExtFaults", (int)value, out faultDescription);
                        }
                        else
                        {
                            return -1;
                        }
                        break;
                }
                //FAULT_WRONG_SETUP = 15
                case 15: {
                        // Accepts ExtFaults values 1, 2 or 3, for example 2 looks up entry 2 of
                        // the ExtFaults list.
                        rtnValue = commclcbu.GetVariableOnline("ExtFaults", out value);
                        if (rtnValue != SUCCESS)
                        {
                            return rtnValue;
                        }
                        //Invalid Drive Type  = 1
                        //Invalid Halls = 2
                        //Feedback Loss = 3
                        if ((value == 1) || (value == 2) || (value == 3))
                        {
                            rtnValue = commclcbu.GetValStr("ExtFaults", (int)value, out faultDescription);
                        }
                        else
                        {
                            return -1;
                        }
                        break;
                }
                //FAULT_HARD_LIMIT = 16
                case 16: {
                        // Accepts ExtFaults values 4 to 7, each looked up in the ExtFaults list.
                        rtnValue = commclcbu.GetVariableOnline("ExtFaults", out value);
                        if (rtnValue != SUCCESS)
                        {
                            return rtnValue;
                        }
                        //OTP overtemp = 4
                        //Hard Stop overcurrent =5
                        //HS Positive Limit = 6
                        //HS Negative LImit = 7
                        if ((value == 4) || (value == 5) || (value == 6) || (value == 7))
                        {
                            rtnValue = commclcbu.GetValStr("ExtFaults", (int)value, out faultDescription);
                        }
                        else
                        {
                            return -1;
                        }
                        break;
                    }
                //FAULT_ILMT_P = 17
                case 17: {
                        // The positive current-limit case accepts sub-codes 12 and 13, and the
                        // negative one below accepts 14 and 15.
                        rtnValue = commclcbu.GetVariableOnline("ExtFaults", out value);
                        if (rtnValue != SUCCESS)
                        {
                            return rtnValue;
                        }
                        //IlmtP Warning = 12
                        //IlmtP Trip = 13
                        if ((value == 12) || (value == 13))
                        {
                            rtnValue = commclcbu.GetValStr("ExtFaults", (int)value, out faultDescription);
                        }
                        else
                        {
                            return -1;
                        }
                        break;
                    }
                //FAULT_ILMT_N = 18
                case 18: {
                        rtnValue = commclcbu.GetVariableOnline("ExtFaults", out value);
                        if (rtnValue != SUCCESS)
                        {
                            return rtnValue;
                        }
                        if ((value == 14) || (value == 15))
                        {
                            rtnValue = commclcbu.GetValStr("ExtFaults", (int)value, out faultDescription);
                        }
                        else
                        {
                            return -1;
                        }
                        break;
                    }
                // FAULT_AUXFB = 19
	            case 19: {
                        rtnValue = commclcbu.GetVariableOnline("ExtFaults", out value);
                        if (rtnValue != SUCCESS)
                        {
                            return rtnValue;
                        }
                        // Only the auxiliary-feedback sub-code goes through the flag checks below.
                        // Any other ExtFaults value in this case returns the fixed text "SynqNet
                        // Fault" with SUCCESS.
                        if (value == (int)FaultCodeExtFaultEnum.AUX_FB_FAULT)
                        {      // AuxFBFault = 16
                            double temp;
                            // The flags are read one at a time in a fixed priority order, and the
                            // first one equal to 1 sets the text and returns. A later flag is read
                            // only if every earlier one was clear and read without error.
                            rtnValue = commclcbu.GetVariableOnline("AuxFBPTCFlt", out temp);
                            if (rtnValue != SUCCESS)
                            {
                                return rtnValue;
                            }
                            if (temp == 1)
                            {      //AuxFBPTCFlt = 1
                                faultDescription = "AuxFB PTC Trip";
                                return SUCCESS;
                            }
                            rtnValue = commclcbu.GetVariableOnline("AuxFBEnDatFlt", out temp);
                            if (rtnValue != SUCCESS)
                            {
                                return rtnValue;
                            }
                            if (temp == 1)
                            {     //AuxFBEnDatFlt = 1
                                faultDescription = "AuxFB EnDat Comm Error";
                                return SUCCESS;
                            }
                            rtnValue = commclcbu.GetVariableOnline("AuxFBSCDFlt", out temp);
                            if (rtnValue != SUCCESS)
                            {
                                return rtnValue;
                            }
                            if (temp == 1)
                            {     //AuxFBSCDFlt = 2
                                faultDescription = "AuxFB Sin-Cos Amplitude Fault";
                                return SUCCESS;
                            }
                            rtnValue = commclcbu.GetVariableOnline("AuxFBHallFlt", out temp);
                            if (rtnValue != SUCCESS)
                            {
                                return rtnValue;
                            }
                            if (temp == 1)
                            {     //AuxFBHallFlt = 3
                                faultDescription = "AuxFB Illegal Hall State";
                                return SUCCESS;
                            }
                            rtnValue = commclcbu.GetVariableOnline("AuxFBMitFlt", out temp);
                            if (rtnValue != SUCCESS)
                            {
                                return rtnValue;
                            }
                            // Reached when none of the earlier flags is set. The value is cast to
                            // a byte and formatted as two uppercase hex digits, so 26.0 shows as
                            // 0x1A.
                            byte faultValue = (Byte)temp;
                            faultDescription = "AuxFB Mitutoyo fault: 0x" + faultValue.ToString("X2");
                            return SUCCESS;
                        }
                        // Each return inside the flag checks exits early, so this line is reached
                        // only when ExtFaults is not the auxiliary-feedback value.
                        faultDescription = "SynqNet Fault";      // ExtFault = SynqNetFault = 17
                        return SUCCESS;
                    }
                default:
                        // Codes with no case return -1 and the description stays empty.
                        return -1;
            }
            // For the cases that break out of the switch, the result is the status of the final
            // text lookup call.
            return rtnValue;
        }

        // =====================================================================
        // fixed point
        private void txtFBDivisor_Enter(object sender, System.EventArgs e)
        {
            // While the box has focus its background becomes the system highlight-text color, and
            // value_org records the text as it was on entry.
            txtFBDivisor.BackColor = System.Drawing.SystemColors.HighlightText;
            value_org = txtFBDivisor.Text;
        }
        private void txtFBDivisor_Leave(object sender, System.EventArgs e)
        {
            // WinForms raises Leave before Validating, so this write runs before the empty-text
            // check in the Validating handler.
            WriteTabTxtbox(txtFBDivisor);
        }
        private void txtFBDivisor_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The box is taken from sender, so the same handler can be attached to several text
            // boxes.
            TextBox txt = (TextBox)sender;
            if (txt.Text.Length == 0)
            {
                // An empty box marks Tag false and cancels validation, which keeps the focus in
                // the box. Any non-empty text sets Tag true; what the text contains is checked
                // only by the key filter.
                txt.Tag = false;
                e.Cancel = true;
                return;
            }
            txt.Tag = true;
        }
        private void txtFBDivisor_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Keys rejected by isValidNumericChar are marked handled, so they never reach the
            // text.
            if (!this.isValidNumericChar(e.KeyChar, true, true))
            {
                e.Handled = true;
            }
        }
        private void txtFBDivisor_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if(e.KeyCode == Keys.Return)
            {
                // Pressing Return writes the value at once. When the write returns 1, focus is put
                // back into the box.
                if(WriteTabTxtbox(txtFBDivisor) == 1)
                {
                    txtFBDivisor.Focus();
                }
            }
        }

        // =====================================================================
        // BiQuad
        private void ToggleRawBQ(bool ro)
        {
            // Sets ReadOnly on all sixteen raw coefficient boxes (B1, B2, K1 and K2 for each of
            // the four biquads) to the same value.
            if(ro)
            {
                txtBQ0B1.ReadOnly = true;       // Toggle Raw BiQuad Parameters read-only or not
                txtBQ0B2.ReadOnly = true;
                txtBQ0K1.ReadOnly = true;
                txtBQ0K2.ReadOnly = true;

                txtBQ1B1.ReadOnly = true;
                txtBQ1B2.ReadOnly = true;
                txtBQ1K1.ReadOnly = true;
                txtBQ1K2.ReadOnly = true;

                txtBQ2B1.ReadOnly = true;
                txtBQ2B2.ReadOnly = true;
                txtBQ2K1.ReadOnly = true;
                txtBQ2K2.ReadOnly = true;

                txtBQ3B1.ReadOnly = true;
                txtBQ3B2.ReadOnly = true;
                txtBQ3K1.ReadOnly = true;
                txtBQ3K2.ReadOnly = true;
            }
            else
            {
                txtBQ0B1.ReadOnly = false;       // Toggle Raw BiQuad Parameters read-only or not
                txtBQ0B2.ReadOnly = false;
                txtBQ0K1.ReadOnly = false;
                txtBQ0K2.ReadOnly = false;

                txtBQ1B1.ReadOnly = false;
                txtBQ1B2.ReadOnly = false;
                txtBQ1K1.ReadOnly = false;
                txtBQ1K2.ReadOnly = false;

                txtBQ2B1.ReadOnly = false;
                txtBQ2B2.ReadOnly = false;
                txtBQ2K1.ReadOnly = false;
                txtBQ2K2.ReadOnly = false;

                txtBQ3B1.ReadOnly = false;
                txtBQ3B2.ReadOnly = false;
                txtBQ3K1.ReadOnly = false;
                txtBQ3K2.ReadOnly = false;
            }
        }

        /// <summary>
        /// Picking a different biquad recomputes the frequency/Q boxes from that biquad's raw
        /// values. BKtoFQ does nothing unless BQ_Update is set and band-pass mode is selected.
        /// </summary>
        private void DropDownBQSelect_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            BKtoFQ();           // Update FQ box if in Band-Pass mode
        }

        /// <summary>
        /// The switch casts the selected index straight to BandPassEnum, so the order of the
        /// dropdown items must match the enum values. Every case but the raw one makes the raw B
        /// and K boxes read-only.
        /// </summary>
        private void DropDownBQType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            ComboBox ddl = (ComboBox)sender;

            switch (ddl.SelectedIndex)
            {
                // Band-pass is the only option that keeps the current parameter text. It
                // recomputes the values from the raw boxes of the selected biquad, and the type
                // check inside BKtoFQ passes because this index is the band-pass one.
                case (int)BandPassEnum.BandPassOption:
                    txtBQParam1.ReadOnly = false;
                    txtBQParam2.ReadOnly = false;
                    txtBQParam3.ReadOnly = false;
                    txtBQParam4.ReadOnly = false;

                    lblBQParam1.Text = "fz (Hz)";   // TEXTBOX3 center frequency (number in Hz)
                    lblBQParam2.Text = "Qz";        // TEXTBOX4 rolloff at low freq (0 no rolloff, lim->inf infinite rolloff)
                    lblBQParam3.Text = "fp (Hz)";
                    lblBQParam4.Text = "Qp";        // TEXTBOX6 rolloff at high freq (0 no rolloff, lim->inf infinite rolloff)

                    BKtoFQ();
                    ToggleRawBQ(true);
                    break;

                // Notch, lead-lag and general-function reset their editable parameters to "0" and
                // mark unused ones "N/A". They do not recompute from the raw values.
                case (int)BandPassEnum.NotchOption:
                    txtBQParam1.ReadOnly = false;
                    txtBQParam2.ReadOnly = true;
                    txtBQParam3.ReadOnly = true;
                    txtBQParam4.ReadOnly = true;

                    lblBQParam1.Text = "Corner Freq (Hz)";
                    lblBQParam2.Text = "";          // TEXTBOX4 N/A
                    lblBQParam3.Text = "";          // TEXTBOX5 N/A
                    lblBQParam4.Text = "";          // TEXTBOX6 N/A

                    txtBQParam1.Text = "0";         // TEXTBOX3 center frequency (number in Hz)
                    txtBQParam2.Text = "N/A";
                    txtBQParam3.Text = "N/A";
                    txtBQParam4.Text = "N/A";

                    ToggleRawBQ(true);
                    break;

                case (int)BandPassEnum.LeadLagOption: 
                    txtBQParam1.ReadOnly = false;
                    txtBQParam2.ReadOnly = false;
                    txtBQParam3.ReadOnly = false;
                    txtBQParam4.ReadOnly = true;

                    lblBQParam1.Text = "Center Freq (Hz)";
                    lblBQParam2.Text = "Low Freq Gain (dB)";
                    lblBQParam3.Text = "High Freq Gain (dB)";
                    lblBQParam4.Text = "";          // TEXTBOX6 N/A

                    txtBQParam1.Text = "0";         // TEXTBOX3 center frequency (number in Hz)
                    txtBQParam2.Text = "0";         // TEXTBOX4 Frequency gain below fz (dB)
                    txtBQParam3.Text = "0";         // TEXTBOX5 Frequency gain above fp (dB)
                    txtBQParam4.Text = "N/A";       // TEXTBOX6 N/A

                    ToggleRawBQ(true);

                    break;

                case (int)BandPassEnum.GeneralFunctionOption:
                    txtBQParam1.ReadOnly = false;
                    txtBQParam2.ReadOnly = false;
                    txtBQParam3.ReadOnly = false;
                    txtBQParam4.ReadOnly = true;

                    lblBQParam1.Text = "Center Freq (Hz)";
                    lblBQParam2.Text = "Bandwidth (Hz)";
                    lblBQParam3.Text = "Gain (dB)";
                    lblBQParam4.Text = "";          // TEXTBOX6 N/A

                    txtBQParam1.Text = "0";         // TEXTBOX3 center frequency (number in Hz)
                    txtBQParam2.Text = "0";         // TEXTBOX4 Width of output at ~214 of required input gain
                    txtBQParam3.Text = "0";         // TEXTBOX5 Attenutation/gain at big difference between CENT and BW
                    txtBQParam4.Text = "N/A";       // TEXTBOX6 N/A

                    ToggleRawBQ(true);

                    break;
                // Raw mode locks all four parameter boxes and shows "N/A", and it is the only
                // option that unlocks the raw B and K boxes.
                case (int)BandPassEnum.RawOption:
                    txtBQParam1.ReadOnly = true;
                    txtBQParam2.ReadOnly = true;
                    txtBQParam3.ReadOnly = true;
                    txtBQParam4.ReadOnly = true;

                    lblBQParam1.Text = "";          
                    lblBQParam2.Text = "";          
                    lblBQParam3.Text = "";          
                    lblBQParam4.Text = "";          

                    txtBQParam1.Text = "N/A";       
                    txtBQParam2.Text = "N/A";       
                    txtBQParam3.Text = "N/A";       
                    txtBQParam4.Text = "N/A";       

                    // If the index matches no case, labels, text and read-only states stay as they
                    // were.
                    ToggleRawBQ(false);
                    
                    break;


            }
        }

        /// <summary>
        /// Converts the selected biquad's fixed-point raw values back to frequency/Q text. It runs
        /// only when BQ_Update is true and the filter type is band-pass.
        /// </summary>
        private void BKtoFQ()
        {
            if (BQ_Update == true)				//Don't update FQ box while updating from .qdr file
            {
	            if (DropDownBQType.SelectedIndex == (int)BandPassEnum.BandPassOption)	// If Band-Pass box is selected
	            {
	                double b1, b2, k1, k2;
	                // K values are scaled by 2^16 = 65536, so a K1 text of "32768" becomes 0.5. B
	                // values use the per-biquad MAX_RES constants instead.
	                double maxvar = Math.Pow(2, 16);     // All K's have same resolution
	
	                switch (DropDownBQSelect.SelectedIndex)
	                {
	                    case (int)BiQuadsIndexEnum.BiQuad0Index:
	                        // Convert the fixed point values to decimal
	                        try
	                        {
	                            // All four parses happen before any calculation, so one bad box
	                            // stops the update for the whole biquad. double.Parse follows the
	                            // current culture's number format.
	                            k1 = double.Parse(txtBQ0K1.Text) / maxvar;
	                            k2 = double.Parse(txtBQ0K2.Text) / maxvar;
	                            b1 = double.Parse(txtBQ0B1.Text) / BQ0B1_MAX_RES;           // Max B1 value
	                            b2 = double.Parse(txtBQ0B2.Text) / BQ0B2_MAX_RES;           // Max B2 value
	                        }
	                        catch
	                        {
	                            // On a parse error, a message is shown and the parameter boxes
	                            // keep their previous text.
	                            MessageBox.Show("Invalid B's and/or K's");
	                            return;
	                        }
	                        // Each biquad case differs only in which four boxes and which MAX_RES
	                        // constants it reads.
	                        BKtoFQ_Calculation(b1, b2, k1, k2);
	                        break;
	
	                    case (int)BiQuadsIndexEnum.BiQuad1Index:
	                        // Convert the fixed point values to decimal
	                        try
	                        {
	                            k1 = double.Parse(txtBQ1K1.Text) / maxvar;
	                            k2 = double.Parse(txtBQ1K2.Text) / maxvar;
	                            b1 = double.Parse(txtBQ1B1.Text) / BQ1B1_MAX_RES;           // Max B1 value
	                            b2 = double.Parse(txtBQ1B2.Text) / BQ1B2_MAX_RES;           // Max B2 value
	                        }
	                        catch
	                        {
	                            MessageBox.Show("Invalid B's and/or K's");
	                            return;
	                        }
	                        BKtoFQ_Calculation(b1, b2, k1, k2);
	                        break;
	
	                    case (int)BiQuadsIndexEnum.BiQuad2Index:
	                        try
	                        {
	                            k1 = double.Parse(txtBQ2K1.Text) / maxvar;
	                            k2 = double.Parse(txtBQ2K2.Text) / maxvar;
	                            b1 = double.Parse(txtBQ2B1.Text) / BQ2B1_MAX_RES;           // Max B1 value
	                            b2 = double.Parse(txtBQ2B2.Text) / BQ2B2_MAX_RES;           // Max B2 value
	                        }
	                        catch
	                        {
	                            MessageBox.Show("Invalid B's and/or K's");
	                            return;
	                        }
	                        BKtoFQ_Calculation(b1, b2, k1, k2);
	                        break;
	
	                    case (int)BiQuadsIndexEnum.BiQuad3Index:
	                        try
	                        {
	                            k1 = double.Parse(txtBQ3K1.Text) / maxvar;
	                            k2 = double.Parse(txtBQ3K2.Text) / maxvar;
	                            b1 = double.Parse(txtBQ3B1.Text) / BQ3B1_MAX_RES;           // Max B1 value
	                            b2 = double.Parse(txtBQ3B2.Text) / BQ3B2_MAX_RES;           // Max B2 value
	                        }
	                        catch
	                        {
	                            MessageBox.Show("Invalid B's and/or K's");
	                            return;
	                        }
	                        BKtoFQ_Calculation(b1, b2, k1, k2);
	                        break;
	                }
	            }
            }
        }

        /// <summary>
        /// Inverts WQtoBK's general-case formulas exactly. With x = wp·ts, the code uses k1/(1−k1)
        /// = x² + x/qp and k2/(1−k2) = x·qp. From these, wp = sqrt(k1·k2/((1−k1)·ts²)) and qp =
        /// k2/(ts·(1−k2)·wp). It also uses b2 = k1·k2/(wz·ts)² and b1 = k2/(wz·ts·qz). Each result
        /// is rounded to 3 decimals and written as text in the order qz, fz, fp, qp.
        /// </summary>
        private void BKtoFQ_Calculation(double b1, double b2, double k1, double k2)
        {
            double wz, ts;
        
            // ts = 320 / 100,000,000 = 3.2e-6 s, about 312.5 kHz. This must match the ts the
            // caller passes to WQtoBK for the values to round-trip.
            ts = 320 * (1/100000000.0);     // Sample period, assuming 320 and 100MHz processor

            // Calculate wz
            if (b2 == 0)
            {
                wz = 0;
            }
            else
            {
                // A zero b2 is treated as no zero frequency, so fz shows 0. Otherwise wz comes
                // from b2. For example, a wz of 6283.19 rad/s is shown as fz 1000 Hz.
                wz = Math.Sqrt((k1 * k2) / (b2 * (ts * ts)));
            }

            // Calculate qz
            if (b1 == 0)
            {
                txtBQParam2.Text = "0";
            }
            else
            {
                // qz uses the wz just computed, so wz must be set before this line.
                txtBQParam2.Text = Math.Round(k2 / (b1 * wz * ts), 3).ToString();
            }

            // Calculate fz
            txtBQParam1.Text = Math.Round(wz / (2 * Math.PI), 3).ToString();

            // Calculate wp
            double wp = Math.Sqrt((k1 * k2) / ((1 - k1) * (ts * ts)));

            // Calculate fp
            txtBQParam3.Text = Math.Round(wp / (2 * Math.PI), 3).ToString();

            // Calculate qp
            txtBQParam4.Text = Math.Round(k2 / (ts * (1 - k2) * wp), 3).ToString();

        }

        /// <summary>
        /// The text box is taken from sender, so one handler can serve all the parameter boxes.
        /// </summary>
        private void txtBQParams_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            TextBox txt = (TextBox)sender;

            if(e.KeyCode == Keys.Return)
            {
                   // Return acts like Tab: SelectNextControl moves forward through tab stops,
                   // including nested controls, and wraps around.
                   this.SelectNextControl(this.ActiveControl,true,true,true,true); // go to next control
            }
        }

        /// <summary>
        /// Converts angular frequencies (rad/s) and Q values into fixed-point B1, B2, K1 and K2,
        /// then writes them to the selected biquad. The branches are tested in order, so the first
        /// special case that matches wins.
        /// </summary>
        private void WQtoBK(double wz, double qz, double wp, double qp, double ts)
        {
            double b1, b2, k1, k2;
            // B1 is scaled by 128 and B2 by 1024. BKtoFQ divides by the BQxB1/BQxB2 MAX_RES
            // constants, so the two sets of scale factors must agree for a round trip.
            double b1_max = 128;        // Make same as BQsxB1_MAX_RES
            double b2_max = 1024;       // Make same as BQsxB2_MAX_RES
            // K values are scaled by 2^16. For example, K = 1 becomes 65536.
            const int kmax = 16;        // Make K match resolution in STAT

            // Treat the division by zero cases
            if (wp == 0 && wz == 0)
            {
                // Digital pass
                k1 = 1;
                // Reached when both wp and wz are zero. K1 and K2 are set to 65536 and both B
                // values to 0, giving a straight pass.
                k2 = 1;
                b1 = 0;
                b2 = 0;
                //Convert to fixed point;
                k1 = k1 * Math.Pow(2,kmax);
                k2 = k2 * Math.Pow(2,kmax);
                b1 = b1 * b1_max;
                b2 = b2 * b2_max;
            }
            else if (qp == 0  && wp != 0)
            {
                // fp >> the sampling frequency
                qp = 1;
                // qp == 0 is tested before the qz and wz cases. It forces qp to 1 only inside this
                // method, sets k1 to 65536 and both B values to 0, and ignores wz and qz.
                k1 = 1;
                // With wp = 2π·1000 and ts = 3.2e-6, x = wp·ts ≈ 0.020106, and with qp = 1, k2 =
                // x/(1+x) ≈ 0.019710, about 1292 after scaling.
                k2 = (wp * ts * qp) / (1 + (wp * ts * qp));
                b1 = 0;
                b2 = 0;
                //Convert to fixed point;
                k1 = k1 * Math.Pow(2,kmax);
                k2 = k2 * Math.Pow(2,kmax);
                b1 = b1 * b1_max;
                b2 = b2 * b2_max;

            }
            else if (qz == 0 && wz != 0)
            {
                // fz >> the sampling frequency
                k1 = 1 - ((1) / ((wp * ts * wp * ts) + (wp * ts / qp) + 1));
                // When qz is zero but wz is not, B1 drops the qz factor and B2 is forced to 0. K1
                // and K2 use the same formulas as the general case.
                k2 = (wp * ts * qp) / (1 + (wp * ts * qp));
                // qz is not used here, so there is no division by zero.
                b1 = k2 / (wz * ts);
                b2 = 0;
                //Convert to fixed point;
                k1 = k1 * Math.Pow(2,kmax);
                k2 = k2 * Math.Pow(2,kmax);
                b1 = b1 * b1_max;
                b2 = b2 * b2_max;

            }
            else if (wz == 0)
            {
                // Digital low pass
                k1 = 1 - ((1) / ((wp * ts * wp * ts) + (wp * ts / qp) + 1));
                // With wz zero, both B values are 0. Only the pole terms remain, which gives a
                // low-pass.
                k2 = (wp * ts * qp) / (1 + (wp * ts * qp));
                b1 = 0;
                b2 = 0;
                //Convert to fixed point;
                k1 = k1 * Math.Pow(2,kmax);
                k2 = k2 * Math.Pow(2,kmax);
                b1 = b1 * b1_max;
                b2 = b2 * b2_max;

            }
            else
            {

                // Normal operation implying that wp != wz != 0

                k1 = 1 - ((1) / ((wp * ts * wp * ts) + (wp * ts / qp) + 1));
                // For the example wp = 2π·1000, ts = 3.2e-6 and qp = 1: x² + x/qp + 1 ≈ 1.020511,
                // so k1 ≈ 0.020098, which scales to about 1317.
                k2 = (wp * ts * qp) / (1 + (wp * ts * qp));
                // Requires qz, wz and qp to be non-zero; the earlier branches catch those zero
                // cases first.
                b1 = k2 / (wz * ts * qz);
                // Written out, this equals k1·k2/(wz·ts)² using the unscaled k1 and k2. It is
                // computed before the fixed-point scaling, and BKtoFQ_Calculation solves it for
                // wz.
                b2 = ((1 - (1 / ((wp * ts * wp * ts) + (wp * ts / qp) + 1))) *
                    (wp * ts * qp / (1 + (wp * ts * qp)))) / ((wz * ts) * (wz * ts));
                // b2 = k1 * k2 /(wz * ts) IS NOT THE CORRECT EQUATION!!!
                // LEAVE THE ABOVE CALCULATIONS ALONE!

                // Convert to fixed point;
                k1 = k1 * Math.Pow(2,kmax);
                k2 = k2 * Math.Pow(2,kmax);
                b1 = b1 * b1_max;
                b2 = b2 * b2_max;

            }

            // Update the Band-Pass Raw Parameters
            switch (DropDownBQSelect.SelectedIndex)
            {
                // Each value is rounded to an integer and written to the box, then pushed straight
                // to the drive in the order B1, B2, K1, K2. An index outside the four cases
                // computes the values but writes nothing.
                case (int)BiQuadsIndexEnum.BiQuad0Index:
                    // Math.Round defaults to banker's rounding, so 2.5 becomes 2 and 3.5 becomes
                    // 4.
                    txtBQ0B1.Text = Math.Round(b1).ToString();
                    WriteTabTxtbox(txtBQ0B1);

                    txtBQ0B2.Text = Math.Round(b2).ToString();
                    WriteTabTxtbox(txtBQ0B2);

                    txtBQ0K1.Text = Math.Round(k1).ToString();
                    WriteTabTxtbox(txtBQ0K1);

                    txtBQ0K2.Text = Math.Round(k2).ToString();
                    WriteTabTxtbox(txtBQ0K2);

                    break;

                // The same write sequence for biquad 1; biquads 2 and 3 below differ only in their
                // target boxes.
                case (int)BiQuadsIndexEnum.BiQuad1Index:
                    txtBQ1B1.Text = Math.Round(b1).ToString();
                    WriteTabTxtbox(txtBQ1B1);

                    txtBQ1B2.Text = Math.Round(b2).ToString();
                    WriteTabTxtbox(txtBQ1B2);

                    txtBQ1K1.Text = Math.Round(k1).ToString();
                    WriteTabTxtbox(txtBQ1K1);

                    txtBQ1K2.Text = Math.Round(k2).ToString();
                    WriteTabTxtbox(txtBQ1K2);

                    break;

                case (int)BiQuadsIndexEnum.BiQuad2Index:
                    txtBQ2B1.Text = Math.Round(b1).ToString();
                    WriteTabTxtbox(txtBQ2B1);

                    txtBQ2B2.Text = Math.Round(b2).ToString();
                    WriteTabTxtbox(txtBQ2B2);

                    txtBQ2K1.Text = Math.Round(k1).ToString();
                    WriteTabTxtbox(txtBQ2K1);

                    txtBQ2K2.Text = Math.Round(k2).ToString();
                    WriteTabTxtbox(txtBQ2K2);

                    break;

                case (int)BiQuadsIndexEnum.BiQuad3Index:
                    txtBQ3B1.Text = Math.Round(b1).ToString();
                    WriteTabTxtbox(txtBQ3B1);

                    txtBQ3B2.Text = Math.Round(b2).ToString();
                    WriteTabTxtbox(txtBQ3B2);

                    txtBQ3K1.Text = Math.Round(k1).ToString();
                    WriteTabTxtbox(txtBQ3K1);

                    txtBQ3K2.Text = Math.Round(k2).ToString();
                    WriteTabTxtbox(txtBQ3K2);

                    break;
            }

        }
	}
}
