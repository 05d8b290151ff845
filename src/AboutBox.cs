using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace EltaBex
{
	/// <summary>
	/// Help > About. Shows the strings the caller passes, one per line, and hides the blank ones.
	/// The caller shows it modeless and keeps no reference, so OK closes it and closing disposes it.
	/// </summary>
	public class AboutBox : System.Windows.Forms.Form
	{
		private System.Windows.Forms.FlowLayoutPanel pnlText;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Label lblDescription;
		private System.Windows.Forms.Label lblCopyright;
		private System.Windows.Forms.Label lblExtra;
		private System.Windows.Forms.Label lblDllVersion;
		private System.Windows.Forms.Label lblMpiVersion;
		private System.Windows.Forms.Button btnOK;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// title is the product and version line, extra is an optional line under the copyright
		/// (the caller passes ""), and the two versions are those the drive library reports for
		/// itself and for the MPI library. Null counts as blank.
		/// </summary>
		public AboutBox(string title, string description, string copyright, string extra, string dllVersion, string mpiVersion)
		{
			InitializeComponent();
			ShowLine(lblTitle, title, "");
			ShowLine(lblDescription, description, "");
			ShowLine(lblCopyright, copyright, "");
			ShowLine(lblExtra, extra, "");
			ShowLine(lblDllVersion, dllVersion, "CLCBU DLL Version: ");
			ShowLine(lblMpiVersion, mpiVersion, "MPI Version: ");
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
			this.pnlText = new System.Windows.Forms.FlowLayoutPanel();
			this.lblTitle = new System.Windows.Forms.Label();
			this.lblDescription = new System.Windows.Forms.Label();
			this.lblCopyright = new System.Windows.Forms.Label();
			this.lblExtra = new System.Windows.Forms.Label();
			this.lblDllVersion = new System.Windows.Forms.Label();
			this.lblMpiVersion = new System.Windows.Forms.Label();
			this.btnOK = new System.Windows.Forms.Button();
			this.pnlText.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlText
			// 
			this.pnlText.Controls.Add(this.lblTitle);
			this.pnlText.Controls.Add(this.lblDescription);
			this.pnlText.Controls.Add(this.lblCopyright);
			this.pnlText.Controls.Add(this.lblExtra);
			this.pnlText.Controls.Add(this.lblDllVersion);
			this.pnlText.Controls.Add(this.lblMpiVersion);
			this.pnlText.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.pnlText.Location = new System.Drawing.Point(16, 16);
			this.pnlText.Name = "pnlText";
			this.pnlText.Size = new System.Drawing.Size(376, 160);
			this.pnlText.TabIndex = 0;
			this.pnlText.WrapContents = false;
			// 
			// lblTitle
			// 
			this.lblTitle.AutoSize = true;
			this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTitle.Margin = new System.Windows.Forms.Padding(3, 0, 3, 10);
			this.lblTitle.MaximumSize = new System.Drawing.Size(370, 0);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(0, 16);
			this.lblTitle.TabIndex = 0;
			// 
			// lblDescription
			// 
			this.lblDescription.AutoSize = true;
			this.lblDescription.Margin = new System.Windows.Forms.Padding(3, 0, 3, 10);
			this.lblDescription.MaximumSize = new System.Drawing.Size(370, 0);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(0, 13);
			this.lblDescription.TabIndex = 1;
			// 
			// lblCopyright
			// 
			this.lblCopyright.AutoSize = true;
			this.lblCopyright.Margin = new System.Windows.Forms.Padding(3, 0, 3, 10);
			this.lblCopyright.MaximumSize = new System.Drawing.Size(370, 0);
			this.lblCopyright.Name = "lblCopyright";
			this.lblCopyright.Size = new System.Drawing.Size(0, 13);
			this.lblCopyright.TabIndex = 2;
			// 
			// lblExtra
			// 
			this.lblExtra.AutoSize = true;
			this.lblExtra.Margin = new System.Windows.Forms.Padding(3, 0, 3, 10);
			this.lblExtra.MaximumSize = new System.Drawing.Size(370, 0);
			this.lblExtra.Name = "lblExtra";
			this.lblExtra.Size = new System.Drawing.Size(0, 13);
			this.lblExtra.TabIndex = 3;
			// 
			// lblDllVersion
			// 
			this.lblDllVersion.AutoSize = true;
			this.lblDllVersion.Margin = new System.Windows.Forms.Padding(3, 0, 3, 4);
			this.lblDllVersion.MaximumSize = new System.Drawing.Size(370, 0);
			this.lblDllVersion.Name = "lblDllVersion";
			this.lblDllVersion.Size = new System.Drawing.Size(0, 13);
			this.lblDllVersion.TabIndex = 4;
			// 
			// lblMpiVersion
			// 
			this.lblMpiVersion.AutoSize = true;
			this.lblMpiVersion.Margin = new System.Windows.Forms.Padding(3, 0, 3, 4);
			this.lblMpiVersion.MaximumSize = new System.Drawing.Size(370, 0);
			this.lblMpiVersion.Name = "lblMpiVersion";
			this.lblMpiVersion.Size = new System.Drawing.Size(0, 13);
			this.lblMpiVersion.TabIndex = 5;
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(312, 184);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(80, 24);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// AboutBox
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnOK;
			this.ClientSize = new System.Drawing.Size(408, 224);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.pnlText);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AboutBox";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "About";
			this.pnlText.ResumeLayout(false);
			this.pnlText.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Puts prefix and text on the label, or hides the label when text is blank. The panel
		/// flows top down, so a hidden line leaves no gap.
		/// </summary>
		private void ShowLine(Label lbl, string text, string prefix)
		{
			if (text == null || text.Trim().Length == 0)
			{
				lbl.Visible = false;
			}
			else
			{
				lbl.Text = prefix + text;
			}
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			Close();
		}
	}
}
