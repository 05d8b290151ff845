/*
 * Loads drive parameters into the configuration tab controls and writes user edits back to the
 * drive. A control's drive variable is its name without the three-letter prefix. RefreshTabs fills
 * every control for a node through the ReadTab helpers. Each helper reads the value and its unit,
 * then asks GetParamEnabled whether the control is hidden, read-only or editable. Edits go the
 * other way: committed combo choices go through WriteTabCmbbox, text boxes write on the Enter key
 * or on Leave, and radio pairs use WriteTabRadiobox. The shared fields value_org, CurrentObject
 * and nodesave tie these steps together: value_org holds a control's text before the edit,
 * CurrentObject -1 selects the Online put/get calls while 0 to 5 select PutVariable/GetVariable,
 * and nodesave[CurrentObject] is set false when a written value differs from value_org.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using CLCBUCOMLib; //CLCBU.dll

namespace EltaBex 
{
    public partial class MainForm : Form
    {
        #region tab functions

        /// <summary>
        /// Fills every tab control for node, where node 0 takes its own path in two places: it
        /// skips the drive type lookup and reads LogicVer online, while any other node uses
        /// logicalVersion[node - 1]. A read failure inside a helper shows a message but does not
        /// stop the refresh, so the later controls are still loaded.
        /// </summary>
        private void RefreshTabs(int node)
        {
            // dTemp changes only when node is 0, so for any other node it is still 0 when it is
            // passed to ShowNVList below.
            double dTemp = 0f;

            ReadTabTxtbox(txtCommand, lblCommand, node);
            ReadTabTxtbox(txtI2TF0, lblI2TF0, node);
            ReadTabTxtbox(txtI2TTrip, lblI2TTrip, node);
            ReadTabTxtbox(txtKIP, lblKIP, node);
            ReadTabTxtbox(txtKVP, lblKVP, node);
            ReadTabTxtbox(txtKVI, lblKVI, node);
            ReadTabTxtbox(txtKPP, lblKPP, node);
            ReadTabTxtbox(txtKVFF, lblKVFF, node);
            ReadTabTxtbox(txtARF0, lblARF0, node);
            ReadTabTxtbox(txtARF1, lblARF1, node);
            ReadTabTxtbox(txtCmdGain, lblCmdGain, node);
            ReadTabTxtbox(txtCmdOffset, lblCmdOffset, node);
            ReadTabTxtbox(txtCmdF0, lblCmdF0, node);
            ReadTabTxtbox(txtCommOff, lblCommOff, node);
            ReadTabTxtbox(txtGearIn, lblGearIn, lblGearInText, node);
            ReadTabTxtbox(txtGearOut, lblGearOut, lblGearOutText, node);
            ReadTabTxtbox(txtPosErrorMax, lblPosErrorMax, node);
            ReadTabTxtbox(txtAuxFBDivisor, lblAuxFBDivisor, node);
            ReadTabTxtbox(txtEncOutPPR, lblEncOutPPR, node);
            ReadTabTxtbox(txtEncOutZOffset, lblEncOutZOffset, node);
            // All sixteen coefficient boxes share lblBIQ, so each call overwrites its text and
            // visibility; the last box read, BQ3B2, decides what the label finally shows.
            ReadTabTxtbox(txtBQ0K1, lblBIQ, node);
            ReadTabTxtbox(txtBQ0K2, lblBIQ, node);
            ReadTabTxtbox(txtBQ0B1, lblBIQ, node);
            ReadTabTxtbox(txtBQ0B2, lblBIQ, node);
            ReadTabTxtbox(txtBQ1K1, lblBIQ, node);
            ReadTabTxtbox(txtBQ1K2, lblBIQ, node);
            ReadTabTxtbox(txtBQ1B1, lblBIQ, node);
            ReadTabTxtbox(txtBQ1B2, lblBIQ, node);
            ReadTabTxtbox(txtBQ2K1, lblBIQ, node);
            ReadTabTxtbox(txtBQ2K2, lblBIQ, node);
            ReadTabTxtbox(txtBQ2B1, lblBIQ, node);
            ReadTabTxtbox(txtBQ2B2, lblBIQ, node);
            ReadTabTxtbox(txtBQ3K1, lblBIQ, node);
            ReadTabTxtbox(txtBQ3K2, lblBIQ, node);
            ReadTabTxtbox(txtBQ3B1, lblBIQ, node);
            ReadTabTxtbox(txtBQ3B2, lblBIQ, node);
            // Runs only after all sixteen coefficient boxes have been loaded from the drive.
            BKtoFQ();

            if (0 != node)
            {
                int nDriveType;
                commclcbu.GetDriveType(out nDriveType);

                // Drive type 1 selects the first entry and type 2 the second; any other type
                // leaves the current selection unchanged.
                switch (nDriveType)
                {
                    case 1:
                        cmbSynqNet.SelectedIndex = 0;
                        break;
                    case 2:
                        cmbSynqNet.SelectedIndex = 1;
                        break;
                }
            }

            UpdateVelLoopSettings(node);

            #region ILmt

            if (node == 0)
            {
                commclcbu.GetVariableOnline("LogicVer", out dTemp);
            }

            // Logic version below 3 loads the current limits into the combo boxes, and 3 or above
            // into the text boxes. For example, node 0 with LogicVer read as 2.5 takes the combo
            // path; node 2 with logicalVersion[1] equal to 3 takes the text path.
            if ((node == 0 && dTemp < 3) ||
                (node != 0 && (logicalVersion[node - 1] < 3)))
            {
                ReadTabCmbbox(cmbILmtPlus);
                ReadTabCmbbox(cmbILmtMinus);
            }
            else
            {
                ReadTabTxtbox(txtILmtPlus, lblILmtPlusUnit, node);
                ReadTabTxtbox(txtILmtMinus, lblILmtMinusUnit, node);
            }

            #endregion

            ReadTabCmbbox(cmbDPoles);
            ReadTabCmbbox(cmbOpMode);
            ReadTabCmbbox(cmbCmdSrc);
            ReadTabCmbbox(cmbPosCmdSrc);
            ReadTabCmbbox(cmbSelSFDParam);
            ReadTabCmbbox(cmbCommMode);
            ReadTabCmbbox(cmbDM1Map);
            ReadTabCmbbox(cmbDM2Map);
            ReadTabCmbbox(cmbEncOut);
            ReadTabCmbbox(cmbCmdInNullEnb);
            ReadTabCmbbox(cmbEnInhibitCCW);
            ReadTabCmbbox(cmbEnInhibitCW);
            ReadTabCmbbox(cmbBatFDis);
            ReadTabCmbbox(cmbFltDiag);
            ReadTabCmbbox(cmbITMode);
            ReadTabCmbbox(cmbSFDSpan);
            ReadTabCmbbox(cmbFltRstMode);
            ReadTabCmbbox(cmbModel);
            ReadTabCmbbox(cmbAuxFBType);
            ReadTabCmbbox(cmbFBSrc);
            // The feedback type box and the filter select button are refreshed only for nodes
            // whose board passes this check.
            if (isSpartan6_PWB(node))
            {
                ReadTabCmbbox(cmbFbType);

                // FilterType Updates:
                updateFilterSelectButton();
                // Set only here, after the button is updated; nodes that fail the board check
                // leave the flag as it was.
                bFilterTypeInitialized = true;
            }

            // Runs after cmbSelSFDParam has been loaded above.
            UpdateCmbSelSFDParam();

            int nTemp;

            // A setup value of 1 checks the current button; any other value checks the velocity
            // button.
            commclcbu.GetSetupS21(out nTemp);
            if (nTemp == 1)
            {
                rdiCurrent.Checked = true;
            }
            else
            {
                rdiVelocity.Checked = true;
            }

            // Receives the object index plus one, the same argument the ShowTabs calls use,
            // together with dTemp, which holds the online logic version only when node is 0.
            ShowNVList(CurrentObject + 1, 1, dTemp);

            // Each pair maps drive value 0 to the normal button and 1 to the invert button.
            ReadTabRadio(rdiDInp1Pol, rdiDInp1PolInvert, node);
            ReadTabRadio(rdiDInp2Pol, rdiDInp2PolInvert, node);
            ReadTabRadio(rdiDInp3Pol, rdiDInp3PolInvert, node);
            ReadTabRadio(rdiDInp4Pol, rdiDInp4PolInvert, node);
            ReadTabRadio(rdiHSInp1Pol, rdiHSInp1PolInvert, node);
        }

        /// <summary>
        /// Reads one numeric parameter into a box and its unit label. The variable name is the
        /// control name without its prefix; for example, txtKIP reads "KIP", so renaming a control
        /// changes which variable it reads. Returns the read error if the value can't be read and
        /// the property error if the unit can't be read. Otherwise it returns the GetParamEnabled
        /// status.
        /// </summary>
        private int ReadTabTxtbox(TextBox txtvar, Label lblunit, int node)
        {
            string s = txtvar.Name;
            // The control name must be at least three characters long, or Substring throws.
            s = s.Substring(3, s.Length - 3);
            string sUnits;
            double dValue, dMin, dMax, dDefault;
            int nType;
            string message;

            // get the value of variable into the textbox
            int nStatus = commclcbu.GetVariable(s, out dValue);

            if (nStatus != SUCCESS)
            {
                commclcbu.ErrorMessage(nStatus, out message);
                MessageBox.Show((message + ", when reading " + s + " value from the drive."));
                return nStatus;
            }

            //which type (type 0 real, type 1 integer, type 2 enum)
            nStatus = commclcbu.GetVarProperty(s, out nType, out dMin, out dMax, out dDefault, out sUnits);
            if (nStatus != SUCCESS)
            {
                MessageBox.Show("System Error 1");
                return nStatus;
            }

            // Only the unit is taken from the property lookup; the type, limits and default are
            // not used when reading.
            txtvar.Text = dValue.ToString("G");
            lblunit.Text = sUnits;

            int enabled = 1;
            nStatus = commclcbu.GetParamEnabled(s, node, out enabled);

            // GetParamEnabled has three outcomes: -1 hides the box and its unit, 1 shows it
            // editable, and any other value shows it read-only.
            txtvar.Visible = !(enabled == -1);
            lblunit.Visible = !(enabled == -1);
            txtvar.Enabled = (enabled == 1);

            return nStatus;
        }
        /// <summary>
        /// Works like the two-label version but also hides lblText; RefreshTabs uses it for the two
        /// gear boxes.
        /// </summary>
        private int ReadTabTxtbox(TextBox txtvar, Label lblunit, Label lblText, int node)
        {
            string s = txtvar.Name;
            s = s.Substring(3, s.Length - 3);
            string sUnits;
            int nType;
            double dValue, dMin, dMax, dDefault;
            string message;

            int nStatus = commclcbu.GetVariable(s, out dValue);
            if (nStatus != SUCCESS)
            {
                commclcbu.ErrorMessage(nStatus, out message);
                MessageBox.Show((message + ", when reading " + s + " value from the drive."));
                return nStatus;
            }

            //which type (type 0 real, type 1 integer, type 2 enum)
            nStatus = commclcbu.GetVarProperty(s, out nType, out dMin, out dMax, out dDefault, out sUnits);
            if (nStatus != SUCCESS)
            {
                MessageBox.Show("System Error 1");
                return nStatus;
            }

            txtvar.Text = dValue.ToString("G");
            lblunit.Text = sUnits;

            int enabled = 1;
            nStatus = commclcbu.GetParamEnabled(s, node, out enabled);

            txtvar.Visible = !(enabled == -1);
            lblText.Visible = !(enabled == -1);
            lblunit.Visible = !(enabled == -1);
            txtvar.Enabled = (enabled == 1);

            return nStatus;
        }
        /// <summary>
        /// Turns the drive's numeric value into a list position through GetValIdx instead of using
        /// the value as the index, so the list order need not follow the drive codes. It takes no
        /// node, so it never hides or disables a combo box.
        /// </summary>
        public int ReadTabCmbbox(ComboBox cmbvar)
        {
            //read value to combobox
            string s = cmbvar.Name;
            s = s.Substring(3, s.Length - 3);
            int nIndex;
            double dValue;
            string message;

            int nStatus = commclcbu.GetVariable(s, out dValue);
            if (nStatus != SUCCESS)
            {
                commclcbu.ErrorMessage(nStatus, out message);
                MessageBox.Show((message + ", when reading " + s + " value from the drive."));
                return nStatus;
            }

            //translate into index
            commclcbu.GetValIdx(s, (int)dValue, out nIndex);
            //if an unknown value found, the index is -1. If this is the case, report it.
            if (nIndex < 0 && s != "AuxFBType")
            {
                // An unknown value is reported and its negative index is returned as the status,
                // leaving the selection as it was.
                MessageBox.Show("System Error 11: " + s + " value: "+ dValue.ToString("G"));
                nStatus = nIndex;
                return nStatus;
            }
            // Only AuxFBType reaches this point with a negative index: the unknown value is
            // ignored, the read status is returned and the selection is kept.
            if (nIndex < 0)
            {
                nIndex = nStatus;
                return nStatus;
            }

            // An AuxFBType index beyond the list falls back to the first entry; for example, index
            // 5 with four items selects item 0.
            if (s == "AuxFBType" && (nIndex >= cmbvar.Items.Count))
            {
                nIndex = 0;
            }
            // Setting SelectedIndex from code raises SelectedIndexChanged but not
            // SelectionChangeCommitted, so loading a value does not fire the write handlers below.
            cmbvar.SelectedIndex = nIndex;

            return nStatus;
        }
        /// <summary>
        /// Loads one drive variable into a pair of buttons, one for normal and one for inverted.
        /// Both buttons follow the same hidden, read-only or editable rule as the text boxes.
        /// </summary>
        private int ReadTabRadio(RadioButton rdivar, RadioButton rdivarInvert, int node)
        {
            //read value to RadioButton
            string s = rdivar.Name;
            s = s.Substring(3, s.Length - 3);
            string sUnits;
            double dValue, dMin, dMax, dDefault;
            int nType;
            string message;

            // get the value of variable
            int nStatus = commclcbu.GetVariable(s, out dValue);

            if (nStatus != SUCCESS)
            {
                commclcbu.ErrorMessage(nStatus, out message);
                MessageBox.Show((message + ", when reading " + s + " value from the drive."));
                return nStatus;
            }

            //which type (type 0 real, type 1 integer, type 2 enum)
            nStatus = commclcbu.GetVarProperty(s, out nType, out dMin, out dMax, out dDefault, out sUnits);
            if (nStatus != SUCCESS)
            {
                MessageBox.Show("System Error 1");
                return nStatus;
            }

            // The cast truncates, so 1.9 counts as 1; any value other than 0 or 1 clears both
            // buttons and names the control in a message.
            switch ((int)dValue)
            {
                case 0:
                    // Each Checked property is written only when it differs from the wanted state.
                    if (!rdivar.Checked)
                        rdivar.Checked = true;
                    if (rdivarInvert.Checked)
                        rdivarInvert.Checked = false;
                    break;
                case 1:
                    if (rdivar.Checked) 
                        rdivar.Checked = false;
                    if (!rdivarInvert.Checked)
                        rdivarInvert.Checked = true;
                    break;
                default:
                    if (rdivar.Checked)
                        rdivar.Checked = false;
                    if (rdivarInvert.Checked)
                        rdivarInvert.Checked = false;
                    MessageBox.Show("Radio Button System Error: " + rdivar.Name );
                    break;
            }

            int enabled = 1;
            nStatus = commclcbu.GetParamEnabled(s, node, out enabled);

            rdivar.Visible = !(enabled == -1);
            rdivarInvert.Visible = !(enabled == -1);
            rdivar.Enabled = (enabled == 1);
            rdivarInvert.Enabled = (enabled == 1);

            return nStatus;
        }

        /// <summary>
        /// Writes the pair's state back: normal checked gives 0 and inverted checked gives 1, and
        /// any other combination is refused. Returns 0 on every failure and the read-back status on
        /// success.
        /// </summary>
        public int WriteTabRadiobox(RadioButton rdivar, RadioButton rdivarInvert)
        {
            string s = rdivar.Name;
            s = s.Substring(3, s.Length - 3);
            string message;
            string sUnits;
            int nType;
            double dValue, dMin, dMax, dDefault;

            //get value from button
            if (rdivar.Checked && !rdivarInvert.Checked)
            {
                dValue = 0; //means Normal polarity
            }
            else if (!rdivar.Checked && rdivarInvert.Checked)
            {
                dValue = 1; //means Inverted polarity
            }
            else
            {
                MessageBox.Show("Error writing to radio buttons: " + rdivar.Name);
                return 0;
            }

            //check range
            int nStatus = commclcbu.GetVarProperty(s, out nType, out dMin, out dMax, out dDefault, out sUnits);

            // Only the status of the property lookup matters here; its limits are not applied to
            // the 0 or 1 value.
            if (nStatus != SUCCESS)
            {
                commclcbu.ErrorMessage(nStatus, out message);
                MessageBox.Show((message + ", when getting the variable range from the drive."));
                return 0;
            }

            // CurrentObject -1 writes through the online call and 0 to 5 through PutVariable. A
            // larger value shows a message, writes nothing and still goes on to the read-back.
            if (CurrentObject == -1)
            {
                nStatus = commclcbu.PutVariableOnline(s, dValue);
                if (nStatus != SUCCESS)
                {
                    commclcbu.ErrorMessage(nStatus, out message);
                    MessageBox.Show((message + ", when writing the value of " + s + " to the drive."));
                    return 0;
                }
            }
            else if (CurrentObject < 6)  
            {
                // Here nodesave is cleared before the write, and only in one case. This object
                // must have been visited before (driveSetupFirstVisit is indexed one above
                // CurrentObject), and value_org must equal the normal button's Checked text,
                // "True" or "False".
                if (!driveSetupFirstVisit[CurrentObject + 1])
                {
                    if (value_org == rdivar.Checked.ToString())
                    {
                        nodesave[CurrentObject] = false;
                    }
                }
                nStatus = commclcbu.PutVariable(s, dValue);
                if (nStatus != SUCCESS)
                {
                    commclcbu.ErrorMessage(nStatus, out message);
                    MessageBox.Show((message + ", when writing the value of " + s));
                    return 0;
                }
            }
            else
            {
                MessageBox.Show("System Error");
            }

            // Read the value back from drive to validate
            if (CurrentObject == -1)
            {
                // The read-back uses the same path as the write, so the buttons end up showing
                // what the drive holds.
                nStatus = commclcbu.GetVariableOnline(s, out dValue);
            }
            else
            {
                nStatus = commclcbu.GetVariable(s, out dValue);
            }

            if (nStatus != SUCCESS)
            {
                commclcbu.ErrorMessage(nStatus, out message);
                MessageBox.Show((message + ", when reading the value back."));
                return 0;
            }

            // If drive accepted value, but a slightly different one,
            //  then update txtbox with the actual drive value
            switch ((int)dValue)
            {
                // Same mapping as ReadTabRadio, but both buttons are set every time.
                case 0:
                    rdivar.Checked = true;
                    rdivarInvert.Checked = false;
                    break;
                case 1:
                    rdivar.Checked = false;
                    rdivarInvert.Checked = true;
                    break;

                default:
                    rdivar.Checked = false;
                    rdivarInvert.Checked = false;
                    MessageBox.Show("Radio Button System Error: " + rdivar.Name);
                    break;
            }
            return nStatus;
        }
        #endregion
        #region tab functions - radio options

        /// <summary>
        /// Has no body; this box acts through its SelectionChangeCommitted handler.
        /// </summary>
        private void cmbSelSFDParam_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Fires whenever the index changes, including when ReadTabCmbbox loads the box, so
        /// ShowTabs also follows selections made from code.
        /// </summary>
        private void cmbCommMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowTabs(CurrentObject + 1);
        }

        #endregion
        #region tab functions - combo options

        /// <summary>
        /// Turns the selected position back into a drive value with GetIdxVal and writes it through
        /// the path chosen by CurrentObject. Unlike the text box writer, it reads nothing back. A
        /// failed write is only reported, so the nodesave check below still runs.
        /// </summary>
        public void WriteTabCmbbox(ComboBox cmbvar)
        {
            int nIndex, nValue, nStatus;
            string message;

            //read value from combobox
            string s = cmbvar.Name;
            s = s.Substring(3, s.Length - 3);
            nIndex = cmbvar.SelectedIndex;

            commclcbu.GetIdxVal(s, nIndex, out nValue);
            //if an unknown value found, the index is -1. If this is the case, report it.
            if (nValue < 0)
            {
                // A negative value from GetIdxVal means the position has no drive value, and
                // nothing is written.
                MessageBox.Show("System Error 1");
                return;
            }

            double dValue = nValue; 

            if (CurrentObject == -1)
            {
                nStatus = commclcbu.PutVariableOnline(s, dValue);
            }
            else if (CurrentObject < 6) 
            {
                nStatus = commclcbu.PutVariable(s, dValue);
            }
            else
            {
                // Objects 6 and above are refused before any write, and nodesave is left alone.
                MessageBox.Show("System Error 2");
                return;
            }

            if (nStatus != SUCCESS)
            {
                commclcbu.ErrorMessage(nStatus, out message);
                MessageBox.Show(message);
            }
            if (CurrentObject >= 0)
            {
                // Compares the displayed entry text, not the drive value, with value_org.
                if (value_org != cmbvar.SelectedItem.ToString())
                {
                    nodesave[CurrentObject] = false;
                }
            }
        }
        #endregion
        #region tab functions - combo box

        /// <summary>
        /// SelectionChangeCommitted fires only for user choices, so these handlers write to the
        /// drive only when the user picks an entry, never while RefreshTabs is loading.
        /// </summary>
        private void cmbDPoles_SelectionChangeCommitted(object sender, EventArgs e)
        {
            WriteTabCmbbox(cmbDPoles);
        }
        private void cmbCmdSrc_SelectionChangeCommitted(object sender, EventArgs e)
        {
            WriteTabCmbbox(cmbCmdSrc);
            // ShowTabs runs only after the write has been attempted.
            ShowTabs(CurrentObject + 1);
        }
        private void cmbPosCmdSrc_SelectionChangeCommitted(object sender, EventArgs e)
        {
            WriteTabCmbbox(cmbPosCmdSrc);
            ShowTabs(CurrentObject + 1);
        }
        
        public void cmbSelSFDParam_SelectionChangeCommitted(object sender, EventArgs e)
        {

            // For the "Drive" choice, each of these unit registers is read, written back with the
            // same value, and read again, in the order shown. A register whose read fails is not
            // written back.
            if (cmbSelSFDParam.Text == "Drive")
            {
                 // The test is on the displayed text, so renaming the "Drive" entry skips this
                 // block; the block runs before the new selection is written below.
                 int nBuffer;

                 int nReadValue;
                int nStatus;
                // Each register is read, written back only if that read succeeded, and read again.
                // The next register's read replaces nStatus, so a failure on one register does not
                // stop the others.
                nStatus = commclcbu.ReadUnitFPGA(3, out nReadValue);
                nBuffer = nReadValue;
                if (nStatus == SUCCESS) commclcbu.WriteUnitFPGA(3, nBuffer);
                nStatus = commclcbu.ReadUnitFPGA(3, out nReadValue);
                nStatus = commclcbu.ReadUnitFPGA(16, out nReadValue);
                nBuffer = nReadValue;
                if (nStatus == SUCCESS) commclcbu.WriteUnitFPGA(16, nBuffer);
                nStatus = commclcbu.ReadUnitFPGA(16, out nReadValue);
                nStatus = commclcbu.ReadUnitFPGA(2, out nReadValue);
                nBuffer = nReadValue;
                if (nStatus == SUCCESS) commclcbu.WriteUnitFPGA(2, nBuffer);
                nStatus = commclcbu.ReadUnitFPGA(2, out nReadValue);
                nStatus = commclcbu.ReadUnitFPGA(65, out nReadValue);
                nBuffer = nReadValue;
                if (nStatus == SUCCESS) commclcbu.WriteUnitFPGA(65, nBuffer);
                nStatus = commclcbu.ReadUnitFPGA(65, out nReadValue);
                nStatus = commclcbu.ReadUnitFPGA(66, out nReadValue);
                nBuffer = nReadValue;
                if (nStatus == SUCCESS) commclcbu.WriteUnitFPGA(66, nBuffer);
                nStatus = commclcbu.ReadUnitFPGA(66, out nReadValue);
                nStatus = commclcbu.ReadUnitFPGA(13, out nReadValue);
                nBuffer = nReadValue;
                if (nStatus == SUCCESS) commclcbu.WriteUnitFPGA(13, nBuffer);
                nStatus = commclcbu.ReadUnitFPGA(13, out nReadValue);
                nStatus = commclcbu.ReadUnitFPGA(84, out nReadValue);
                nBuffer = nReadValue;
                if (nStatus == SUCCESS) commclcbu.WriteUnitFPGA(84, nBuffer);
                nStatus = commclcbu.ReadUnitFPGA(84, out nReadValue);
                nStatus = commclcbu.ReadUnitFPGA(85, out nReadValue);
                nBuffer = nReadValue;
                if (nStatus == SUCCESS) commclcbu.WriteUnitFPGA(85, nBuffer);
                nStatus = commclcbu.ReadUnitFPGA(85, out nReadValue);
                nStatus = commclcbu.ReadUnitFPGA(48, out nReadValue);
                nBuffer = nReadValue;
                if (nStatus == SUCCESS) commclcbu.WriteUnitFPGA(48, nBuffer);
                nStatus = commclcbu.ReadUnitFPGA(48, out nReadValue);
            }

            // The drive variable itself is written only after the register pass.
            WriteTabCmbbox(cmbSelSFDParam);
            ShowTabs(CurrentObject + 1);
        }
        private void cmbOpMode_SelectionChangeCommitted(object sender, EventArgs e)
        {
            WriteTabCmbbox(cmbOpMode);
            ShowTabs(CurrentObject + 1);
        }
        /// <summary>
        /// Reconnects to the node and controller chosen in the toolbar boxes. Nothing happens
        /// unless the node index changes, so changing only the controller box, with the same node,
        /// keeps the current connection. The status timer stays off for the whole switch and is
        /// turned back on at the end, whatever path is taken.
        /// </summary>
        private void cmbToolbarSynqNetNode_SelectionChangeCommitted(object sender, EventArgs e)
        {
            int nStatus = SUCCESS;

            // disable the timer to avoid possible crashes when changing controller
            tmStatus.Enabled = false;

            int newSynqNode = cmbToolbarSynqNetNode.SelectedIndex;
            int newSynqController = cmbToolbarSynqNetController.SelectedIndex;

            if (newSynqNode != SynqNode)
            {
                int okTopology;  // dummy for UseComPort 

                // Mode 2 with useRemoteIP connects through UseComPort3 with the last address and
                // port; every other case uses UseComPort. The extra outputs are not used
                // afterwards.
                if (( 2==communicationMode) && (useRemoteIP))
                {
                    int origStatus;  // dummy for UseComPort 
                    string origMessage; // dummy for UseComPort 
                    
                    nStatus = commclcbu.UseComPort3(
                        communicationsPort, 
                        communicationsBaudrate,
                        communicationMode, newSynqNode,
                        newSynqController,
                        lastConnectedIP,
						lastConnectedPort, 
                        out okTopology,
                        out origStatus, out origMessage);
                }
                else
                {
                    nStatus = commclcbu.UseComPort(
                        communicationsPort,
                        communicationsBaudrate,
                        communicationMode,
                        newSynqNode,
                        newSynqController,
                        out okTopology);
                }

                // Only the vendor-mismatch status counts as a refusal. Any other status, success
                // or failure, commits the new node and controller and drops the online state.
                if (nStatus != NotS200DeviceVendor)
                {
                    SynqNode = newSynqNode;
                    SynqController = newSynqController;
                    if (onoffline == true)
                    {
                        // The selection moves to the root before the online child is removed, so
                        // no selected node is left inside the branch being removed.
                        if (tvwDrives.SelectedNode != null && tvwDrives.SelectedNode.FullPath.StartsWith("Online"))
                            tvwDrives.SelectedNode = tvwDrives.Nodes[0];
                        tvwDrives.Nodes[0].Nodes[0].Remove();
                    }
                    onoffline = false;
                    motoronoff = false;
                    commclcbu.ChangeGetSleepTime(6);
                    // All three status panels are reset together with the online and motor flags.
                    stbarMain.Panels[0].Text = "No Communication";
                    stbarMain.Panels[1].Text = "";
                    stbarMain.Panels[2].Text = "";
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(
                        String.Format("Controller {0} SynqNet Node {1} is a not a S200 Drive!\r\n", newSynqController, newSynqNode),
                        "Drive Communication",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Asterisk);

                    // On refusal both boxes go back to the node and controller in use; setting
                    // SelectedIndex from code does not raise SelectionChangeCommitted, so this
                    // handler does not run again.
                    cmbToolbarSynqNetNode.SelectedIndex = SynqNode;
                    cmbToolbarSynqNetController.SelectedIndex = SynqController;
                }
            }

            tmStatus.Enabled = true;

        }
        private void cmbCommMode_SelectionChangeCommitted(object sender, EventArgs e)
        {
            WriteTabCmbbox(cmbCommMode);
            ShowTabs(CurrentObject + 1);
        }
        /// <summary>
        /// RefreshTabs loads these two combos only for logic versions below 3; for later versions
        /// the limits go through the text boxes.
        /// </summary>
        private void cmbILmtPlus_SelectionChangeCommitted(object sender, EventArgs e)
        {
            WriteTabCmbbox(cmbILmtPlus);
        }
        private void cmbILmtMinus_SelectionChangeCommitted(object sender, EventArgs e)
        {
           WriteTabCmbbox(cmbILmtMinus);
        }
        private void cmbDM1Map_SelectionChangeCommitted(object sender, EventArgs e)
        {
            WriteTabCmbbox(cmbDM1Map);
        }
        private void cmbDM2Map_SelectionChangeCommitted(object sender, EventArgs e)
        {
            WriteTabCmbbox(cmbDM2Map);
        }
        /// <summary>
        /// Both inhibit choices refresh the tabs after the write.
        /// </summary>
        private void cmbEnInhibitCCW_SelectionChangeCommitted(object sender, EventArgs e)
        {
            WriteTabCmbbox(cmbEnInhibitCCW);
            ShowTabs(CurrentObject + 1);
        }
        private void cmbEnInhibitCW_SelectionChangeCommitted(object sender, EventArgs e)
        {
            WriteTabCmbbox(cmbEnInhibitCW);
            ShowTabs(CurrentObject + 1);
        }
        private void cmbEncOut_SelectionChangeCommitted(object sender, EventArgs e)
        {
            WriteTabCmbbox(cmbEncOut);
        }
        private void cmbBatFDis_SelectionChangeCommitted(object sender, EventArgs e)
        {
            WriteTabCmbbox(cmbBatFDis);
        }
        private void cmbFltDiag_SelectionChangeCommitted(object sender, EventArgs e)
        {
            WriteTabCmbbox(cmbFltDiag);
        }
        private void cmbITMode_SelectionChangeCommitted(object sender, EventArgs e)
        {
            WriteTabCmbbox(cmbITMode);
        }
        private void cmbSFDSpan_SelectionChangeCommitted(object sender, EventArgs e)
        {
            WriteTabCmbbox(cmbSFDSpan);
        }
        private void cmbFltRstMode_SelectionChangeCommitted(object sender, EventArgs e)
        {
            WriteTabCmbbox(cmbFltRstMode);
        }
        /// <summary>
        /// Writes the model first. Then it sends four boxes back through WriteTabTxtbox, so each
        /// current value passes the range check, the write and the read-back again after the model
        /// change.
        /// </summary>
        private void cmbModel_SelectionChangeCommitted(object sender, EventArgs e)
        {
            WriteTabCmbbox(cmbModel);

            // Each box is compared with, and restored to, its own text.
            value_org = txtCommand.Text;
            WriteTabTxtbox(txtCommand);
            value_org = txtKIP.Text;
            WriteTabTxtbox(txtKIP);
            value_org = txtKVP.Text;
            WriteTabTxtbox(txtKVP);
            value_org = txtI2TTrip.Text;
            WriteTabTxtbox(txtI2TTrip);

            // Runs after all four rewrites, so the tabs reflect the values read back.
            ShowTabs(CurrentObject + 1);
        }

        #endregion
        #region tab functions - txtbox

        /// <summary>
        /// Parses the box, clamps the value to the drive's limits, writes it, reads it back and
        /// shows the drive's value. Returns 1 only on full success and 0 otherwise; the KeyUp
        /// handlers move focus only on 1. value_org must hold the box's text from before the edit,
        /// because a failed range lookup or a failed write puts that text back.
        /// </summary>
        public int WriteTabTxtbox(TextBox txtvar)
        {
            //read value from textbox
            string s = txtvar.Name;
            s = s.Substring(3, s.Length - 3);
            double dValue, dMin, dMax, dDefault;
            int nType;
            string sUnits;
            try
            {
                // Text that does not parse shows a message and returns 0, leaving the typed text
                // in the box.
                dValue = Double.Parse(Helper.GetValueCurrentNumberDecimalSeparator(txtvar.Text));
            }
            catch
            {
                MessageBox.Show("Please enter a number in " + s + " text box.");
                return 0;
            }

            //check range
            int nStatus = commclcbu.GetVarProperty(s, out nType, out dMin, out dMax, out dDefault, out sUnits);
            string message;

            if (nStatus != SUCCESS)
            {
                commclcbu.ErrorMessage(nStatus, out message);
                MessageBox.Show((message + ", when getting the variable range from the drive."));
                txtvar.Text = value_org;
                return 0;
            }

            // When dMin is at or below dMax, the value is clamped into that range; for example,
            // limits 0 and 100 with 150 typed write 100 after the message.
            if (dMin <= dMax)
            {
                if (dValue < dMin)
                {
                    message = ("The variable " + s + " is out of range.\nThe range of " + s + " is from " + dMin + " to " + dMax + "\nThe variable will be set to its minimum value.");
                    MessageBox.Show(message);
                    dValue = dMin;
                }
                else if (dValue > dMax)
                {
                    message = ("The variable " + s + " is out of range.\nThe range of " + s + " is from " + dMin + " to " + dMax + "\nThe variable will be set to its maximum value.");
                    MessageBox.Show(message);
                    dValue = dMax;
                }
            }
            else
            {
                // When dMin is above dMax, the limits are applied the other way round. For
                // example, dMin 10 and dMax -10 with -20 typed write -10, with 20 typed write 10,
                // and values between pass unchanged.
                if (dValue < dMax)
                {
                    message = ("The variable " + s + " is out of range.\nThe range of " + s + " is from " + dMin + " to " + dMax + "\nThe variable will be set to its minimum value.");
                    MessageBox.Show(message);
                    dValue = dMax;
                }
                else if (dValue > dMin)
                {
                    message = ("The variable " + s + " is out of range.\nThe range of " + s + " is from " + dMin + " to " + dMax + "\nThe variable will be set to its maximum value.");
                    MessageBox.Show(message);
                    dValue = dMin;
                }
            }
            // write value to drive
            if (CurrentObject == -1)
            {
                // If the online write fails, the box returns to value_org and 0 is returned.
                nStatus = commclcbu.PutVariableOnline(s, dValue);
                if (nStatus != SUCCESS)
                {
                    commclcbu.ErrorMessage(nStatus, out message);
                    MessageBox.Show((message + ", when writing the value of " + s + " to the drive."));
                    txtvar.Text = value_org;
                    return 0;
                }
            }
            else if (CurrentObject < 6)
            {
                nStatus = commclcbu.PutVariable(s, dValue);
                if (nStatus != SUCCESS) 
                {
                    commclcbu.ErrorMessage(nStatus, out message);
                    MessageBox.Show((message + ", when writing the value of " + s));
                    txtvar.Text = value_org;
                    return 0;
                }
            }
            else
            {
                // For objects 6 and above nothing is written, but the read-back below still runs
                // and fills the box.
                MessageBox.Show("System Error");
            }

            // Read the value back from drive to validate
            if (CurrentObject == -1)
            {
                // Reads back through the same path as the write, so the box shows what the drive
                // actually kept.
                nStatus = commclcbu.GetVariableOnline(s, out dValue);
            }
            else
            {
                nStatus = commclcbu.GetVariable(s, out dValue);
            }
            
            // A failed read-back returns 0 and leaves the typed, clamped-before-write text in the
            // box.
            if (nStatus != SUCCESS)
            {
                commclcbu.ErrorMessage(nStatus, out message);
                MessageBox.Show((message + ", when read the value back."));
                return 0;
            }

            // If drive accepted value, but a slightly different one,
            //  then update txtbox with the actual drive value
            txtvar.Text = dValue.ToString("G");

            // Compares the drive's formatted value, not the typed text, with value_org. So an
            // equivalent entry keeps nodesave: with value_org "1.5" and "1.50" typed, the
            // read-back shows "1.5" and nodesave is not cleared.
            if (CurrentObject >= 0)
            {
                if (txtvar.Text != value_org)
                {
                    nodesave[CurrentObject] = false;
                }
            }
            return 1;
        }
        /// <summary>
        /// Highlights the box and records its text in value_org, which WriteTabTxtbox compares
        /// against and restores on failure. Every box below repeats this Enter, KeyUp, Leave,
        /// KeyPress and Validating pattern.
        /// </summary>
        private void txtI2TF0_Enter(object sender, EventArgs e)
        {
            txtI2TF0.BackColor = System.Drawing.SystemColors.HighlightText;
            value_org = txtI2TF0.Text;
        }
        /// <summary>
        /// On a successful Enter-key write, focus moves to txtI2TTrip; that raises this box's
        /// Leave, which writes the same text once more.
        /// </summary>
        private void txtI2TF0_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (WriteTabTxtbox(txtI2TF0) == 1)
                {
                    txtI2TTrip.Focus();
                }
            }
        }
        /// <summary>
        /// Writes whatever the box holds, changed or not, each time focus leaves it.
        /// </summary>
        private void txtI2TF0_Leave(object sender, EventArgs e)
        {
            WriteTabTxtbox(txtI2TF0);
        }
        /// <summary>
        /// Keys rejected by isValidNumericChar are marked handled and never reach the box; every
        /// KeyPress handler here passes the same two true arguments.
        /// </summary>
        private void txtI2TF0_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!isValidNumericChar(e.KeyChar, true, true))
            {
                e.Handled = true;
                return;
            }
        }
        /// <summary>
        /// An empty box cancels validation, which keeps focus in it, and sets Tag to false; any
        /// text sets Tag to true.
        /// </summary>
        private void txtI2TF0_Validating(object sender, CancelEventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            if (0 == textBox.Text.Length)
            {
                textBox.Tag = false;
                e.Cancel = true;
            }
            else
                textBox.Tag = true;
        }

        /// <summary>
        /// Records the trip value's text before editing, as for the other boxes.
        /// </summary>
        private void txtI2TTrip_Enter(object sender, EventArgs e)
        {
            txtI2TTrip.BackColor = System.Drawing.SystemColors.HighlightText;
            value_org = txtI2TTrip.Text;
        }
        /// <summary>
        /// On success focus goes to the tbcConfigure tab control, which ends this two-box chain.
        /// </summary>
        private void txtI2TTrip_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (WriteTabTxtbox(txtI2TTrip) == 1)
                {
                    tbcConfigure.Focus();
                }
            }
        }
        /// <summary>
        /// Leaving writes the box again, including after a successful Enter key.
        /// </summary>
        private void txtI2TTrip_Leave(object sender, EventArgs e)
        {
            WriteTabTxtbox(txtI2TTrip);
        }
        private void txtI2TTrip_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!isValidNumericChar(e.KeyChar, true, true))
            {
                e.Handled = true;
                return;
            }
        }
        /// <summary>
        /// Same empty-text rule as the other boxes: focus stays and Tag becomes false.
        /// </summary>
        private void txtI2TTrip_Validating(object sender, CancelEventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            if (0 == textBox.Text.Length)
            {
                textBox.Tag = false;
                e.Cancel = true;
            }
            else
                textBox.Tag = true;
        }

        /// <summary>
        /// Starts the gain chain, which moves on Enter through KIP, KVP, KVI, ARF0 and ARF1.
        /// </summary>
        private void txtKIP_Enter(object sender, EventArgs e)
        {
            txtKIP.BackColor = System.Drawing.SystemColors.HighlightText;
            value_org = txtKIP.Text;
        }
        /// <summary>
        /// Moves to txtKVP only when WriteTabTxtbox returns 1; on failure focus stays here for
        /// correction.
        /// </summary>
        private void txtKIP_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (WriteTabTxtbox(txtKIP) == 1)
                {
                    txtKVP.Focus();
                }
            }
        }
        /// <summary>
        /// Writes on leave, so a mouse click elsewhere saves the edit as well.
        /// </summary>
        private void txtKIP_Leave(object sender, EventArgs e)
        {
            WriteTabTxtbox(txtKIP);
        }
        private void txtKIP_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!isValidNumericChar(e.KeyChar, true, true))
            {
                e.Handled = true;
                return;
            }
        }
        /// <summary>
        /// Empty text holds focus here and marks Tag false.
        /// </summary>
        private void txtKIP_Validating(object sender, CancelEventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            if (0 == textBox.Text.Length)
            {
                textBox.Tag = false;
                e.Cancel = true;
            }
            else
                textBox.Tag = true;
        }

        /// <summary>
        /// Records KVP's text so a failed write can restore it.
        /// </summary>
        private void txtKVP_Enter(object sender, EventArgs e)
        {
            txtKVP.BackColor = System.Drawing.SystemColors.HighlightText;
            value_org = txtKVP.Text;
        }
        /// <summary>
        /// Moves to txtKVI only after a successful write.
        /// </summary>
        private void txtKVP_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (WriteTabTxtbox(txtKVP) == 1)
                {
                    txtKVI.Focus();
                }
            }
        }
        /// <summary>
        /// Also runs when the KeyUp handler moves focus, giving a second write of the same value.
        /// </summary>
        private void txtKVP_Leave(object sender, EventArgs e)
        {
            WriteTabTxtbox(txtKVP);
        }
        private void txtKVP_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!isValidNumericChar(e.KeyChar, true, true))
            {
                e.Handled = true;
                return;
            }
        }

        /// <summary>
        /// Same empty-text rule; any non-empty text passes here, with parsing left to
        /// WriteTabTxtbox.
        /// </summary>
        private void txtKVP_Validating(object sender, CancelEventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            if (0 == textBox.Text.Length)
            {
                textBox.Tag = false;
                e.Cancel = true;
            }
            else
                textBox.Tag = true;
        }

        /// <summary>
        /// Records KVI's text for comparison and restore.
        /// </summary>
        private void txtKVI_Enter(object sender, EventArgs e)
        {
            txtKVI.BackColor = System.Drawing.SystemColors.HighlightText;
            value_org = txtKVI.Text;
        }
        /// <summary>
        /// Moves to txtARF0 only after a successful write.
        /// </summary>
        private void txtKVI_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (WriteTabTxtbox(txtKVI) == 1)
                {
                    txtARF0.Focus();
                }
            }
        }
        private void txtKVI_Leave(object sender, EventArgs e)
        {
            WriteTabTxtbox(txtKVI);
        }
        private void txtKVI_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!isValidNumericChar(e.KeyChar, true, true))
            {
                e.Handled = true;
                return;
            }
        }
        /// <summary>
        /// Cancels on empty text so focus cannot leave a blank box.
        /// </summary>
        private void txtKVI_Validating(object sender, CancelEventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            if (0 == textBox.Text.Length)
            {
                textBox.Tag = false;
                e.Cancel = true;
            }
            else
                textBox.Tag = true;
        }

        /// <summary>
        /// Records ARF0's text before editing.
        /// </summary>
        private void txtARF0_Enter(object sender, EventArgs e)
        {
            txtARF0.BackColor = System.Drawing.SystemColors.HighlightText;
            value_org = txtARF0.Text;
        }
        /// <summary>
        /// Moves to txtARF1 only after a successful write.
        /// </summary>
        private void txtARF0_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) 
            {
                if (WriteTabTxtbox(txtARF0) == 1)
                {
                    txtARF1.Focus();
                }
            }
        }
        /// <summary>
        /// Writes on leave, as every box here does.
        /// </summary>
        private void txtARF0_Leave(object sender, EventArgs e)
        {
            WriteTabTxtbox(txtARF0);
        }
        /// <summary>
        /// Same character filter and arguments as the other numeric boxes.
        /// </summary>
        private void txtARF0_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!isValidNumericChar(e.KeyChar, true, true))
            {
                e.Handled = true;
                return;
            }
        }
        #endregion
    }
}
