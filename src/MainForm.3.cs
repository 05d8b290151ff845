/*
 * Drives a motion-drive diagnostic form through the commclcbu object: it reads and decodes the
 * fault history, fills and refreshes ten user-chosen variable watch rows, shows digital input and
 * output states, saves user settings to non-volatile memory and loads the Configure tab combo
 * boxes. The ten watch rows share one pattern: ShowSelectVars fills each cmbVarN with allowed
 * names and restores the last selection from the registry, pnlStatus_Leave writes the selections
 * back, and ReadValue fills lblVarN and sets the View/Change caption of btnVarN. The fault list
 * and its detail list share the listFaults array, whose indexes line up with the rows of
 * listFaultHistory. The inhouse flag widens which variables are offered, and node 0 selects the
 * online drive, while higher nodes use logicalVersion[node - 1].
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Microsoft.Win32;

namespace EltaBex
{
    public partial class MainForm : Form
    {
        #region Methods

        /// <summary>
        /// Reads all 64 fault history rows from the drive, newest first, and shows one summary line
        /// per fault that passes the filter. It then selects the first row, which shows that row's
        /// detail.
        /// </summary>
        private void CollectAndDisplayFaultHistory()
        {
            // Both timers stay off for the 320 single-byte reads (64 rows of 5 bytes), so their
            // ticks cannot run while DoEvents pumps messages. They are switched back on at the
            // end.
            tmStatus.Enabled = tmScanPort.Enabled = false;
            listFaultHistory.Items.Clear();
            listFaultDetails.Items.Clear();
            // listFaults is rebuilt in step with faultHistories, so index i in the list box, in
            // listFaults and in faultHistories refers to the same fault row.
            listFaults = new ArrayList();
            pnlWait.Visible = true;
            if (inhouse) checkBoxShowPowerUpFaults.Visible = true;
            bool showPowerUp = checkBoxShowPowerUpFaults.Checked;
            // Lets the wait panel and the checkbox paint before the blocking reads start.
            Application.DoEvents();
            double faultPntr;
            int res = commclcbu.GetVariableOnline("FAULTHISPNTR", out faultPntr);
            // If the pointer cannot be read, the scan starts from 0 and so reads row 63 first.
            if (res != SUCCESS) faultPntr = 0;
            var faultHistories = new ArrayList();
            for (int iterator = 1; iterator <= 64; iterator++)
            {
                byte[] fault = new byte[5];
                // Walks backwards from the pointer around the 64-row ring. With faultPntr 5,
                // iterator 1 gives row 4, iterator 5 gives row 0 and iterator 6 wraps to row 63.
                int rowqueried = ((int)faultPntr - iterator + 64) % 64;
                for (int rowIterator = 0; rowIterator < fault.Length; rowIterator++)
                {
                    res = commclcbu.GetFaultHistory(rowqueried, rowIterator, out fault[rowIterator]);
                }
                // When bit 0x08 of the fifth byte is clear, the row is shown only if the checkbox
                // is ticked. Rows with the bit set always pass this test.
                if ((fault[4] & 0x08) < 1 && !showPowerUp) continue;
                string faultDetail = FaultHistoryDetails(fault);
                // A row with no decoded bits gives an empty string and is left out of both lists.
                if (faultDetail.Length == 0) continue;
                // The summary line keeps only the first decoded fault. The full ';'-separated text
                // is rebuilt from the stored bytes when the row is selected.
                int truncatePoint = faultDetail.IndexOf(';');
                if (truncatePoint >= 0)
                    faultDetail = faultDetail.Substring(0, truncatePoint);
                listFaults.Add(fault);
                faultHistories.Add(faultDetail);
            }
            // The placeholder row has no entry in listFaults, so selecting it fails the bounds
            // check in the selection handler and leaves the details empty.
            if (faultHistories.Count == 0) listFaultHistory.Items.Add("-- No faults to report --");
            else for (int iterator = 0; iterator < faultHistories.Count; iterator++)
                {
                    // Numbers run downward, so the newest fault gets the highest number. With
                    // three faults the rows read 03, 02, 01.
                    string hist = (faultHistories.Count - iterator).ToString("D2");
                    listFaultHistory.Items.Add(hist + " - " + (string)faultHistories[iterator]);
                }
            // The list always has at least one item at this point, so index 0 is valid. Selecting
            // it raises SelectedIndexChanged, which fills listFaultDetails.
            listFaultHistory.SetSelected(0, true);
            pnlWait.Visible = false;
            tmStatus.Enabled = tmScanPort.Enabled = true;
        }

        /// <summary>
        /// Shows every fault decoded from the selected row's stored bytes, one per line in
        /// listFaultDetails.
        /// </summary>
        private void listFaultHistory_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = listFaultHistory.SelectedIndex;
            // Guards against no selection and against the placeholder row, which has no bytes in
            // listFaults.
            if (index < 0 || index >= listFaults.Count) return;
            string faultHistoryDetail = FaultHistoryDetails((byte[])listFaults[index]);
            listFaultDetails.Items.Clear();
            // Splits on ';' one piece at a time. "A;B;C" adds A and B inside the loop, and the
            // last piece, C, is added after the loop ends.
            for (; ; )
            {
                int truncatePoint = faultHistoryDetail.IndexOf(';');
                if (truncatePoint < 0)
                    break;
                listFaultDetails.Items.Add(faultHistoryDetail.Substring(0, truncatePoint));
                faultHistoryDetail = faultHistoryDetail.Substring(truncatePoint + 1);
            }
            listFaultDetails.Items.Add(faultHistoryDetail);
        }

        /// <summary>
        /// Turns a five-byte fault record into ';'-joined fault names, checking the bytes in order
        /// from the lowest bit to the highest. Each set bit appends ";name", and the leading ';' is
        /// then removed. For example, fault[0] = 0x21 gives "Motor Over temp;Bus Over Voltage". In
        /// the fifth byte only bits 0x01 to 0x04 are decoded; bit 0x08 is the filter bit tested by
        /// CollectAndDisplayFaultHistory. A record with no decoded bits returns an empty string.
        /// </summary>
        private string FaultHistoryDetails(byte[] fault)
        {
            string faultDetails = "";
            if ((fault[0] & 0x01) > 0) faultDetails += ";Motor Over temp";
            if ((fault[0] & 0x02) > 0) faultDetails += ";Drive Over/Under Temp";
            if ((fault[0] & 0x04) > 0) faultDetails += ";Drive I*t Too High";
            if ((fault[0] & 0x08) > 0) faultDetails += ";Motor I*I*t Too High";
            if ((fault[0] & 0x10) > 0) faultDetails += ";Optional Battery Low";
            if ((fault[0] & 0x20) > 0) faultDetails += ";Bus Over Voltage";
            if ((fault[0] & 0x40) > 0) faultDetails += ";Bus Under Voltage";
            if ((fault[0] & 0x80) > 0)
            {
                // The text for this bit depends on the board type of node 0.
                if (isSpartan6_PWB(0))
                    faultDetails += ";Motor or Regen Short or HW OT";
                else
                    faultDetails += ";Motor 1-1 or 1-n Short";
            }
            if ((fault[1] & 0x01) > 0) faultDetails += ";Output Over Current";
            if ((fault[1] & 0x02) > 0) faultDetails += ";Hall Fault";
            if ((fault[1] & 0x04) > 0) faultDetails += ";SFD Configuration Error";
            if ((fault[1] & 0x08) > 0) faultDetails += ";SFD Short";
            if ((fault[1] & 0x10) > 0) faultDetails += ";SFD Motor Data Error";
            if ((fault[1] & 0x20) > 0) faultDetails += ";SFD Sensor Failure";
            if ((fault[1] & 0x40) > 0) faultDetails += ";SFD UART Error";
            if ((fault[1] & 0x80) > 0) faultDetails += ";SFD Communications Error";
            if ((fault[2] & 0x01) > 0) faultDetails += ";Option Card Watch Dog Timeout";
            if ((fault[2] & 0x02) > 0) faultDetails += ";PsErr Too Large";
            if ((fault[2] & 0x04) > 0) faultDetails += ";OC Fault";
            if ((fault[2] & 0x08) > 0) faultDetails += ";SFD UART parity error";
            if ((fault[2] & 0x10) > 0) faultDetails += ";SFD UART overrun error";
            if ((fault[2] & 0x20) > 0) faultDetails += ";SFD UART framing error";
            if ((fault[2] & 0x40) > 0) faultDetails += ";SFD Frame timeout";
            if ((fault[2] & 0x80) > 0) faultDetails += ";SFD transfer incomplete";
            if ((fault[3] & 0x01) > 0) faultDetails += ";SFD CRC errors";
            if ((fault[3] & 0x02) > 0) faultDetails += ";SFD Motor Data timeout";
            if ((fault[3] & 0x04) > 0) faultDetails += ";Drive over temperature";
            if ((fault[3] & 0x08) > 0) faultDetails += ";Drive under temperature";
            if ((fault[3] & 0x10) > 0) faultDetails += ";Drive short circuit";
            if ((fault[3] & 0x20) > 0) faultDetails += ";Drive output over current";
            if ((fault[3] & 0x40) > 0) faultDetails += ";Option card read timeout";
            if ((fault[3] & 0x80) > 0) faultDetails += ";Option card watchdog time out";
            if ((fault[4] & 0x01) > 0) faultDetails += ";Step size overflow";
            if ((fault[4] & 0x02) > 0) faultDetails += ";PosErr overflow";
            if ((fault[4] & 0x04) > 0) faultDetails += ";AuxFB Fault";
            // Removes the separator added before the first name. If no bit was set, the string
            // stays empty.
            if (faultDetails.Length > 0)
                faultDetails = faultDetails.Substring(1);
            return faultDetails;
        }

        /// <summary>
        /// Rebuilds the name lists of all ten watch combos from the drive's variable table. It then
        /// restores each combo's last selection from HKCU\SOFTWARE\TaldarelMotion\CLCBU.
        /// </summary>
        private void ShowSelectVars()
        {
            cmbVar1.Items.Clear();
            cmbVar2.Items.Clear();
            cmbVar3.Items.Clear();
            cmbVar4.Items.Clear();
            cmbVar5.Items.Clear();
            cmbVar6.Items.Clear();
            cmbVar7.Items.Clear();
            cmbVar8.Items.Clear();
            cmbVar9.Items.Clear();
            cmbVar10.Items.Clear();
            int varNum = commclcbu.GetVarNum();
            double logicVer;
            string VerLW = "";
            // VerLW is read only for logic versions above 2. Older drives pass an empty version
            // string to the support check below.
            commclcbu.GetVariableOnline("LogicVer", out logicVer);
            if (logicVer > 2)
                commclcbu.GetStringOnline("VerLW", out VerLW);
            int possibleAdd = 1;
            string varName;
            // Variable indexes are 1-based and run up to and including varNum.
            for (int i = 1; i < varNum + 1; i++)
            {
                commclcbu.GetVarName(i, out varName);
                // Outside in-house mode, a name is offered only if it is a user variable, is
                // supported by this firmware version and logic version, and does not report -1
                // from GetParamEnabled on node 0.
                if (!inhouse)
                {
                    commclcbu.VarForUser(varName, out possibleAdd);
                    if (possibleAdd == 0)
                        continue;
                    commclcbu.ParamSupportedByVersion(varName, VerLW, (int)logicVer, 0, out possibleAdd);
                    if (possibleAdd == 1)
                    {
                        int PNum = 0;
                        commclcbu.GetParamEnabled(varName, 0, out PNum);
                        if (PNum == -1)
                            possibleAdd = 0;
                    }
                }
                else
                {
                    // In-house mode offers every name that resolves to a standard name, and it
                    // adds the resolved spelling.
                    int res = commclcbu.GetStdVarName(varName, out varName);
                    possibleAdd = res == SUCCESS ? 1 : 0;
                }
                if (possibleAdd != 0)
                {
                    // All ten combos receive the same list, so any row can watch any allowed
                    // variable.
                    cmbVar1.Items.Add(varName);
                    cmbVar2.Items.Add(varName);
                    cmbVar3.Items.Add(varName);
                    cmbVar4.Items.Add(varName);
                    cmbVar5.Items.Add(varName);
                    cmbVar6.Items.Add(varName);
                    cmbVar7.Items.Add(varName);
                    cmbVar8.Items.Add(varName);
                    cmbVar9.Items.Add(varName);
                    cmbVar10.Items.Add(varName);
                }
            }
            string var1Online = "Var1";
            string var2Online = "Var2";
            string var3Online = "Var3";
            string var4Online = "Var4";
            string var5Online = "Var5";
            string var6Online = "Var6";
            string var7Online = "Var7";
            string var8Online = "Var8";
            string var9Online = "Var9";
            string var10Online = "Var10";
            RegistryKey sk1, sk2;
            RegistryKey sk3;
            // Opening SOFTWARE for writing can throw, for example when access is denied. In that
            // case the combos keep their cleared state and no selection is restored.
            try
            {
                sk3 = Registry.CurrentUser.OpenSubKey("SOFTWARE", true);
            }
            catch (Exception)
            {
                return;
            }
            sk2 = sk3.OpenSubKey("TaldarelMotion");
            if (sk2 != null)
            {
                sk1 = sk2.OpenSubKey("CLCBU");
                if (sk1 != null)
                {
                    // A missing value comes back as null and clears that combo's text. A value of
                    // another registry type makes the string cast throw. That skips the remaining
                    // rows and leaves regValsLoaded unset, because it is set only after all ten
                    // rows are applied.
                    try
                    {
                        var1Online = (string)sk1.GetValue("Var1Online");
                        var2Online = (string)sk1.GetValue("Var2Online");
                        var3Online = (string)sk1.GetValue("Var3Online");
                        var4Online = (string)sk1.GetValue("Var4Online");
                        var5Online = (string)sk1.GetValue("Var5Online");
                        var6Online = (string)sk1.GetValue("Var6Online");
                        var7Online = (string)sk1.GetValue("Var7Online");
                        var8Online = (string)sk1.GetValue("Var8Online");
                        var9Online = (string)sk1.GetValue("Var9Online");
                        var10Online = (string)sk1.GetValue("Var10Online");
                        ShowcmbVar(var1Online, cmbVar1);
                        ShowcmbVar(var2Online, cmbVar2);
                        ShowcmbVar(var3Online, cmbVar3);
                        ShowcmbVar(var4Online, cmbVar4);
                        ShowcmbVar(var5Online, cmbVar5);
                        ShowcmbVar(var6Online, cmbVar6);
                        ShowcmbVar(var7Online, cmbVar7);
                        ShowcmbVar(var8Online, cmbVar8);
                        ShowcmbVar(var9Online, cmbVar9);
                        ShowcmbVar(var10Online, cmbVar10);
                        regValsLoaded = true;
                    }
                    catch
                    {
                    }
                    // Keys are closed from the innermost outward, and only those that were opened.
                    sk1.Close();
                }
                sk2.Close();
            }
            sk3.Close();
        }

        /// <summary>
        /// Sets one combo's text from a saved name, or clears it if the name is missing, not
        /// available to this user, or not resolvable. Text is set directly, so it need not match a
        /// list item.
        /// </summary>
        private void ShowcmbVar(string vname, ComboBox cmbvar)
        {
            if (vname == null)
            {
                cmbvar.Text = "";
                return;
            }
            int res;
            int possibleAdd;
            // Outside in-house mode, a failed call and a non-1 answer are treated alike and clear
            // the combo.
            if (!inhouse)
            {
                res = commclcbu.VarForUser(vname, out possibleAdd);
                if (res != SUCCESS || possibleAdd != 1)
                {
                    cmbvar.Text = "";
                    return;
                }
            }
            string varName;
            // Replaces the stored name with its standard spelling, so a name saved in other letter
            // case still matches.
            res = commclcbu.GetStdVarName(vname, out varName);
            if (res != SUCCESS)
            {
                cmbvar.Text = "";
                return;
            }
            cmbvar.Text = varName;
        }

        /// <summary>
        /// Re-reads the live value for each of the ten rows, in row order. Each call hits the drive
        /// separately.
        /// </summary>
        private void RefreshVarList()
        {
            ReadValue(lblVar1, cmbVar1, btnVar1);
            ReadValue(lblVar2, cmbVar2, btnVar2);
            ReadValue(lblVar3, cmbVar3, btnVar3);
            ReadValue(lblVar4, cmbVar4, btnVar4);
            ReadValue(lblVar5, cmbVar5, btnVar5);
            ReadValue(lblVar6, cmbVar6, btnVar6);
            ReadValue(lblVar7, cmbVar7, btnVar7);
            ReadValue(lblVar8, cmbVar8, btnVar8);
            ReadValue(lblVar9, cmbVar9, btnVar9);
            ReadValue(lblVar10, cmbVar10, btnVar10);
        }

        /// <summary>
        /// Acts only for SelSFDParam. For each of nine FPGA addresses, in this fixed order, it
        /// reads the current value, writes the same value back and reads the address once more. Any
        /// other name does nothing.
        /// </summary>
        public void UpdateSFDParams_Status(string Vname)
        {
            if (Vname == "SelSFDParam")
            {
                int tempVal, state;
                commclcbu.ReadUnitFPGA(3, out state);
                tempVal = state;
                commclcbu.WriteUnitFPGA(3, tempVal);
                int err;
                commclcbu.ReadUnitFPGA(3, out err);
                commclcbu.ReadUnitFPGA(16, out state);
                tempVal = state;
                commclcbu.WriteUnitFPGA(16, tempVal);
                commclcbu.ReadUnitFPGA(16, out err);
                commclcbu.ReadUnitFPGA(2, out state);
                tempVal = state;
                commclcbu.WriteUnitFPGA(2, tempVal);
                commclcbu.ReadUnitFPGA(2, out err);
                commclcbu.ReadUnitFPGA(65, out state);
                tempVal = state;
                commclcbu.WriteUnitFPGA(65, tempVal);
                commclcbu.ReadUnitFPGA(65, out err);
                commclcbu.ReadUnitFPGA(66, out state);
                tempVal = state;
                commclcbu.WriteUnitFPGA(66, tempVal);
                commclcbu.ReadUnitFPGA(66, out err);
                commclcbu.ReadUnitFPGA(13, out state);
                tempVal = state;
                commclcbu.WriteUnitFPGA(13, tempVal);
                commclcbu.ReadUnitFPGA(13, out err);
                commclcbu.ReadUnitFPGA(84, out state);
                tempVal = state;
                commclcbu.WriteUnitFPGA(84, tempVal);
                commclcbu.ReadUnitFPGA(84, out err);
                commclcbu.ReadUnitFPGA(85, out state);
                tempVal = state;
                commclcbu.WriteUnitFPGA(85, tempVal);
                commclcbu.ReadUnitFPGA(85, out err);
                commclcbu.ReadUnitFPGA(48, out state);
                tempVal = state;
                commclcbu.WriteUnitFPGA(48, tempVal);
                commclcbu.ReadUnitFPGA(48, out err);
            }
        }

        /// <summary>
        /// Fills one watch row. It resolves the combo text to a standard name, reads the value from
        /// the drive, formats it by variable type and sets the button to View or Change. If the
        /// name does not resolve or the read fails, the label is cleared and the button disabled.
        /// </summary>
        private void ReadValue(Label lblvar, ComboBox cmbvar, Button btnvar)
        {
            double val = 0;
            int varType;
            double defVal;
            double minVal;
            double maxVal;
            string alias;
            string valStr;
            int valInt;
            string legalVarName = "";
            string strVal = "";
            string cmbVarName = cmbvar.Text;
            int res = commclcbu.GetStdVarName(cmbVarName, out legalVarName);
            if (res != SUCCESS)
            {
                lblvar.Text = "";
                btnvar.Enabled = false;
                return;
            }
            // Runs before the value read, so a SelSFDParam row triggers the FPGA read and write
            // pass first.
            this.UpdateSFDParams_Status(legalVarName);
            // These two names are read as strings. Every other name is read as a number, and
            // strVal stays empty.
            if (legalVarName == "SerialNum" || legalVarName == "VerLW")
            {
                res = commclcbu.GetStringOnline(legalVarName, out strVal);
            }
            else
            {
                res = commclcbu.GetVariableOnline(legalVarName, out val);
            }
            if (res == SUCCESS)
            {
                btnvar.Enabled = true;
                res = commclcbu.GetVarProperty(legalVarName, out varType, out defVal, out minVal, out maxVal, out alias);
                // If the property lookup fails, the button stays enabled and the label keeps its
                // previous text.
                if (res != SUCCESS)
                {
                    alias = "";
                    return;
                }
                // Type 33 shows the string read above. Types 10 to 699 show the number in general
                // format followed by the alias; for example, 2.5 with alias "A" shows "2.5A". Any
                // other type is treated as an enumeration, and its integer value is looked up as
                // text.
                if (varType == 33)
                    lblvar.Text = strVal;
                else if (varType > 9 && varType < 700)
                    lblvar.Text = val.ToString("G") + alias;
                else
                {
                    valInt = (int)val;
                    // GetValStr returning 1 means a text exists for this value. Any other return
                    // shows "Illegal Value".
                    if (commclcbu.GetValStr(legalVarName, valInt, out valStr) == 1)
                        lblvar.Text = valStr + alias;
                    else
                        lblvar.Text = "Illegal Value";
                }
                // varType is reused here to hold the static or dynamic kind. On failure a message
                // is shown and the status timer stopped, but the code still goes on with whatever
                // the call left in varType.
                res = commclcbu.GetParamStaticOrDynamic(legalVarName, out varType);
                if (res != SUCCESS)
                {
                    tmStatus.Enabled = false;
                    MessageBox.Show("Failed to set variable's type (" + legalVarName + ").");
                }
                bool required = true;
                // A static parameter that GetParamEnabled reports as 1 on node 0 gets "Change".
                // Every other case gets "View", which ChangeOrViewValue reads to open the editor
                // as view-only.
                if (varType == 0)//static
                {
                    int piEnbl = 0;
                    commclcbu.GetParamEnabled(legalVarName, 0, out piEnbl);
                    required = piEnbl == 1 ? false : true;
                }
                btnvar.Text = required ? "View" : "Change";
            }
            else
            {
                lblvar.Text = "";
                btnvar.Enabled = false;
            }
        }

        /// <summary>
        /// Shows seven drive signals as red/green picture pairs, showing the red picture when the
        /// value is 1 and the green one otherwise. Each read is handled the same way: a zero result
        /// ends the refresh with no message, a SUCCESS result updates that pair, and any other
        /// result shows the error text naming the signal and stops, so later pairs keep their old
        /// state.
        /// </summary>
        private void RefreshIO()
        {
            string errMsg;
            double switchVal;
            // The quoted strings are the drive's variable names and must match them exactly,
            // including the text in brackets.
            int resErr = commclcbu.GetVariableOnline("DInp1 (EnbHWInp)", out switchVal);
            if (resErr == 0) return;
            if (resErr == SUCCESS)
            {
                picInput1R.Visible = switchVal == 1;
                picInput1G.Visible = !(switchVal == 1);
            }
            else
            {
                commclcbu.ErrorMessage(resErr, out errMsg);
                errMsg += "\n when checking Input1 Switch.";
                MessageBox.Show(errMsg);
                return;
            }
            resErr = commclcbu.GetVariableOnline("DInp2 (InhibitCW)", out switchVal);
            if (resErr == 0) return;
            if (resErr == SUCCESS)
            {
                picInput2R.Visible = switchVal == 1;
                picInput2G.Visible = !(switchVal == 1);
            }
            else
            {
                commclcbu.ErrorMessage(resErr, out errMsg);
                errMsg += "\n when checking Input2 Switch.";
                MessageBox.Show(errMsg);
                return;
            }
            resErr = commclcbu.GetVariableOnline("DInp3 (InhibitCCW)", out switchVal);
            if (resErr == 0) return;
            if (resErr == SUCCESS)
            {
                picInput3R.Visible = switchVal == 1;
                picInput3G.Visible = !(switchVal == 1);
            }
            else
            {
                commclcbu.ErrorMessage(resErr, out errMsg);
                errMsg += "\n when checking Input3 Switch.";
                MessageBox.Show(errMsg);
                return;
            }
            resErr = commclcbu.GetVariableOnline("DInp4 (MSInp1)", out switchVal);
            if (resErr == 0) return;
            if (resErr == SUCCESS)
            {
                picInput4R.Visible = switchVal == 1;
                picInput4G.Visible = !(switchVal == 1);
            }
            else
            {
                commclcbu.ErrorMessage(resErr, out errMsg);
                errMsg += "\n when checking Input4 Switch.";
                MessageBox.Show(errMsg);
                return;
            }
            resErr = commclcbu.GetVariableOnline("HSInp1", out switchVal);
            if (resErr == 0) return;
            if (resErr == SUCCESS)
            {
                picInput5R.Visible = switchVal == 1;
                picInput5G.Visible = !(switchVal == 1);
            }
            else
            {
                commclcbu.ErrorMessage(resErr, out errMsg);
                errMsg += "\n when checking HSInp1 Switch.";
                MessageBox.Show(errMsg);
                return;
            }
            resErr = commclcbu.GetVariableOnline("DriveOK", out switchVal);
            if (resErr == 0) return;
            if (resErr == SUCCESS)
            {
                picOutput1R.Visible = switchVal == 1;
                picOutput1G.Visible = !(switchVal == 1);
            }
            else
            {
                commclcbu.ErrorMessage(resErr, out errMsg);
                errMsg += "\n when checking Output1 Switch.";
                MessageBox.Show(errMsg);
                return;
            }
            resErr = commclcbu.GetVariableOnline("Enabled", out switchVal);
            if (resErr == 0) return;
            if (resErr == SUCCESS)
            {
                picOutput2R.Visible = switchVal == 1;
                picOutput2G.Visible = !(switchVal == 1);
            }
            else
            {
                commclcbu.ErrorMessage(resErr, out errMsg);
                errMsg += "\n when checking Output2 Switch.";
                MessageBox.Show(errMsg);
            }
        }

        /// <summary>
        /// Saves the ten current selections under SOFTWARE\TaldarelMotion\CLCBU, creating the keys if
        /// needed. ShowSelectVars reads them back.
        /// </summary>
        private void pnlStatus_Leave(object sender, EventArgs e)
        {
            RegistryKey sk1, sk2;
            RegistryKey sk3;
            try
            {
                // If SOFTWARE cannot be opened for writing, nothing is saved.
                sk3 = Registry.CurrentUser.OpenSubKey("SOFTWARE", true);
            }
            catch (Exception)
            {
                return;
            }
            // Opened writable so SetValue can be used. A missing TaldarelMotion or CLCBU key is
            // created, and CreateSubKey returns a writable key.
            sk2 = sk3.OpenSubKey("TaldarelMotion", true);
            if (sk2 == null)
            {
                sk2 = sk3.CreateSubKey("TaldarelMotion");
                sk1 = sk2.CreateSubKey("CLCBU");
            }
            else
            {
                sk1 = sk2.OpenSubKey("CLCBU", true);
                if (sk1 == null)
                {
                    sk1 = sk2.CreateSubKey("CLCBU");
                }
            }
            // Stores the combo texts exactly as shown. An empty text is stored as an empty string,
            // which ShowcmbVar reads back later.
            sk1.SetValue("Var1Online", cmbVar1.Text);
            sk1.SetValue("Var2Online", cmbVar2.Text);
            sk1.SetValue("Var3Online", cmbVar3.Text);
            sk1.SetValue("Var4Online", cmbVar4.Text);
            sk1.SetValue("Var5Online", cmbVar5.Text);
            sk1.SetValue("Var6Online", cmbVar6.Text);
            sk1.SetValue("Var7Online", cmbVar7.Text);
            sk1.SetValue("Var8Online", cmbVar8.Text);
            sk1.SetValue("Var9Online", cmbVar9.Text);
            sk1.SetValue("Var10Online", cmbVar10.Text);
            sk1.Close();
            sk2.Close();
            sk3.Close();
        }

        /// <summary>
        /// Opens the modal variable editor for one name. The button caption set by ReadValue
        /// decides the mode: "View" opens it read-only, and "Change" allows editing.
        /// </summary>
        private void ChangeOrViewValue(string varName, object sender)
        {
            bool onlyToViewNow = ((Button)sender).Text == "View" ? true : false;
            frmVarEdit valEdit = new frmVarEdit(commclcbu, 1, inhouse, varName, onlyToViewNow);
            valEdit.ShowDialog();
        }

        void btnVar1_Click(object sender, EventArgs e)
        {
            ChangeOrViewValue(cmbVar1.Text, sender);
            // Rows 1 and 2 blank their label after the dialog closes, and the label stays blank
            // until ReadValue fills it again. The other rows leave their label unchanged.
            lblVar1.Text = "";
        }
        void btnVar2_Click(object sender, EventArgs e)
        {
            ChangeOrViewValue(cmbVar2.Text, sender);
            lblVar2.Text = "";
        }
        void btnVar3_Click(object sender, EventArgs e)
        {
            ChangeOrViewValue(cmbVar3.Text, sender);
        }
        void btnVar4_Click(object sender, EventArgs e)
        {
            ChangeOrViewValue(cmbVar4.Text, sender);
        }
        void btnVar5_Click(object sender, EventArgs e)
        {
            ChangeOrViewValue(cmbVar5.Text, sender);
        }
        void btnVar6_Click(object sender, EventArgs e)
        {
            ChangeOrViewValue(cmbVar6.Text, sender);
        }
        void btnVar7_Click(object sender, EventArgs e)
        {
            ChangeOrViewValue(cmbVar7.Text, sender);
        }
        void btnVar8_Click(object sender, EventArgs e)
        {
            ChangeOrViewValue(cmbVar8.Text, sender);
        }
        void btnVar9_Click(object sender, EventArgs e)
        {
            ChangeOrViewValue(cmbVar9.Text, sender);
        }
        void btnVar10_Click(object sender, EventArgs e)
        {
            ChangeOrViewValue(cmbVar10.Text, sender);
        }

        /// <summary>
        /// After each key release, if the typed text resolves to a standard name, the text is
        /// replaced with that spelling and the caret moved to the end so typing continues. Return
        /// then moves focus to the row's button. Text that does not resolve is left as typed.
        /// </summary>
        private void cmbVarKeyUp(ComboBox cmbvar, Button btnvar, Label lblvar, KeyEventArgs e)
        {
            string varNameFixCase;
            int res = commclcbu.GetStdVarName(cmbvar.Text, out varNameFixCase);
            if (res == SUCCESS)
            {
                cmbvar.Text = varNameFixCase;
                cmbvar.Select(varNameFixCase.Length, 0);
                if (e.KeyCode == Keys.Return)
                    btnvar.Focus();
            }
        }

        void cmbVar1_KeyUp(object sender, KeyEventArgs e)
        {
            cmbVarKeyUp(cmbVar1, btnVar1, lblVar1, e);
        }

        void cmbVar2_KeyUp(object sender, KeyEventArgs e)
        {
            cmbVarKeyUp(cmbVar2, btnVar2, lblVar2, e);
        }

        void cmbVar3_KeyUp(object sender, KeyEventArgs e)
        {
            cmbVarKeyUp(cmbVar3, btnVar3, lblVar3, e);
        }

        void cmbVar4_KeyUp(object sender, KeyEventArgs e)
        {
            cmbVarKeyUp(cmbVar4, btnVar4, lblVar4, e);
        }

        void cmbVar5_KeyUp(object sender, KeyEventArgs e)
        {
            cmbVarKeyUp(cmbVar5, btnVar5, lblVar5, e);
        }

        void cmbVar6_KeyUp(object sender, KeyEventArgs e)
        {
            cmbVarKeyUp(cmbVar6, btnVar6, lblVar6, e);
        }

        void cmbVar7_KeyUp(object sender, KeyEventArgs e)
        {
            cmbVarKeyUp(cmbVar7, btnVar7, lblVar7, e);
        }

        void cmbVar8_KeyUp(object sender, KeyEventArgs e)
        {
            cmbVarKeyUp(cmbVar8, btnVar8, lblVar8, e);
        }

        void cmbVar9_KeyUp(object sender, KeyEventArgs e)
        {
            cmbVarKeyUp(cmbVar9, btnVar9, lblVar9, e);
        }

        void cmbVar10_KeyUp(object sender, KeyEventArgs e)
        {
            cmbVarKeyUp(cmbVar10, btnVar10, lblVar10, e);
        }

        /// <summary>
        /// Reads the user settings from the drive and then writes them to non-volatile memory. The
        /// first failure shows the drive's error text and stops. Success marks both save buttons
        /// "Done" and starts tmRefreshBtn. The wait panel is hidden on every path.
        /// </summary>
        private void btnNVSave1_Click(object sender, EventArgs e)
        {
            pnlWait.Visible = true;
            // Lets the wait panel paint before the blocking calls.
            Application.DoEvents();
            string errMessage;
            int res = commclcbu.RDFromDriveUser();
            if (res != SUCCESS)
            {
                commclcbu.ErrorMessage(res, out errMessage);
                MessageBox.Show(errMessage);
                pnlWait.Visible = false;
                return;
            }
            res = commclcbu.WRToNVUser();
            if (res != SUCCESS)
            {
                commclcbu.ErrorMessage(res, out errMessage);
                MessageBox.Show(errMessage);
            }
            else
            {
                btnNVSave1.Text = "Done";
                btnNVSave2.Text = "Done";
                tmRefreshBtn.Enabled = true;
            }
            pnlWait.Visible = false;
        }

        #region Configure tab

        /// <summary>
        /// Prepares the Configure tab for one node and then loads its combos. Node 0 is read live
        /// from the drive with the online calls, while other nodes use logicalVersion[node - 1] and
        /// GetVariable. On node 0, a failed RDFromDriveUser returns before LoadTabs. On other
        /// nodes, a failed FilterType read does the same.
        /// </summary>
        private void ShowTabs(int node)
        {
            int res;
            double logicVer = 0;
            string errMessage;
            if (node == 0)
            {
                res = commclcbu.GetVariableOnline("LogicVer", out logicVer);
                ShowNVList(CurrentObject + 1, 0, logicVer);
                Application.DoEvents();
                if (isSpartan6_PWB(node))
                {
                    double FilterType;
                    res = commclcbu.GetVariableOnline("FilterType", out FilterType);
                    // FilterType 3 selects mode 1 and 2 selects mode 2. Any other value also falls
                    // back to mode 2 after a warning. filterModeSelectLast records the mode chosen
                    // here.
                    filterModeSelect = 2;
                    if (FilterType == 3)
                        filterModeSelect = 1;
                    else if (FilterType != 2)
                        MessageBox.Show("Incorrect FilterType. Set to BIQ enabled");
                    filterModeSelectLast = filterModeSelect;
                }
                string versLW;
                res = commclcbu.GetStringOnline("VerLW", out versLW);
                if (res == SUCCESS)
                {
                    bool isLdVersion = false;
                    // Drops the last two characters of the version and compares the rest. For
                    // example, "105.12" becomes "105." and matches.
                    if (versLW.Substring(0, versLW.Length - 2) == "105." || versLW.Substring(0, versLW.Length - 2) == "106.")
                        isLdVersion = true;
                    // On a Spartan6 board, filter mode 2 turns the BIQ switch on regardless of the
                    // version.
                    if (isSpartan6_PWB(node) && filterModeSelect == 2)
                        isLdVersion = true;
                    SwitchBIQTab(isLdVersion);
                }
                grpModel.Visible = false;
                btnNVSave2.Visible = true;
                btnDownloadDrive.Visible = false;
                btnDownloadNV.Visible = false;
                pnlActiveUnit.Visible = false;
                // Mode 1 removes the SynqNet tab and mode 2 adds it back. Any other mode leaves
                // the tabs unchanged.
                switch (communicationMode)
                {
                    case 1:
                        if (tbcConfigure.Controls.Contains(tabSynqNet))
                            tbcConfigure.Controls.Remove(tabSynqNet);
                        break;
                    case 2:
                        if (!tbcConfigure.Controls.Contains(tabSynqNet))
                            tbcConfigure.Controls.Add(tabSynqNet);
                        break;
                }
                // The current-limit panels are shown only for logic version 3 and above. The same
                // test is made for other nodes on their stored version.
                pnlILmtPlus.Visible = logicVer < 3 ? false : true;
                pnlILmtMinus.Visible = logicVer < 3 ? false : true;
                res = commclcbu.RDFromDriveUser();
                if (res != SUCCESS)
                {
                    commclcbu.ErrorMessage(res, out errMessage);
                    MessageBox.Show(errMessage);
                    return;
                }
            }
            else
            {
                logicVer = logicalVersion[node - 1];
                ShowNVList(CurrentObject + 1, 0, logicVer);
                double FilterType;
                res = commclcbu.GetVariable("FilterType", out FilterType);
                if (res != SUCCESS)
                {
                    commclcbu.ErrorMessage(res, out errMessage);
                    MessageBox.Show(errMessage);
                    return;
                }
                grpModel.Visible = true;
                btnNVSave2.Visible = false;
                btnDownloadDrive.Visible = true;
                btnDownloadNV.Visible = true;
                pnlActiveUnit.Visible = true;
                pnlILmtPlus.Visible = logicalVersion[node - 1] < 3 ? false : true;
                pnlILmtMinus.Visible = logicalVersion[node - 1] < 3 ? false : true;
                // For other nodes, the BIQ switch depends on isEnableBiqOffline using the node and
                // the FilterType read from that node.
                bool isLessThanVer2008 = isEnableBiqOffline(node, FilterType);
                SwitchBIQTab(isLessThanVer2008);
            }
            LoadTabs(node, logicVer);
        }

        /// <summary>
        /// Loads every Configure combo for the node and then calls RefreshTabs. The load results
        /// are not checked, so a combo that fails to load, after its error message, does not stop
        /// the others.
        /// </summary>
        private void LoadTabs(int node, double logicVer)
        {
            int res;
            res = LoadTabCmb(cmbDPoles, node);
            res = LoadTabCmb(cmbOpMode, node);
            res = LoadTabCmb(cmbCmdSrc, node);
            res = LoadTabCmb(cmbPosCmdSrc, node);
            res = LoadTabCmb(cmbSelSFDParam, node);
            res = LoadTabCmb(cmbCommMode, node);
            // The two current-limit combos are loaded only when the node's logic version is below
            // 3.
            if ((node == 0 && logicVer < 3) || (node != 0 && logicalVersion[node - 1] < 3))
            {
                res = LoadTabCmb(cmbILmtPlus, node);
                res = LoadTabCmb(cmbILmtMinus, node);
            }
            res = LoadTabCmb(cmbDM1Map, node);
            res = LoadTabCmb(cmbDM2Map, node);
            res = LoadTabCmb(cmbEncOut, node);
            res = LoadTabCmb(cmbCmdInNullEnb, node);
            res = LoadTabCmb(cmbEnInhibitCCW, node);
            res = LoadTabCmb(cmbEnInhibitCW, node);
            res = LoadTabCmb(cmbBatFDis, node);
            res = LoadTabCmb(cmbFltDiag, node);
            res = LoadTabCmb(cmbITMode, node);
            res = LoadTabCmb(cmbFltRstMode, node);
            res = LoadTabCmb(cmbSFDSpan, node);
            res = LoadTabCmb(cmbModel, node);
            res = LoadTabCmb(cmbAuxFBType, node);
            res = LoadTabCmb(cmbFBSrc, node);
            // cmbFbType is loaded only on Spartan6 boards.
            if (isSpartan6_PWB(node))
            {
                res = LoadTabCmb(cmbFbType, node);
            }
            RefreshTabs(node);
        }

        /// <summary>
        /// Fills one Configure combo with the text of each index from minVal to maxVal inclusive,
        /// and sets visibility and enabled state from GetParamEnabled. It returns the first error,
        /// or otherwise the result of GetParamEnabled.
        /// </summary>
        public int LoadTabCmb(ComboBox cmbvar, int node)
        {
            string varName = cmbvar.Name;
            // The drive variable name is the control name without its three-letter prefix, so
            // cmbDPoles reads DPoles. Renaming a control changes the variable it loads.
            varName = varName.Substring(3, varName.Length - 3);
            string alias;
            double defVal, minVal, maxVal;
            int typ;
            string tempAlias;
            string errMessage;
            int res = commclcbu.GetVarProperty(varName, out typ, out minVal, out maxVal, out defVal, out alias);
            if (res != SUCCESS)
            {
                commclcbu.ErrorMessage(res, out errMessage);
                MessageBox.Show(errMessage + ", when reading " + varName + " value from the drive.");
                return res;
            }
            cmbvar.Items.Clear();
            // An index whose text is null is skipped, so list positions can shift. With a range of
            // 0 to 3 and no text for 2, the list has three items, and the third is the text for 3.
            for (int iter = (int)minVal; iter < (int)maxVal + 1; iter++)
            {
                commclcbu.GetIdxStr(varName, iter, out tempAlias);
                if (tempAlias != null)
                    cmbvar.Items.Add(tempAlias);
            }
            int PEnbl = 1;
            res = commclcbu.GetParamEnabled(varName, node, out PEnbl);
            // -1 hides the combo. 1 shows it enabled, and any other value shows it disabled.
            if (PEnbl == -1)
                cmbvar.Visible = false;
            else
                cmbvar.Visible = true;
            cmbvar.Enabled = PEnbl == 1 ? true : false;
            return res;
        }

        /// <summary>
        /// Enables the velocity-loop text boxes from GetParamEnabled, where only 1 enables a box,
        /// and applies the Spartan6 filter-mode rule. It returns the result of the last call, for
        /// ARF1.
        /// </summary>
        private int UpdateVelLoopSettings(int node)
        {
            int res = SUCCESS;
            int PEnbl;
            string tempVName = "KVP";
            res = commclcbu.GetParamEnabled(tempVName, node, out PEnbl);
            txtKVP.Enabled = PEnbl == 1 ? true : false;
            tempVName = "KVI";
            res = commclcbu.GetParamEnabled(tempVName, node, out PEnbl);
            txtKVI.Enabled = PEnbl == 1 ? true : false;
            tempVName = "ARF0";
            res = commclcbu.GetParamEnabled(tempVName, node, out PEnbl);
            txtARF0.Enabled = PEnbl == 1 ? true : false;
            tempVName = "ARF1";
            res = commclcbu.GetParamEnabled(tempVName, node, out PEnbl);
            txtARF1.Enabled = PEnbl == 1 ? true : false;
            // On a Spartan6 board, any filter mode other than 1 forces ARF0 and ARF1 off even if
            // they are enabled. Mode 1 calls SwitchBIQTab(false) instead.
            if (isSpartan6_PWB(node))
            {
                if (filterModeSelect != 1)
                {
                    txtARF0.Enabled = false;
                    txtARF1.Enabled = false;
                }
                else
                {
                    this.SwitchBIQTab(false);
                }
            }
            return res;
        }
        #endregion

        #endregion
    }
}
