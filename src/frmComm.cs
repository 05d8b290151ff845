/*
 * Lets the user pick how to reach a drive: a serial COM port and baud rate, or a SynqNet
 * controller and node, optionally over a remote IP and port, with MPI version 3 or 4. The caller's
 * settings arrive through the constructor and are kept twice: the event handlers edit private tmp
 * copies, and btnOK_Click validates the IP and port text and then copies every tmp value into the
 * public fields the caller reads. Probing goes through the caller's CLCBUClass object. Entering
 * serial mode tries COM1 to COM31 to fill the port list. Entering SynqNet mode or changing the MPI
 * version radios runs a connection probe that can itself change those radios, and Test runs a full
 * probe and reports the result in a message box. Assigning radios or combo selections in code
 * raises the same handlers as a user click, so the order of assignments in frmComm_Load decides
 * which probes run.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using CLCBUCOMLib;

namespace EltaBex
{
	/// <summary>
	/// Results go back through Port, Baud, CommMode, SynqNode, SynqController, SynqNetVersion,
	/// UseRemoteIP, LastConnectedIP and LastConnectedPort, which this code changes only in the
	/// constructor and btnOK_Click.
	/// </summary>
	public class frmComm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ComboBox cmbPort;
		private System.Windows.Forms.ComboBox cmbBaudrate;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

        /// <summary>
        /// Supplied by the caller and used for every port probe, node count, connection test and
        /// model query; Dispose here does not release it.
        /// </summary>
        private CLCBUClass comm;

        /// <summary>
        /// Return code that btnTest_Click and checkSynqNetConnection compare against the result of
        /// UseComPort or UseComPort3 and report as an MPI library and firmware mismatch.
        /// </summary>
        const int MEIControlMessageFIRMWARE_VERSION = 1561;
        /// <summary>
        /// MPI API Return Error Codes
        /// </summary>
        const int SUCCESS = 1;
        /// <summary>
        /// btnTest_Click maps these return codes to their own messages; checkSynqNetConnection
        /// reacts only to MPIDLLNotFound and the firmware code.
        /// </summary>
        const int MPIDLLNotFound = 29;
        const int Win32Exception = 30;
        const int NotS200DeviceVendor = 31;

        //CommMode enumerations
        public const int SERIAL = 1;
        /// <summary>
        /// Passed as the commMode argument of the comm calls and compared against tmpCommMode.
        /// </summary>
        public const int SYNQNET = 2;
        /// <summary>
        /// Find_Available_Ports loops while port is below 32, so it probes COM1 through COM31.
        /// </summary>
        public const int MAX_COMM_PORTS = 32;

        // TCP/IP support for SynqNet card
        public bool UseRemoteIP;
		        
         /// <summary>
         /// Constructor
         /// </summary>
		public frmComm(int port, int baud, int commmode, int synqnode, int synqcontroller, bool useRemoteIP, int synqNetVersion, string lastConnectedIP, int lastConnectedPort, CLCBUClass commclc)
		{
            // The tmp fields are what the controls edit; nothing reaches the caller until
            // btnOK_Click copies them over.
            tmpPort = port;
            tmpBaud = baud;
            tmpCommMode = commmode;
            tmpSynqNode = synqnode;
            tmpSynqController = synqcontroller;
            tmpSynqNetVersion = synqNetVersion;
            tmpUseRemoteIP = useRemoteIP;
            tmpLastConnectedIP = lastConnectedIP;
            tmpLastConnectedPort = lastConnectedPort;

            // The public copies start equal to the inputs, so Cancel, which copies nothing, leaves
            // the caller with exactly what it passed in.
            Port = port;
            Baud = baud;
            CommMode = commmode;
            SynqNode = synqnode;
            SynqController = synqcontroller;
            UseRemoteIP = useRemoteIP;
            SynqNetVersion = synqNetVersion;
            LastConnectedIP = lastConnectedIP;
            LastConnectedPort = lastConnectedPort;
			comm = commclc;
			// The controls get no settings here; frmComm_Load moves the field values into them.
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
		/// Field initializers run before the constructor body, and the constructor shown overwrites
		/// every one of these values.
		/// </summary>
		private int tmpPort = 1;
        private int tmpBaud = 19200;
        private int tmpCommMode = SERIAL;
        private int tmpSynqNode = 0;
        private int tmpSynqController = 0;
        private int tmpSynqNetVersion = 4;
        private bool tmpUseRemoteIP = false;
        private string tmpLastConnectedIP = String.Empty;
        private int tmpLastConnectedPort = 3300;

        public int Port = 1;
        public int Baud = 19200;
        public int CommMode = SERIAL;
        public int SynqNode = 0; 
        public int SynqController = 0;
        public int SynqNetVersion = 4;
        public string LastConnectedIP = String.Empty;
        public int LastConnectedPort = 3300;

        private System.Windows.Forms.Button btnTest;
        private System.Windows.Forms.RadioButton rdiSerial;
        private System.Windows.Forms.RadioButton rdiSynqNet;
        private System.Windows.Forms.GroupBox grpSerial;
        private System.Windows.Forms.GroupBox grpSynqNet;
        private System.Windows.Forms.ComboBox cmbSynqNetNode;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmbSynqNetController;
        private System.Windows.Forms.CheckBox useIP;
        private System.Windows.Forms.TextBox serverIP;
        private System.Windows.Forms.Label lblWarning;
        private System.Windows.Forms.Label lblSQvsSerial;
        private System.Windows.Forms.RadioButton rdiMpiVersion4;
        private System.Windows.Forms.RadioButton rdiMpiVersion3;
        private System.Windows.Forms.TextBox serverPort;
        private System.Windows.Forms.Label label5;
        private GroupBox grpCommMode;
		
        /// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmComm));
            this.cmbPort = new System.Windows.Forms.ComboBox();
            this.cmbBaudrate = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnTest = new System.Windows.Forms.Button();
            this.grpSerial = new System.Windows.Forms.GroupBox();
            this.lblSQvsSerial = new System.Windows.Forms.Label();
            this.lblWarning = new System.Windows.Forms.Label();
            this.grpCommMode = new System.Windows.Forms.GroupBox();
            this.rdiSynqNet = new System.Windows.Forms.RadioButton();
            this.rdiSerial = new System.Windows.Forms.RadioButton();
            this.grpSynqNet = new System.Windows.Forms.GroupBox();
            this.serverPort = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.rdiMpiVersion4 = new System.Windows.Forms.RadioButton();
            this.rdiMpiVersion3 = new System.Windows.Forms.RadioButton();
            this.serverIP = new System.Windows.Forms.TextBox();
            this.useIP = new System.Windows.Forms.CheckBox();
            this.cmbSynqNetNode = new System.Windows.Forms.ComboBox();
            this.cmbSynqNetController = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.grpSerial.SuspendLayout();
            this.grpCommMode.SuspendLayout();
            this.grpSynqNet.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbPort
            // 
            this.cmbPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPort.Items.AddRange(new object[] {
            "COM1",
            "COM2",
            "COM3",
            "COM4"});
            this.cmbPort.Location = new System.Drawing.Point(16, 74);
            this.cmbPort.Name = "cmbPort";
            this.cmbPort.Size = new System.Drawing.Size(214, 20);
            this.cmbPort.TabIndex = 10;
            this.cmbPort.SelectedIndexChanged += new System.EventHandler(this.cmbPort_SelectedIndexChanged);
            // 
            // cmbBaudrate
            // 
            this.cmbBaudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBaudrate.Items.AddRange(new object[] {
            "19200"});
            this.cmbBaudrate.Location = new System.Drawing.Point(16, 122);
            this.cmbBaudrate.Name = "cmbBaudrate";
            this.cmbBaudrate.Size = new System.Drawing.Size(214, 20);
            this.cmbBaudrate.TabIndex = 11;
            this.cmbBaudrate.SelectedIndexChanged += new System.EventHandler(this.cmbBaudrate_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 58);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(62, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "Select Port";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 106);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(95, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "Select Baud Rate";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(127, 517);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(64, 32);
            this.btnOK.TabIndex = 13;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(215, 517);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(64, 32);
            this.btnCancel.TabIndex = 14;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnTest
            // 
            this.btnTest.Location = new System.Drawing.Point(32, 517);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(64, 32);
            this.btnTest.TabIndex = 12;
            this.btnTest.Text = "Test";
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // grpSerial
            // 
            this.grpSerial.Controls.Add(this.lblSQvsSerial);
            this.grpSerial.Controls.Add(this.lblWarning);
            this.grpSerial.Controls.Add(this.cmbBaudrate);
            this.grpSerial.Controls.Add(this.cmbPort);
            this.grpSerial.Controls.Add(this.label3);
            this.grpSerial.Controls.Add(this.label2);
            this.grpSerial.Location = new System.Drawing.Point(32, 334);
            this.grpSerial.Name = "grpSerial";
            this.grpSerial.Size = new System.Drawing.Size(249, 159);
            this.grpSerial.TabIndex = 0;
            this.grpSerial.TabStop = false;
            this.grpSerial.Text = "Serial Port Settings";
            // 
            // lblSQvsSerial
            // 
            this.lblSQvsSerial.AutoSize = true;
            this.lblSQvsSerial.Location = new System.Drawing.Point(16, 40);
            this.lblSQvsSerial.Name = "lblSQvsSerial";
            this.lblSQvsSerial.Size = new System.Drawing.Size(228, 12);
            this.lblSQvsSerial.TabIndex = 0;
            this.lblSQvsSerial.Text = "Drive Serial Port inactive on SynqNet units.";
            // 
            // lblWarning
            // 
            this.lblWarning.AutoSize = true;
            this.lblWarning.Location = new System.Drawing.Point(16, 21);
            this.lblWarning.Name = "lblWarning";
            this.lblWarning.Size = new System.Drawing.Size(47, 12);
            this.lblWarning.TabIndex = 0;
            this.lblWarning.Text = "Warning:";
            // 
            // grpCommMode
            // 
            this.grpCommMode.Controls.Add(this.rdiSynqNet);
            this.grpCommMode.Controls.Add(this.rdiSerial);
            this.grpCommMode.Location = new System.Drawing.Point(32, 16);
            this.grpCommMode.Name = "grpCommMode";
            this.grpCommMode.Size = new System.Drawing.Size(249, 56);
            this.grpCommMode.TabIndex = 10;
            this.grpCommMode.TabStop = false;
            this.grpCommMode.Text = "Communications Mode";
            // 
            // rdiSynqNet
            // 
            this.rdiSynqNet.Location = new System.Drawing.Point(136, 24);
            this.rdiSynqNet.Name = "rdiSynqNet";
            this.rdiSynqNet.Size = new System.Drawing.Size(83, 24);
            this.rdiSynqNet.TabIndex = 2;
            this.rdiSynqNet.Text = "SynqNet";
            // 
            // rdiSerial
            // 
            this.rdiSerial.Location = new System.Drawing.Point(40, 24);
            this.rdiSerial.Name = "rdiSerial";
            this.rdiSerial.Size = new System.Drawing.Size(64, 24);
            this.rdiSerial.TabIndex = 1;
            this.rdiSerial.Text = "Serial";
            this.rdiSerial.CheckedChanged += new System.EventHandler(this.rdiSerial_CheckedChanged);
            // 
            // grpSynqNet
            // 
            this.grpSynqNet.Controls.Add(this.serverPort);
            this.grpSynqNet.Controls.Add(this.label5);
            this.grpSynqNet.Controls.Add(this.rdiMpiVersion4);
            this.grpSynqNet.Controls.Add(this.rdiMpiVersion3);
            this.grpSynqNet.Controls.Add(this.serverIP);
            this.grpSynqNet.Controls.Add(this.useIP);
            this.grpSynqNet.Controls.Add(this.cmbSynqNetNode);
            this.grpSynqNet.Controls.Add(this.cmbSynqNetController);
            this.grpSynqNet.Controls.Add(this.label4);
            this.grpSynqNet.Controls.Add(this.label1);
            this.grpSynqNet.Location = new System.Drawing.Point(32, 80);
            this.grpSynqNet.Name = "grpSynqNet";
            this.grpSynqNet.Size = new System.Drawing.Size(249, 238);
            this.grpSynqNet.TabIndex = 11;
            this.grpSynqNet.TabStop = false;
            this.grpSynqNet.Text = "SynqNet Settings";
            // 
            // serverPort
            // 
            this.serverPort.Enabled = false;
            this.serverPort.Location = new System.Drawing.Point(16, 173);
            this.serverPort.Name = "serverPort";
            this.serverPort.Size = new System.Drawing.Size(214, 19);
            this.serverPort.TabIndex = 7;
            this.serverPort.Text = "3300";
            this.serverPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.serverPort_KeyPress);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(17, 158);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(69, 12);
            this.label5.TabIndex = 0;
            this.label5.Text = "Port Number";
            // 
            // rdiMpiVersion4
            // 
            this.rdiMpiVersion4.AutoSize = true;
            this.rdiMpiVersion4.Location = new System.Drawing.Point(136, 207);
            this.rdiMpiVersion4.Name = "rdiMpiVersion4";
            this.rdiMpiVersion4.Size = new System.Drawing.Size(62, 16);
            this.rdiMpiVersion4.TabIndex = 9;
            this.rdiMpiVersion4.TabStop = true;
            this.rdiMpiVersion4.Text = "MPI  v4";
            this.rdiMpiVersion4.UseVisualStyleBackColor = true;
            this.rdiMpiVersion4.CheckedChanged += new System.EventHandler(this.rdiMpiVersion3_CheckedChanged);
            // 
            // rdiMpiVersion3
            // 
            this.rdiMpiVersion3.AutoSize = true;
            this.rdiMpiVersion3.Location = new System.Drawing.Point(40, 207);
            this.rdiMpiVersion3.Name = "rdiMpiVersion3";
            this.rdiMpiVersion3.Size = new System.Drawing.Size(58, 16);
            this.rdiMpiVersion3.TabIndex = 8;
            this.rdiMpiVersion3.TabStop = true;
            this.rdiMpiVersion3.Text = "MPI v3";
            this.rdiMpiVersion3.UseVisualStyleBackColor = true;
            this.rdiMpiVersion3.CheckedChanged += new System.EventHandler(this.rdiMpiVersion3_CheckedChanged);
            // 
            // serverIP
            // 
            this.serverIP.Enabled = false;
            this.serverIP.Location = new System.Drawing.Point(17, 136);
            this.serverIP.Name = "serverIP";
            this.serverIP.Size = new System.Drawing.Size(214, 19);
            this.serverIP.TabIndex = 6;
            // 
            // useIP
            // 
            this.useIP.Location = new System.Drawing.Point(20, 116);
            this.useIP.Name = "useIP";
            this.useIP.Size = new System.Drawing.Size(104, 24);
            this.useIP.TabIndex = 5;
            this.useIP.Text = "Use IP Number";
            this.useIP.CheckedChanged += new System.EventHandler(this.useIP_CheckedChanged);
            // 
            // cmbSynqNetNode
            // 
            this.cmbSynqNetNode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSynqNetNode.Location = new System.Drawing.Point(16, 88);
            this.cmbSynqNetNode.Name = "cmbSynqNetNode";
            this.cmbSynqNetNode.Size = new System.Drawing.Size(214, 20);
            this.cmbSynqNetNode.TabIndex = 4;
            this.cmbSynqNetNode.SelectedIndexChanged += new System.EventHandler(this.cmbSynqNetNode_SelectedIndexChanged);
            // 
            // cmbSynqNetController
            // 
            this.cmbSynqNetController.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSynqNetController.Items.AddRange(new object[] {
            "Controller 0",
            "Controller 1",
            "Controller 2",
            "Controller 3",
            "Controller 4"});
            this.cmbSynqNetController.Location = new System.Drawing.Point(16, 40);
            this.cmbSynqNetController.Name = "cmbSynqNetController";
            this.cmbSynqNetController.Size = new System.Drawing.Size(214, 20);
            this.cmbSynqNetController.TabIndex = 3;
            this.cmbSynqNetController.SelectedIndexChanged += new System.EventHandler(this.cmbSynqNetController_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(16, 72);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(67, 12);
            this.label4.TabIndex = 0;
            this.label4.Text = "Select Node";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(91, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "Select Controller";
            // 
            // frmComm
            // 
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(312, 570);
            this.ControlBox = false;
            this.Controls.Add(this.grpSynqNet);
            this.Controls.Add(this.grpCommMode);
            this.Controls.Add(this.grpSerial);
            this.Controls.Add(this.btnTest);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmComm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Communication Wizard";
            this.Load += new System.EventHandler(this.frmComm_Load);
            this.grpSerial.ResumeLayout(false);
            this.grpSerial.PerformLayout();
            this.grpCommMode.ResumeLayout(false);
            this.grpSynqNet.ResumeLayout(false);
            this.grpSynqNet.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion

        private void frmComm_Load(object sender, EventArgs e)
        {
            //Showing the last used IP Address/Port number, first, as SynqNet mode's probe below uses them
            serverIP.Text = LastConnectedIP;
            serverPort.Text = LastConnectedPort.ToString();
            // Setting Checked raises useIP_CheckedChanged, which also enables serverPort and
            // disables the controller list; the designer leaves useIP unchecked, so the Unchecked
            // branch raises no event.
            if (UseRemoteIP)
            {
                useIP.CheckState = CheckState.Checked;
                serverIP.Enabled = true;
            }
            else
            {
                useIP.CheckState = CheckState.Unchecked;
                serverIP.Enabled = false;

            }

            // A radio assignment raises its handler only when the value changes: checking
            // rdiSerial runs a port scan and sets tmpCommMode to SERIAL, and checking
            // rdiMpiVersion4 runs rdiMpiVersion3_CheckedChanged, which sets tmpSynqNetVersion to 4
            // and probes only if rdiSynqNet is already checked.
            switch (CommMode)
            {
                case SERIAL:
                    {
                        rdiSerial.Checked = true;
                        rdiSynqNet.Checked = false;
                        grpSynqNet.Enabled = false;
                        grpSerial.Enabled = true;
                        // The rdiSerial assignment above has already scanned the ports through its
                        // handler, so this is a second scan.
                        Find_Available_Ports();
                    } break;
                case SYNQNET:
                    {
                        rdiSerial.Checked = false;
                        // rdiSynqNet has no handler, but because it is checked before
                        // rdiMpiVersion4, that radio's handler calls checkSynqNetConnection with
                        // the IP settings loaded above, after replacing the passed-in version with
                        // 4.
                        rdiSynqNet.Checked = true;
                        grpSynqNet.Enabled = true;
                        grpSerial.Enabled = false;
                        rdiMpiVersion3.Checked = false;
                        rdiMpiVersion4.Checked = true;
                    } break;
                // Any other CommMode is shown as serial; the rdiSerial handler sets tmpCommMode to
                // SERIAL, while CommMode keeps the unknown value until OK copies tmpCommMode over
                // it.
                default:
                    {
                        rdiSerial.Checked = true;
                        rdiSynqNet.Checked = false;
                        grpSynqNet.Enabled = false;
                        grpSerial.Enabled = true;
                        //setting to MPI v4 as default
                        rdiMpiVersion3.Checked = false;
                        rdiMpiVersion4.Checked = true;
                    } break;
            }
            // Runs after the mode switch, so any probe above ran with the node list still empty;
            // such probes take the node from tmpSynqNode, not from the list.
            Find_Max_Num_SynqNet_Nodes();

            // A node is preselected only if the list holds it; for example, SynqNode 5 with 4
            // listed nodes leaves the list unselected and tmpSynqNode at 5. Selecting raises
            // cmbSynqNetNode_SelectedIndexChanged, which stores the same index back.
            if (cmbSynqNetNode.Items.Count > SynqNode)
                cmbSynqNetNode.SelectedIndex = SynqNode;
            // Expects SynqController from 0 to 4, the indices of the five designer entries;
            // ComboBox.SelectedIndex throws ArgumentOutOfRangeException for an index past the
            // list.
            cmbSynqNetController.SelectedIndex = SynqController;
        }

        /// <summary>
        /// Adds one entry per node the driver reports, so a list index equals a node number; for
        /// example, a count of 3 gives Node 0 to Node 2. It appends without clearing, and a count
        /// of 0 or less adds nothing.
        /// </summary>
        private void Find_Max_Num_SynqNet_Nodes()
        {
            int numOfNodes = 0;
            comm.GetMaxSynqNetNodes(out numOfNodes);
            for (int index = 0; index < numOfNodes; index++)
            {
                cmbSynqNetNode.Items.Add("SynqNet Node " + index);
            }
        }
        /// <summary>
        /// Replaces the designer's COM1 to COM4 entries with the ports for which UseComPort returns
        /// SUCCESS, probing with the committed Baud, SynqNode and SynqController rather than the
        /// tmp values.
        /// </summary>
        private void Find_Available_Ports()
        {
            int retcode = SUCCESS;
            int errorCode;

            cmbPort.Items.Clear();

            for (int port = 1; port < MAX_COMM_PORTS; port++)
            {
                retcode = comm.UseComPort(port, Baud, SERIAL, SynqNode, SynqController, out errorCode);
                if (retcode == SUCCESS)
                {
                    cmbPort.Items.Add("COM" + port.ToString("G"));
                }
            }
            try
            {
                // On a DropDownList, setting Text selects the matching entry, which raises
                // cmbPort_SelectedIndexChanged and updates tmpPort; an exception from either
                // preselection is swallowed, so the probed list is kept.
                cmbPort.Text = "COM" + Port;
                cmbBaudrate.Text = Baud.ToString("D");
            }
            catch
            {
            }

        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            tmpLastConnectedIP = serverIP.Text.Trim();

            // The IP is required only when the SynqNet group is enabled and Use IP is checked.
            if (grpSynqNet.Enabled == true && useIP.Checked == true && tmpLastConnectedIP.Length == 0)
            {
                MessageBox.Show(this, "Please enter an IP address.");
                return;
            }
            // The KeyPress filter keeps typed keys to digits, but a pasted text can be anything.
            if (!int.TryParse(serverPort.Text, out tmpLastConnectedPort))
            {
                // The port text is checked in every mode, serial included; a failed TryParse has
                // already set tmpLastConnectedPort to 0, and the form stays open.
                MessageBox.Show(this, "Please enter a Port Number.");
                return;
            }

            // All tmp values are copied together, so the caller sees either this whole set or,
            // after Cancel, the constructor's values.
            Port = tmpPort;
            Baud = tmpBaud;
            CommMode = tmpCommMode;
            SynqNode = tmpSynqNode;
            SynqController = tmpSynqController;
            SynqNetVersion = tmpSynqNetVersion;
            UseRemoteIP = tmpUseRemoteIP;
            LastConnectedIP = tmpLastConnectedIP;
            LastConnectedPort = tmpLastConnectedPort;

            Close();
        }
		
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Turns the selected "COMn" text into a number by its length: four characters take one
		/// digit, so "COM7" gives 7, and five take two, so "COM12" gives 12. Any other length
		/// leaves tmpPort unchanged.
		/// </summary>
		private void cmbPort_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			switch(cmbPort.SelectedItem.ToString().Length)
			{
				case 4:
					tmpPort = int.Parse(cmbPort.Text.Substring(3,1));
					break;
				case 5:
					tmpPort = int.Parse(cmbPort.Text.Substring(3,2));
					break;
				default:
					break;

			}
            
		}

		private void cmbBaudrate_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The only baud entry is "19200", so selecting it sets tmpBaud to 19200.
			tmpBaud = int.Parse(cmbBaudrate.Text);
		}

        private void cmbSynqNetNode_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            tmpSynqNode = cmbSynqNetNode.SelectedIndex;
        }
		  
        /// <summary>
        /// Perform a test to check for a communication link to the Drive, 
        /// and prompt user the appropriate message depending on the return value
        /// </summary>
		private void btnTest_Click(object sender, System.EventArgs e)
		{
            int modeloutput = 0;
            int retcode = SUCCESS;
            int errorCode = 0;
            string errorMsg = "";
            
            // The port text is checked first only on the IP path, where UseComPort3 needs it; a
            // successful parse also stores the port in tmpLastConnectedPort, ahead of OK.
            if (grpSynqNet.Enabled == true && useIP.Checked == true && !int.TryParse(serverPort.Text, out tmpLastConnectedPort))
            {
                MessageBox.Show(this, "Please enter a Port Number.");
                return;
            }
            try
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                if (grpSynqNet.Enabled == true && useIP.Checked == true)
                {
                    tmpLastConnectedIP = serverIP.Text.Trim();
                    // An empty IP skips the call and leaves retcode at SUCCESS and errorCode at 0;
                    // the report below tests for that case first.
                    if (tmpLastConnectedIP.Length != 0)
                    {
                        retcode = comm.UseComPort3(tmpPort, tmpBaud, tmpCommMode, tmpSynqNode, tmpSynqController, tmpLastConnectedIP, tmpLastConnectedPort, out tmpSynqNetVersion, out errorCode, out errorMsg);
                    }
                }
                else
                {
                    // Serial mode and SynqNet without IP both come here with the tmp settings.
                    // errorCode stays 0 on this path, so unless retcode is one of the listed
                    // codes, GetModelOnline decides the result.
                    retcode = comm.UseComPort(tmpPort, tmpBaud, tmpCommMode, tmpSynqNode, tmpSynqController, out tmpSynqNetVersion);
                }
            }
            finally
            {
                // The report sits in finally, so a message box still appears if a comm call
                // throws, and the exception then propagates.
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                string msgboxTitle = "Drive Communication Test";

                //Checking for invalid IP address error
                if ((grpSynqNet.Enabled == true && useIP.Checked == true && tmpLastConnectedIP.Length == 0))
                {
                    MessageBox.Show("Please enter an IP address.", msgboxTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    //Checking for MPI Firmware error
                    if (retcode == MEIControlMessageFIRMWARE_VERSION)
                    {
                        MessageBox.Show("MPI library not compatible with MEI SynqNet card firmware.\n  Please close out S200Tools and update MEI SynqNet card firmware using Motion Console Software!!!", msgboxTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else if (retcode == MPIDLLNotFound)
                    {
                        MessageBox.Show("MPI library not found.\nPlease install Motion Developer's Kit for SynqNet!", msgboxTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else if (retcode == NotS200DeviceVendor)
                    {
                        MessageBox.Show(String.Format("Controller {0} SynqNet Node {1} is a not a S200 Drive!\r\n", tmpSynqController, tmpSynqNode), msgboxTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else if (errorCode == 0)
                    {
                        //Check if connected to a known Drive
                        retcode = comm.GetModelOnline(out modeloutput);
                        // The test counts as connected only when GetModelOnline returns SUCCESS
                        // and reports a nonzero model.
                        if (retcode == SUCCESS & (modeloutput != 0))
                        {
                            // tmpCommMode picks the wording; the version shown is whatever the
                            // last probe wrote to tmpSynqNetVersion.
                            if (tmpCommMode == SYNQNET)
                            {
                                MessageBox.Show("Currently connected with a S200 Drive (SynqNet v" + tmpSynqNetVersion + " Unit)", msgboxTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            else
                            {
                                MessageBox.Show("Currently connected with a S200 Drive (Base Unit)", msgboxTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                        else
                        {
                            //Something went wrong, Could not connect
                            MessageBox.Show("No Connection", msgboxTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    else
                    {
                        // Formats errorCode as four uppercase hex digits; for example, 26 becomes
                        // "001A", shown as 0x001A above errorMsg.
                        string tmpErrorcode = errorCode.ToString("X4");

                        //Showing specific error message
                        MessageBox.Show(
                            String.Format("No Connection. \r\n\r\n0x{0}\r\n{1}", tmpErrorcode, errorMsg),
                            msgboxTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
		}

        /// <summary>
        /// Probes the SynqNet link when SynqNet mode is entered or a version radio changes. It then
        /// switches to the SynqNet group and reconciles the version radios with the version the
        /// probe reports.
        /// </summary>
        private void checkSynqNetConnection()
        {
            int port = 0;
            int retcode = SUCCESS;
            // Keeps the version held before the probe, because the probe overwrites
            // tmpSynqNetVersion; a value of 0 means no earlier choice.
            int synqNetVersion = tmpSynqNetVersion;

            // Set before any validation, so tmpCommMode is SYNQNET even when a message box returns
            // early.
            tmpCommMode = SYNQNET;

            if (useIP.Checked)
            {
                // Parses into a local variable, so unlike btnTest_Click this leaves
                // tmpLastConnectedPort unchanged.
                if (!int.TryParse(serverPort.Text, out port))
                {
                    MessageBox.Show(this, "Please enter a Port Number.");
                    return;
                }
                string tmpHostName = serverIP.Text.Trim();
                // An empty host only warns: retcode stays SUCCESS, so the code below still
                // switches to the SynqNet group.
                if (tmpHostName.Length == 0)
                {
                    MessageBox.Show(this, "Please enter an IP address.");
                }
                else
                {
                    int errorCode = 0;
                    string errorMsg = "";
                    retcode = comm.UseComPort3(tmpPort, tmpBaud, tmpCommMode, tmpSynqNode, tmpSynqController, tmpHostName, port, out tmpSynqNetVersion, out errorCode, out errorMsg);
                }

            }
            else
            {
                retcode = comm.UseComPort(tmpPort, tmpBaud, tmpCommMode, tmpSynqNode, tmpSynqController, out tmpSynqNetVersion);
            }

            //Checking for MPI Firmware error
            if (retcode == MEIControlMessageFIRMWARE_VERSION)
            {
                // Both library errors return before the group switch, leaving the groups and
                // radios as they were.
                MessageBox.Show("MPI library not compatible with MEI SynqNet card firmware.\n  Please close out S200Tools and update MEI SynqNet card firmware using Motion Console Software!!!");
                return;
            }
            else if (retcode == MPIDLLNotFound)
            {
                MessageBox.Show("MPI library not found.\nPlease install Motion Developer's Kit for SynqNet!");
                return;
            }
            else
            {
                // Any other return code, failures included, switches the dialog to the SynqNet
                // group.
                grpSynqNet.Enabled = true;
                grpSerial.Enabled = false;
                // With no earlier choice the radios follow the probe: 3 checks v3, and anything
                // else checks v4. Checking a radio raises rdiMpiVersion3_CheckedChanged, which
                // stores the version and, in SynqNet mode, calls this method again.
                if (synqNetVersion == 0)
                {
                    if (tmpSynqNetVersion == 3)
                    {
                        rdiMpiVersion3.Checked = true;
                    }
                    else
                    {
                        rdiMpiVersion4.Checked = true;
                    }

                }
                else
                {
                    // When the earlier choice and the probe differ, the earlier choice's radio is
                    // disabled and the other is checked; for example, earlier 4 and probe 3
                    // disables v4 and checks v3. Equal versions leave the radios as they are.
                    if (synqNetVersion != tmpSynqNetVersion)
                    {
                        if (synqNetVersion == 3)
                        {
                            rdiMpiVersion3.Enabled = false;
                            rdiMpiVersion4.Checked = true;
                        }
                        else
                        {
                            rdiMpiVersion4.Enabled = false;
                            rdiMpiVersion3.Checked = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Raised both when rdiSerial is checked and when it is unchecked. With two radios in
        /// grpCommMode, unchecked means SynqNet was chosen, and that case is handed to
        /// checkSynqNetConnection.
        /// </summary>
        private void rdiSerial_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rdiSerial.Checked)
            {
                Find_Available_Ports();
                tmpCommMode = SERIAL;
                grpSynqNet.Enabled = false;
                grpSerial.Enabled = true;
            }
            else
            {
                checkSynqNetConnection();
            }
        }

        private void cmbSynqNetController_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            tmpSynqController = cmbSynqNetController.SelectedIndex;
        }

        /// <summary>
        /// In IP mode the controller list is disabled, but tmpSynqController keeps its last value
        /// and is still passed to UseComPort3.
        /// </summary>
        private void useIP_CheckedChanged(object sender, System.EventArgs e)
        {
            if (useIP.CheckState == CheckState.Checked)
            {
                tmpUseRemoteIP = true;
                serverIP.Enabled = true;
                serverPort.Enabled = true;
                cmbSynqNetController.Enabled = false;
            }
            else
            {
                serverIP.Enabled = false;
                serverPort.Enabled = false;
                tmpUseRemoteIP = false;
                cmbSynqNetController.Enabled = true;
            }
        }

        /// <summary>
        /// Shared by both version radios, so one click can run it for the radio being unchecked and
        /// again for the one being checked. The version comes from rdiMpiVersion3 alone, not from
        /// the sender. The link is probed only in SynqNet mode.
        /// </summary>
        private void rdiMpiVersion3_CheckedChanged(object sender, System.EventArgs e)
        {
            // Any state with v3 unchecked, including both radios unchecked, maps to version 4.
            if (rdiMpiVersion3.Checked)
            {
                tmpSynqNetVersion = 3;
            }
            else
            {
                tmpSynqNetVersion = 4;
            }
            // checkSynqNetConnection may check a version radio itself, which runs this handler
            // again.
            if (rdiSynqNet.Checked)
                checkSynqNetConnection();
        }

        /// <summary>
        /// Control characters, among them Backspace and Ctrl+V, pass through. Char.IsDigit also
        /// accepts non-ASCII decimal digits, so the int.TryParse checks elsewhere still decide
        /// whether the text is a number.
        /// </summary>
        private void serverPort_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsControl(e.KeyChar)) //Checking for "Backspace" key 
            {
                e.Handled = false;
            }
            else if (Char.IsDigit(e.KeyChar)) //Checking for integers
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }

        }

    }
}
