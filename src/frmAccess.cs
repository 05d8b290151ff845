using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using CLCBUCOMLib;

namespace EltaBex
{
	/// <summary>
	/// Direct access to the online drive's FPGA: reads or writes one register, given by number.
	/// A write is read back, so the value box always shows what the drive holds.
	/// </summary>
	public class frmAccess : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtRegister;
		private System.Windows.Forms.TextBox txtValue;
		private System.Windows.Forms.Button btnRead;
		private System.Windows.Forms.Button btnWrite;
		private System.Windows.Forms.Button btnClose;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		const int SUCCESS = 1;

		/// <summary>
		/// Supplied by the caller and shared with it. Dispose does not release it.
		/// </summary>
		private CLCBUClass comm;

		public frmAccess(CLCBUClass commclc)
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
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.txtRegister = new System.Windows.Forms.TextBox();
			this.txtValue = new System.Windows.Forms.TextBox();
			this.btnRead = new System.Windows.Forms.Button();
			this.btnWrite = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(24, 27);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(88, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "FPGA Register:";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(24, 59);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(37, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "Value:";
			// 
			// txtRegister
			// 
			this.txtRegister.Location = new System.Drawing.Point(120, 24);
			this.txtRegister.Name = "txtRegister";
			this.txtRegister.Size = new System.Drawing.Size(120, 20);
			this.txtRegister.TabIndex = 1;
			// 
			// txtValue
			// 
			this.txtValue.Location = new System.Drawing.Point(120, 56);
			this.txtValue.Name = "txtValue";
			this.txtValue.Size = new System.Drawing.Size(120, 20);
			this.txtValue.TabIndex = 3;
			// 
			// btnRead
			// 
			this.btnRead.Location = new System.Drawing.Point(24, 96);
			this.btnRead.Name = "btnRead";
			this.btnRead.Size = new System.Drawing.Size(64, 24);
			this.btnRead.TabIndex = 4;
			this.btnRead.Text = "Read";
			this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
			// 
			// btnWrite
			// 
			this.btnWrite.Location = new System.Drawing.Point(100, 96);
			this.btnWrite.Name = "btnWrite";
			this.btnWrite.Size = new System.Drawing.Size(64, 24);
			this.btnWrite.TabIndex = 5;
			this.btnWrite.Text = "Write";
			this.btnWrite.Click += new System.EventHandler(this.btnWrite_Click);
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(176, 96);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(64, 24);
			this.btnClose.TabIndex = 6;
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// frmAccess
			// 
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(264, 140);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnWrite);
			this.Controls.Add(this.btnRead);
			this.Controls.Add(this.txtValue);
			this.Controls.Add(this.txtRegister);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmAccess";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "FPGA Access";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Parses a whole number typed into txt. Refuses empty or non-numeric text with a message
		/// naming what, and returns false then.
		/// </summary>
		private bool ReadNumber(TextBox txt, string what, out int number)
		{
			if (txt.Text.Trim() == "")
				MessageBox.Show("Please enter the " + what + ".");
			else if (!int.TryParse(txt.Text.Trim(), out number))
				MessageBox.Show("'" + txt.Text + "' is not a valid " + what + ".");
			else
				return true;
			number = 0;
			txt.Focus();
			return false;
		}

		/// <summary>
		/// Reads the register into the value box, or reports a failure.
		/// </summary>
		private void ReadRegister(int register)
		{
			string errMessage;
			int value;
			int res = comm.ReadUnitFPGA(register, out value);
			if (res != SUCCESS)
			{
				comm.ErrorMessage(res, out errMessage);
				MessageBox.Show(errMessage + ", when reading FPGA register " + register + " from the drive.");
				return;
			}
			txtValue.Text = value.ToString();
		}

		private void btnRead_Click(object sender, System.EventArgs e)
		{
			int register;
			if (!ReadNumber(txtRegister, "register number", out register))
				return;
			ReadRegister(register);
		}

		private void btnWrite_Click(object sender, System.EventArgs e)
		{
			int register, value;
			string errMessage;
			if (!ReadNumber(txtRegister, "register number", out register))
				return;
			if (!ReadNumber(txtValue, "register value", out value))
				return;
			int res = comm.WriteUnitFPGA(register, value);
			if (res != SUCCESS)
			{
				comm.ErrorMessage(res, out errMessage);
				MessageBox.Show(errMessage + ", when writing FPGA register " + register + " to the drive.");
				return;
			}
			ReadRegister(register);
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			Close();
		}
	}
}
