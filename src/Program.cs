/*
 * Lets the form tune a drive's filters and feedback settings through the shared commclcbu object:
 * biquad design values entered in the text boxes are turned into arguments for WQtoBK, the ARF/BIQ
 * radio pair is kept in step with the drive's FilterType variable, and feedback-type changes are
 * written with their follow-up settings. CurrentObject picks the target: at -1 the *Online calls
 * reach the connected drive, otherwise GetVariable/PutVariable and the per-node arrays indexed by
 * CurrentObject are used. A logic version of 4 or more gates the FilterType panel and the Biq
 * Coeff tab. Filter-type and feedback-type changes first read Enabled (online only) and are
 * refused while it equals 1, restoring the controls from the drive.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace EltaBex
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Builds the design values for the filter chosen in DropDownBQType and hands them to
        /// WQtoBK. Any parse failure shows a message and breaks out of the switch, so nothing is
        /// passed on. Entered frequencies are multiplied by 2π, so they reach WQtoBK in rad/s.
        /// </summary>
        void btnBQApply_Click(object sender, EventArgs e)
        {
            switch (DropDownBQType.SelectedIndex)
            {
                // An index outside 0 to 4 does nothing.
                default:
                    return;
                case 0:
                    double fz, Qz, fp, Qp, v;
                    try
                    {
                        fz = double.Parse(txtBQParam1.Text);
                    }
                    catch
                    {
                        MessageBox.Show("Invalid fz.");
                        break;
                    }
                    try
                    {
                        Qz = double.Parse(txtBQParam2.Text);
                    }
                    catch
                    {
                        MessageBox.Show("Invalid Qz.");
                        break;
                    }
                    try
                    {
                        fp = double.Parse(txtBQParam3.Text);
                    }
                    catch
                    {
                        MessageBox.Show("Invalid fp.");
                        break;
                    }
                    try
                    {
                        Qp = double.Parse(txtBQParam4.Text);
                    }
                    catch
                    {
                        MessageBox.Show("Invalid Qp.");
                        break;
                    }
                    // Only the two frequencies are scaled; Qz and Qp go through as typed.
                    fz *= 2 * Math.PI;
                    fp *= 2 * Math.PI;
                    // Every case passes this same constant as the fifth argument.
                    v = 3.2e-6;
                    WQtoBK(fz, Qz, fp, Qp, v);
                    return;
                // Biquad - Lowpass
                case 1:
                    try
                    {
                        fp = double.Parse(txtBQParam1.Text);
                    }
                    catch
                    {
                        MessageBox.Show("Invalid Corner Frequency.");
                        break;
                    }
                    // A zero numerator frequency and Q is how the lowpass case is expressed to
                    // WQtoBK.
                    fz = 0.0;
                    Qz = 0.0;
                    fp = fp * 2.0 * Math.PI;
                    // The fp factors cancel, so Qp is always 1/√2 ≈ 0.7071 whatever frequency is
                    // entered; e.g. 100 Hz gives fp ≈ 628.3 and Qp ≈ 0.7071.
                    Qp = 1.0 / (Math.Sqrt(2.0) * fp) * fp;
                    v = 3.2e-6;
                    WQtoBK(fz, Qz, fp, Qp, v);
                    return;
                case 2:
                    try
                    {
                        fp = double.Parse(txtBQParam1.Text);
                    }
                    catch
                    {
                        MessageBox.Show("Invalid Center Frequency.");
                        break;
                    }
                    double low, high, A;
                    try
                    {
                        low = double.Parse(txtBQParam2.Text);
                    }
                    catch
                    {
                        MessageBox.Show("Invalid Low Frequency Gain.");
                        break;
                    }
                    try
                    {
                        high = double.Parse(txtBQParam3.Text);
                    }
                    catch
                    {
                        MessageBox.Show("Invalid High Frequency Gain.");
                        break;
                    }
                    // A is the square root of the linear gain step between the two levels: high −
                    // low = 20 gives 10^0.5 ≈ 3.162.
                    A = Math.Pow(10, (high - low) / 40.0);
                    // Placing the zero at ω/√A and the pole at A times that puts the center
                    // frequency at their geometric mean, since fz·fp = A·fz² = ω². With 1 kHz and
                    // A ≈ 3.162, fz ≈ 3533 and fp ≈ 11172 rad/s.
                    fz = 2 * Math.PI * fp / Math.Sqrt(A);
                    Qz = 0.707;
                    fp = A * fz;
                    Qp = 0.707;
                    v = 3.2e-6;
                    WQtoBK(fz, Qz, fp, Qp, v);
                    return;
                // Here the low variable holds the bandwidth from the second box.
                case 3:
                    double At;
                    try
                    {
                        fp = double.Parse(txtBQParam1.Text);
                    }
                    catch
                    {
                        MessageBox.Show("Invalid Center Frequency.");
                        break;
                    }
                    try
                    {
                        low = double.Parse(txtBQParam2.Text);
                    }
                    catch
                    {
                        MessageBox.Show("Invalid Bandwidth.");
                        break;
                    }
                    try
                    {
                        At = double.Parse(txtBQParam3.Text);
                    }
                    catch
                    {
                        MessageBox.Show("Invalid Gain.");
                        break;
                    }
                    // With At = 0 this is 2π·bandwidth, so Qz = Qp = center/bandwidth; e.g. 1000
                    // Hz and 100 Hz give Q = 10. In general Qp/Qz equals 10^(At/20).
                    A = 2.0 * Math.PI * low / Math.Pow(10.0, At / 40.0);
                    fz = fp * 2 * Math.PI;
                    Qz = (1 / (A * Math.Pow(10.0, At / 20.0)) * fz);
                    fp = fz;
                    Qp = 1 / A * fp;
                    v = 3.2e-6;
                    WQtoBK(fz, Qz, fp, Qp, v);
                    return;
                // Fixed values, not scaled by 2π, with zero and pole equal; break here has the
                // same effect as return.
                case 4:
                    fz = 1000.0;
                    Qz = 0.5;
                    fp = 1000.0;
                    Qp = 0.5;
                    v = 3.2e-6;
                    WQtoBK(fz, Qz, fp, Qp, v);
                    break;
            }
        }

        /// <summary>
        /// Rebuilds the tabs for the current target, with the button text showing "Wait..." while
        /// ShowTabs runs.
        /// </summary>
        void btnRefreshAll_Click(object sender, EventArgs e)
        {
            btnRefreshAll.Text = "Wait...";
            ShowTabs(CurrentObject + 1);
            btnRefreshAll.Text = "Refresh";
        }

        /// <summary>
        /// Reads Enabled from the connected drive; any nonzero value counts as enabled, and a
        /// failed read is reported and treated as disabled.
        /// </summary>
        public bool IsMotorEnable()
        {
            double Param_Temp;
            int result;
            result = commclcbu.GetVariableOnline("Enabled", out Param_Temp);
            if (result != SUCCESS)
            {
                MessageBox.Show("Parameter error, when Reading the value of Enabled to the drive.");
                return false;
            }
            else
            {
                if (Param_Temp == 0)
                    return false;
                else
                    return true;
            }
        }

        /// <summary>
        /// node is CurrentObject + 1, so 0 means the online drive, whose LogicVer is read live;
        /// other nodes use the stored logicalVersion entry at node − 1. A version of 4 or more
        /// returns true.
        /// </summary>
        public bool isSpartan6_PWB(int node)
        {
            double ldPacket;
            int currTab = 0;
            if (node == 0)
                currTab = commclcbu.GetVariableOnline("LogicVer", out ldPacket);
            else
                return (logicalVersion[node-1] >= 4);
            if (currTab != SUCCESS)
            {
                MessageBox.Show("Parameter error, when writing the value of LogicVer to the drive.");
                return false;
            }
            else
            {
                if (ldPacket >= 4)
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// The Contains checks keep the tab from being added twice or removed when absent, so this
        /// can be called repeatedly with the same flag.
        /// </summary>
        public void SwitchBIQTab(bool enableBiq)
        {
            // add Biq Coeff tab
            if (enableBiq)
            {
                if (!tbcConfigure.Controls.Contains(tabBiqCoeff))
                    tbcConfigure.Controls.Add(tabBiqCoeff);
            }
            // Remove Biq Coeff tab
            else
            {
                if (tbcConfigure.Controls.Contains(tabBiqCoeff))
                    tbcConfigure.Controls.Remove(tabBiqCoeff);
            }
        }


        /// <summary>
        /// filterModeSelect uses 1 for ARF and 2 for BIQ. The drive write runs only once the
        /// filter-type controls are initialized and the mode differs from the last recorded one;
        /// filterModeSelectLast is updated afterwards in either case.
        /// </summary>
        void rdiFilterSelectARF_CheckedChanged(object sender, EventArgs e)
        {
            if (rdiFilterSelectARF.Checked)
                filterModeSelect = 1;
            else
                filterModeSelect = 2;
            if (filterModeSelect != filterModeSelectLast && bFilterTypeInitialized)
                modifyFilterSelectButton();
            filterModeSelectLast = filterModeSelect;

        }
    
        /// <summary>
        /// Mirror of the ARF handler with the same mode numbering, so whichever radio fires, the
        /// resulting mode is the same.
        /// </summary>
        void rdiFilterSelectBIQ_CheckedChanged(object sender, EventArgs e)
        {
            if (rdiFilterSelectBIQ.Checked)
                filterModeSelect = 2;
            else
                filterModeSelect = 1;
            if (filterModeSelect != filterModeSelectLast && bFilterTypeInitialized)
                modifyFilterSelectButton();
            filterModeSelectLast = filterModeSelect;
        }

        /// <summary>
        /// Re-syncs the radio pair from the FilterType value held by the target.
        /// </summary>
        private void updateFilterSelectButton()
        {
            ReadFilterSelect(this.rdiFilterSelectARF, this.rdiFilterSelectBIQ);
        }

        /// <summary>
        /// Applies the radio choice to the target. Targets below logic version 4 are left
        /// untouched.
        /// </summary>
        void modifyFilterSelectButton()
        {
            if (!isSpartan6_PWB(CurrentObject + 1))
                return;
            
            int SingleResult;
            string Vname;

            bool motorEnabled = false;
            // The Enabled check is only possible online; for any other target motorEnabled stays
            // false and the change proceeds.
            if (CurrentObject == -1)
            {
                double Param_Temp;
                Vname = "Enabled";

                SingleResult = commclcbu.GetVariableOnline(Vname, out Param_Temp);
                if (SingleResult != SUCCESS)
                {
                    string error;
                    commclcbu.ErrorMessage(SingleResult, out error);
                    MessageBox.Show(error + ", when writing the value of " + Vname + " to the drive.");
                    return;
                }
                // Only an exact value of 1 counts as enabled here.
                motorEnabled = (Param_Temp == 1 ? true : false);
            }

            if (motorEnabled)
            {
                // Puts the radios back to the value the drive still holds before refusing.
                ReadFilterSelect(this.rdiFilterSelectARF, this.rdiFilterSelectBIQ);
                MessageBox.Show("Drive is enabled. Please disable before changing FilterType.");
                return;
            }


            // Sets both radios explicitly so WriteFilterSelect sees exactly one checked and does
            // not reject the state.
            if (filterModeSelect == 1)
            {
                this.rdiFilterSelectARF.Checked = true;
                this.rdiFilterSelectBIQ.Checked = false;
            }
            else
            {
                this.rdiFilterSelectARF.Checked = false;
                this.rdiFilterSelectBIQ.Checked = true;
            }
            // Reading back right after the write makes the radios show what the target actually
            // stored.
            WriteFilterSelect(this.rdiFilterSelectARF, this.rdiFilterSelectBIQ);
            ReadFilterSelect(this.rdiFilterSelectARF, this.rdiFilterSelectBIQ);

            // Update the panels each time the filter type changes to show the correct objects
            UpdateFilterTypePnl();

            //Switch Biq Tab
            bool enableBiq = (filterModeSelect == 2);
            // The Biq Coeff tab is shown only in BIQ mode.
            SwitchBIQTab(enableBiq);
            
        }

        /// <summary>
        /// Maps the radio pair onto FilterType: ARF alone writes 3, BIQ alone writes 2; both or
        /// neither shows an error and writes nothing. Returns the write result, or 0 on any error
        /// path.
        /// </summary>
        public int WriteFilterSelect(RadioButton rdiARF, RadioButton rdiBIQ)
        {
            string Vname;
            double Param_Temp;
            int SingleResult = 0;
            

            Vname = "FilterType";                   //Central Setting for biquad/shelf filters

            if (rdiARF.Checked && !rdiBIQ.Checked)
                Param_Temp = 3;
            else if(!rdiARF.Checked && rdiBIQ.Checked)
                Param_Temp = 2;
            else
            {
                MessageBox.Show("Error Incorrect Filter Type");
	            return 0;
            }	

            string error;

            // -1 writes straight to the connected drive, 0 to 5 use PutVariable, and anything
            // else, including the initial value 6, only reports an error.
            if (CurrentObject == -1)
            {
                SingleResult = commclcbu.PutVariableOnline(Vname, Param_Temp);
                if (SingleResult != SUCCESS)
                {
                    commclcbu.ErrorMessage(SingleResult, out error);
                    MessageBox.Show(error + ", when writing the value of " + Vname + " to the drive.");
                    return 0;
                }
            }
            else if (CurrentObject < 6)
            {
                SingleResult = commclcbu.PutVariable(Vname, Param_Temp);
                if (SingleResult != SUCCESS)
                {
                    commclcbu.ErrorMessage(SingleResult, out error);
                    MessageBox.Show(error + ", when writing the value of " + Vname);
                    return 0;
                }
            }
            else
            {
                MessageBox.Show("Write Filter Select System Error: " + Vname);
                return 0;
            }
            return SingleResult;
        }

        /// <summary>
        /// Reverse of WriteFilterSelect: 3 checks ARF, 2 checks BIQ, and any other value clears
        /// both radios and returns 0. A failed read also returns 0 without touching the radios.
        /// </summary>
        public int ReadFilterSelect(RadioButton rdiARF, RadioButton rdiBIQ)
        {
            string error;
            string Vname;
            Vname = "FilterType";
            int SingleResult = SUCCESS;
            double Param_Temp= 0;

            if (CurrentObject == -1)
                SingleResult = commclcbu.GetVariableOnline(Vname, out Param_Temp);
	        else
                SingleResult = commclcbu.GetVariable(Vname, out Param_Temp);
            if (SingleResult != SUCCESS)
            {
                commclcbu.ErrorMessage(SingleResult, out error);
                MessageBox.Show(error + ", when reading the Vname.");
                return 0;
            }

            // The double is truncated to int, so e.g. 2.9 would be taken as 2.
            switch((int)Param_Temp)
	        {
		        case 3:
			        rdiARF.Checked = true;
			        rdiBIQ.Checked = false;
			        break;
		        case 2:
			        rdiARF.Checked = false;
			        rdiBIQ.Checked = true;
			        break;
		        default:
			        rdiARF.Checked = false;
			        rdiBIQ.Checked = false;
			        MessageBox.Show("Read Filter Select System Error: " + Vname);
			        return 0;
	        }
            return SingleResult;
        }

        /// <summary>
        /// For logic version 4 and up, refreshes the velocity-loop settings, shows the filter panel
        /// and syncs its radios; otherwise the panel is hidden.
        /// </summary>
        public void UpdateFilterTypePnl()
        {
            if (isSpartan6_PWB(CurrentObject + 1))
            {
                UpdateVelLoopSettings(CurrentObject + 1);
                pnlFilterSelect.Visible = true;
                updateFilterSelectButton();
            }
            else
                pnlFilterSelect.Visible = false;
        }

        /// <summary>
        /// Online only: forces cmbSelSFDParam to its first entry and writes it, under conditions
        /// that depend on LogicVer. The read result is not checked, so a failed read leaves ldVal
        /// at 0 and neither branch runs.
        /// </summary>
        private void UpdateCmbSelSFDParam()
        {
            if (CurrentObject == -1)
            {
                double ldVal = 0; 
                commclcbu.GetVariableOnline("LogicVer", out ldVal);
                
                if (ldVal == 4)
                {
                    // With logic version 4, any feedback type other than the first entry resets
                    // the SFD parameter.
                    if (cmbFbType.SelectedIndex != 0)
                    {
                        cmbSelSFDParam.SelectedIndex = 0;
                        WriteTabCmbbox(cmbSelSFDParam);
                    }
                }
                else if (ldVal == 3)
                {
					string run;
                    commclcbu.GetStringOnline("VerLW", out run);

                    // Two trims drop the last two characters, so VerLW needs at least two; a
                    // six-character value starting with "100." becomes "100." and matches.
                    run = run.Substring(0, run.Length - 1);
                    run = run.Substring(0, run.Length - 1);

                    if (run == "100." || run == "102." || run == "103." || run == "104." || run == "106.")
                    {
                        cmbSelSFDParam.SelectedIndex = 0;
                        WriteTabCmbbox(cmbSelSFDParam);
                    }
                }
            }
        }

        /// <summary>
        /// Writes a new feedback type unless the online drive reports Enabled equal to 1, in which
        /// case the combo box is restored from the drive and the change refused.
        /// </summary>
        void cmbFBType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            int SingleResult = 0;
            string Vname;
            string error;

            bool motorEnable = false;
            if (CurrentObject == -1)
            {
                Vname = "Enabled";
                double Param_Temp;
                SingleResult = commclcbu.GetVariableOnline(Vname, out Param_Temp);
                if (SingleResult != SUCCESS)
                {
                    commclcbu.ErrorMessage(SingleResult, out error);
                    MessageBox.Show(error + ", when writing the value of " + Vname + " to the drive.");
                    return;
                }

                motorEnable = (Param_Temp == 1 ? true : false);
            }

			 if (motorEnable)
            {
				ReadTabCmbbox(cmbFbType);
                MessageBox.Show("Drive is enabled. Please disable before changing FbType.");
                return;
            }
			
            WriteTabCmbbox(cmbFbType);

            // The first feedback type also forces the SFD parameter back to its first entry.
            if (cmbFbType.SelectedIndex == 0)
            {
                cmbSelSFDParam.SelectedIndex = 0;
                WriteTabCmbbox(cmbSelSFDParam);
            }

            // Runs after the FbType write so the logic-version rules act on the new selection,
            // then rebuilds the tabs.
            UpdateCmbSelSFDParam();
            ShowTabs(CurrentObject + 1);

            MessageBox.Show("Please set switch S2-3 (DOWN for SFD/Hall, UP for all others), click NV Save, attach feedback, and power-cycle to re-initialize feedback.");
        }

        /// <summary>
        /// Highlights the combo box and stores the selection as text in value_org when it gains
        /// focus.
        /// </summary>
        void cmbFBType_Enter(object sender, EventArgs e)
        {
            cmbFbType.BackColor = System.Drawing.SystemColors.HighlightText;
            value_org = cmbFbType.SelectedItem.ToString();
        }
        /// <summary>
        /// Decides from stored data whether the Biq tab applies to a non-online node (1-based):
        /// version 4 and up uses FilterType equal to 2, version 3 uses the bFileBIQCoefs flag, and
        /// any other version gives false.
        /// </summary>
        private bool isEnableBiqOffline(int node, double filterVal)
        {
            bool isEnabled = false;
            int iNode = node - 1;
            if (this.logicalVersion[iNode] >= 4)
            {
                isEnabled = (filterVal == 2);
            }
            else if (this.logicalVersion[iNode] == 3)
            {
                isEnabled = this.bFileBIQCoefs[iNode];
            }
            return isEnabled;
        }

        /// <summary>
        /// One static object shared by every MainForm instance, carrying all reads and writes in
        /// this file.
        /// </summary>
        private static CLCBUCOMLib.CLCBUClass commclcbu = new CLCBUCOMLib.CLCBUClass();
        /// <summary>
        /// Static and starting at 6, the value WriteFilterSelect treats as out of range until it is
        /// changed.
        /// </summary>
        private static int CurrentObject = 6;
    }
}
