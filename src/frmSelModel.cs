using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace EltaBex
{
	/// <summary>
	/// File > New: asks for the drive model and the drive type of the new offline file. The caller
	/// fills cmbModel (through LoadTabCmb, which finds the variable from the name "cmbModel") before
	/// it shows the dialog, and afterwards reads Result and both selections.
	/// </summary>
	public class frmSelModel : System.Windows.Forms.Form
	{
		/// <summary>
		/// Model list, filled by the caller and never cleared here.
		/// </summary>
		public System.Windows.Forms.ComboBox cmbModel;
		/// <summary>
		/// Drive type. Its items are in the order of MainForm's cmbSynqNet, so the caller copies the
		/// selected index across.
		/// </summary>
		public System.Windows.Forms.ComboBox cmbSynqNet;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// 1 once OK is pressed with a model and a drive type chosen. Cancel or the close box
		/// leave it 0.
		/// </summary>
		public int Result = 0;

		public frmSelModel()
		{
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
			this.cmbModel = new System.Windows.Forms.ComboBox();
			this.cmbSynqNet = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// cmbModel
			// 
			this.cmbModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbModel.Location = new System.Drawing.Point(24, 40);
			this.cmbModel.Name = "cmbModel";
			this.cmbModel.Size = new System.Drawing.Size(232, 21);
			this.cmbModel.TabIndex = 1;
			// 
			// cmbSynqNet
			// 
			this.cmbSynqNet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSynqNet.Items.AddRange(new object[] {
			"Standard Drive (-VTS)",
			"SynqNet Drive (-SQS)"});
			this.cmbSynqNet.Location = new System.Drawing.Point(24, 96);
			this.cmbSynqNet.Name = "cmbSynqNet";
			this.cmbSynqNet.Size = new System.Drawing.Size(232, 21);
			this.cmbSynqNet.TabIndex = 3;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(24, 20);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(69, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Drive Model:";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(24, 76);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(62, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "Drive Type:";
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(56, 144);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(80, 24);
			this.btnOK.TabIndex = 4;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(152, 144);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(80, 24);
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// frmSelModel
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(280, 188);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.cmbSynqNet);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.cmbModel);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmSelModel";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "New Drive Setup";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// The caller writes the model from cmbModel.SelectedItem and copies the drive type
			// index, so both must be chosen before the dialog can close with OK.
			if (cmbModel.SelectedIndex < 0 || cmbSynqNet.SelectedIndex < 0)
			{
				MessageBox.Show("Please select a drive model and a drive type.");
				return;
			}
			Result = 1;
			Close();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}
	}
}
