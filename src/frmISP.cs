/*
 * Runs a modal dialog that writes a drive's flash memory from a chosen .ISC or .i00 file. Browse
 * picks the file and enables the step check boxes and Go. Go disables the form and starts a worker
 * thread that runs DoFlash, which does the checked steps in the order program, verify, config, and
 * stops at the first failure. Each step makes its own CLCBUClass and passes this form's window
 * handle, and WndProc turns WM_USER_ISP_PROGRESS messages into progress bar updates. Worker-thread
 * UI work goes through Invoke, and every exit from DoFlash posts EnableForm to restore the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using CLCBUCOMLib;

namespace EltaBex
{
	public class frmISP : System.Windows.Forms.Form
	{
		/// <summary>
		/// Operation codes passed to HandleISCFile or HandleI00File to choose between programming
		/// and verifying.
		/// </summary>
		const int DOPROGRAM				= 0;
		const int DOVERIFY				= 1;
		
		/// <summary>
		/// Library status codes: only SUCCESS (1) means success, and GetErrorString maps the others
		/// to text.
		/// </summary>
		const int SUCCESS				= 1;
		const int E_FILE_OPEN			= 31;
		const int E_FILE_FORMAT			= 32;
		const int E_FILE_VERSON			= 33;
		const int E_FILE_READ			= 34;
		const int E_HANDSHAKE			= 36;
		const int E_CHECKSUM			= 41;
		const int E_DATA_CHECK			= 42;
		const int E_FILE_DATA			= 43;
		const int EEWAITTIME			= 16;
		const int	ERROR_HANDSHAKE		= 4;
		const int	E_ERASE		        = 25;
		const int	E_PROGRAM		    = 26;
		const int	E_VERIFY		    = 27;
		const int	E_CONFIG		    = 28;
		/// <summary>
		/// WM_USER (0x0400) plus 14, which is 0x040E, is the message WndProc reads progress from.
		/// </summary>
		const int WM_USER_ISP_PROGRESS = 0x0400 + 14;

		private CLCBUClass comm;
		private string szISPFileName = "";
		/// <summary>
		/// The step flags all start true, and the constructor copies them into the check boxes, so
		/// every step is checked until the user clears it.
		/// </summary>
		private bool bDoProgram = true;
		private bool bDoVerify = true;
		private bool bDoConfig = true;
		private string verLW = "";
		private bool inhouse;
		private int m_nPort;
		private int m_nBaud;
		private int m_nCommMode;
		private int m_nSynqNode;
		private int m_nSynqController;

		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnGo;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox txtISPFileName;
		private System.Windows.Forms.Button btnBrowse;
		/// <summary>
		/// Set when LogicVer is 4 or more, which makes the steps use HandleI00File instead of
		/// HandleISCFile and makes Browse filter on .i00.
		/// </summary>
		private bool Isi00Format = false;
		private System.Windows.Forms.ProgressBar ProcessProgress;
		private System.Windows.Forms.Timer timerProgress;
		private System.Windows.Forms.Label lblVerLW;
		private System.Windows.Forms.OpenFileDialog FileDlgIsc;
		private System.Windows.Forms.TextBox StatusTextBox;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.CheckBox chkConfig;
		private System.Windows.Forms.CheckBox chkProgram;
		private System.Windows.Forms.CheckBox chkVerify;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Port, Baud, CommMode, SynqNode and SynqController are kept for DoConfig, which
		/// reconnects with them after updating the control logic.
		/// </summary>
		public frmISP(CLCBUClass commclc, bool inhs, string verlw, int Port,
					  int Baud, int CommMode, int SynqNode, int SynqController, double LogicVer)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			comm = commclc;
			inhouse = inhs;
			verLW = verlw;
			m_nPort = Port;
			m_nBaud = Baud;
			m_nCommMode = CommMode;
			m_nSynqController = SynqController;
			m_nSynqNode = SynqNode;
			chkProgram.Checked = bDoProgram;
			chkConfig.Checked  = bDoConfig;
			chkVerify.Checked  = bDoVerify;
			// For example, LogicVer 4.0 selects the .i00 format, while 3.9 keeps .ISC.
			if(LogicVer>=4)
			{
				Isi00Format = true;
				groupBox1.Text = "Base Drive Control Logic Update (.i00) File";
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmISP));
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnGo = new System.Windows.Forms.Button();
			this.txtISPFileName = new System.Windows.Forms.TextBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.btnBrowse = new System.Windows.Forms.Button();
			this.chkConfig = new System.Windows.Forms.CheckBox();
			this.ProcessProgress = new System.Windows.Forms.ProgressBar();
			this.timerProgress = new System.Windows.Forms.Timer(this.components);
			this.lblVerLW = new System.Windows.Forms.Label();
			this.FileDlgIsc = new System.Windows.Forms.OpenFileDialog();
			this.StatusTextBox = new System.Windows.Forms.TextBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.chkProgram = new System.Windows.Forms.CheckBox();
			this.chkVerify = new System.Windows.Forms.CheckBox();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(324, 238);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 6;
			this.btnCancel.Text = "Close";
			// 
			// btnGo
			// 
			this.btnGo.Enabled = false;
			this.btnGo.Location = new System.Drawing.Point(12, 237);
			this.btnGo.Name = "btnGo";
			this.btnGo.Size = new System.Drawing.Size(75, 23);
			this.btnGo.TabIndex = 8;
			this.btnGo.Text = "Go";
			this.btnGo.Click += new System.EventHandler(this.btnGo_Click);
			// 
			// txtISPFileName
			// 
			this.txtISPFileName.Location = new System.Drawing.Point(8, 33);
			this.txtISPFileName.Multiline = true;
			this.txtISPFileName.Name = "txtISPFileName";
			this.txtISPFileName.ReadOnly = true;
			this.txtISPFileName.Size = new System.Drawing.Size(280, 47);
			this.txtISPFileName.TabIndex = 8;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.txtISPFileName);
			this.groupBox1.Controls.Add(this.btnBrowse);
			this.groupBox1.Location = new System.Drawing.Point(8, 10);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(395, 96);
			this.groupBox1.TabIndex = 9;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Base Drive Control Logic Update (.ISC) File";
			// 
			// btnBrowse
			// 
			this.btnBrowse.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnBrowse.Location = new System.Drawing.Point(307, 43);
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.Size = new System.Drawing.Size(72, 22);
			this.btnBrowse.TabIndex = 9;
			this.btnBrowse.Text = "Browse...";
			this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
			// 
			// chkConfig
			// 
			this.chkConfig.Enabled = false;
			this.chkConfig.Location = new System.Drawing.Point(33, 191);
			this.chkConfig.Name = "chkConfig";
			this.chkConfig.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkConfig.Size = new System.Drawing.Size(302, 31);
			this.chkConfig.TabIndex = 3;
			this.chkConfig.Text = "Update control logic from flash";
			this.chkConfig.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.chkConfig.CheckedChanged += new System.EventHandler(this.chkConfig_CheckedChanged);
			// 
			// ProcessProgress
			// 
			this.ProcessProgress.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.ProcessProgress.Location = new System.Drawing.Point(0, 379);
			this.ProcessProgress.Maximum = 300000;
			this.ProcessProgress.Name = "ProcessProgress";
			this.ProcessProgress.Size = new System.Drawing.Size(415, 22);
			this.ProcessProgress.Step = 1;
			this.ProcessProgress.TabIndex = 11;
			this.ProcessProgress.Visible = false;
			// 
			// timerProgress
			// 
			this.timerProgress.Interval = 250;
			this.timerProgress.Tick += new System.EventHandler(this.timerProgress_Tick);
			// 
			// lblVerLW
			// 
			this.lblVerLW.Location = new System.Drawing.Point(13, 117);
			this.lblVerLW.Name = "lblVerLW";
			this.lblVerLW.Size = new System.Drawing.Size(264, 16);
			this.lblVerLW.TabIndex = 12;
			this.lblVerLW.Text = "Current VerLW: ";
			// 
			// FileDlgIsc
			// 
			this.FileDlgIsc.DefaultExt = "ISC";
			// 
			// StatusTextBox
			// 
			this.StatusTextBox.BackColor = System.Drawing.SystemColors.Menu;
			this.StatusTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.StatusTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
			this.StatusTextBox.Location = new System.Drawing.Point(8, 19);
			this.StatusTextBox.Multiline = true;
			this.StatusTextBox.Name = "StatusTextBox";
			this.StatusTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.StatusTextBox.Size = new System.Drawing.Size(371, 52);
			this.StatusTextBox.TabIndex = 13;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.StatusTextBox);
			this.groupBox2.Location = new System.Drawing.Point(8, 266);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(395, 83);
			this.groupBox2.TabIndex = 14;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Status Messages";
			// 
			// chkProgram
			// 
			this.chkProgram.Enabled = false;
			this.chkProgram.Location = new System.Drawing.Point(33, 136);
			this.chkProgram.Name = "chkProgram";
			this.chkProgram.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkProgram.Size = new System.Drawing.Size(302, 31);
			this.chkProgram.TabIndex = 15;
			this.chkProgram.Text = "Program Flash";
			this.chkProgram.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.chkProgram.CheckedChanged += new System.EventHandler(this.chkProgram_CheckedChanged);
			// 
			// chkVerify
			// 
			this.chkVerify.Enabled = false;
			this.chkVerify.Location = new System.Drawing.Point(33, 163);
			this.chkVerify.Name = "chkVerify";
			this.chkVerify.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkVerify.Size = new System.Drawing.Size(302, 31);
			this.chkVerify.TabIndex = 16;
			this.chkVerify.Text = "Verify Flash";
			this.chkVerify.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.chkVerify.CheckedChanged += new System.EventHandler(this.chkVerify_CheckedChanged);
			// 
			// frmISP
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(415, 401);
			this.ControlBox = false;
			this.Controls.Add(this.chkVerify);
			this.Controls.Add(this.chkProgram);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.lblVerLW);
			this.Controls.Add(this.ProcessProgress);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.btnGo);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.chkConfig);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmISP";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Update Base Drive FLASH";
			this.Load += new System.EventHandler(this.frmISP_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		private void frmISP_Load(object sender, System.EventArgs e)
		{
			lblVerLW.Text = "Current VerLW: " + verLW;

			try
			{
				// Drops the last character, then one leading non-digit if there is one. For
				// example, "X3.50Y" becomes "X3.50", then "3.50", then 3.5. An empty verLW makes
				// Substring throw, which lands in the catch below.
				string tmp = verLW.Substring(0,verLW.Length-1);
				char c = tmp[0];
				if (c<'0' || c>'9') tmp = tmp.Substring(1);
				// The drive reports the version with a dot, whatever the culture.
				float ver = float.Parse(tmp, System.Globalization.CultureInfo.InvariantCulture);
				// For example, 2.9 or 130 closes the dialog, while 3.0, 128 and 255 pass.
				if (ver<3 || (ver>=129 && ver<255))
				{
					MessageBox.Show(this,"ERROR: The connected drive hardware is too old to support downloading updates to the control logic. \nUpdating this drive requires exchanging a socketed PROM.  Please contact Technical Support for further details.","Error");
					Close();
				}

			}
			catch (Exception)
			{
				// A parse failure only warns; the dialog stays open and flashing is still allowed.
				MessageBox.Show(this,"Unable to parse the current verLW","Error");
			}
		}

		private void btnBrowse_Click(object sender, System.EventArgs e)
		{
			if(!Isi00Format)
			{
				FileDlgIsc.Filter = "Base Drive Control Logic Update Files (*.ISC)|*.ISC|All files (*.*)|*.*";
				FileDlgIsc.Title  = "Please choose the ISC file";
			}
			else
			{
				FileDlgIsc.Filter = "Base Drive Control Logic Update Files (*.i00)|*.i00|All files (*.*)|*.*";
				FileDlgIsc.Title  = "Please choose the i00 file";
			}
			DialogResult dr = FileDlgIsc.ShowDialog();
			// Go starts disabled, so a file must be confirmed here before any step can run.
			if (dr == DialogResult.OK)
			{
				txtISPFileName.Text = FileDlgIsc.FileName;
				chkProgram.Enabled = true;
				chkVerify.Enabled = true;
				chkConfig.Enabled = true;
				btnGo.Enabled = true;
			}
		}

		/// <summary>
		/// Runs on the worker thread started by btnGo_Click. Verify runs only if program succeeded
		/// or was unchecked, and config only if the earlier checked steps succeeded.
		/// </summary>
		private void DoFlash()
		{
			if(bDoProgram)
			{
				int iStat = DoProgram();
				if (iStat == SUCCESS)
				{
					// The two-second pause between steps blocks only the worker thread, not the
					// dialog.
					System.Threading.Thread.Sleep(2000);
				}
				else
				{
					// A file-format error gets its own message, and verify and config are skipped,
					// like any other program failure.
					if (iStat == E_FILE_FORMAT)
					{
						MessageShow("File format is wrong, OK to power cyle after abort.");  
						this.BeginInvoke(new EventHandler(EnableForm));
						return;
					}
					
					MessageShow("PROGRAM UPDATE FAILED! DO NOT TURN OFF THE DRIVE POWER!!\n\n***** IMPORTANT *****\n\nYou must retry the Update Base Drive Flash now.\n" +
						"Do not power off the drive before program succeeds.\nWithout a download succedes the drive will be broken and require factory repair.");  
					this.BeginInvoke(new EventHandler(EnableForm));
					return;
				}
			}
			if(bDoVerify)
			{
				int iStat = DoVerify();
				if(iStat == SUCCESS)
				{
					System.Threading.Thread.Sleep(2000);
				}
				else
				{
					MessageShow("VERIFY FLASH FAILED! DO NOT TURN OFF THE DRIVE POWER!!\n\n***** IMPORTANT *****\n\nRepeat the program flash immediately.\n" +
						"Do not power off the drive before program/verify succeeds.\nWithout a successful download the drive will be broken and require factory repair.");  
					this.BeginInvoke(new EventHandler(EnableForm));
					return;

				}
			}
			if(bDoConfig)
			{
				int iStat = DoConfig();
				if(iStat == SUCCESS)
				{
					System.Threading.Thread.Sleep(2000);
				}
				else
				{
					MessageShow("Update control logic Failed.");   
					this.BeginInvoke(new EventHandler(EnableForm));
					return;
				}
			}
			// Also reached when all three boxes are unchecked, reporting success with no operation
			// done.
			MessageShow("Flash operation succeeded.");   
			this.BeginInvoke(new EventHandler(EnableForm));
			return;
		}


		/// <summary>
		/// DoFlash runs on a worker thread, so its updates of the dialog's controls run on the
		/// dialog's own thread.
		/// </summary>
		private void AppendStatus(string text)
		{
			// Invoke blocks the worker until the UI thread has appended the text, so messages keep
			// their order.
			Invoke(new MethodInvoker(delegate { StatusTextBox.AppendText(text); }));
		}

		private void SetProgress(int value)
		{
			Invoke(new MethodInvoker(delegate { ProcessProgress.Value = value; }));
		}

		/// <summary>
		/// Returns the library status unchanged; the initial 2 is always overwritten by the handler
		/// call.
		/// </summary>
		private int DoVerify()
		{
			int stat = 2;
			CLCBUClass clclib = new CLCBUClass();
			SetProgress(0);
			AppendStatus("Verify Flash start.\n");

			if(!Isi00Format)
				stat = clclib.HandleISCFile(szISPFileName,DOVERIFY, this.Handle.ToInt64());
			else
				stat = clclib.HandleI00File(szISPFileName,DOVERIFY, this.Handle.ToInt64());

			if (stat == SUCCESS)
			{
				AppendStatus("Verify Flash succeeded.\n");
			}
			else
			{
				AppendStatus("Verify Flash failed. (" + GetErrorString(stat) + ")\n");
			}
			return stat;
		}

		private int DoProgram()
		{
			CLCBUClass clclib = new CLCBUClass();
			int stat = 2;
			
			SetProgress(0);
			AppendStatus("Program Flash start.\n");

			if(!Isi00Format)
				stat = clclib.HandleISCFile(szISPFileName,DOPROGRAM, this.Handle.ToInt64());
			else
				stat = clclib.HandleI00File(szISPFileName,DOPROGRAM, this.Handle.ToInt64());

			// E_FILE_FORMAT gets a separate message here, and DoFlash also tests for it.
			if (stat == SUCCESS)
			{
				AppendStatus("Program Flash succeeded.\n");
			}
			else if (stat == E_FILE_FORMAT)
			{
				AppendStatus("Wrong format detected, download aborted.\n");
			}
			else
			{
				AppendStatus("Program Flash failed. (" + GetErrorString(stat) + ")\n");
			}
			return stat;
		}

		/// <summary>
		/// Runs ConfigFlash, then reconnects, reads VerLW from the drive and compares it with the
		/// version encoded in the file name.
		/// </summary>
		private int DoConfig()
		{
			CLCBUClass clclib = new CLCBUClass();
			int stat = 2;
			string str = "";

			SetProgress(0);
			AppendStatus("Update control logic start.\n");
     
			stat = 2;
			stat = clclib.ConfigFlash();
			if (stat == SUCCESS)
				AppendStatus("Update control logic succeeded.\n");
			else
				AppendStatus("Update control logic failed. (" + GetErrorString(stat) + ")\n");

			// Fills the bar after ConfigFlash whether it succeeded or not.
			SetProgress(ProcessProgress.Maximum);

			if (stat == SUCCESS)
			{
				System.Threading.Thread.Sleep(2000);
				SetProgress(0);
				AppendStatus("Version check start.\n");
				int mode;
				// The out mode value is not used; only the returned status decides whether to
				// continue.
				stat = clclib.UseComPort(m_nPort, m_nBaud,m_nCommMode,m_nSynqNode,
					m_nSynqController,out mode);
				if (stat == SUCCESS)
				{
					System.Threading.Thread.Sleep(2000);
					stat = clclib.GetStringOnline("VerLW",out str);
				}
				if (stat == SUCCESS)
				{
					Invoke(new MethodInvoker(delegate { lblVerLW.Text = "Current VerLW: " + str; }));
					try
					{
						string verIsc = System.IO.Path.GetFileNameWithoutExtension( txtISPFileName.Text );
						if (!IsVersionsEqual(verIsc, str))
						{
							AppendStatus("VerLW does not match version of file name. VerLW: " + 
								str + ", but file name version: " + verIsc + "\n");
							// A mismatch is logged for everyone but fails the step only when
							// inhouse is false.
							if (!inhouse) stat = E_CONFIG;
						}
					}
					catch (System.Exception )
					{
						AppendStatus("Unable to find version number in file name\n");
						if (!inhouse) stat = E_CONFIG;
					}

				}
				if (stat == SUCCESS)
					AppendStatus("Version check succeeded.\n");
				else
				{
					// This shows the raw number, not the GetErrorString text.
					string S = stat.ToString();
					AppendStatus("Version check failed. (" + S + ")\n");
				}
				SetProgress(ProcessProgress.Maximum);
			}
			return stat;
		}

		/// <summary>
		/// Unknown codes return the number as text; for example, 5 gives "5".
		/// </summary>
		private string GetErrorString(int stat)
		{
			string errormsg = stat.ToString();
			switch (stat)
			{
				case E_FILE_OPEN:
					errormsg = "Error opening file";
					break;
				case E_FILE_FORMAT:
					errormsg = "File format is wrong";
					break;
				case E_FILE_VERSON:
					errormsg = "File version is wrong";
					break;
				case E_FILE_READ:
					errormsg = "File read error";
					break;
				case E_HANDSHAKE:
					errormsg = "File handshake error";
					break;
				case E_CHECKSUM:
					errormsg = "File check sum error";
					break;
				case E_FILE_DATA:
					errormsg = "File data is wrong";
					break;
				case E_DATA_CHECK:
					errormsg = "Data error";
					break;
				case EEWAITTIME:
					errormsg = "Time out";
					break;
				case ERROR_HANDSHAKE:
					errormsg = "Flash operation failed";
					break;
				case E_ERASE:
					errormsg = "Error erasing flash";
					break;
				case E_PROGRAM:
					errormsg = "Error programing flash";
					break;
				case E_VERIFY:
					errormsg = "Error verifing flash";
					break;
				case E_CONFIG:
					errormsg = "Error update control logic flash";
					break;
			}
			return errormsg;
		}

		protected override void WndProc(ref System.Windows.Forms.Message m)
		{
			switch(m.Msg)
			{
				// Maximum is set before Value, so a Value above the old maximum is accepted.
				// ShowProgress is then posted and adds Step (1) on top of the reported value.
				case WM_USER_ISP_PROGRESS:
					ProcessProgress.Maximum = m.LParam.ToInt32();
					ProcessProgress.Value = m.WParam.ToInt32();
					MethodInvoker theDelegate = new MethodInvoker(ShowProgress);
					BeginInvoke(theDelegate);
					break;
			}
			// Every message, including the progress one, still goes through to the base handler.
			base.WndProc(ref m);
		}

		private void ShowProgress()
		{
			ProcessProgress.PerformStep();
		}

		private void ResetProgress(object o, EventArgs e)
		{
			ProcessProgress.Value = 0;
		}
		/// <summary>
		/// Each check box handler keeps its flag in step with the box, and DoFlash reads these
		/// flags.
		/// </summary>
		private void chkProgram_CheckedChanged(object sender, System.EventArgs e)
		{
			bDoProgram = chkProgram.Checked;
		}

		private void chkVerify_CheckedChanged(object sender, System.EventArgs e)
		{
			bDoVerify = chkVerify.Checked;
		}

		private void chkConfig_CheckedChanged(object sender, System.EventArgs e)
		{
			bDoConfig = chkConfig.Checked;
		}

		private void MessageShow(string str)
		{
			Invoke(new MethodInvoker(delegate { MessageBox.Show(this, str); }));
		}

		/// <summary>
		/// Posted by DoFlash at every exit to undo what btnGo_Click changed: it re-enables the
		/// form, hides and zeroes the bar, and restores the cursor.
		/// </summary>
		private void EnableForm(object o, EventArgs e)
		{
			this.Enabled = true;
			ProcessProgress.Value = 0;
			ProcessProgress.Visible = false;
			this.Cursor = Cursors.Default;
			return;
		}

		private void timerProgress_Tick(object sender, System.EventArgs e)
		{
			ProcessProgress.PerformStep();
		}

		/// <summary>
		/// Skips seven characters, reads the next three as an integer so leading zeros drop, skips
		/// one separator, and keeps the rest as the minor part. For example, "ABCDEFG003_12" gives
		/// "3.12". Names that are too short or not numeric there throw, and DoConfig catches the
		/// exception.
		/// </summary>
		private bool IsVersionsEqual(string fileName, string verLWstr)
		{
			bool equal = false;
			try
			{
				string strBegin = fileName.Substring(7);
				string strMajor = System.Convert.ToInt32(strBegin.Substring(0,3)).ToString();
				string strMinor = strBegin.Substring(4);
				equal = verLWstr == (strMajor + "." + strMinor);
			}
			catch (Exception ex)
			{
				throw ex;
			}
			return equal;
		}

		/// <summary>
		/// The file name is copied into szISPFileName before the thread starts, because the worker
		/// reads the field rather than the text box. The disabled form blocks a second start until
		/// EnableForm runs.
		/// </summary>
		private void btnGo_Click(object sender, EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			szISPFileName = txtISPFileName.Text;
			ProcessProgress.Visible = true;
			this.Enabled = false;
			ThreadStart cb = new ThreadStart(DoFlash);
			Thread tr = new Thread(cb);
			tr.Start();
		}	
	}
}
