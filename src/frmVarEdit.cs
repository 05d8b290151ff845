/*
 * Shows a dialog that reads one named variable through a CLCBUClass object, displays it in the
 * editor its properties call for, and writes a changed value back. On Load, frmValEdit_Load
 * fetches the value from the data table (source 0) or from the drive (source 1) and passes it to
 * ShowValue. ShowValue asks comm for the variable's enum kind, range, unit and static/enabled
 * state, then leaves one of three panels visible: radio buttons, a list or a text box. The control
 * handlers copy edits into VValue. btnOK_Click parses text input, closes without writing when
 * nothing changed, runs the SFD-lock and enabled-drive checks, and then calls the drive or
 * data-table write. Return keys go through ProcessDialogKey and the KeyUp handlers, and firstTime
 * makes the first key release do nothing.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;
using CLCBUCOMLib;

namespace EltaBex
{
	public class frmVarEdit : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox txtValue;
		private System.Windows.Forms.Panel pnlCmb;
		private System.Windows.Forms.ComboBox cmbValue;
		private System.Windows.Forms.RadioButton rdi0;
		private System.Windows.Forms.RadioButton rdi1;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label lblRange;

		/// <summary>
		/// Every read and write goes through this object, and the code treats a return code of 1 as
		/// success.
		/// </summary>
		private CLCBUClass comm;

		/// <summary>
		/// Name currently being edited; cmbSelect_SelectedIndexChanged can replace it, and VNameORG
		/// keeps the constructor's name so Cancel can restore it.
		/// </summary>
		private string VName;
		/// <summary>
		/// Holds the text of SerialNum and VerLW, which are read with GetStringOnline rather than
		/// into VValue.
		/// </summary>
		private string VString;

		/// <summary>
		/// Working value: the radio and list handlers and the text parse in btnOK_Click write it,
		/// and btnOK_Click sends it out. Load reads nothing for sources other than 0 and 1, so
		/// there it stays at its default of 0.0.
		/// </summary>
		private double VValue;
		private string VNameORG;
		/// <summary>
		/// Value as read; btnOK_Click compares VValue with it to decide whether any write is
		/// needed.
		/// </summary>
		private double VValueORG;
		/// <summary>
		/// btnOK_Click writes only for sources 0, 1 and 10; any other value gives "System Error 4".
		/// </summary>
		private int source;
		// 0 for data table
		// 1 for drive RAM
		// 10 for group axis
		private bool inhouse;
		/// <summary>
		/// Set by ShowValue from the variable's static/enabled state, not by the constructor
		/// argument of the same name, which only changes the title.
		/// </summary>
		private bool readOnly;
		/// <summary>
		/// Set true on Load. The first KeyUp on the text box, list or either radio button clears it
		/// and does nothing else, whichever control receives it.
		/// </summary>
		private bool firstTime;

		private System.Windows.Forms.Panel pnlTxt;
		private System.Windows.Forms.Panel pnlRdi;
		private System.Windows.Forms.Panel pnlSelect;
		private System.Windows.Forms.ComboBox cmbSelect;
		private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label lblVName;
        private System.Windows.Forms.Panel pnlVName;
		private System.Windows.Forms.Label lblReadOnly;
		private System.Windows.Forms.Label lblUnit;
		private System.Windows.Forms.Label lblUnit1;
		/// <summary>
		/// ÇÊ¼ö ÀÔ·ÂµÇ´Â µðÀÚÀÌ³Ê º¯¼öÀÔ´Ï´Ù.
		/// </summary>
		private System.ComponentModel.Container components;

		/// <summary>
		/// Only stores its arguments here; all reads from comm wait until the Load event.
		/// </summary>
		public frmVarEdit(CLCBUClass commclc, int src, bool inhs, string vname, bool readOnly)
		{
			//
			// Windows Form µðÀÚÀÌ³Ê Áö¿øÀ» À§ÇØ ÇÊ¿äÇÕ´Ï´Ù.
			//
			comm = commclc;
			VName = vname;
			VNameORG = vname;
			source = src;
			inhouse = inhs;
			InitializeComponent();
			if(readOnly) {
				this.Text = "Variable View";
			}
		}

		/// <summary>
		/// »ç¿ë ÁßÀÎ ¸ðµç ¸®¼Ò½º¸¦ Á¤¸®ÇÕ´Ï´Ù.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form ³»ºÎÀûÀ¸·Î »ý¼ºµÈ ÄÚµå
		/// <summary>
		/// µðÀÚÀÌ³Ê Áö¿ø¿¡ ÇÊ¿äÇÑ ¸Þ¼­µåÀÔ´Ï´Ù. - ÀÌ ¸Þ¼­µåÀÇ
		/// ³»¿ëÀ» ÄÚµå ÆíÁý±â·Î ¼öÁ¤ÇÏÁö ¸¶½Ê½Ã¿À.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmVarEdit));
			this.pnlTxt = new System.Windows.Forms.Panel();
			this.lblUnit = new System.Windows.Forms.Label();
			this.lblRange = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.txtValue = new System.Windows.Forms.TextBox();
			this.pnlCmb = new System.Windows.Forms.Panel();
			this.lblUnit1 = new System.Windows.Forms.Label();
			this.cmbValue = new System.Windows.Forms.ComboBox();
			this.pnlRdi = new System.Windows.Forms.Panel();
			this.rdi0 = new System.Windows.Forms.RadioButton();
			this.rdi1 = new System.Windows.Forms.RadioButton();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.pnlSelect = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.cmbSelect = new System.Windows.Forms.ComboBox();
			this.pnlVName = new System.Windows.Forms.Panel();
			this.lblVName = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.lblReadOnly = new System.Windows.Forms.Label();
			this.pnlTxt.SuspendLayout();
			this.pnlCmb.SuspendLayout();
			this.pnlRdi.SuspendLayout();
			this.pnlSelect.SuspendLayout();
			this.pnlVName.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlTxt
			// 
			this.pnlTxt.Controls.Add(this.lblUnit);
			this.pnlTxt.Controls.Add(this.lblRange);
			this.pnlTxt.Controls.Add(this.label2);
			this.pnlTxt.Controls.Add(this.txtValue);
			this.pnlTxt.Location = new System.Drawing.Point(32, 120);
			this.pnlTxt.Name = "pnlTxt";
			this.pnlTxt.Size = new System.Drawing.Size(296, 112);
			this.pnlTxt.TabIndex = 2;
			this.pnlTxt.TabStop = true;
			this.pnlTxt.Visible = false;
			// 
			// lblUnit
			// 
			this.lblUnit.AutoSize = true;
			this.lblUnit.Location = new System.Drawing.Point(224, 24);
			this.lblUnit.Name = "lblUnit";
			this.lblUnit.Size = new System.Drawing.Size(36, 13);
			this.lblUnit.TabIndex = 3;
			this.lblUnit.Text = "lblUnit";
			// 
			// lblRange
			// 
			this.lblRange.Location = new System.Drawing.Point(8, 64);
			this.lblRange.Name = "lblRange";
			this.lblRange.Size = new System.Drawing.Size(216, 40);
			this.lblRange.TabIndex = 2;
			this.lblRange.Text = "range";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(8, 48);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(45, 13);
			this.label2.TabIndex = 1;
			this.label2.Text = "Range: ";
			// 
			// txtValue
			// 
			this.txtValue.AcceptsReturn = true;
			this.txtValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtValue.Location = new System.Drawing.Point(8, 16);
			this.txtValue.Name = "txtValue";
			this.txtValue.Size = new System.Drawing.Size(200, 22);
			this.txtValue.TabIndex = 0;
			this.txtValue.Text = "1";
			this.txtValue.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtValue_KeyUp);
			// 
			// pnlCmb
			// 
			this.pnlCmb.Controls.Add(this.lblUnit1);
			this.pnlCmb.Controls.Add(this.cmbValue);
			this.pnlCmb.Location = new System.Drawing.Point(24, 120);
			this.pnlCmb.Name = "pnlCmb";
			this.pnlCmb.Size = new System.Drawing.Size(320, 104);
			this.pnlCmb.TabIndex = 3;
			this.pnlCmb.TabStop = true;
			// 
			// lblUnit1
			// 
			this.lblUnit1.AutoSize = true;
			this.lblUnit1.Location = new System.Drawing.Point(264, 32);
			this.lblUnit1.Name = "lblUnit1";
			this.lblUnit1.Size = new System.Drawing.Size(42, 13);
			this.lblUnit1.TabIndex = 1;
			this.lblUnit1.Text = "lblUnit2";
			// 
			// cmbValue
			// 
			this.cmbValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmbValue.Location = new System.Drawing.Point(8, 24);
			this.cmbValue.Name = "cmbValue";
			this.cmbValue.Size = new System.Drawing.Size(248, 24);
			this.cmbValue.TabIndex = 0;
			this.cmbValue.SelectedIndexChanged += new System.EventHandler(this.cmbValue_SelectedIndexChanged);
			this.cmbValue.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cmbValue_KeyUp);
			// 
			// pnlRdi
			// 
			this.pnlRdi.Controls.Add(this.rdi0);
			this.pnlRdi.Controls.Add(this.rdi1);
			this.pnlRdi.Location = new System.Drawing.Point(48, 120);
			this.pnlRdi.Name = "pnlRdi";
			this.pnlRdi.Size = new System.Drawing.Size(240, 112);
			this.pnlRdi.TabIndex = 1;
			this.pnlRdi.TabStop = true;
			this.pnlRdi.Visible = false;
			// 
			// rdi0
			// 
			this.rdi0.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.rdi0.Location = new System.Drawing.Point(16, 16);
			this.rdi0.Name = "rdi0";
			this.rdi0.Size = new System.Drawing.Size(208, 32);
			this.rdi0.TabIndex = 0;
			this.rdi0.TabStop = true;
			this.rdi0.Text = "rdi0";
			this.rdi0.CheckedChanged += new System.EventHandler(this.rdi0_CheckedChanged);
			this.rdi0.KeyUp += new System.Windows.Forms.KeyEventHandler(this.rdi0_KeyUp);
			// 
			// rdi1
			// 
			this.rdi1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.rdi1.Location = new System.Drawing.Point(16, 48);
			this.rdi1.Name = "rdi1";
			this.rdi1.Size = new System.Drawing.Size(208, 48);
			this.rdi1.TabIndex = 1;
			this.rdi1.TabStop = true;
			this.rdi1.Text = "rdi1";
			this.rdi1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.rdi1_KeyUp);
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(72, 232);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(80, 24);
			this.btnOK.TabIndex = 4;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			this.btnOK.KeyUp += new System.Windows.Forms.KeyEventHandler(this.btnOK_KeyUp);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(192, 232);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(80, 24);
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// pnlSelect
			// 
			this.pnlSelect.Controls.Add(this.label1);
			this.pnlSelect.Controls.Add(this.cmbSelect);
			this.pnlSelect.Location = new System.Drawing.Point(40, 16);
			this.pnlSelect.Name = "pnlSelect";
			this.pnlSelect.Size = new System.Drawing.Size(232, 72);
			this.pnlSelect.TabIndex = 7;
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new System.Drawing.Point(16, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(136, 16);
			this.label1.TabIndex = 2;
			this.label1.Text = "Variable Selection:";
			// 
			// cmbSelect
			// 
			this.cmbSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSelect.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmbSelect.Location = new System.Drawing.Point(16, 40);
			this.cmbSelect.Name = "cmbSelect";
			this.cmbSelect.Size = new System.Drawing.Size(208, 24);
			this.cmbSelect.Sorted = true;
			this.cmbSelect.TabIndex = 0;
			this.cmbSelect.SelectedIndexChanged += new System.EventHandler(this.cmbSelect_SelectedIndexChanged);
			// 
			// pnlVName
			// 
			this.pnlVName.Controls.Add(this.lblVName);
			this.pnlVName.Controls.Add(this.label3);
			this.pnlVName.Location = new System.Drawing.Point(24, 16);
			this.pnlVName.Name = "pnlVName";
			this.pnlVName.Size = new System.Drawing.Size(240, 72);
			this.pnlVName.TabIndex = 8;
			// 
			// lblVName
			// 
			this.lblVName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblVName.Location = new System.Drawing.Point(16, 40);
			this.lblVName.Name = "lblVName";
			this.lblVName.Size = new System.Drawing.Size(192, 16);
			this.lblVName.TabIndex = 1;
			this.lblVName.Text = "VVName";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label3.Location = new System.Drawing.Point(16, 16);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(102, 16);
			this.label3.TabIndex = 0;
			this.label3.Text = "Variable Name:";
			// 
			// lblReadOnly
			// 
			this.lblReadOnly.AutoSize = true;
			this.lblReadOnly.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblReadOnly.Location = new System.Drawing.Point(40, 96);
			this.lblReadOnly.Name = "lblReadOnly";
			this.lblReadOnly.Size = new System.Drawing.Size(93, 13);
			this.lblReadOnly.TabIndex = 9;
			this.lblReadOnly.Text = "Readonly Variable";
			// 
			// frmVarEdit
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(354, 276);
			this.ControlBox = false;
			this.Controls.Add(this.pnlCmb);
			this.Controls.Add(this.lblReadOnly);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.pnlVName);
			this.Controls.Add(this.pnlSelect);
			this.Controls.Add(this.pnlTxt);
			this.Controls.Add(this.pnlRdi);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmVarEdit";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Variable Change";
			this.Load += new System.EventHandler(this.frmValEdit_Load);
			this.pnlTxt.ResumeLayout(false);
			this.pnlTxt.PerformLayout();
			this.pnlCmb.ResumeLayout(false);
			this.pnlCmb.PerformLayout();
			this.pnlRdi.ResumeLayout(false);
			this.pnlSelect.ResumeLayout(false);
			this.pnlVName.ResumeLayout(false);
			this.pnlVName.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region event handers
		/// <summary>
		/// Every branch shows the name label and hides the selection panel. A failed read shows a
		/// message and closes the dialog before ShowValue is reached.
		/// </summary>
		private void frmValEdit_Load(object sender, System.EventArgs e)
		{
			firstTime = true;
			int rc;

			switch(source){
				case 0:
					pnlVName.Visible = true;
					pnlSelect.Visible = false;
					lblVName.Text = VName;
					rc = comm.GetVariable(VName, out VValue);
					if(rc != 1){
						MessageBox.Show("System Error 1");
						this.Close();
						return;
					}
					VValueORG = VValue;
					ShowValue(VName, VValue);
					break;
				case 1:
					pnlVName.Visible = true;
					pnlSelect.Visible = false;
					lblVName.Text = VName;
					// For these two names the string goes into VString and VValue is not read, so
					// VValueORG copies whatever VValue already held; ShowValue then re-reads the
					// string itself.
					if(VName == "SerialNum" || VName == "VerLW"){
						rc = comm.GetStringOnline(VName, out VString);
					} else {
						rc = comm.GetVariableOnline(VName, out VValue);
					}
					if(rc != 1){
						MessageBox.Show("Communication Error");
						this.Close();
						return;
					}
					VValueORG = VValue;
					ShowValue(VName, VValue);
					break;
				default:
					pnlVName.Visible = true;
					pnlSelect.Visible = false;
					lblVName.Text = VName;
					// Source 10 and any other value do no read here, so the dialog shows VValue as
					// it stands.
					ShowValue(VName, VValue);
					break;
			}
		}

		/// <summary>
		/// isEnum selects the editor: 0 is a two-state choice, 1 to 3 a list, and anything else a
		/// number or string. The properties come from vname, but the static/enabled checks use the
		/// VName field; every call in this class passes VName, so the two match.
		/// </summary>
		private void ShowValue(string vname, double vvalue){
			double min, max, sDef;
			string unit;
			int isEnum;
			comm.GetVarProperty(vname, out isEnum, out min, out max, out sDef, out unit);
			int isStatic;
			int rc = comm.GetParamStaticOrDynamic(VName, out isStatic);
			// On failure only a message is shown and the method carries on with the rest of the
			// display.
			if (rc != 1) {
				MessageBox.Show("System Error 3");
			}
			// A static parameter is always read-only. A dynamic one is editable only when
			// GetParamEnabled reports 1 for index 0.
			if ( isStatic == 0) {
				int enabled = 0;
				comm.GetParamEnabled(VName, 0, out enabled);
				readOnly = (enabled == 1) ? false : true;
			} else {
				readOnly = true;
			}
			if(readOnly){
				txtValue.ReadOnly = true;
				txtValue.BorderStyle = BorderStyle.FixedSingle;
				lblReadOnly.Visible = true;
			} else {
				txtValue.ReadOnly = false;
				txtValue.BorderStyle = BorderStyle.Fixed3D;
				lblReadOnly.Visible = false;
			}
			if(isEnum == 0){
				string text0, text1;
				comm.GetValStr(vname, 0, out text0);
				comm.GetValStr(vname, 1, out text1);
				if(readOnly){
					pnlTxt.Visible = true;
					pnlTxt.Focus();
					// Any non-zero value shows the second text, so a stored 2.0 displays as text1.
					if (vvalue == 0.0) {
						txtValue.Text = text0;
					} else {
						txtValue.Text = text1;
					}
					lblUnit.Text = unit;
					lblRange.Text = text0 + " or " + text1;
					pnlRdi.Visible = false;
					pnlCmb.Visible = false;
				} else {
					pnlRdi.Visible = true;
					pnlRdi.Focus();
					rdi0.Text = text0;
					rdi1.Text = text1;
					if(vvalue == 0.0){
						rdi0.Checked = true;
					} else {
						rdi1.Checked = true;
					}
					pnlTxt.Visible = false;
					pnlCmb.Visible = false;
				}
			} else if((isEnum == 1) || (isEnum == 2) || (isEnum == 3)){
				if(readOnly){
					pnlTxt.Visible = true;
					pnlTxt.Focus();
					int vv = (int)vvalue;
					string text;
					comm.GetValStr(vname, vv, out text);
					txtValue.Text = text;
					lblUnit.Text = unit;
					lblRange.Text = "";
					pnlRdi.Visible = false;
					pnlCmb.Visible = false;
				} else {
					pnlCmb.Visible = true;
					pnlCmb.Focus();
					cmbValue.Items.Clear();
					// Indexes run from min to max truncated to int, and indexes whose text is null
					// are skipped. For example, with min 0, max 3 and index 2 null, the list holds
					// 3 items, so list positions need not equal index numbers.
					for(int i=(int)min;i<=(int)max;i++){
						string text;
						comm.GetIdxStr(vname, i, out text);
						if(text != null){
							cmbValue.Items.Add(text);
						}
					}
					int vv = (int)vvalue;
					int old;
					// GetValIdx turns the stored value into a list position. A position outside
					// the list falls back to the first item, e.g. a value mapping to 3 in a 3-item
					// list.
					comm.GetValIdx(vname, vv, out old);
					if(old < 0 || old >= cmbValue.Items.Count){
						old = 0;
					}
					// Setting SelectedIndex raises cmbValue_SelectedIndexChanged, which resets
					// VValue from GetIdxVal for that position. When the fallback to 0 was taken,
					// VValue can then differ from the value read.
					cmbValue.SelectedIndex = old;
					lblUnit1.Text = unit;
					pnlRdi.Visible = false;
					pnlTxt.Visible = false;
				}
			} else {
				//numeric value
				pnlTxt.Visible = true;
				pnlTxt.Focus();
				txtValue.Focus();
				// These two names are re-read online as strings and shown with fixed range texts.
				// All other names show the numeric value and min/max in "G" format.
				if (VName == "SerialNum") {
					comm.GetStringOnline(VName, out VString);
					txtValue.Text = VString;
					lblRange.Text = "ASCII Characters From 0 to 255";
					lblUnit.Text = unit;
				} else if (VName == "VerLW") {
					comm.GetStringOnline(VName, out VString);
					txtValue.Text = VString;
					lblRange.Text = "0.0a to 255.9z";
					lblUnit.Text = unit;
				} else {
					txtValue.Text = vvalue.ToString("G");
					lblRange.Text = min.ToString("G") + " to " + max.ToString("G");
					lblUnit.Text = unit;
				}
				pnlCmb.Visible = false;
				pnlRdi.Visible = false;
			}
		}

		/// <summary>
		/// Both radio buttons share pnlRdi, so checking rdi1 unchecks rdi0 and this handler covers
		/// both. Until the user toggles, VValue keeps the value read, e.g. 2.0 rather than 1.
		/// </summary>
		private void rdi0_CheckedChanged(object sender, System.EventArgs e)
		{
			VValue = rdi0.Checked ? 0 : 1;
		}

		private void cmbValue_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int selIdx = cmbValue.SelectedIndex;
			int selval;
			// Converts the list position back to the variable's value; this is the reverse of the
			// GetValIdx lookup in ShowValue.
			comm.GetIdxVal(VName, selIdx, out selval);
			VValue = selval;
		}

		/// <summary>
		/// Reads the new name's value online and redisplays. On a failed read VName has already
		/// changed but the display has not.
		/// </summary>
		private void cmbSelect_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			VName = cmbSelect.Text;
			int rc = comm.GetVariableOnline(VName, out VValue);
			if(rc != 1){
				ShowErrorMsg(7, rc, VName);
				return;
			}
			VValueORG = VValue;
			ShowValue(VName, VValue);
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			string vs = "";
			int rc;
			//******* check for bad floating point input data ********
			if(pnlTxt.Visible){
				if(txtValue.Text != ""){
					if(!readOnly){
						try{
							if(VName != "SerialNum"){
								VValue = Double.Parse(Helper.GetValueCurrentNumberDecimalSeparator(txtValue.Text));
							} else {
								vs = txtValue.Text;
							}
						} catch {
							if(VName != "SerialNum"){
								MessageBox.Show("'"+txtValue.Text+"' is not a valid floating point value.");
								return;
							}
						}
					}
				} else {
					if(VName != "SerialNum"){
						MessageBox.Show("Please set the variable value.");
						return;
					}
				}
			}
			//*** check wether need to put data to the drive/table ***
			if(VValue == VValueORG && vs == ""){
				this.Close();
				return;
			}
			int sel;
			// sel 1 marks an SFD-related parameter and 0 a non-related one. In the drive branch
			// any other value is an error; in the data-table branch every value except 1 is
			// treated as non-related.
			rc = comm.VarSFDSelect(VName, out sel);
			if(rc != 1){
				MessageBox.Show("System Error 1");
				return;
			}
			if(source == 1){
				//*** edit in online drive ***

				if (VName == "SelSFDParam" && VValue == 1) {
					double sixstep;
					rc = comm.GetVariableOnline("SixStep", out sixstep);
					if (rc != 1) {	// error
						ShowErrorMsg(9, rc, "SixStep");
						return;
					}
					if (sixstep == 1.0) { 	// cannot select SFD
						MessageBox.Show("The Drive cannot select SFD motor parameters, because it is setup in 6-Step Mode");
						return;
					}
				}

				double enabled;
				rc = comm.GetVariableOnline("Enabled", out enabled);
				if(rc != 1){			// error
					ShowErrorMsg(9, rc, "Enabled");
					return;
				}
				if(enabled == 1){				// yes,the drive is enabled
					int enab;
					rc = comm.VarEnabledUnchange(VName, out enab);
					if(rc != 1){
						MessageBox.Show("System Error 2");
						return;
					}
					// On a running drive, a parameter flagged by VarEnabledUnchange closes the
					// dialog without any write.
					if(enab == 1){
						MessageBox.Show("This parameter cannot be modified while the drive is enabled");
						this.Close();
						return;
					}
				}
				int model;
				rc = comm.GetModelOnline(out model);
				if(rc != 1){			// error
					ShowErrorMsg(8, rc, "Model");
					return;
				}
				if(sel == 1){
					double ssdp;
					rc = comm.GetVariableOnline("SelSFDParam", out ssdp);
					if(rc != 1){
						ShowErrorMsg(1, rc, "SelSFDParam");
						return;
					}
					// If the user answers No, nothing is written and the final Close still runs.
					if(ssdp == 1){	// asking for confirmation
						if(MessageBox.Show(VName+" is locked when the parameter 'SelSFDParam' is set to 'SFD'. \n" 
							+ "Would you like to change the parameter 'SelSFDParam' to 'Drive'\n in order to unlock "
							+ VName+"?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes){
							rc = comm.PutVariableOnline("SelSFDParam", 0);
							if(rc != 1){
								ShowErrorMsg(2, rc, "SelSFDParam");
								return;
							}
							rc = comm.PutVariableOnline(VName, VValue);
							if(rc != 1){
								ShowErrorMsg(3, rc, VName);
								return;
							}

							// Each register is read, written back with its own value unless the
							// read failed, then read again, in this order. Every rc here is
							// overwritten without being reported, so the dialog closes even if one
							// of these calls fails.
							int value, dummy;
							rc = comm.ReadUnitFPGA(3,out value);
							if(rc == 1) rc = comm.WriteUnitFPGA(3,value);
							rc = comm.ReadUnitFPGA(3,out dummy);
							rc = comm.ReadUnitFPGA(16,out value);
							if(rc == 1) rc = comm.WriteUnitFPGA(16,value);
							rc = comm.ReadUnitFPGA(16,out dummy);
							rc = comm.ReadUnitFPGA(2,out value);
							if(rc == 1) rc = comm.WriteUnitFPGA(2,value);
							rc = comm.ReadUnitFPGA(2,out dummy);
							rc = comm.ReadUnitFPGA(65,out value);
							if(rc == 1) rc = comm.WriteUnitFPGA(65,value);
							rc = comm.ReadUnitFPGA(65,out dummy);
							rc = comm.ReadUnitFPGA(66,out value);
							if(rc == 1) rc = comm.WriteUnitFPGA(66,value);
							rc = comm.ReadUnitFPGA(66,out dummy);
							rc = comm.ReadUnitFPGA(13,out value);
							if(rc == 1) rc = comm.WriteUnitFPGA(13,value);
							rc = comm.ReadUnitFPGA(13,out dummy);
							rc = comm.ReadUnitFPGA(84,out value);
							if(rc == 1) rc = comm.WriteUnitFPGA(84,value);
							rc = comm.ReadUnitFPGA(84,out dummy);
							rc = comm.ReadUnitFPGA(85,out value);
							if(rc == 1) rc = comm.WriteUnitFPGA(85,value);
							rc = comm.ReadUnitFPGA(85,out dummy);
							rc = comm.ReadUnitFPGA(48,out value);
							if(rc == 1) rc = comm.WriteUnitFPGA(48,value);
							rc = comm.ReadUnitFPGA(48,out dummy);
						}
					} else {
						rc = comm.PutVariableOnline(VName, VValue);
						if(rc != 1){
							ShowErrorMsg(3, rc, VName);
							return;
						}
					}
				} else if(sel == 0){				// not SFD related parameter
					// A read-only variable closes the dialog without a write on this path.
					if(!readOnly){
  						if(VName == "SerialNum"){
							rc = comm.PutStringOnline(VName, vs);
						} else {
 							if(VName == "FBDivisor"){
								// 4294967295 is the largest 32-bit unsigned value. Outside 1 to
								// that value, e.g. 0, rc is set to 23 without contacting the
								// drive, and comm.ErrorMessage turns that code into the message
								// text.
								if(VValue < 1 || VValue > 4294967295.0){
									rc = 23;
								} else {
									rc = comm.PutVariableOnline(VName, VValue);
								}
							} else {
								rc = comm.PutVariableOnline(VName, VValue);
							}
						}
						if(rc != 1){
							ShowErrorMsg(3, rc, VName);
							return;
						}
					}
				} else {				// error
					MessageBox.Show("System Error 3");
					return;
				}
			} else if(source == 0 || source == 10){
				//****edit in the data table ********
				if(sel == 1){						// is SFD related parameter
					double ssdp;
					// Source 10 skips the table lookup and treats SelSFDParam as 0, so no
					// confirmation is ever asked there.
					if(source == 10){
						ssdp = 0;
					} else {
						rc = comm.GetVariable("SelSFDParam", out ssdp);
						if(rc != 1){
							ShowErrorMsg(4, rc, "SelSFDParam");
							return;
						}
					}
					if(ssdp == 1){		// asking for confirmation
						if(MessageBox.Show(VName+" is locked when the parameter 'SelSFDParam' is set to 'SFD'. \n"
							+ "Would you like to change the parameter 'SelSFDParam' to 'Drive'\n in order to unlock "
							+ VName+"?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes){
							rc = comm.PutVariable("SelSFDParam", 0);
							if(rc != 1){
								ShowErrorMsg(5, rc, "SelSFDParam");
								return;
							}
							rc = comm.PutVariable(VName, VValue);
							if(rc != 1){
								ShowErrorMsg(6, rc, VName);
								return;
							}
						}
					} else {
						rc = comm.PutVariable(VName, VValue);
						if(rc != 1){
							ShowErrorMsg(6, rc, VName);
							return;
						}
					}
				} else {					// not SFD related parameter
					rc = comm.PutVariable(VName, VValue);
					if(rc != 1){
						ShowErrorMsg(6, rc, VName);
						return;
					}
				}
			} else {
				MessageBox.Show("System Error 4");
				return;
			}
			this.Close();
			return;
		}

		/// <summary>
		/// Restores the name and value held before editing, then closes without writing.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			VValue = VValueORG;
			VName = VNameORG;
			this.Close();
		}
		#endregion

		/// <summary>
		/// errsrc picks a suffix for the text that comm.ErrorMessage gives for errcode, and an
		/// unknown errsrc replaces the whole text. Suffixes 3, 6 and 7 name the VName field; the
		/// vName argument only decides the AuxFBType note.
		/// </summary>
		private void ShowErrorMsg(int errsrc, int errcode, string vName){
			string errmsg;
			comm.ErrorMessage(errcode, out errmsg);
			switch(errsrc){
				case 1:
					errmsg += "\n when getting 'SelSFDParam'in drive.";
					break;
				case 2:
					errmsg += "\n when changing SelSFDParam in drive ";
					break;
				case 3:
					errmsg += "\n when writing " + VName + " to drive.";
					if (vName == "AuxFBType") {
						errmsg = errmsg + "\nMay be due to incorrect SyngNet node FPGA version";
					}
					break;
				case 4:
					errmsg += "\n when getting 'SelSFDParam'in data table.";
					break;
				case 5:
					errmsg += "\n when changing SelSFDParam in data table.";
					break;
				case 6:
					errmsg += "\n when writing " + VName + " to data table.";
					break;
				case 7:
					errmsg += "\n when writing " + VName + " to data table.";
					break;
				case 8:
					errmsg += "\n when check online drive model ";
					break;
				case 9:
					errmsg += "\n when check online drive enabled ";
					break;
				default:
					errmsg = "System Error";
					break;
			}
			MessageBox.Show(errmsg);
		}

		/// <summary>
		/// For the list and both radio buttons, Return after the first key release only moves focus
		/// to OK; in the text box it submits straight away.
		/// </summary>
		private void cmbValue_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (firstTime) {
				firstTime = false;
			} else if (e.KeyCode == Keys.Return) {
				btnOK.Focus();
			}
		}

		private void rdi0_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (firstTime) {
				firstTime = false;
			} else if (e.KeyCode == Keys.Return) {
				btnOK.Focus();
			}

		}

		private void rdi1_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (firstTime) {
				firstTime = false;
			} else if (e.KeyCode == Keys.Return) {
				btnOK.Focus();
			}
		}

		private void txtValue_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (firstTime) {
				firstTime = false;
			} else if (e.KeyCode == Keys.Return) {
				btnOK_Click(sender, e);
			}
		}

		private void btnOK_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Only Return released on the OK button submits, since ProcessDialogKey swallows it.
			if (e.KeyCode == Keys.Return) {
				btnOK_Click(sender, e);
			}
		}

		// ignore ENTER key while dialog is open
		protected override bool ProcessDialogKey(Keys keyData)
		{
			// Returning true keeps plain Return from being handled as a dialog key, so it reaches
			// the KeyUp handlers. Return with a modifier does not equal Keys.Return and goes to
			// the base class.
			if (keyData == System.Windows.Forms.Keys.Return) {
				return true;
			} else {
				return base.ProcessDialogKey(keyData);
			}
		}
	}
}
