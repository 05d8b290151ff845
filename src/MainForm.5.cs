/*
 * Handles entry, filtering and writing of drive parameters on MainForm, plus the downloads,
 * listing and port polling around them, all through the commclcbu object. Most parameter boxes
 * follow one cycle: Enter stores their text in the shared value_org field, KeyPress drops
 * characters that isValidNumericChar or a digit test rejects, the Enter key or Leave calls
 * WriteTabTxtbox, a return of 1 moves focus to a set next control, and Validating refuses empty
 * text. The download buttons check the logic version and the model before writing to drive RAM or
 * NV memory, then start tmRefreshBtn to restore their captions. ShowNVList calls ShowLine once per
 * variable to build four name/value columns, and tmScanPort retries opening the port until
 * tmStatus can take over.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ADODB;
using CLCBUCOMLib;

namespace EltaBex
{
	public partial class MainForm : System.Windows.Forms.Form 
	{ 
        /// <summary>
        /// Rejects an empty box by setting Tag to false and e.Cancel to true, which keeps focus in
        /// the box until text is typed. Any non-empty text passes and sets Tag to true, even a lone
        /// '-' or '.'. Every Validating handler below repeats this check.
        /// </summary>
        private void txtARF0_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            TextBox box1 = (TextBox)sender;
            if (0 == box1.Text.Length)
            {
                box1.Tag = false;
                e.Cancel = true;
            }
            else box1.Tag = true;
        }

        /// <summary>
        /// Stores the text on entry in value_org. That single field is shared by every box here, so
        /// it always holds the text of the box entered last. The background is set to the system
        /// HighlightText colour.
        /// </summary>
        private void txtARF1_Enter(object sender, System.EventArgs e)
        {
            txtARF1.BackColor = Color.FromKnownColor(KnownColor.HighlightText);
            value_org = txtARF1.Text;
        }

        /// <summary>
        /// Commits on the Enter key. WriteTabTxtbox is called with this box, and only a return of 1
        /// moves focus on, here to the tbcConfigure tab control. Any other result leaves the caret
        /// in the box.
        /// </summary>
        private void txtARF1_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                int res = WriteTabTxtbox(txtARF1);
                if (res == 1)
                {
                    tbcConfigure.Focus();
                }
            }
        }

        /// <summary>
        /// Leaving the box writes it as well, so a value is sent whether the user presses Enter or
        /// tabs away. WinForms raises Leave before Validating, so this write runs before the
        /// empty-text check. After an Enter-key write that moves focus, this handler also runs, so
        /// WriteTabTxtbox is called a second time with the same text.
        /// </summary>
        private void txtARF1_Leave(object sender, System.EventArgs e)
        {
            WriteTabTxtbox(txtARF1);
        }

        /// <summary>
        /// Setting e.Handled drops the keystroke before it reaches the text. The flags (true, true)
        /// permit digits, backspace, '.', ',' and '-'.
        /// </summary>
        private void txtARF1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!isValidNumericChar(e.KeyChar, true, true))
            {
                e.Handled = true;
            }
        }

        private void txtARF1_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            TextBox box1 = (TextBox)sender;
            if (0 == box1.Text.Length)
            {
                box1.Tag = false;
                e.Cancel = true;
            }
            else box1.Tag = true;
        }

        private void txtKPP_Enter(object sender, System.EventArgs e)
        {
            txtKPP.BackColor = Color.FromKnownColor(KnownColor.HighlightText);
            value_org = txtKPP.Text;
        }

        /// <summary>
        /// KPP passes focus to txtKVFF on a successful write, and KVFF passes it to txtKIP, which
        /// forms the Enter-key chain for this group.
        /// </summary>
        private void txtKPP_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                int res = WriteTabTxtbox(txtKPP);
                if (res == 1)
                {
                    txtKVFF.Focus();
                }
            }
        }

        private void txtKPP_Leave(object sender, System.EventArgs e)
        {
            WriteTabTxtbox(txtKPP);
        }

        private void txtKPP_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!isValidNumericChar(e.KeyChar, true, true))
            {
                e.Handled = true;
            }
        }

        private void txtKPP_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            TextBox box1 = (TextBox)sender;
            if (0 == box1.Text.Length)
            {
                box1.Tag = false;
                e.Cancel = true;
            }
            else box1.Tag = true;
        }

        private void txtKVFF_Enter(object sender, System.EventArgs e)
        {
            txtKVFF.BackColor = Color.FromKnownColor(KnownColor.HighlightText);
            value_org = txtKVFF.Text;
        }

        private void txtKVFF_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                int res = WriteTabTxtbox(txtKVFF);
                if (res == 1)
                {
                    txtKIP.Focus();
                }
            }
        }

        private void txtKVFF_Leave(object sender, System.EventArgs e)
        {
            WriteTabTxtbox(txtKVFF);
        }

        private void txtKVFF_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!isValidNumericChar(e.KeyChar, true, true))
            {
                e.Handled = true;
            }
        }

        private void txtKVFF_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            TextBox box1 = (TextBox)sender;
            if (0 == box1.Text.Length)
            {
                box1.Tag = false;
                e.Cancel = true;
            }
            else box1.Tag = true;
        }

        /// <summary>
        /// SelectionChangeCommitted is raised only by a user choice, not when code sets
        /// SelectedIndex. Filling the combo from code therefore does not write the value back.
        /// </summary>
        private void cmbCmdInNullEnb_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            WriteTabCmbbox(cmbCmdInNullEnb);
        }

        private void txtCmdGain_Enter(object sender, System.EventArgs e)
        {
            txtCmdGain.BackColor = Color.FromKnownColor(KnownColor.HighlightText);
            value_org = txtCmdGain.Text;
        }

        /// <summary>
        /// Enter-key chain for the command group: CmdGain goes to CmdOffset, then Command, then
        /// GearOut, and back to CmdGain. GearIn, ILmtPlus and ILmtMinus also lead into GearOut, and
        /// PosErrorMax leads into GearIn.
        /// </summary>
        private void txtCmdGain_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                int res = WriteTabTxtbox(txtCmdGain);
                if (res == 1)
                {
                    txtCmdOffset.Focus();
                }
            }
        }

        private void txtCmdGain_Leave(object sender, System.EventArgs e)
        {
            WriteTabTxtbox(txtCmdGain);
        }

        private void txtCmdGain_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!isValidNumericChar(e.KeyChar, true, true))
            {
                e.Handled = true;
            }
        }

        private void txtCmdGain_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            TextBox box1 = (TextBox)sender;
            if (0 == box1.Text.Length)
            {
                box1.Tag = false;
                e.Cancel = true;
            }
            else box1.Tag = true;
        }

        private void txtCmdOffset_Enter(object sender, System.EventArgs e)
        {
            txtCmdOffset.BackColor = Color.FromKnownColor(KnownColor.HighlightText);
            value_org = txtCmdOffset.Text;
        }

        private void txtCmdOffset_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                int res = WriteTabTxtbox(txtCmdOffset);
                if (res == 1)
                {
                    txtCommand.Focus();
                }
            }
        }

        private void txtCmdOffset_Leave(object sender, System.EventArgs e)
        {
            WriteTabTxtbox(txtCmdOffset);
        }

        private void txtCmdOffset_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!isValidNumericChar(e.KeyChar, true, true))
            {
                e.Handled = true;
            }
        }

        private void txtCmdOffset_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            TextBox box1 = (TextBox)sender;
            if (0 == box1.Text.Length)
            {
                box1.Tag = false;
                e.Cancel = true;
            }
            else box1.Tag = true;
        }

        private void txtCommand_Enter(object sender, System.EventArgs e)
        {
            txtCommand.BackColor = Color.FromKnownColor(KnownColor.HighlightText);
            value_org = txtCommand.Text;
        }

        private void txtCommand_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                int res = WriteTabTxtbox(txtCommand);
                if (res == 1)
                {
                    txtGearOut.Focus();
                }
            }
        }

        private void txtCommand_Leave(object sender, System.EventArgs e)
        {
            WriteTabTxtbox(txtCommand);
        }

        private void txtCommand_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!isValidNumericChar(e.KeyChar, true, true))
            {
                e.Handled = true;
            }
        }

        private void txtCommand_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            TextBox box1 = (TextBox)sender;
            if (0 == box1.Text.Length)
            {
                box1.Tag = false;
                e.Cancel = true;
            }
            else box1.Tag = true;
        }

        private void txtGearIn_Enter(object sender, System.EventArgs e)
        {
            txtGearIn.BackColor = Color.FromKnownColor(KnownColor.HighlightText);
            value_org = txtGearIn.Text;
        }

        private void txtGearIn_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                int res = WriteTabTxtbox(txtGearIn);
                if (res == 1)
                {
                    txtGearOut.Focus();
                }
            }
        }

        private void txtGearIn_Leave(object sender, System.EventArgs e)
        {
            WriteTabTxtbox(txtGearIn);
        }

        /// <summary>
        /// GearIn accepts a minus sign but no decimal separator. Typing ',' fails both flag tests
        /// and IsDigit, so it is dropped, while '-' passes the allowSign branch.
        /// </summary>
        private void txtGearIn_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!isValidNumericChar(e.KeyChar, false, true))
            {
                e.Handled = true;
            }
        }

        private void txtGearIn_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            TextBox box1 = (TextBox)sender;
            if (0 == box1.Text.Length)
            {
                box1.Tag = false;
                e.Cancel = true;
            }
            else box1.Tag = true;
        }

        private void txtPosErrorMax_Enter(object sender, System.EventArgs e)
        {
            txtPosErrorMax.BackColor = Color.FromKnownColor(KnownColor.HighlightText);
            value_org = txtPosErrorMax.Text;
        }

        private void txtPosErrorMax_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                int res = WriteTabTxtbox(txtPosErrorMax);
                if (res == 1)
                {
                    txtGearIn.Focus();
                }
            }
        }

        private void txtPosErrorMax_Leave(object sender, System.EventArgs e)
        {
            WriteTabTxtbox(txtPosErrorMax);
        }

        /// <summary>
        /// PosErrorMax uses the opposite flags, (true, false). Here '.' and ',' pass but '-' is
        /// dropped, so no minus sign can be typed.
        /// </summary>
        private void txtPosErrorMax_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!isValidNumericChar(e.KeyChar, true, false))
            {
                e.Handled = true;
            }
        }

        private void txtPosErrorMax_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            TextBox box1 = (TextBox)sender;
            if (0 == box1.Text.Length)
            {
                box1.Tag = false;
                e.Cancel = true;
            }
            else box1.Tag = true;
        }

        private void txtILmtPlus_Enter(object sender, System.EventArgs e)
        {
            txtILmtPlus.BackColor = Color.FromKnownColor(KnownColor.HighlightText);
            value_org = txtILmtPlus.Text;
        }

        private void txtILmtPlus_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                int res = WriteTabTxtbox(txtILmtPlus);
                if (res == 1)
                {
                    txtGearOut.Focus();
                }
            }
        }

        private void txtILmtPlus_Leave(object sender, System.EventArgs e)
        {
            WriteTabTxtbox(txtILmtPlus);
        }

        private void txtILmtMinus_Enter(object sender, System.EventArgs e)
        {
            txtILmtMinus.BackColor = Color.FromKnownColor(KnownColor.HighlightText);
            value_org = txtILmtMinus.Text;
        }

        private void txtILmtMinus_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                int res = WriteTabTxtbox(txtILmtMinus);
                if (res == 1)
                {
                    txtGearOut.Focus();
                }
            }
        }

        private void txtILmtMinus_Leave(object sender, System.EventArgs e)
        {
            WriteTabTxtbox(txtILmtMinus);
        }

        private void txtGearOut_Enter(object sender, System.EventArgs e)
        {
            txtGearOut.BackColor = Color.FromKnownColor(KnownColor.HighlightText);
            value_org = txtGearOut.Text;
        }

        private void txtGearOut_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                int res = WriteTabTxtbox(txtGearOut);
                if (res == 1)
                {
                    txtCmdGain.Focus();
                }
            }
        }

        private void txtGearOut_Leave(object sender, System.EventArgs e)
        {
            WriteTabTxtbox(txtGearOut);
        }

        /// <summary>
        /// GearOut uses the same (false, true) flags as GearIn, which allows whole numbers with an
        /// optional sign.
        /// </summary>
        private void txtGearOut_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!isValidNumericChar(e.KeyChar, false, true) )
            {
                e.Handled = true;
            }
        }

        private void txtGearOut_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            TextBox box1 = (TextBox)sender;
            if (0 == box1.Text.Length)
            {
                box1.Tag = false;
                e.Cancel = true;
            }
            else box1.Tag = true;
        }

        private void txtAuxFBDivisor_Enter(object sender, System.EventArgs e)
        {
            txtAuxFBDivisor.BackColor = Color.FromKnownColor(KnownColor.HighlightText);
            value_org = txtAuxFBDivisor.Text;
        }

        private void txtAuxFBDivisor_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                int res = WriteTabTxtbox(txtAuxFBDivisor);
                if (res == 1)
                {
                    // After a successful write, AuxFBDivisor hands focus to the tabSynqNet page
                    // rather than to another box.
                    tabSynqNet.Focus();
                }
            }
        }

        private void txtAuxFBDivisor_Leave(object sender, System.EventArgs e)
        {
            WriteTabTxtbox(txtAuxFBDivisor);
        }

        private void txtAuxFBDivisor_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!isValidNumericChar(e.KeyChar, true, true))
            {
                e.Handled = true;
            }
        }

        private void txtAuxFBDivisor_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            TextBox box1 = (TextBox)sender;
            if (0 == box1.Text.Length)
            {
                box1.Tag = false;
                e.Cancel = true;
            }
            else box1.Tag = true;
        }

        private void txtEncOutPPR_Enter(object sender, System.EventArgs e)
        {
            txtEncOutPPR.BackColor = Color.FromKnownColor(KnownColor.HighlightText);
            value_org = txtEncOutPPR.Text;
        }

        private void txtEncOutPPR_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                int res = WriteTabTxtbox(txtEncOutPPR);
                if (res == 1)
                {
                    txtEncOutZOffset.Focus();
                }
            }
        }

        private void txtEncOutPPR_Leave(object sender, System.EventArgs e)
        {
            WriteTabTxtbox( txtEncOutPPR );
        }

        /// <summary>
        /// Tests the character range directly instead of calling isValidNumericChar. Only ASCII '0'
        /// to '9' and backspace ((char)Keys.Back, code 8) get through, with no sign or decimal
        /// separator.
        /// </summary>
        private void txtEncOutPPR_KeyPress(object sender, KeyPressEventArgs e)
        {
            // only digits and backspace are permitted
            if ((e.KeyChar < '0' || e.KeyChar > '9') && (e.KeyChar != (char)Keys.Back))
            {
                e.Handled = true;
            }
        }

        private void txtEncOutPPR_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            TextBox box1 = (TextBox)sender;
            if (0 == box1.Text.Length)
            {
                box1.Tag = false;
                e.Cancel = true;
            }
            else box1.Tag = true;
        }

        private void txtEncOutZOffset_Enter(object sender, System.EventArgs e)
        {
            txtEncOutZOffset.BackColor = Color.FromKnownColor(KnownColor.HighlightText);
            value_org = txtEncOutZOffset.Text;
        }

        private void txtEncOutZOffset_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if( e.KeyCode == Keys.Enter )
            {
                // The WriteTabTxtbox result is tested inline here; a return of 1 moves focus to
                // cmbDM1Map.
                if( WriteTabTxtbox(txtEncOutZOffset) == 1 )
                {
                    cmbDM1Map.Focus();
                }
            }
        }

        private void txtEncOutZOffset_Leave(object sender, System.EventArgs e)
        {
            WriteTabTxtbox( txtEncOutZOffset );
        }

        /// <summary>
        /// char.IsDigit accepts any Unicode decimal digit, not only ASCII '0' to '9', so this
        /// filter is wider than the range test used for PPR.
        /// </summary>
        private void txtEncOutZOffset_KeyPress(object sender, KeyPressEventArgs e)
        {
            // only digits and backspace are permitted
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != (char)Keys.Back )
            {
                e.Handled = true;
            }
        }

        private void txtEncOutZOffset_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            TextBox box1 = (TextBox)sender;
            if (0 == box1.Text.Length)
            {
                box1.Tag = false;
                e.Cancel = true;
            }
            else box1.Tag = true;
        }

        private void txtCmdF0_Enter(object sender, System.EventArgs e)
        {
            txtCmdF0.BackColor = Color.FromKnownColor(KnownColor.HighlightText);
            value_org = txtCmdF0.Text;
        }

        /// <summary>
        /// CmdF0 and CommOff, like ARF1, return focus to the tbcConfigure tab control rather than
        /// to another box.
        /// </summary>
        private void txtCmdF0_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                int res = WriteTabTxtbox(txtCmdF0);
                if (res == 1)
                {
                    tbcConfigure.Focus();
                }
            }
        }

        private void txtCmdF0_Leave(object sender, System.EventArgs e)
        {
            WriteTabTxtbox(txtCmdF0);
        }

        private void txtCmdF0_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!isValidNumericChar(e.KeyChar, true, true))
            {
                e.Handled = true;
            }
        }

        private void txtCmdF0_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            TextBox box1 = (TextBox)sender;
            if (0 == box1.Text.Length)
            {
                box1.Tag = false;
                e.Cancel = true;
            }
            else box1.Tag = true;
        }

        private void txtCommOff_Enter(object sender, System.EventArgs e)
        {
            txtCommOff.BackColor = Color.FromKnownColor(KnownColor.HighlightText);
            value_org = txtCommOff.Text;
        }

        private void txtCommOff_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                int res = WriteTabTxtbox(txtCommOff);
                if (res == 1)
                {
                    tbcConfigure.Focus();
                }
            }
        }

        private void txtCommOff_Leave(object sender, System.EventArgs e)
        {
            WriteTabTxtbox(txtCommOff);
        }

        /// <summary>
        /// Judges one keystroke in isolation and never looks at the text already in the box, so the
        /// position and count of '-' or separators are not checked here. The flags are tested
        /// first: allowDecimalPoint admits both '.' and ',', and allowSign admits '-'. Anything
        /// else must be a digit or backspace. Example: ('-', true, false) fails the first test and
        /// IsDigit, so it returns false.
        /// </summary>
        private bool isValidNumericChar(char keyChar, bool allowDecimalPoint, bool allowSign)
        {
            // only digits, optional decimal point and sign, and backspace
            bool result = false;

            if ((allowDecimalPoint && ((keyChar == '.') || (keyChar == ','))) ||
                (allowSign && (keyChar == '-')))
            {
                result = true;
            }
            else
            {
                // Backspace reaches KeyPress as (char)8, equal to (char)Keys.Back. It has to pass
                // this test, or the user could not delete characters.
                result = Char.IsDigit(keyChar) || keyChar == (char)Keys.Back;
            }

            return result;
        }

        private void txtCommOff_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!isValidNumericChar(e.KeyChar, true, true))
            {
                e.Handled = true;
            }
        }

        private void txtCommOff_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            TextBox box1 = (TextBox)sender;
            if (0 == box1.Text.Length)
            {
                box1.Tag = false;
                e.Cancel = true;
            }
            else box1.Tag = true;
        }

        /// <summary>
        /// Works on whichever box raised the event through sender, so one handler can serve several
        /// boxes. It stores value_org but, unlike the named boxes, leaves BackColor unchanged.
        /// </summary>
        private void txtBIQ_Enter(object sender, System.EventArgs e)
        {
            TextBox box1 = (TextBox)sender;
            value_org = box1.Text;
        }

        /// <summary>
        /// Of the BIQ handlers, only this one writes the box, so the value is sent only when the
        /// Enter key is pressed.
        /// </summary>
        private void txtBIQ_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            TextBox box1 = (TextBox)sender;
            if (e.KeyCode == Keys.Enter)
            {
                int res = WriteTabTxtbox(box1);
                if (res == 1)
                {
                    // Instead of going to a set box, SelectNextControl moves forward in tab order
                    // from the active control. It takes only tab stops, descends into containers
                    // and wraps at the end.
                    this.SelectNextControl(this.ActiveControl, true, true, true, true);
                }
            }
        }

        private void txtBIQ_Leave(object sender, System.EventArgs e)
        {
            TextBox box1 = (TextBox)sender;
        }

        private void txtBIQ_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!isValidNumericChar(e.KeyChar, true, true) )
            {
                e.Handled = true;
            }
        }

        private void txtBIQ_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            TextBox box1 = (TextBox)sender;
            if (0 == box1.Text.Length)
            {
                box1.Tag = false;
                e.Cancel = true;
            }
            else box1.Tag = true;
        }

        /// <summary>
        /// Makes an exact, case-sensitive match on the combo text. Only "SetupS2-1" shows
        /// grpActiveUnit; every other mode hides it, including an empty selection.
        /// </summary>
        private void cmbOpMode_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (cmbOpMode.Text == "SetupS2-1")
            {
                grpActiveUnit.Visible = true;
            }
            else
            {
                grpActiveUnit.Visible = false;
            }
        }

        /// <summary>
        /// Reuses the first NV Save button's handler, passing this button as the sender.
        /// </summary>
        private void btnNVSave2_Click(object sender, System.EventArgs e)
        {
            btnNVSave1_Click(sender, e);
        }

        /// <summary>
        /// Three checks run before anything is written. The logic version must be readable, a
        /// version other than 1 asks the user to confirm, and CKModel must succeed. Each failure
        /// shows the text from ErrorMessage and returns with both buttons still enabled.
        /// </summary>
        private void btnDownloadDrive_Click(object sender, System.EventArgs e)
        {
            string mess;
            double selsfdparam;
            int logicVer;

            int err = commclcbu.CKLogicVersion(out logicVer);
            if (err != SUCCESS)
            {
                commclcbu.ErrorMessage(err, out mess);
                MessageBox.Show(mess);
                return;
            }
            if (logicVer != 1)
            {
                mess = "The connected drive is older than this software. It may not work properly. \n";
                mess += "Would you like to continue?";
                if (MessageBox.Show(mess, "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
            }

			err = commclcbu.CKModel();
			if (err != SUCCESS)
			{
				commclcbu.ErrorMessage(err, out mess);
				MessageBox.Show(mess);
				return;
			}

            // Both download buttons are disabled so they cannot be clicked during WRToDriveUser.
            // DoEvents lets the disabled state paint before the blocking call.
            btnDownloadDrive.Enabled = false;
            btnDownloadNV.Enabled = false;
            Application.DoEvents();
            err = commclcbu.WRToDriveUser();
            if (err == SUCCESS)
            {
                // The write itself has already succeeded by this point, so a failed read of
                // SelSFDParam only shows its error.
                err = commclcbu.GetVariableOnline("SelSFDParam", out selsfdparam);
                if (err != SUCCESS)
                {
                    commclcbu.ErrorMessage(err, out mess);
                    MessageBox.Show(mess);
                    btnDownloadDrive.Enabled = true;
                    btnDownloadNV.Enabled = true;
                    return;
                }
                // Uses an exact comparison with 1.0, so any other value, including 0, skips the
                // warning.
                if (selsfdparam == 1)
                {
                    mess = " DPoles, I2TF0, I2TTrip, ILmtPlus, ILmtMinus, Kip and Kvp have been written to the drive.\n";
                    mess += " However, since the parameter 'SelSFDParam' has been set to 'SFD' these parameters may \n";
                    mess += " now not be equal to what you intended to set.";

                    MessageBox.Show(mess, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
               }
                // Shows "Done" and starts tmRefreshBtn, whose first tick restores the caption to
                // "Download RAM". This point is reached only after both the write and the
                // SelSFDParam read succeed.
                btnDownloadDrive.Text = "Done";
                btnDownloadDrive.Enabled = true;
                btnDownloadNV.Enabled = true;
                tmRefreshBtn.Enabled = true;
            }
            else
            {
                // A failed write re-enables both buttons without changing their captions or
                // starting the refresh timer.
                commclcbu.ErrorMessage(err, out mess);
                MessageBox.Show(mess);
                btnDownloadDrive.Enabled = true;
                btnDownloadNV.Enabled = true;
            }
        }

        /// <summary>
        /// Runs the same pre-checks as the RAM download, then WRToNVUser writes to NV memory.
        /// </summary>
        private void btnDownloadNV_Click(object sender, System.EventArgs e)
        {
            string mess;
            int logicVer;

            int err = commclcbu.CKLogicVersion(out logicVer);
            if (err != SUCCESS)
            {
                commclcbu.ErrorMessage(err, out mess);
                MessageBox.Show(mess);
                return;
            }
            if (logicVer != 1)
            {
                mess = "The connected drive is older than this software. It may not work properly. \n";
                mess += "Would you like to continue?";
                if (MessageBox.Show(mess, "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
            }

			err = commclcbu.CKModel();
			if (err != SUCCESS)
			{
				commclcbu.ErrorMessage(err, out mess);
				MessageBox.Show(mess);
				return;
			}

            btnDownloadDrive.Enabled = false;
            btnDownloadNV.Enabled = false;
            // pnlWait is shown only after the checks pass, and DoEvents paints it before the
            // blocking write. It is hidden again on both the success and the failure path.
            pnlWait.Visible = true;
            Application.DoEvents();
            err = commclcbu.WRToNVUser();
            if (err == SUCCESS)
            {
                btnDownloadNV.Text = "Done";
                btnDownloadDrive.Enabled = true;
                btnDownloadNV.Enabled = true;
                tmRefreshBtn.Enabled = true;
            }
            else
            {
                commclcbu.ErrorMessage(err, out mess);
                MessageBox.Show(mess);
                btnDownloadDrive.Enabled = true;
                btnDownloadNV.Enabled = true;
            }
            pnlWait.Visible = false;
        }

        /// <summary>
        /// CheckedChanged fires both when the button becomes checked and when it is cleared, so the
        /// library is told 1 or 0 each time. ShowTabs then refreshes the tabs using CurrentObject +
        /// 1.
        /// </summary>
        private void rdiCurrent_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rdiCurrent.Checked)
            {
                commclcbu.SetSetupS21(1);
            }
            else
            {
                commclcbu.SetSetupS21(0);
            }
            ShowTabs(CurrentObject + 1);
        }

        /// <summary>
        /// Fills four name/value box pairs, one for each group number passed to ShowLine. With src
        /// 0, both name and value boxes are cleared and ShowLine appends only names. With src 1,
        /// only the value boxes are cleared and refilled, so names written earlier stay beside
        /// them. Rows line up only when both passes take the same branches below.
        /// </summary>
        private void ShowNVList(int node, int src, double LogicVer)
        {
            if (src == 0)
            {
                txtSetup1N.Text = "";
                txtSetup2N.Text = "";
                txtSetup3N.Text = "";
                txtSetup4N.Text = "";
            }
            txtSetup1V.Text = "";
            txtSetup2V.Text = "";
            txtSetup3V.Text = "";
            txtSetup4V.Text = "";

            ShowLine("OpMode", 1, node, src);
            ShowLine("CmdSrc", 1, node, src);
            ShowLine("SelSFDParam", 1, node, src);
            ShowLine("DPoles", 1, node, src);
            ShowLine("CommOff", 1, node, src);
            ShowLine("CommMode", 1, node, src);
            ShowLine("I2TF0", 1, node, src);
            ShowLine("I2TTrip", 1, node, src);
            // The auxiliary-feedback lines appear only in communication mode 2. That mode is read
            // from the form-wide communicationMode field, not from a parameter.
            if (communicationMode == 2)
            {
                ShowLine("AuxFBType", 1, node, src);
                ShowLine("AuxFBDivisor", 1, node, src);
                ShowLine("FBSrc", 1, node, src);
            }

            ShowLine("Kip", 2, node, src);
            ShowLine("Kvi", 2, node, src);
            ShowLine("Kvp", 2, node, src);
            ShowLine("ARF0", 2, node, src);
            ShowLine("ARF1", 2, node, src);
            ShowLine("KPP", 2, node, src);
            ShowLine("KVFF", 2, node, src);

            ShowLine("Command", 3, node, src);
            ShowLine("CmdGain", 3, node, src);
            ShowLine("CmdOffset", 3, node, src);
            ShowLine("CmdInNullEnb", 3, node, src);
            ShowLine("CmdF0", 3, node, src);
            ShowLine("ILmtPlus", 3, node, src);
            ShowLine("ILmtMinus", 3, node, src);

            ShowLine("DM1Map", 4, node, src);
            ShowLine("DM2Map", 4, node, src);
            ShowLine("EncOut", 4, node, src);
            ShowLine("EnInhibitCW", 4, node, src);
            ShowLine("EnInhibitCCW", 4, node, src);
            // Input-polarity lines are listed for any non-zero node, or for node 0 when LogicVer
            // exceeds 2. Node 0 with LogicVer 2 skips them; LogicVer 3 shows them.
            if (node != 0 || LogicVer > 2)
            {
                ShowLine("DInp1Pol", 4, node, src);
                ShowLine("DInp2Pol", 4, node, src);
                ShowLine("DInp3Pol", 4, node, src);
                ShowLine("DInp4Pol", 4, node, src);
                ShowLine("HSInp1Pol", 4, node, src);
            }
        }

        /// <summary>
        /// Appends one line for vname to the group's value box when src is 1, or to its name box
        /// when src is 0; any other src appends nothing. Each failing library call shows a numbered
        /// system error and returns without appending, so that row is left out.
        /// </summary>
        private void ShowLine(string vname, int grp, int node, int src)
        {
            string mess1 = vname + ":";

            if (src == 1)
            {
                int vrhandle;
                double MinVal, MaxVal, Increment;
                string unittext;
                int err = commclcbu.GetVarProperty(vname, out vrhandle, out MinVal, out MaxVal, out Increment, out unittext);
                if (err != SUCCESS)
                {
                    MessageBox.Show("System Error 3");
                    return;
                }

                double vval;
                err = commclcbu.GetVariable(vname, out vval);
                if (err != SUCCESS)
                {
                    MessageBox.Show("System Error 4");
                    return;
                }

                int ival;
                string strval;
                // vrhandle selects the formatting. Above 9, the value is printed in the general
                // "G" format. From 0 to 3, the value is looked up as text. Anything else (4 to 9,
                // or negative) is an error. Example: vrhandle 12, value 2.5 and unittext "V" give
                // "2.5V".
                if (vrhandle > 9)
                {
                    strval = vval.ToString("G") + unittext;
                }
                else if (vrhandle == 0 || vrhandle == 1 || vrhandle == 2 || vrhandle == 3)
                {
                    // The cast truncates toward zero, so 2.9 asks GetValStr for entry 2. If the
                    // lookup fails, the text becomes "Illegal Value" and the unit is still
                    // appended.
                    ival = (int)vval;
                    err = commclcbu.GetValStr(vname, ival, out strval);
                    if (err != SUCCESS)
                    {
                        strval = "Illegal Value";
                    }
                    strval += unittext;
                }
                else
                {
                    MessageBox.Show("System Error 6");
                    return;
                }

                int res;
                // An OpMode value whose text starts with "Set" gets a suffix from GetSetupS21: 0
                // appends "(Velocity)", and any other value appends "(Torque)".
                if (vname == "OpMode" && strval.Substring(0, 3) == "Set")
                {
                    err = commclcbu.GetSetupS21(out res);
                    if (err != SUCCESS)
                    {
                        MessageBox.Show("System Error 41");
                        return;
                    }
                    strval += res == 0 ? "(Velocity)" : "(Torque)";
                }
                // For node 0 only, a CommMode value starting with "Set" is qualified by the live
                // SixStep value. Exactly 0 gives "(SFD)"; anything else gives "(6-Step)".
                if (node == 0 && vname == "CommMode" && strval.Substring(0, 3) == "Set")
                {
                    err = commclcbu.GetVariableOnline("SixStep", out vval);
                    if (err != SUCCESS)
                    {
                        MessageBox.Show("System Error 42");
                        return;
                    }
                    strval += vval == 0 ? "(SFD)" : "(6-Step)";
                }
                // A group number outside 1 to 4 matches no case, so the text is dropped without a
                // message.
                switch (grp)
                {
                    case 1: txtSetup1V.Text += strval + "\n"; break;
                    case 2: txtSetup2V.Text += strval + "\n"; break;
                    case 3: txtSetup3V.Text += strval + "\n"; break;
                    case 4: txtSetup4V.Text += strval + "\n"; break;
                }
            }

            if (src == 0)
            {
                switch (grp)
                {
                    case 1: txtSetup1N.Text += mess1 + "\n"; break;
                    case 2: txtSetup2N.Text += mess1 + "\n"; break;
                    case 3: txtSetup3N.Text += mess1 + "\n"; break;
                    case 4: txtSetup4N.Text += mess1 + "\n"; break;
                }
            }
        }

		/// <summary>
		/// Polls until the port opens. On success this timer stops and tmStatus takes over;
		/// otherwise it stays enabled and retries on the next tick. In mode 2 with useRemoteIP, no
		/// port is opened and err keeps SUCCESS, so the handover happens on the first tick.
		/// </summary>
		private void tmScanPort_Tick(object sender, System.EventArgs e)
		{
			int err = SUCCESS;
			if (communicationMode != 2 || !useRemoteIP)
			{
				int drvsn;
				err = commclcbu.UseComPort(communicationsPort, communicationsBaudrate, communicationMode, SynqNode, SynqController, out drvsn);
			}

			if (err == SUCCESS)
			{
				tmScanPort.Enabled = false;
				tmStatus.Enabled = true;
				return;
			}
			// justStart is cleared here, so this message appears once for each time justStart is
			// set, and only in mode 1; later failures retry without a message. A port number of 3
			// gives "COM3".
			if (justStart && communicationMode == 1)
			{
				justStart = false;
				string mess = "COM" + communicationsPort.ToString("G") + " has been taken by another application!!!  ";
				mess += "This may be due to multiple sessions of S200Tools currently being open ";
				mess += "or by another application which is accessing this communications port.  ";
				mess += "Please close out these applications which may be accessing this ";
				mess += "communications port.";
				MessageBox.Show(mess);
			}
		}

		/// <summary>
		/// Works as a one-shot: it disables itself first, so the captions are restored once per
		/// start, replacing texts such as "Done" set by the download handlers.
		/// </summary>
		private void tmRefreshBtn_Tick(object sender, System.EventArgs e)
		{
			tmRefreshBtn.Enabled = false;
			btnNVSave1.Text = "NV Save";
			btnNVSave2.Text = "NV Save";
			btnDownloadNV.Text = "Download NV";
			btnDownloadDrive.Text = "Download RAM";
            btnAddMotor.Text = "Add to Motor Database";
		}

		/// <summary>
		/// Matches the exact item text. The standard drive sets drive type 1 and removes
		/// tabSynqNet; the SynqNet drive sets type 2 and adds it. The Contains checks stop the page
		/// from being removed or added twice. Any other text sets type 1 but leaves the tab as it
		/// is. ShowTabs then refreshes.
		/// </summary>
		private void cmbSynqNet_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			switch (cmbSynqNet.Text)
			{
				case "Standard Drive (-VTS)":
					commclcbu.SetDriveType(1);
					if (tbcConfigure.Controls.Contains(tabSynqNet))
					{
						tbcConfigure.Controls.Remove(tabSynqNet);
					}
					break;
				case "SynqNet Drive (-SQS)":
					commclcbu.SetDriveType(2);
					if (!tbcConfigure.Controls.Contains(tabSynqNet))
					{
						tbcConfigure.Controls.Add(tabSynqNet);
					}
					break;
				default:
					commclcbu.SetDriveType(1);
					break;
			}
            ShowTabs(CurrentObject + 1);
		}

        /// <summary>
        /// Commits only on a user choice, like cmbCmdInNullEnb, and writes the chosen item through
        /// WriteTabCmbbox.
        /// </summary>
        private void cmbAuxFBType_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            WriteTabCmbbox(cmbAuxFBType);
        }
    }
}
