/*
 * Samples one numeric user variable of the online drive on a timer and keeps running statistics
 * for it. Load fills the list from the shared link's variable table. Choosing a variable fetches
 * its units and clears the counters. Start and Stop only switch the timer and lock the controls
 * through SetRunning. Each tick reads the value, then updates count, min, max and sum and redraws
 * all five labels.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using CLCBUCOMLib;

namespace EltaBex
{
	/// <summary>
	/// Samples one drive variable online on a timer and shows the number of samples, the last
	/// value, the minimum, the maximum and the mean. Sampling stops on Stop, on a read failure and
	/// when the dialog closes.
	/// </summary>
	public class frmVarStatistics : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cmbVariable;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label lblCount;
		private System.Windows.Forms.Label lblLast;
		private System.Windows.Forms.Label lblMin;
		private System.Windows.Forms.Label lblMax;
		private System.Windows.Forms.Label lblMean;
		private System.Windows.Forms.Button btnStart;
		private System.Windows.Forms.Button btnStop;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Timer tmSample;
		private System.ComponentModel.IContainer components;

		const int SUCCESS = 1;

		/// <summary>
		/// Supplied by the caller and shared with it. Dispose does not release it.
		/// </summary>
		private CLCBUClass comm;

		/// <summary>
		/// Samples since the variable was chosen; while it is 0, min and max hold stale values that
		/// the next sample overwrites.
		/// </summary>
		private int count;
		private double min;
		private double max;
		/// <summary>
		/// The mean is sum / count; for samples 2, 4 and 9 that is 15 / 3 = 5.
		/// </summary>
		private double sum;
		/// <summary>
		/// Units of the chosen variable, shown after each value.
		/// </summary>
		private string unit = "";

		public frmVarStatistics(CLCBUClass commclc)
		{
			comm = commclc;
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.label1 = new System.Windows.Forms.Label();
			this.cmbVariable = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.lblCount = new System.Windows.Forms.Label();
			this.lblLast = new System.Windows.Forms.Label();
			this.lblMin = new System.Windows.Forms.Label();
			this.lblMax = new System.Windows.Forms.Label();
			this.lblMean = new System.Windows.Forms.Label();
			this.btnStart = new System.Windows.Forms.Button();
			this.btnStop = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.tmSample = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(24, 19);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(48, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Variable:";
			// 
			// cmbVariable
			// 
			this.cmbVariable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbVariable.Location = new System.Drawing.Point(96, 16);
			this.cmbVariable.Name = "cmbVariable";
			this.cmbVariable.Size = new System.Drawing.Size(200, 21);
			this.cmbVariable.TabIndex = 1;
			this.cmbVariable.SelectedIndexChanged += new System.EventHandler(this.cmbVariable_SelectedIndexChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(24, 56);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(53, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "Samples:";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(24, 80);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(30, 13);
			this.label3.TabIndex = 4;
			this.label3.Text = "Last:";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(24, 104);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(51, 13);
			this.label4.TabIndex = 6;
			this.label4.Text = "Minimum:";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(24, 128);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(54, 13);
			this.label5.TabIndex = 8;
			this.label5.Text = "Maximum:";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(24, 152);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(37, 13);
			this.label6.TabIndex = 10;
			this.label6.Text = "Mean:";
			// 
			// lblCount
			// 
			this.lblCount.Location = new System.Drawing.Point(96, 56);
			this.lblCount.Name = "lblCount";
			this.lblCount.Size = new System.Drawing.Size(200, 16);
			this.lblCount.TabIndex = 3;
			this.lblCount.Text = "0";
			// 
			// lblLast
			// 
			this.lblLast.Location = new System.Drawing.Point(96, 80);
			this.lblLast.Name = "lblLast";
			this.lblLast.Size = new System.Drawing.Size(200, 16);
			this.lblLast.TabIndex = 5;
			// 
			// lblMin
			// 
			this.lblMin.Location = new System.Drawing.Point(96, 104);
			this.lblMin.Name = "lblMin";
			this.lblMin.Size = new System.Drawing.Size(200, 16);
			this.lblMin.TabIndex = 7;
			// 
			// lblMax
			// 
			this.lblMax.Location = new System.Drawing.Point(96, 128);
			this.lblMax.Name = "lblMax";
			this.lblMax.Size = new System.Drawing.Size(200, 16);
			this.lblMax.TabIndex = 9;
			// 
			// lblMean
			// 
			this.lblMean.Location = new System.Drawing.Point(96, 152);
			this.lblMean.Name = "lblMean";
			this.lblMean.Size = new System.Drawing.Size(200, 16);
			this.lblMean.TabIndex = 11;
			// 
			// btnStart
			// 
			this.btnStart.Location = new System.Drawing.Point(24, 192);
			this.btnStart.Name = "btnStart";
			this.btnStart.Size = new System.Drawing.Size(64, 24);
			this.btnStart.TabIndex = 12;
			this.btnStart.Text = "Start";
			this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
			// 
			// btnStop
			// 
			this.btnStop.Enabled = false;
			this.btnStop.Location = new System.Drawing.Point(96, 192);
			this.btnStop.Name = "btnStop";
			this.btnStop.Size = new System.Drawing.Size(64, 24);
			this.btnStop.TabIndex = 13;
			this.btnStop.Text = "Stop";
			this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(168, 192);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(64, 24);
			this.btnClose.TabIndex = 14;
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// tmSample
			// 
			this.tmSample.Tick += new System.EventHandler(this.tmSample_Tick);
			// 
			// frmVarStatistics
			// 
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(328, 236);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnStop);
			this.Controls.Add(this.btnStart);
			this.Controls.Add(this.lblMean);
			this.Controls.Add(this.lblMax);
			this.Controls.Add(this.lblMin);
			this.Controls.Add(this.lblLast);
			this.Controls.Add(this.lblCount);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.cmbVariable);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmVarStatistics";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Variable Statistics";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmVarStatistics_FormClosing);
			this.Load += new System.EventHandler(this.frmVarStatistics_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Lists the variables for users that are read as numbers, so text ones (type 33) are left
		/// out.
		/// </summary>
		private void frmVarStatistics_Load(object sender, System.EventArgs e)
		{
			int varNum = comm.GetVarNum();
			string varName;
			int res, forUser, varType;
			double d1, d2, d3;
			string alias;
			// Variable indices run from 1 to GetVarNum inclusive, not from 0.
			for (int i = 1; i < varNum + 1; i++)
			{
				comm.GetVarName(i, out varName);
				res = comm.VarForUser(varName, out forUser);
				// A failed lookup skips just that variable instead of ending the list.
				if (res != SUCCESS || forUser != 1)
					continue;
				res = comm.GetVarProperty(varName, out varType, out d1, out d2, out d3, out alias);
				if (res != SUCCESS || varType == 33)
					continue;
				cmbVariable.Items.Add(varName);
			}
		}

		/// <summary>
		/// A new variable starts new statistics. The list is disabled while sampling, so this runs
		/// only when stopped.
		/// </summary>
		private void cmbVariable_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int varType;
			double d1, d2, d3;
			// The status is ignored; GetVarProperty sets unit to "" before it looks the name up,
			// so a failure shows values without units.
			comm.GetVarProperty(cmbVariable.Text, out varType, out d1, out d2, out d3, out unit);
			// Only count and sum are reset; count 0 makes the next tick seed min and max.
			count = 0;
			sum = 0;
			lblCount.Text = "0";
			lblLast.Text = "";
			lblMin.Text = "";
			lblMax.Text = "";
			lblMean.Text = "";
		}

		private void btnStart_Click(object sender, System.EventArgs e)
		{
			// Each tick samples cmbVariable.Text, so a choice is needed before the timer runs.
			if (cmbVariable.SelectedIndex < 0)
			{
				MessageBox.Show("Please select a variable.");
				return;
			}
			// Stop and Start again keep adding to the same statistics; only a new selection resets
			// them.
			SetRunning(true);
		}

		private void btnStop_Click(object sender, System.EventArgs e)
		{
			SetRunning(false);
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void frmVarStatistics_FormClosing(object sender, FormClosingEventArgs e)
		{
			// A closed modal dialog is not disposed, so the timer is stopped here.
			tmSample.Enabled = false;
		}

		private void SetRunning(bool running)
		{
			// No Interval is set, so the Windows Forms default of 100 ms applies.
			tmSample.Enabled = running;
			btnStart.Enabled = !running;
			btnStop.Enabled = running;
			// Locking the list keeps every sample of a run on the same variable.
			cmbVariable.Enabled = !running;
		}

		/// <summary>
		/// Takes one sample. A failed read stops sampling before the message is shown, so no
		/// further tick runs while it is open.
		/// </summary>
		private void tmSample_Tick(object sender, System.EventArgs e)
		{
			string varName = cmbVariable.Text;
			string errMessage;
			double val;
			int res = comm.GetVariableOnline(varName, out val);
			if (res != SUCCESS)
			{
				SetRunning(false);
				comm.ErrorMessage(res, out errMessage);
				MessageBox.Show(errMessage + ", when reading " + varName + " value from the drive.");
				return;
			}
			// The count == 0 test lets the first sample set min and max, whatever is left over in
			// them.
			if (count == 0 || val < min)
				min = val;
			if (count == 0 || val > max)
				max = val;
			sum += val;
			count++;
			lblCount.Text = count.ToString();
			// "G" formats in the current culture, and unit already carries its leading space from
			// GetVarProperty.
			lblLast.Text = val.ToString("G") + unit;
			lblMin.Text = min.ToString("G") + unit;
			lblMax.Text = max.ToString("G") + unit;
			lblMean.Text = (sum / count).ToString("G") + unit;
		}
	}
}
