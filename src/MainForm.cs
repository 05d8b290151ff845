/*
 * Holds the main window's constants, designer-created controls and per-drive state, and builds the
 * window in its constructor. The constructor reads the command-line arguments and runs
 * InitializeComponent. It then strips the configuration tab control of its nine pages and adds
 * them back in a fixed order. After that it allocates the per-object flag and version arrays, each
 * sized by maximumOfflineObjects, plus a separate seven-entry visit array. Dispose releases the
 * designer component container before handing off to the base Form, and the arrays stay null until
 * the constructor has run.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Threading;
using ADODB;
using System.Timers;

namespace EltaBex
{
	public partial class MainForm : System.Windows.Forms.Form
	{

        /// <summary>
        /// A compile-time constant, so every test on it is fixed when the code is built and the
        /// branch it guards can be dropped by the compiler; changing it needs a rebuild, not a
        /// setting.
        /// </summary>
        public const bool bBetaVersion = false;

        #region Class Constants
        /// <summary>
        /// Being private constants, this value and the one below are inlined wherever they are
        /// used, so editing either one only takes effect after a rebuild.
        /// </summary>
        private const Int32 MEIControlMessageFIRMWARE_VERSION = 1561;
        private const int NotS200DeviceVendor = 31;

        /// <summary>
        /// SERIAL and SYNQNET supply the codes 1 and 2 and serve as defaults for two separate
        /// fields further down: communicationMode starts as SYNQNET and communicationsPort as
        /// SERIAL. The same pair of codes therefore backs both settings.
        /// </summary>
        const int SERIAL = 1;
        const int SYNQNET = 2;
        /// <summary>
        /// Size of the per-object arrays: encOutPPR, fltRstMode, cmdInNullEnb, posErrorMax,
        /// inputPols, logicalVersion, bFileBIQCoefs and offnodes each get six slots. nodesave is
        /// written out by hand with six entries, so raising this constant also means lengthening
        /// that literal, or indexes past 5 on it throw IndexOutOfRangeException.
        /// </summary>
        const int maximumOfflineObjects = 6;

        /// <summary>
        /// Filter mode codes: ARF is 1 and BIQ is 2, and the _VAL pair gives 3 for ARF and 2 for
        /// BIQ. The two ARF codes therefore differ while the two BIQ codes are equal, so a stored
        /// value must be compared against the same set it was taken from.
        /// </summary>
        const int FILTERMODE_ARF = 1;
        const int FILTERMODE_BIQ = 2;
        const int FILTERMODE_ARF_VAL = 3;
        const int FILTERMODE_BIQ_VAL = 2;

        /// <summary>
        /// A bare file name with no folder part; any directory has to be supplied by the code that
        /// opens it.
        /// </summary>
        const string HELPFILENAME = "S200Help.chm";
        #endregion Class Constants
        #region private member variables

		/// <summary>
		/// Control references from here down are reference fields without initializers, so they
		/// stay null until InitializeComponent assigns them; nothing may touch them before that
		/// call in the constructor.
		/// </summary>
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem mnuExit;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem menuItem6;
		private System.Windows.Forms.MenuItem mnuConfiguration;
		private System.Windows.Forms.MenuItem menuItem11;
		private System.Windows.Forms.MenuItem mnuContents;
		private System.Windows.Forms.MenuItem mnuTopic;
		private System.Windows.Forms.MenuItem mnuAbout;
		private System.Windows.Forms.MenuItem menuItem15;
		private System.Windows.Forms.StatusBar stbarMain;
		private System.Windows.Forms.StatusBarPanel stbarPnl0;
        private System.Windows.Forms.StatusBarPanel stbarPnl1;
        private System.Windows.Forms.StatusBarPanel stbarPnl2;
		private System.Windows.Forms.Timer tmStatus;
		private System.Windows.Forms.MenuItem mnuScope;
		private System.Windows.Forms.MenuItem menuItem12;
		private System.Windows.Forms.MenuItem menuItem14;
		private System.Windows.Forms.MenuItem menuItem13;
		private System.Windows.Forms.MenuItem mnuNVEditMfg;
		private System.Windows.Forms.MenuItem mnuCommunication;
		private System.Windows.Forms.MenuItem mnuStatusbar;
		private System.Windows.Forms.ToolBarButton toolBarButton1;
		private System.Windows.Forms.ToolBarButton tbbtnComm;
		private System.Windows.Forms.ToolBarButton toolBarButton2;
		private System.Windows.Forms.ToolBarButton tbbtnScope;
		private System.Windows.Forms.ToolBarButton tbbtnTuning;
		private System.Windows.Forms.ToolBarButton toolBarButton3;
		private System.Windows.Forms.ToolBarButton tbbtnHelp;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.TreeView tvwDrives;
		private System.Windows.Forms.MenuItem mnuToolbar;
		private System.Windows.Forms.ToolBar tlbarMain;
		private System.Windows.Forms.MenuItem mnuMfg;
		/// <summary>
		/// Container for designer-owned components; Dispose checks it for null before releasing it,
		/// since it stays null if it is never assigned.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Panel pnlMain;
		private System.Windows.Forms.GroupBox grpOutput;
		private System.Windows.Forms.GroupBox grpInput;
		private System.Windows.Forms.Panel pnlStatus;
		private System.Windows.Forms.Panel pnlMotor;
		
		private System.Windows.Forms.MenuItem mnuMotorEdit;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.Panel pnlRotary;
		private System.Windows.Forms.Label label111;
		private System.Windows.Forms.Label label89;
		private System.Windows.Forms.Label label90;
		private System.Windows.Forms.Label label91;
		private System.Windows.Forms.Label label92;
		private System.Windows.Forms.Label label93;
		private System.Windows.Forms.Label label94;
		private System.Windows.Forms.Label label95;
		private System.Windows.Forms.Label lblIcs;
		private System.Windows.Forms.Label lblPoleCount;
		private System.Windows.Forms.Label lblThermalTime;
		private System.Windows.Forms.Label lblResistance;
		private System.Windows.Forms.Label lblInductance;
		private System.Windows.Forms.Label lblInertia;
		private System.Windows.Forms.Label lblKe;
		private System.Windows.Forms.Label lblKt;
		private System.Windows.Forms.Label label39;
		private System.Windows.Forms.Label lblIcsUnit;
		private System.Windows.Forms.Label lblResistanceUnit;
		private System.Windows.Forms.Label lblInductanceUnit;
		private System.Windows.Forms.Label lblInertiaUnit;
		private System.Windows.Forms.Label lblKeUnit;
		private System.Windows.Forms.Label lblPoleCountUnit;
		private System.Windows.Forms.MenuItem mnuOpen;
		private System.Windows.Forms.MenuItem mnuNew;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ComboBox cmbVar1;
		private System.Windows.Forms.Button btnVar1;
		private System.Windows.Forms.Button btnVar2;
		private System.Windows.Forms.ComboBox cmbVar2;
		private System.Windows.Forms.Button btnVar3;
		private System.Windows.Forms.ComboBox cmbVar3;
		private System.Windows.Forms.Button btnVar4;
		private System.Windows.Forms.ComboBox cmbVar4;
		private System.Windows.Forms.Button btnVar5;
		private System.Windows.Forms.ComboBox cmbVar5;
		private System.Windows.Forms.Button btnVar6;
		private System.Windows.Forms.ComboBox cmbVar6;
		private System.Windows.Forms.Button btnVar7;
		private System.Windows.Forms.ComboBox cmbVar7;
		private System.Windows.Forms.Button btnVar8;
		private System.Windows.Forms.ComboBox cmbVar8;
		private System.Windows.Forms.MenuItem mnuClose;
		private System.Windows.Forms.OpenFileDialog openFileDlg;
        private System.Windows.Forms.Button btnVar10;
        private System.Windows.Forms.ComboBox cmbVar10;
        private System.Windows.Forms.Button btnVar9;
        private System.Windows.Forms.ComboBox cmbVar9;
		private System.Windows.Forms.Label lblStMode;
		private System.Windows.Forms.Label lblStModel;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.PictureBox picOutput1G;
		private System.Windows.Forms.PictureBox picInput4G;
		private System.Windows.Forms.PictureBox picInput5G;
		private System.Windows.Forms.PictureBox picInput2G;
		private System.Windows.Forms.PictureBox picInput3G;
		private System.Windows.Forms.PictureBox picInput1G;
		private System.Windows.Forms.Label lblMtType;
		private System.Windows.Forms.Label lblStMotor;
		/// <summary>
		/// Unlike the Windows Forms timers above, a System.Timers.Timer raises Elapsed on a
		/// thread-pool thread unless its SynchronizingObject is set, so a handler that touches
		/// controls must marshal back to the UI thread.
		/// </summary>
		private System.Timers.Timer stTimer;
        /// <summary>
        /// Plain ints with no initializer, so all three start at 0 until set.
        /// </summary>
        private int SynqNode;
        private int SynqController;
        private int SynqNetVersion;
        /// <summary>
        /// Connection defaults: no remote IP in use, an empty last address and port 3300 until a
        /// connection records otherwise.
        /// </summary>
        private bool useRemoteIP = false;
        private string lastConnectedIP = string.Empty;
        private int lastConnectedPort = 3300;
        private bool regValsLoaded;
        /// <summary>
        /// Per-object flag arrays, declared here but allocated in the constructor with
        /// maximumOfflineObjects slots, all false at first. inputPols has no access modifier but is
        /// still private, the default for class members.
        /// </summary>
        private bool[] encOutPPR;
        private bool[] fltRstMode;
        private bool[] cmdInNullEnb;
        private bool[] posErrorMax;
        bool[] inputPols;
        /// <summary>
        /// Starts true rather than the default false.
        /// </summary>
        private bool verLwFlag = true;
        /// <summary>
        /// One int per object, allocated in the constructor and zero-filled until set.
        /// </summary>
        private int[] logicalVersion;

        private bool[] driveSetupFirstVisit;

        /// <summary>
        /// Allocated in the constructor with six slots like the other per-object arrays, so every
        /// entry begins false.
        /// </summary>
        private bool[] bFileBIQCoefs;

        /// <summary>
        /// The constructor sets this only when the first command-line argument is exactly -inhouse;
        /// otherwise it keeps its initial false.
        /// </summary>
        bool inhouse = false;
        /// <summary>
        /// Becomes true at the start of the constructor, before InitializeComponent, so anything
        /// that reads it while the controls are being built already finds it true.
        /// </summary>
        private bool mainformStarted = false;
        private bool statusShowing;
        private bool onoffline;
        private bool motoronoff;
		private System.Windows.Forms.PictureBox picOutput2G;
        private System.Windows.Forms.PictureBox picInput1R;
        private System.Windows.Forms.PictureBox picInput2R;
        private System.Windows.Forms.PictureBox picInput3R;
        private System.Windows.Forms.PictureBox picInput4R;
        private System.Windows.Forms.PictureBox picInput5R;
        private System.Windows.Forms.PictureBox picOutput1R;
        private System.Windows.Forms.PictureBox picOutput2R;
		private System.Windows.Forms.Label lblVar1;
		private System.Windows.Forms.Label lblVar2;
		private System.Windows.Forms.Label lblVar3;
		private System.Windows.Forms.Label lblVar4;
		private System.Windows.Forms.Label lblVar5;
		private System.Windows.Forms.Label lblVar6;
		private System.Windows.Forms.Label lblVar7;
		private System.Windows.Forms.Label lblVar8;
		private System.Windows.Forms.Label lblVar9;
        private System.Windows.Forms.Label lblVar10;
        private System.Windows.Forms.Label lblPartNum;
        private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label lblStFault;
        private System.Windows.Forms.PictureBox pictureBox1;
        private int offnode;
        /// <summary>
        /// A non-generic ArrayList, so items come back as object and need a cast. It is not created
        /// here and stays null until assigned.
        /// </summary>
        private ArrayList listFaults;
        private bool updateStatus;
        private int modelNumber;
        /// <summary>
        /// Three separate mode values kept side by side; all start at 0.
        /// </summary>
        private int stMode;
        private int stMode_GUI;
        private int stMode_old;
        /// <summary>
        /// driveOK, faultCode and sixStep are doubles, so comparing them with integer codes
        /// converts those codes to double first.
        /// </summary>
        private double driveOK;
        private double faultCode;
        private bool driveCurrentlyOnline;
        private double sixStep;
        private bool firstTimeProgramUsed;
        private bool bFilterTypeInitialized;

        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label lblstMotorT;
        private System.Windows.Forms.MenuItem mnuDefault;
		private System.Windows.Forms.MenuItem menuItem7;
        private Panel pnlWait;
        private Label label1;
		private System.Windows.Forms.MenuItem menuItem5;
		private System.Windows.Forms.MenuItem mnuVarStatistics;
		private System.Windows.Forms.MenuItem menuItem8;
		private System.Windows.Forms.MenuItem mnuSave;
		private System.Windows.Forms.MenuItem mnuSaveAs;
		private System.Windows.Forms.Button btnNVSave1;
		private System.Windows.Forms.ToolBarButton tbbtnOpen;
		private System.Windows.Forms.ToolBarButton tbbtnNew;
		private System.Windows.Forms.ToolBarButton tbbtnSave;
		private System.Windows.Forms.ToolBarButton tbbtnClose;
		private System.Windows.Forms.SaveFileDialog saveFileDlg;
		private System.Windows.Forms.Timer tmScanPort;
		private System.Windows.Forms.Timer tmRefreshBtn;
        private Label lblMtPartNum;
        private Button btnAddMotor;
        /// <summary>
        /// Starts null, not string.Empty as lastConnectedIP does, so a read before it is set
        /// returns null.
        /// </summary>
        private string value_org;
		private System.Windows.Forms.Label label36;
		private System.Windows.Forms.Label lblKtUnit;
        private ComboBox cmbToolbarSynqNetNode;
        private MenuItem menuItem9;
        private MenuItem mnuAccess;
        private MenuItem menuItem16;
        private MenuItem menuItem18;
        private MenuItem mnuNVEdit;
        private ComboBox cmbToolbarSynqNetController;
        private MenuItem mnuTuningWiz;
        private MenuItem menuItem10;
        private MenuItem mnuFlash;
        private Panel pnlFaultHistory;
        private ListBox listFaultHistory;
        private Button btnUpdateFaultHistory;
        private ListBox listFaultDetails;
        private Label label33;
        private Label label34;
        private CheckBox checkBoxShowPowerUpFaults;
        private Label label60;
        private Label label59;
        private Label label58;
        private Label label55;
        private Label label54;
        private TextBox textBox3;
        private TextBox textBox4;
        private TextBox textBox2;
        private TextBox textBox1;
        private bool BQ_Update;
        private Panel pnlTabs;
        private Button btnRefreshAll;
        private TabControl tbcConfigure;
        private TabPage tabBiqCoeff;
        private PictureBox picBiquadCoeff;
        private GroupBox groupBox28;
        private Button btnBQApply;
        private ComboBox DropDownBQSelect;
        private Label label66;
        private TextBox txtBQParam4;
        private Label label61;
        private TextBox txtBQParam3;
        private Label lblBQParam4;
        private TextBox txtBQParam2;
        private Label lblBQParam1;
        private TextBox txtBQParam1;
        private Label lblBQParam2;
        private ComboBox DropDownBQType;
        private Label lblBQParam3;
        private Label lblBIQ;
        private GroupBox groupBox25;
        private TextBox txtBQ1B2;
        private TextBox txtBQ1B1;
        private TextBox txtBQ1K2;
        private TextBox txtBQ1K1;
        private GroupBox groupBox27;
        private TextBox txtBQ3B2;
        private TextBox txtBQ3B1;
        private TextBox txtBQ3K2;
        private TextBox txtBQ3K1;
        private GroupBox groupBox24;
        private TextBox txtBQ0K2;
        private TextBox txtBQ0K1;
        private TextBox txtBQ0B2;
        private TextBox txtBQ0B1;
        private Label lblBiqK2;
        private Label lblBiqK1;
        private GroupBox groupBox26;
        private TextBox txtBQ2B2;
        private TextBox txtBQ2B1;
        private TextBox txtBQ2K2;
        private TextBox txtBQ2K1;
        private Label lblBiqB1;
        private Label lblBiqB2;
        private TabPage tabSummary;
        private Label label11;
        private Label label9;
        private Label label7;
        private Label label6;
        private RichTextBox txtSetup3V;
        private RichTextBox txtSetup4V;
        private RichTextBox txtSetup2V;
        private RichTextBox txtSetup1V;
        private RichTextBox txtSetup3N;
        private RichTextBox txtSetup4N;
        private RichTextBox txtSetup2N;
        private RichTextBox txtSetup1N;
        private TabPage tabMode;
        private GroupBox groupBox23;
        private ComboBox cmbPosCmdSrc;
        private Label label45;
        private Panel pnlActiveUnit;
        private GroupBox grpActiveUnit;
        private RadioButton rdiCurrent;
        private RadioButton rdiVelocity;
        private GroupBox groupBox6;
        private ComboBox cmbSelSFDParam;
        private Label label17;
        private GroupBox groupBox5;
        private ComboBox cmbCmdSrc;
        private Label label8;
        private GroupBox groupBox3;
        private ComboBox cmbOpMode;
        private Label label4;
        private TabPage tabMotor;
        private GroupBox groupBox10;
        private Label lblFBDivisor;
        private TextBox txtFBDivisor;
        private GroupBox groupBox14;
        private Label lblCommOff;
        private TextBox txtCommOff;
        private Label label32;
        private GroupBox groupBox4;
        private ComboBox cmbCommMode;
        private Label label10;
        private GroupBox groupBox21;
        private TextBox txtI2TF0;
        private TextBox txtI2TTrip;
        private Label lblI2TTrip;
        private Label lblI2TF0;
        private Label label49;
        private Label label48;
        private GroupBox groupBox20;
        private ComboBox cmbDPoles;
        private Label label46;
        private TabPage tabCmd;
        private Panel pnlGearing;
        private GroupBox groupBox22;
        private Label lblPosErrorMax;
        private TextBox txtPosErrorMax;
        private Label lblPosMaxTitle;
        private Label lblGearOut;
        private Label lblGearIn;
        private TextBox txtGearOut;
        private TextBox txtGearIn;
        private Label lblGearOutText;
        private Label lblGearInText;
        private GroupBox groupBox12;
        private Panel pnlILmtPlus;
        private Label lblILmtPlusUnit;
        private TextBox txtILmtPlus;
        private ComboBox cmbILmtPlus;
        private Label label26;
        private Label label25;
        private Panel pnlILmtMinus;
        private Label lblILmtMinusUnit;
        private TextBox txtILmtMinus;
        private ComboBox cmbILmtMinus;
        private GroupBox groupBox11;
        private ComboBox cmbCmdInNullEnb;
        private Label lblCmdInNullEnb;
        private Label lblCmdF0;
        private Label label44;
        private TextBox txtCmdF0;
        private Label lblCmdOffset;
        private TextBox txtCmdOffset;
        private Label label20;
        private Label lblCmdGain;
        private Label lblCommand;
        private TextBox txtCmdGain;
        private TextBox txtCommand;
        private Label label19;
        private Label label18;
        private TabPage tabIO;
        private GroupBox grpInput5Pol;
        private RadioButton rdiHSInp1PolInvert;
        private RadioButton rdiHSInp1Pol;
        private GroupBox grpInput4Pol;
        private RadioButton rdiDInp4PolInvert;
        private RadioButton rdiDInp4Pol;
        private GroupBox grpInput3Pol;
        private RadioButton rdiDInp3PolInvert;
        private RadioButton rdiDInp3Pol;
        private GroupBox grpInput2Pol;
        private RadioButton rdiDInp2PolInvert;
        private RadioButton rdiDInp2Pol;
        private GroupBox grpInput1Pol;
        private RadioButton rdiDInp1PolInvert;
        private RadioButton rdiDInp1Pol;
        private GroupBox groupBox17;
        private Label lblEncOutZOffset;
        private TextBox txtEncOutZOffset;
        private Label llblEncOutZOffset1;
        private Label lblEncOutPPR;
        private TextBox txtEncOutPPR;
        private Label llblEncOutPPR1;
        private ComboBox cmbEncOut;
        private Label label43;
        private GroupBox groupBox16;
        private ComboBox cmbEnInhibitCW;
        private ComboBox cmbEnInhibitCCW;
        private Label label42;
        private Label label41;
        private GroupBox groupBox15;
        private ComboBox cmbDM2Map;
        private ComboBox cmbDM1Map;
        private Label label40;
        private Label label38;
        private TabPage tabLoopGain;
        private Panel pnlPosition;
        private GroupBox grpPosition;
        private Label lblKVFF;
        private Label label37;
        private TextBox txtKVFF;
        private Label lblKPP;
        private Label label35;
        private TextBox txtKPP;
        private GroupBox groupBox19;
        private Label lblKIP;
        private Label label47;
        private TextBox txtKIP;
        private GroupBox groupBox13;
        private TextBox txtARF1;
        private TextBox txtKVI;
        private TextBox txtARF0;
        private Label lblARF1;
        private Label lblARF0;
        private Label lblKVI;
        private Label lblKVP;
        private TextBox txtKVP;
        private Label label30;
        private Label label29;
        private Label label28;
        private Label label27;
        private TabPage tabGeneral;
        private GroupBox grpFltRstMode;
        private ComboBox cmbFltRstMode;
        private Label label52;
        private GroupBox grpSFDSpan;
        private ComboBox cmbSFDSpan;
        private Label label24;
        private GroupBox groupBox9;
        private ComboBox cmbITMode;
        private Label label23;
        private GroupBox groupBox8;
        private ComboBox cmbFltDiag;
        private Label label22;
        private GroupBox groupBox7;
        private ComboBox cmbBatFDis;
        private Label label21;
        private TabPage tabSynqNet;
        private GroupBox groupBox18;
        private ComboBox cmbFBSrc;
        private TextBox txtAuxFBDivisor;
        private ComboBox cmbAuxFBType;
        private Label label51;
        private Label label56;
        private Label label57;
        private Label label53;
        private Label lblAuxFBDivisor;
        private GroupBox grpModel;
        private ComboBox cmbModel;
        private ComboBox cmbSynqNet;
        private Label label50;
        private Label label31;
        private Button btnNVSave2;
        private Button btnDownloadDrive;
        private Button btnDownloadNV;
        private Panel pnlEncSelect;
        private GroupBox grpFBTypeSelect;
        private ComboBox cmbFbType;
        private Label lblFBTypeSelect;
        private Panel pnlFilterSelect;
        private GroupBox grpFilterSelect;
        private RadioButton rdiFilterSelectBIQ;
        private RadioButton rdiFilterSelectARF;
        /// <summary>
        /// Defaults before any user choice: mode SYNQNET (2), port SERIAL (1) and 19200 baud.
        /// </summary>
        private int communicationMode = SYNQNET;
        private int communicationsPort = SERIAL;
        private int communicationsBaudrate = 19200;
        /// <summary>
        /// offnodes gets six false entries from its array size, while nodesave lists six true
        /// values explicitly; both line up with maximumOfflineObjects (6).
        /// </summary>
        private bool[] offnodes = new bool[maximumOfflineObjects];
        private bool[] nodesave = { true, true, true, true, true, true };
        private bool justStart = true;
        /// <summary>
        /// An instance field rather than a const, holding 1. Unlike a const it can be reassigned,
        /// so every comparison against it uses whatever value it holds at that moment.
        /// </summary>
        private int SUCCESS = 1;
        /// <summary>
        /// Current and previous filter mode both start as FILTERMODE_BIQ (2), so the two begin
        /// equal.
        /// </summary>
        private int filterModeSelect = FILTERMODE_BIQ;
        private int filterModeSelectLast = FILTERMODE_BIQ;

		// Database connectivity objects
        ADODB.Connection Pccon = new ADODB.ConnectionClass();
        /// <summary>
        /// Two ADODB Connection/Recordset pairs, created as COM objects by field initializers when
        /// the form instance is built, before the constructor body runs. Creating them does not
        /// open any connection.
        /// </summary>
        ADODB.Recordset Pcrecordset = new ADODB.RecordsetClass();
        ADODB.Connection Yscon = new ADODB.ConnectionClass();
        ADODB.Recordset Ysrecordset = new ADODB.RecordsetClass();
        #endregion private member variables

        #region public methods
		
        /// <summary>
        /// args must not be null, because args.Length is read directly. Only the first argument is
        /// checked, and the test is an exact, case-sensitive match on -inhouse, so -InHouse or the
        /// flag in a later position leaves inhouse false.
        /// </summary>
        public MainForm(string[] args)
		{
            // In-house only
            if (args.Length > 0 && args[0] == "-inhouse")
            {
                inhouse = true;
            }

            mainformStarted = true;

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            // Removes the nine designer pages from the highest index down to 0. Going downward
            // keeps each index valid: removing index 0 first would shift the rest left, and
            // RemoveAt(8) would then be out of range. This assumes InitializeComponent left at
            // least nine controls in the tab control.
            tbcConfigure.Controls.RemoveAt(8);
            tbcConfigure.Controls.RemoveAt(7);
            tbcConfigure.Controls.RemoveAt(6);
            tbcConfigure.Controls.RemoveAt(5);
            tbcConfigure.Controls.RemoveAt(4);
            tbcConfigure.Controls.RemoveAt(3);
            tbcConfigure.Controls.RemoveAt(2);
            tbcConfigure.Controls.RemoveAt(1);
            tbcConfigure.Controls.RemoveAt(0);

            // Add appends, so the pages end up in exactly this order, with Summary at index 0
            // through BiqCoeff at index 8; any selection of a page by index has to follow this
            // order.
            tbcConfigure.Controls.Add(this.tabSummary);
            tbcConfigure.Controls.Add(this.tabMode);
            tbcConfigure.Controls.Add(this.tabMotor);
            tbcConfigure.Controls.Add(this.tabCmd);
            tbcConfigure.Controls.Add(this.tabIO);
            tbcConfigure.Controls.Add(this.tabLoopGain);
            tbcConfigure.Controls.Add(this.tabGeneral);
            tbcConfigure.Controls.Add(this.tabSynqNet);
            tbcConfigure.Controls.Add(this.tabBiqCoeff);

            // Allocated only after InitializeComponent, so a handler fired during control setup
            // would still find these arrays null. Each gets maximumOfflineObjects (6) slots,
            // filled with false or 0.
            encOutPPR = new bool[maximumOfflineObjects];
            fltRstMode = new bool[maximumOfflineObjects];
            cmdInNullEnb = new bool[maximumOfflineObjects];
            posErrorMax = new bool[maximumOfflineObjects];
            inputPols = new bool[maximumOfflineObjects];
            logicalVersion = new int[maximumOfflineObjects];

            bFileBIQCoefs = new bool[maximumOfflineObjects];

            // Seven entries, one more than maximumOfflineObjects, and only entry 0 starts true;
            // entries 1 through 6 begin false.
            driveSetupFirstVisit = new bool[7];
            driveSetupFirstVisit[0] = true;
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// disposing is true when reached through Dispose() and false from the finalizer.
			// Managed components are released only in the first case, because during finalization
			// they may already have been collected.
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// Runs in both cases so the base Form frees its own window handle and resources.
			base.Dispose(disposing);
		}
        #endregion public methods
	}
}
