using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using CLCBUCOMLib;

namespace EltaBex
{
	/// <summary>
	/// Lists the static (non-volatile) settings of one node with their values, and opens
	/// frmVarEdit on a row to view or change it. The mode names the node and the kind of settings:
	/// 0 and 2 the current data-table node (2 being an offline file, named by fileName), 1 the
	/// online drive; 10 and 11 are the same for the settings that are not for users (10 the data
	/// table, 11 the online drive). Online modes also offer NV Save.
	/// </summary>
	public class frmNVEdit : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListView lvwParams;
		private System.Windows.Forms.ColumnHeader colName;
		private System.Windows.Forms.ColumnHeader colValue;
		private System.Windows.Forms.Button btnEdit;
		private System.Windows.Forms.Button btnNVSave;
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
		private int mode;
		private bool inhouse;
		private string fileName;

		/// <summary>
		/// The caller has already made the node current (SetNode) for the data-table modes.
		/// fileName is " " except in mode 2.
		/// </summary>
		public frmNVEdit(CLCBUClass commclc, int mode, bool inhouse, string fileName)
		{
			comm = commclc;
			this.mode = mode;
			this.inhouse = inhouse;
			this.fileName = fileName;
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
			this.lvwParams = new System.Windows.Forms.ListView();
			this.colName = new System.Windows.Forms.ColumnHeader();
			this.colValue = new System.Windows.Forms.ColumnHeader();
			this.btnEdit = new System.Windows.Forms.Button();
			this.btnNVSave = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lvwParams
			// 
			this.lvwParams.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.colName,
			this.colValue});
			this.lvwParams.FullRowSelect = true;
			this.lvwParams.GridLines = true;
			this.lvwParams.HideSelection = false;
			this.lvwParams.Location = new System.Drawing.Point(16, 16);
			this.lvwParams.MultiSelect = false;
			this.lvwParams.Name = "lvwParams";
			this.lvwParams.Size = new System.Drawing.Size(400, 352);
			this.lvwParams.TabIndex = 0;
			this.lvwParams.UseCompatibleStateImageBehavior = false;
			this.lvwParams.View = System.Windows.Forms.View.Details;
			this.lvwParams.SelectedIndexChanged += new System.EventHandler(this.lvwParams_SelectedIndexChanged);
			// 
			// colName
			// 
			this.colName.Text = "Parameter";
			this.colName.Width = 160;
			// 
			// colValue
			// 
			this.colValue.Text = "Value";
			this.colValue.Width = 216;
			// 
			// btnEdit
			// 
			this.btnEdit.Enabled = false;
			this.btnEdit.Location = new System.Drawing.Point(432, 16);
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Size = new System.Drawing.Size(80, 24);
			this.btnEdit.TabIndex = 1;
			this.btnEdit.Text = "View";
			this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			// 
			// btnNVSave
			// 
			this.btnNVSave.Location = new System.Drawing.Point(432, 56);
			this.btnNVSave.Name = "btnNVSave";
			this.btnNVSave.Size = new System.Drawing.Size(80, 24);
			this.btnNVSave.TabIndex = 2;
			this.btnNVSave.Text = "NV Save";
			this.btnNVSave.Visible = false;
			this.btnNVSave.Click += new System.EventHandler(this.btnNVSave_Click);
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(432, 344);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(80, 24);
			this.btnClose.TabIndex = 3;
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// frmNVEdit
			// 
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(528, 384);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnNVSave);
			this.Controls.Add(this.btnEdit);
			this.Controls.Add(this.lvwParams);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmNVEdit";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "NV Parameters";
			this.Load += new System.EventHandler(this.frmNVEdit_Load);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// True for the modes that read the online drive (1 and 11) rather than the current
		/// data-table node.
		/// </summary>
		private bool Online
		{
			get { return mode == 1 || mode == 11; }
		}

		private void frmNVEdit_Load(object sender, System.EventArgs e)
		{
			if (mode >= 10)
				this.Text = "NV Parameters (Mfg)";
			if (mode == 2)
				this.Text += " - " + fileName;
			btnNVSave.Visible = Online;

			// Modes below 10 list the settings for users (VarForUser 1), modes 10 and 11 the
			// others. Only static settings are non-volatile, so dynamic ones are left out.
			int forUser = mode < 10 ? 1 : 0;
			int varNum = comm.GetVarNum();
			string varName;
			int res, kind;
			lvwParams.BeginUpdate();
			for (int i = 1; i < varNum + 1; i++)
			{
				comm.GetVarName(i, out varName);
				res = comm.VarForUser(varName, out kind);
				if (res != SUCCESS || kind != forUser)
					continue;
				res = comm.GetParamStaticOrDynamic(varName, out kind);
				if (res != SUCCESS || kind != 0)
					continue;
				ListViewItem item = new ListViewItem(new string[] { varName, "" });
				lvwParams.Items.Add(item);
				ShowRow(item);
			}
			lvwParams.EndUpdate();
		}

		/// <summary>
		/// Reads the row's setting and shows it as the main window's watch list does: type 33 as
		/// text, types 10 to 699 as a number with its units, any other type as the enumeration
		/// text. A failed read leaves the value empty. The row's Tag keeps whether the setting is
		/// read-only (View) or editable (Change), decided as the watch list decides it.
		/// </summary>
		private void ShowRow(ListViewItem item)
		{
			string varName = item.Text;
			double val = 0;
			string strVal = "";
			int res;
			if (!Online)
				res = comm.GetVariable(varName, out val);
			else if (varName == "SerialNum" || varName == "VerLW")
				res = comm.GetStringOnline(varName, out strVal);
			else
				res = comm.GetVariableOnline(varName, out val);

			string valText = "";
			int varType;
			double d1, d2, d3;
			string alias;
			if (res == SUCCESS && comm.GetVarProperty(varName, out varType, out d1, out d2, out d3, out alias) == SUCCESS)
			{
				if (varType == 33)
					valText = strVal;
				else if (varType > 9 && varType < 700)
					valText = val.ToString("G") + alias;
				else if (comm.GetValStr(varName, (int)val, out valText) == SUCCESS)
					valText = valText + alias;
				else
					valText = "Illegal Value";
			}
			item.SubItems[1].Text = valText;

			// Every listed setting is static, so it is editable only when enabled (1).
			int enabled = 0;
			comm.GetParamEnabled(varName, 0, out enabled);
			item.Tag = enabled != 1;
		}

		private void lvwParams_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (lvwParams.SelectedItems.Count == 0)
			{
				btnEdit.Enabled = false;
				return;
			}
			btnEdit.Enabled = true;
			btnEdit.Text = (bool)lvwParams.SelectedItems[0].Tag ? "View" : "Change";
		}

		/// <summary>
		/// Opens frmVarEdit on the selected setting, on the drive (source 1) in the online modes
		/// and on the data table (source 0) otherwise, then reads the row again.
		/// </summary>
		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			if (lvwParams.SelectedItems.Count == 0)
				return;
			ListViewItem item = lvwParams.SelectedItems[0];
			frmVarEdit frm = new frmVarEdit(comm, Online ? 1 : 0, inhouse, item.Text, (bool)item.Tag);
			frm.ShowDialog();
			frm.Dispose();
			ShowRow(item);
			lvwParams_SelectedIndexChanged(sender, e);
			btnNVSave.Text = "NV Save";
		}

		/// <summary>
		/// As the main window's NV Save: reads the user settings from the drive first and only
		/// then writes them to non-volatile memory. A failed read stops before any write.
		/// </summary>
		private void btnNVSave_Click(object sender, System.EventArgs e)
		{
			string errMessage;
			Cursor.Current = Cursors.WaitCursor;
			int res = comm.RDFromDriveUser();
			if (res == SUCCESS)
				res = comm.WRToNVUser();
			Cursor.Current = Cursors.Default;
			if (res != SUCCESS)
			{
				comm.ErrorMessage(res, out errMessage);
				MessageBox.Show(errMessage);
				return;
			}
			btnNVSave.Text = "Done";
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			Close();
		}
	}
}
