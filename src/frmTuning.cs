/*
 * Reads servo tuning gains, anti-resonant filter values and motor constants from a drive through
 * the shared commclcbu COM object, shows them, and writes new values back when the user leaves an
 * edited box, moves the bandwidth slider or presses a preset button. On load, a small state
 * machine runs five setup steps in a fixed order and stops at the first failure with a single
 * error message. The preset buttons and the slider turn a target velocity loop bandwidth into Kvp
 * using motor inertia, Kt and the typed inertia ratio. Calculate_BandWidth reverses that formula
 * so a Kvp read from the drive can be shown as a bandwidth. The SelSFDParam combo box decides
 * whether the tuning panel or the SFD notice panel is visible, and only a user-committed selection
 * is written to the drive.
 */
#region Using Directives

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Globalization;
using System.Threading;

using CLCBUCOMLib;

#endregion

namespace EltaBex
{
    /// <summary>
    /// Show Tuning Wizard.
    /// </summary>
    public class frmTuning : System.Windows.Forms.Form
    {

        #region Constants

        /// <summary>
        /// PI and TWO_PI feed the Kvp, bandwidth and phase margin formulas. TWO_PI is twice PI to
        /// the same digits.
        /// </summary>
        private const double PI = 3.141592654;
        private const double TWO_PI = 6.283185308;
        /// <summary>
        /// Position loop values for the Gentle, Medium and Stiff presets. The handlers pass them
        /// straight to update_Kpp, so each becomes the KPP value written to the drive.
        /// </summary>
        private const double POS_GENTLE_BANDWIDTH = 5.0;
        private const double POS_MEDIUM_BANDWIDTH = 15.0;
        private const double POS_STIFF_BANDWIDTH = 40.0;
        /// <summary>
        /// Velocity loop bandwidth targets in Hz for the three presets, matching the tooltip
        /// figures of 25, 75 and 200. update_Kvp turns each one into a Kvp.
        /// </summary>
        private const double VEL_GENTLE_BANDWIDTH = 25.0;
        private const double VEL_MEDIUM_BANDWIDTH = 75.0;
        private const double VEL_STIFF_BANDWIDTH = 200.0;
        /// <summary>
        /// Used only by update_Kip. The MEDIUM value is the divisor and the STIFF value the
        /// multiplier in its KIP formula.
        /// </summary>
        private const double CUR_MEDIUM_BANDWIDTH = 1000.0;
        private const double CUR_STIFF_BANDWIDTH = 2000.0;
        /// <summary>
        /// These bounds set the slider range. DisplayTrackBarKvp also clamps a computed bandwidth
        /// to them before showing it.
        /// </summary>
        private const int VEL_MAX_BANDWIDTH = 800;
        private const int VEL_MIN_BANDWIDTH = 1;
        /// <summary>
        /// Written unchanged to KVI by the matching preset; update_Kvi does no conversion.
        /// </summary>
        private const double VEL_KVI_GENTLE_BANDWIDTH = 1.0;
        private const double VEL_KVI_MEDIUM_BANDWIDTH = 5.0;
        private const double VEL_KVI_STIFF_BANDWIDTH = 15.0;
        /// <summary>
        /// KVFF value written by Default All.
        /// </summary>
        private const double DEFAULT_KVFF = 0.0;
        /// <summary>
        /// ARF0/ARF1 pairs written by the presets. STIFF_ARF0 also appears as a fixed term in
        /// Calculate_PhaseMargin.
        /// </summary>
        private const double GENTLE_ARF0 = 100.0;
        private const double GENTLE_ARF1 = 200.0;
        private const double MEDIUM_ARF0 = 194.32;
        private const double MEDIUM_ARF1 = 971.6;
        private const double STIFF_ARF0 = 1500.0;
        private const double STIFF_ARF1 = 3000.0;
        /// <summary>
        /// Return codes from commclcbu and MainForm are compared with SUCCESS. Any other code, not
        /// just FAILURE, counts as a failure.
        /// </summary>
        private const int SUCCESS = 1;
        private const int FAILURE = 2;

        #endregion

        private System.Windows.Forms.GroupBox grpAdvTune;
        private System.Windows.Forms.Label label98;
        private System.Windows.Forms.Label label97;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.GroupBox grpPosTune;
        private System.Windows.Forms.Label label150;
        private System.Windows.Forms.Label label146;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox txtKvff;
        private System.Windows.Forms.TextBox txtKpp;
        private System.Windows.Forms.GroupBox grpVelTune;
        private System.Windows.Forms.Label label140;
        private System.Windows.Forms.Label label145;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txtKvp;
        private System.Windows.Forms.TextBox txtKvi;
        /// <summary>
        /// Holds the text a box had when it got focus. It is set by the Enter handlers of the Kvi,
        /// Kpp, Kvff, ARF0 and ARF1 boxes.
        /// </summary>
        private string value_org;
        private System.Windows.Forms.TextBox txtARF1;
        private System.Windows.Forms.TextBox txtARF0;
        private System.Windows.Forms.Button btnClose;
        /// <summary>
        /// Its tick turns the slider position into a Kvp write. trackbarKvp_ValueChanged enables it
        /// and the tick disables it again, so one tick produces one write. No Interval is set, so
        /// the WinForms default applies.
        /// </summary>
        private System.Windows.Forms.Timer tmtrackbarKvp;
        private System.Windows.Forms.Button btnAdvTune;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Label label1;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label26;
        /// <summary>
        /// A single COM instance shared by every frmTuning. All drive reads, writes, property
        /// lookups and motor data queries in this form go through it.
        /// </summary>
        private static CLCBUCOMLib.CLCBUClass commclcbu = new CLCBUCOMLib.CLCBUClass();

        #region Global Variables
        
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblInertia;
        private System.Windows.Forms.Label lblKt;
        private System.Windows.Forms.Label lblKtUnits;
        private System.Windows.Forms.Label lblInertiaUnits;
        private System.Windows.Forms.ComboBox cmbSelSFDParam;
        private System.Windows.Forms.Panel pnlTuning;
        private System.Windows.Forms.GroupBox grpTuning;
        private System.Windows.Forms.Button btnDefaultAll;
        private System.Windows.Forms.Button btnStiff;
        private System.Windows.Forms.Button btnMedium;
        private System.Windows.Forms.Button btnGentle;
        private System.Windows.Forms.Panel pnlBandWidth;
        private System.Windows.Forms.GroupBox grpBandWidth;
        private System.Windows.Forms.Label lblBandwidth;
        private System.Windows.Forms.Label lblSFDMode;
        /// <summary>
        /// The slider position is a bandwidth in Hz, not a gain. Kvp is derived from it in the
        /// timer tick.
        /// </summary>
        private System.Windows.Forms.TrackBar trackbarKvp;
        /// <summary>
        /// Inertia ratio text. It is parsed again each time a Kvp or bandwidth is computed, so its
        /// current contents always take part.
        /// </summary>
        private System.Windows.Forms.TextBox txtIR;
        private System.Windows.Forms.Label label134;
        private System.Windows.Forms.Panel pnlFilterCompare;
        private System.Windows.Forms.Label label153;
        private System.Windows.Forms.Label label152;
        private System.Windows.Forms.Label lblARHPF;
        private System.Windows.Forms.Label lblARLPF;
        private System.Windows.Forms.Panel pnlSFDMode;
        #endregion

        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// DisplayTrackBarKvp clears this flag while it moves the slider from code. That keeps
        /// trackbarKvp_ValueChanged from starting the timer and writing back a Kvp that was just
        /// read.
        /// </summary>
        private bool trackbarEnable = true;

        #region Constructor for frmTuning

        /// <summary>
        /// Initializes all the necessary variables and components.
        /// </summary>
        public frmTuning()
        {
            // Single empty-string argument list handed to the MainForm constructor.
            string[] commandLineArgs = { "" };

            // Each new frmTuning replaces the static MainForm with a fresh instance. This form
            // uses that instance's LoadTabCmb, WriteTabTxtbox and WriteTabCmbbox for the combo box
            // and for text box writes.
            MainForm = new MainForm(commandLineArgs);

            // Only builds the controls; no drive access happens until the Load event runs.
            InitializeComponent();
        }

        #endregion

        /// <summary>
        /// Static, so it is shared by all frmTuning instances and replaced by each constructor
        /// call.
        /// </summary>
        public static MainForm MainForm;

        /// <summary>
        /// components owns the timer and the tooltip, so disposing it stops the timer before the
        /// base class disposes the child controls.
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

        #region FormLoad Event

        /// <summary>
        /// Designer layout with several rules set here. The three gain groups start hidden and
        /// btnAdvTune reveals them. pnlTuning and pnlSFDMode cover the same top area, and
        /// UpdateTuningPanels shows one of them. pnlFilterCompare sits over pnlBandWidth and starts
        /// hidden, so the two swap. The slider range is VEL_MIN_BANDWIDTH..VEL_MAX_BANDWIDTH with a
        /// start value of 30, lblBandwidth starts as "75" and txtIR as "1.0". Each gain box wires
        /// Enter, KeyPress, KeyUp, Leave and Validating handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( frmTuning ) );
            this.grpAdvTune = new System.Windows.Forms.GroupBox();
            this.label98 = new System.Windows.Forms.Label();
            this.label97 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.txtARF1 = new System.Windows.Forms.TextBox();
            this.txtARF0 = new System.Windows.Forms.TextBox();
            this.grpPosTune = new System.Windows.Forms.GroupBox();
            this.label150 = new System.Windows.Forms.Label();
            this.label146 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.txtKvff = new System.Windows.Forms.TextBox();
            this.txtKpp = new System.Windows.Forms.TextBox();
            this.grpVelTune = new System.Windows.Forms.GroupBox();
            this.label140 = new System.Windows.Forms.Label();
            this.label145 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.txtKvp = new System.Windows.Forms.TextBox();
            this.txtKvi = new System.Windows.Forms.TextBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.tmtrackbarKvp = new System.Windows.Forms.Timer( this.components );
            this.btnAdvTune = new System.Windows.Forms.Button();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.cmbSelSFDParam = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip( this.components );
            this.btnDefaultAll = new System.Windows.Forms.Button();
            this.btnStiff = new System.Windows.Forms.Button();
            this.btnMedium = new System.Windows.Forms.Button();
            this.btnGentle = new System.Windows.Forms.Button();
            this.trackbarKvp = new System.Windows.Forms.TrackBar();
            this.txtIR = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblInertiaUnits = new System.Windows.Forms.Label();
            this.lblKtUnits = new System.Windows.Forms.Label();
            this.lblKt = new System.Windows.Forms.Label();
            this.lblInertia = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlTuning = new System.Windows.Forms.Panel();
            this.grpTuning = new System.Windows.Forms.GroupBox();
            this.pnlBandWidth = new System.Windows.Forms.Panel();
            this.grpBandWidth = new System.Windows.Forms.GroupBox();
            this.lblBandwidth = new System.Windows.Forms.Label();
            this.lblSFDMode = new System.Windows.Forms.Label();
            this.label134 = new System.Windows.Forms.Label();
            this.pnlFilterCompare = new System.Windows.Forms.Panel();
            this.label153 = new System.Windows.Forms.Label();
            this.label152 = new System.Windows.Forms.Label();
            this.lblARHPF = new System.Windows.Forms.Label();
            this.lblARLPF = new System.Windows.Forms.Label();
            this.pnlSFDMode = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.grpAdvTune.SuspendLayout();
            this.grpPosTune.SuspendLayout();
            this.grpVelTune.SuspendLayout();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackbarKvp)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.pnlTuning.SuspendLayout();
            this.grpTuning.SuspendLayout();
            this.pnlBandWidth.SuspendLayout();
            this.grpBandWidth.SuspendLayout();
            this.pnlFilterCompare.SuspendLayout();
            this.pnlSFDMode.SuspendLayout();
            this.SuspendLayout();
            //
            // grpAdvTune
            //
            this.grpAdvTune.Controls.Add( this.label98 );
            this.grpAdvTune.Controls.Add( this.label97 );
            this.grpAdvTune.Controls.Add( this.label27 );
            this.grpAdvTune.Controls.Add( this.label26 );
            this.grpAdvTune.Controls.Add( this.txtARF1 );
            this.grpAdvTune.Controls.Add( this.txtARF0 );
            this.grpAdvTune.Location = new System.Drawing.Point( 8, 328 );
            this.grpAdvTune.Name = "grpAdvTune";
            this.grpAdvTune.Size = new System.Drawing.Size( 272, 80 );
            this.grpAdvTune.TabIndex = 16;
            this.grpAdvTune.TabStop = false;
            this.grpAdvTune.Text = "Anti-Resonant Filters";
            this.grpAdvTune.Visible = false;
            //
            // label98
            //
            this.label98.AutoSize = true;
            this.label98.Location = new System.Drawing.Point( 240, 42 );
            this.label98.Name = "label98";
            this.label98.Size = new System.Drawing.Size( 20, 13 );
            this.label98.TabIndex = 9;
            this.label98.Text = "Hz";
            //
            // label97
            //
            this.label97.AutoSize = true;
            this.label97.Location = new System.Drawing.Point( 96, 42 );
            this.label97.Name = "label97";
            this.label97.Size = new System.Drawing.Size( 20, 13 );
            this.label97.TabIndex = 8;
            this.label97.Text = "Hz";
            //
            // label27
            //
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point( 160, 24 );
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size( 94, 13 );
            this.label27.TabIndex = 5;
            this.label27.Text = "Low Pass Filter #2";
            //
            // label26
            //
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point( 16, 24 );
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size( 94, 13 );
            this.label26.TabIndex = 4;
            this.label26.Text = "Low Pass Filter #1";
            //
            // txtARF1
            //
            this.txtARF1.Location = new System.Drawing.Point( 160, 40 );
            this.txtARF1.Name = "txtARF1";
            this.txtARF1.Size = new System.Drawing.Size( 72, 20 );
            this.txtARF1.TabIndex = 1;
            this.toolTip1.SetToolTip( this.txtARF1, "ARF1" );
            this.txtARF1.Enter += new System.EventHandler( this.txtARF1_Enter );
            this.txtARF1.KeyPress += new System.Windows.Forms.KeyPressEventHandler( this.txtARF1_KeyPress );
            this.txtARF1.KeyUp += new System.Windows.Forms.KeyEventHandler( this.txtARF1_KeyUp );
            this.txtARF1.Leave += new System.EventHandler( this.txtARF1_Leave );
            this.txtARF1.Validating += new System.ComponentModel.CancelEventHandler( this.txtARF1_Validating );
            //
            // txtARF0
            //
            this.txtARF0.Location = new System.Drawing.Point( 16, 40 );
            this.txtARF0.Name = "txtARF0";
            this.txtARF0.Size = new System.Drawing.Size( 72, 20 );
            this.txtARF0.TabIndex = 0;
            this.toolTip1.SetToolTip( this.txtARF0, "ARF0" );
            this.txtARF0.Enter += new System.EventHandler( this.txtARF0_Enter );
            this.txtARF0.KeyPress += new System.Windows.Forms.KeyPressEventHandler( this.txtARF0_KeyPress );
            this.txtARF0.KeyUp += new System.Windows.Forms.KeyEventHandler( this.txtARF0_KeyUp );
            this.txtARF0.Leave += new System.EventHandler( this.txtARF0_Leave );
            this.txtARF0.Validating += new System.ComponentModel.CancelEventHandler( this.txtARF0_Validating );
            //
            // grpPosTune
            //
            this.grpPosTune.Controls.Add( this.label150 );
            this.grpPosTune.Controls.Add( this.label146 );
            this.grpPosTune.Controls.Add( this.label24 );
            this.grpPosTune.Controls.Add( this.label23 );
            this.grpPosTune.Controls.Add( this.txtKvff );
            this.grpPosTune.Controls.Add( this.txtKpp );
            this.grpPosTune.Location = new System.Drawing.Point( 8, 240 );
            this.grpPosTune.Name = "grpPosTune";
            this.grpPosTune.Size = new System.Drawing.Size( 272, 80 );
            this.grpPosTune.TabIndex = 15;
            this.grpPosTune.TabStop = false;
            this.grpPosTune.Text = "Position Loop Tuning";
            this.grpPosTune.Visible = false;
            //
            // label150
            //
            this.label150.AutoSize = true;
            this.label150.Location = new System.Drawing.Point( 240, 42 );
            this.label150.Name = "label150";
            this.label150.Size = new System.Drawing.Size( 15, 13 );
            this.label150.TabIndex = 5;
            this.label150.Text = "%";
            //
            // label146
            //
            this.label146.AutoSize = true;
            this.label146.Location = new System.Drawing.Point( 96, 42 );
            this.label146.Name = "label146";
            this.label146.Size = new System.Drawing.Size( 20, 13 );
            this.label146.TabIndex = 4;
            this.label146.Text = "Hz";
            //
            // label24
            //
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point( 160, 24 );
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size( 91, 13 );
            this.label24.TabIndex = 3;
            this.label24.Text = "Feedforward Gain";
            //
            // label23
            //
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point( 16, 24 );
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size( 88, 13 );
            this.label23.TabIndex = 2;
            this.label23.Text = "Proportional Gain";
            //
            // txtKvff
            //
            this.txtKvff.Location = new System.Drawing.Point( 160, 40 );
            this.txtKvff.Name = "txtKvff";
            this.txtKvff.Size = new System.Drawing.Size( 72, 20 );
            this.txtKvff.TabIndex = 1;
            this.toolTip1.SetToolTip( this.txtKvff, "Kvff" );
            this.txtKvff.Enter += new System.EventHandler( this.txtKvff_Enter );
            this.txtKvff.KeyPress += new System.Windows.Forms.KeyPressEventHandler( this.txtKvff_KeyPress );
            this.txtKvff.KeyUp += new System.Windows.Forms.KeyEventHandler( this.txtKvff_KeyUp );
            this.txtKvff.Leave += new System.EventHandler( this.txtKvff_Leave );
            this.txtKvff.Validating += new System.ComponentModel.CancelEventHandler( this.txtKvff_Validating );
            //
            // txtKpp
            //
            this.txtKpp.Location = new System.Drawing.Point( 16, 40 );
            this.txtKpp.Name = "txtKpp";
            this.txtKpp.Size = new System.Drawing.Size( 72, 20 );
            this.txtKpp.TabIndex = 0;
            this.toolTip1.SetToolTip( this.txtKpp, "Kpp" );
            this.txtKpp.Enter += new System.EventHandler( this.txtKpp_Enter );
            this.txtKpp.KeyPress += new System.Windows.Forms.KeyPressEventHandler( this.txtKpp_KeyPress );
            this.txtKpp.KeyUp += new System.Windows.Forms.KeyEventHandler( this.txtKpp_KeyUp );
            this.txtKpp.Leave += new System.EventHandler( this.txtKpp_Leave );
            this.txtKpp.Validating += new System.ComponentModel.CancelEventHandler( this.txtKpp_Validating );
            //
            // grpVelTune
            //
            this.grpVelTune.Controls.Add( this.label140 );
            this.grpVelTune.Controls.Add( this.label145 );
            this.grpVelTune.Controls.Add( this.label22 );
            this.grpVelTune.Controls.Add( this.label17 );
            this.grpVelTune.Controls.Add( this.txtKvp );
            this.grpVelTune.Controls.Add( this.txtKvi );
            this.grpVelTune.Location = new System.Drawing.Point( 8, 152 );
            this.grpVelTune.Name = "grpVelTune";
            this.grpVelTune.Size = new System.Drawing.Size( 272, 80 );
            this.grpVelTune.TabIndex = 14;
            this.grpVelTune.TabStop = false;
            this.grpVelTune.Text = "Velocity Loop Tuning";
            this.grpVelTune.Visible = false;
            //
            // label140
            //
            this.label140.AutoSize = true;
            this.label140.Location = new System.Drawing.Point( 96, 42 );
            this.label140.Name = "label140";
            this.label140.Size = new System.Drawing.Size( 60, 13 );
            this.label140.TabIndex = 4;
            this.label140.Text = "Arms/rad/s";
            //
            // label145
            //
            this.label145.AutoSize = true;
            this.label145.Location = new System.Drawing.Point( 240, 42 );
            this.label145.Name = "label145";
            this.label145.Size = new System.Drawing.Size( 20, 13 );
            this.label145.TabIndex = 5;
            this.label145.Text = "Hz";
            //
            // label22
            //
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point( 160, 24 );
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size( 67, 13 );
            this.label22.TabIndex = 3;
            this.label22.Text = "Integral Gain";
            //
            // label17
            //
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point( 16, 24 );
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size( 88, 13 );
            this.label17.TabIndex = 2;
            this.label17.Text = "Proportional Gain";
            //
            // txtKvp
            //
            this.txtKvp.Location = new System.Drawing.Point( 16, 40 );
            this.txtKvp.Name = "txtKvp";
            this.txtKvp.Size = new System.Drawing.Size( 72, 20 );
            this.txtKvp.TabIndex = 0;
            this.toolTip1.SetToolTip( this.txtKvp, "Kvp" );
            this.txtKvp.Enter += new System.EventHandler( this.txtKvp_Enter );
            this.txtKvp.KeyPress += new System.Windows.Forms.KeyPressEventHandler( this.txtKvp_KeyPress );
            this.txtKvp.KeyUp += new System.Windows.Forms.KeyEventHandler( this.txtKvp_KeyUp );
            this.txtKvp.Leave += new System.EventHandler( this.txtKvp_Leave );
            this.txtKvp.Validating += new System.ComponentModel.CancelEventHandler( this.txtKvp_Validating );
            //
            // txtKvi
            //
            this.txtKvi.Location = new System.Drawing.Point( 160, 40 );
            this.txtKvi.Name = "txtKvi";
            this.txtKvi.Size = new System.Drawing.Size( 72, 20 );
            this.txtKvi.TabIndex = 1;
            this.toolTip1.SetToolTip( this.txtKvi, "Kvi" );
            this.txtKvi.Enter += new System.EventHandler( this.txtKvi_Enter );
            this.txtKvi.KeyPress += new System.Windows.Forms.KeyPressEventHandler( this.txtKvi_KeyPress );
            this.txtKvi.KeyUp += new System.Windows.Forms.KeyEventHandler( this.txtKvi_KeyUp );
            this.txtKvi.Leave += new System.EventHandler( this.txtKvi_Leave );
            this.txtKvi.Validating += new System.ComponentModel.CancelEventHandler( this.txtKvi_Validating );
            //
            // btnClose
            //
            this.btnClose.Location = new System.Drawing.Point( 384, 344 );
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size( 80, 48 );
            this.btnClose.TabIndex = 18;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler( this.btnClose_Click );
            //
            // tmtrackbarKvp
            //
            this.tmtrackbarKvp.Tick += new System.EventHandler( this.tmtrackbarKvp_Tick );
            //
            // btnAdvTune
            //
            this.btnAdvTune.Location = new System.Drawing.Point( 288, 344 );
            this.btnAdvTune.Name = "btnAdvTune";
            this.btnAdvTune.Size = new System.Drawing.Size( 88, 48 );
            this.btnAdvTune.TabIndex = 19;
            this.btnAdvTune.Text = "Click For Advanced Mode";
            this.btnAdvTune.Click += new System.EventHandler( this.btnAdvTune_Click );
            //
            // groupBox6
            //
            this.groupBox6.Controls.Add( this.cmbSelSFDParam );
            this.groupBox6.Controls.Add( this.label1 );
            this.groupBox6.Location = new System.Drawing.Point( 288, 152 );
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size( 176, 80 );
            this.groupBox6.TabIndex = 20;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Configuration Selection";
            //
            // cmbSelSFDParam
            //
            this.cmbSelSFDParam.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSelSFDParam.Location = new System.Drawing.Point( 16, 40 );
            this.cmbSelSFDParam.Name = "cmbSelSFDParam";
            this.cmbSelSFDParam.Size = new System.Drawing.Size( 144, 21 );
            this.cmbSelSFDParam.TabIndex = 4;
            this.cmbSelSFDParam.Tag = "SelSFDParam";
            this.toolTip1.SetToolTip( this.cmbSelSFDParam, "SelSFDParam" );
            this.cmbSelSFDParam.SelectedIndexChanged += new System.EventHandler( this.cmbSelSFDParam_SelectedIndexChanged );
            this.cmbSelSFDParam.SelectionChangeCommitted += new System.EventHandler( this.cmbSelSFDParam_SelectionChangeCommitted );
            //
            // label1
            //
            this.label1.Location = new System.Drawing.Point( 16, 24 );
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size( 120, 16 );
            this.label1.TabIndex = 5;
            this.label1.Text = "SelSFDParam:";
            //
            // btnDefaultAll
            //
            this.btnDefaultAll.Location = new System.Drawing.Point( 360, 104 );
            this.btnDefaultAll.Name = "btnDefaultAll";
            this.btnDefaultAll.Size = new System.Drawing.Size( 80, 24 );
            this.btnDefaultAll.TabIndex = 23;
            this.btnDefaultAll.Text = "Default All";
            this.toolTip1.SetToolTip( this.btnDefaultAll, "Reset Tuning Gains to Default Settings (75 Hz Velocity Loop Bandwidth)" );
            this.btnDefaultAll.Click += new System.EventHandler( this.btnDefaultAll_Click );
            //
            // btnStiff
            //
            this.btnStiff.Location = new System.Drawing.Point( 184, 104 );
            this.btnStiff.Name = "btnStiff";
            this.btnStiff.Size = new System.Drawing.Size( 56, 24 );
            this.btnStiff.TabIndex = 22;
            this.btnStiff.Text = "Stiff";
            this.toolTip1.SetToolTip( this.btnStiff, "Adjust Tuning Gains for 200 Hz Velocity Loop Bandwidth" );
            this.btnStiff.Click += new System.EventHandler( this.btnStiff_Click );
            //
            // btnMedium
            //
            this.btnMedium.Location = new System.Drawing.Point( 104, 104 );
            this.btnMedium.Name = "btnMedium";
            this.btnMedium.Size = new System.Drawing.Size( 56, 24 );
            this.btnMedium.TabIndex = 21;
            this.btnMedium.Text = "Medium";
            this.toolTip1.SetToolTip( this.btnMedium, "Adjust Tuning Gains for 75 Hz Velocity Loop Bandwidth" );
            this.btnMedium.Click += new System.EventHandler( this.btnMedium_Click );
            //
            // btnGentle
            //
            this.btnGentle.Location = new System.Drawing.Point( 24, 104 );
            this.btnGentle.Name = "btnGentle";
            this.btnGentle.Size = new System.Drawing.Size( 56, 24 );
            this.btnGentle.TabIndex = 20;
            this.btnGentle.Text = "Gentle";
            this.toolTip1.SetToolTip( this.btnGentle, "Adjust Tuning Gains for 25 Hz Velocity Loop Bandwidth" );
            this.btnGentle.Click += new System.EventHandler( this.btnGentle_Click );
            //
            // trackbarKvp
            //
            this.trackbarKvp.BackColor = System.Drawing.Color.LightGreen;
            this.trackbarKvp.Location = new System.Drawing.Point( 16, 32 );
            this.trackbarKvp.Maximum = VEL_MAX_BANDWIDTH;
            this.trackbarKvp.Minimum = VEL_MIN_BANDWIDTH;
            this.trackbarKvp.Name = "trackbarKvp";
            this.trackbarKvp.Size = new System.Drawing.Size( 280, 45 );
            this.trackbarKvp.TabIndex = 4;
            this.trackbarKvp.TickFrequency = 2;
            this.toolTip1.SetToolTip( this.trackbarKvp, "Adjust Velocity Loop Proportional Tuning Gain (Adjusts Velocity Loop Tuned for Bandwidth)" );
            this.trackbarKvp.Value = 30;
            this.trackbarKvp.ValueChanged += new System.EventHandler( this.trackbarKvp_ValueChanged );
            //
            // txtIR
            //
            this.txtIR.Location = new System.Drawing.Point( 264, 106 );
            this.txtIR.Name = "txtIR";
            this.txtIR.Size = new System.Drawing.Size( 72, 20 );
            this.txtIR.TabIndex = 11;
            this.txtIR.Text = "1.0";
            this.toolTip1.SetToolTip( this.txtIR, "Inertia Ratio value to be used for calculation of Velocity Loop Bandwidth" );
            this.txtIR.Leave += new System.EventHandler( this.txtIR_Leave );
            //
            // groupBox1
            //
            this.groupBox1.Controls.Add( this.lblInertiaUnits );
            this.groupBox1.Controls.Add( this.lblKtUnits );
            this.groupBox1.Controls.Add( this.lblKt );
            this.groupBox1.Controls.Add( this.lblInertia );
            this.groupBox1.Controls.Add( this.label3 );
            this.groupBox1.Controls.Add( this.label2 );
            this.groupBox1.Location = new System.Drawing.Point( 288, 240 );
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size( 176, 80 );
            this.groupBox1.TabIndex = 21;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Motor Constants";
            //
            // lblInertiaUnits
            //
            this.lblInertiaUnits.AutoSize = true;
            this.lblInertiaUnits.Location = new System.Drawing.Point( 112, 24 );
            this.lblInertiaUnits.Name = "lblInertiaUnits";
            this.lblInertiaUnits.Size = new System.Drawing.Size( 48, 13 );
            this.lblInertiaUnits.TabIndex = 5;
            this.lblInertiaUnits.Text = "kg-cm^2";
            //
            // lblKtUnits
            //
            this.lblKtUnits.AutoSize = true;
            this.lblKtUnits.Location = new System.Drawing.Point( 112, 48 );
            this.lblKtUnits.Name = "lblKtUnits";
            this.lblKtUnits.Size = new System.Drawing.Size( 54, 13 );
            this.lblKtUnits.TabIndex = 4;
            this.lblKtUnits.Text = "N-m/Arms";
            //
            // lblKt
            //
            this.lblKt.AutoSize = true;
            this.lblKt.Location = new System.Drawing.Point( 56, 48 );
            this.lblKt.Name = "lblKt";
            this.lblKt.Size = new System.Drawing.Size( 0, 13 );
            this.lblKt.TabIndex = 3;
            //
            // lblInertia
            //
            this.lblInertia.AutoSize = true;
            this.lblInertia.Location = new System.Drawing.Point( 56, 24 );
            this.lblInertia.Name = "lblInertia";
            this.lblInertia.Size = new System.Drawing.Size( 0, 13 );
            this.lblInertia.TabIndex = 2;
            //
            // label3
            //
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point( 16, 24 );
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size( 39, 13 );
            this.label3.TabIndex = 1;
            this.label3.Text = "Inertia:";
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point( 16, 48 );
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size( 20, 13 );
            this.label2.TabIndex = 0;
            this.label2.Text = "Kt:";
            //
            // pnlTuning
            //
            this.pnlTuning.Controls.Add( this.grpTuning );
            this.pnlTuning.Location = new System.Drawing.Point( 0, -8 );
            this.pnlTuning.Name = "pnlTuning";
            this.pnlTuning.Size = new System.Drawing.Size( 472, 152 );
            this.pnlTuning.TabIndex = 22;
            //
            // grpTuning
            //
            this.grpTuning.BackColor = System.Drawing.Color.Khaki;
            this.grpTuning.Controls.Add( this.btnDefaultAll );
            this.grpTuning.Controls.Add( this.btnStiff );
            this.grpTuning.Controls.Add( this.btnMedium );
            this.grpTuning.Controls.Add( this.btnGentle );
            this.grpTuning.Controls.Add( this.pnlBandWidth );
            this.grpTuning.Controls.Add( this.lblSFDMode );
            this.grpTuning.Controls.Add( this.trackbarKvp );
            this.grpTuning.Controls.Add( this.txtIR );
            this.grpTuning.Controls.Add( this.label134 );
            this.grpTuning.Controls.Add( this.pnlFilterCompare );
            this.grpTuning.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (System.Byte)( 0 ) ) );
            this.grpTuning.Location = new System.Drawing.Point( 8, 8 );
            this.grpTuning.Name = "grpTuning";
            this.grpTuning.Size = new System.Drawing.Size( 456, 136 );
            this.grpTuning.TabIndex = 18;
            this.grpTuning.TabStop = false;
            this.grpTuning.Text = "Tuning Assistant";
            //
            // pnlBandWidth
            //
            this.pnlBandWidth.Controls.Add( this.grpBandWidth );
            this.pnlBandWidth.Location = new System.Drawing.Point( 320, 8 );
            this.pnlBandWidth.Name = "pnlBandWidth";
            this.pnlBandWidth.Size = new System.Drawing.Size( 120, 72 );
            this.pnlBandWidth.TabIndex = 15;
            //
            // grpBandWidth
            //
            this.grpBandWidth.Controls.Add( this.lblBandwidth );
            this.grpBandWidth.Location = new System.Drawing.Point( 8, 8 );
            this.grpBandWidth.Name = "grpBandWidth";
            this.grpBandWidth.Size = new System.Drawing.Size( 104, 56 );
            this.grpBandWidth.TabIndex = 10;
            this.grpBandWidth.TabStop = false;
            this.grpBandWidth.Text = "Bandwidth (Hz)";
            //
            // lblBandwidth
            //
            this.lblBandwidth.AutoSize = true;
            this.lblBandwidth.Font = new System.Drawing.Font( "Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (System.Byte)( 0 ) ) );
            this.lblBandwidth.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblBandwidth.Location = new System.Drawing.Point( 32, 16 );
            this.lblBandwidth.Name = "lblBandwidth";
            this.lblBandwidth.Size = new System.Drawing.Size( 46, 31 );
            this.lblBandwidth.TabIndex = 9;
            this.lblBandwidth.Text = "75";
            //
            // lblSFDMode
            //
            this.lblSFDMode.AutoSize = true;
            this.lblSFDMode.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (System.Byte)( 0 ) ) );
            this.lblSFDMode.ForeColor = System.Drawing.Color.Firebrick;
            this.lblSFDMode.Location = new System.Drawing.Point( 32, 24 );
            this.lblSFDMode.Name = "lblSFDMode";
            this.lblSFDMode.Size = new System.Drawing.Size( 0, 13 );
            this.lblSFDMode.TabIndex = 13;
            //
            // label134
            //
            this.label134.AutoSize = true;
            this.label134.Location = new System.Drawing.Point( 264, 92 );
            this.label134.Name = "label134";
            this.label134.Size = new System.Drawing.Size( 77, 13 );
            this.label134.TabIndex = 12;
            this.label134.Text = "Inertia Ratio";
            //
            // pnlFilterCompare
            //
            this.pnlFilterCompare.Controls.Add( this.label153 );
            this.pnlFilterCompare.Controls.Add( this.label152 );
            this.pnlFilterCompare.Controls.Add( this.lblARHPF );
            this.pnlFilterCompare.Controls.Add( this.lblARLPF );
            this.pnlFilterCompare.Location = new System.Drawing.Point( 312, 8 );
            this.pnlFilterCompare.Name = "pnlFilterCompare";
            this.pnlFilterCompare.Size = new System.Drawing.Size( 136, 80 );
            this.pnlFilterCompare.TabIndex = 16;
            this.pnlFilterCompare.Visible = false;
            //
            // label153
            //
            this.label153.AutoSize = true;
            this.label153.ForeColor = System.Drawing.SystemColors.Desktop;
            this.label153.Location = new System.Drawing.Point( 16, 64 );
            this.label153.Name = "label153";
            this.label153.Size = new System.Drawing.Size( 114, 13 );
            this.label153.TabIndex = 3;
            this.label153.Text = "Kvp is TOO High!!!";
            //
            // label152
            //
            this.label152.AutoSize = true;
            this.label152.Location = new System.Drawing.Point( 56, 24 );
            this.label152.Name = "label152";
            this.label152.Size = new System.Drawing.Size( 25, 13 );
            this.label152.TabIndex = 2;
            this.label152.Text = "OR";
            //
            // lblARHPF
            //
            this.lblARHPF.AutoSize = true;
            this.lblARHPF.ForeColor = System.Drawing.Color.Red;
            this.lblARHPF.Location = new System.Drawing.Point( 16, 40 );
            this.lblARHPF.Name = "lblARHPF";
            this.lblARHPF.Size = new System.Drawing.Size( 125, 13 );
            this.lblARHPF.TabIndex = 1;
            this.lblARHPF.Text = "BandWidth > ARHPF";
            //
            // lblARLPF
            //
            this.lblARLPF.AutoSize = true;
            this.lblARLPF.ForeColor = System.Drawing.Color.Red;
            this.lblARLPF.Location = new System.Drawing.Point( 16, 8 );
            this.lblARLPF.Name = "lblARLPF";
            this.lblARLPF.Size = new System.Drawing.Size( 123, 13 );
            this.lblARLPF.TabIndex = 0;
            this.lblARLPF.Text = "BandWidth > ARLPF";
            //
            // pnlSFDMode
            //
            this.pnlSFDMode.BackColor = System.Drawing.Color.Khaki;
            this.pnlSFDMode.Controls.Add( this.label5 );
            this.pnlSFDMode.Controls.Add( this.label4 );
            this.pnlSFDMode.Location = new System.Drawing.Point( 8, 0 );
            this.pnlSFDMode.Name = "pnlSFDMode";
            this.pnlSFDMode.Size = new System.Drawing.Size( 456, 136 );
            this.pnlSFDMode.TabIndex = 23;
            //
            // label5
            //
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (System.Byte)( 0 ) ) );
            this.label5.Location = new System.Drawing.Point( 8, 80 );
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size( 477, 13 );
            this.label5.TabIndex = 1;
            this.label5.Text = "Tuning the Velocity Loop Proportional Gain (Kvp) is not allowed while in SFD Mode";
            //
            // label4
            //
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (System.Byte)( 0 ) ) );
            this.label4.Location = new System.Drawing.Point( 72, 40 );
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size( 343, 13 );
            this.label4.TabIndex = 0;
            this.label4.Text = "Drive is currently setup in SFD Mode (SelSFDParam = SFD)";
            //
            // frmTuning
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size( 472, 413 );
            this.Controls.Add( this.pnlTuning );
            this.Controls.Add( this.groupBox1 );
            this.Controls.Add( this.groupBox6 );
            this.Controls.Add( this.btnAdvTune );
            this.Controls.Add( this.btnClose );
            this.Controls.Add( this.grpAdvTune );
            this.Controls.Add( this.grpPosTune );
            this.Controls.Add( this.grpVelTune );
            this.Controls.Add( this.pnlSFDMode );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ( (System.Drawing.Icon)( resources.GetObject( "$this.Icon" ) ) );
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTuning";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Tuning Wizard";
            this.Load += new System.EventHandler( this.frmTuning_Load );
            this.grpAdvTune.ResumeLayout( false );
            this.grpAdvTune.PerformLayout();
            this.grpPosTune.ResumeLayout( false );
            this.grpPosTune.PerformLayout();
            this.grpVelTune.ResumeLayout( false );
            this.grpVelTune.PerformLayout();
            this.groupBox6.ResumeLayout( false );
            ( (System.ComponentModel.ISupportInitialize)( this.trackbarKvp ) ).EndInit();
            this.groupBox1.ResumeLayout( false );
            this.groupBox1.PerformLayout();
            this.pnlTuning.ResumeLayout( false );
            this.grpTuning.ResumeLayout( false );
            this.grpTuning.PerformLayout();
            this.pnlBandWidth.ResumeLayout( false );
            this.grpBandWidth.ResumeLayout( false );
            this.grpBandWidth.PerformLayout();
            this.pnlFilterCompare.ResumeLayout( false );
            this.pnlFilterCompare.PerformLayout();
            this.pnlSFDMode.ResumeLayout( false );
            this.pnlSFDMode.PerformLayout();
            this.ResumeLayout( false );

        }

        /// <summary>
        /// Runs the setup steps as states 0 to 4: gains, combo box, motor data, panels, then enable
        /// state. Any non-SUCCESS result jumps to state 5, which shows one message and moves to 6,
        /// ending the loop. Later steps are skipped after a failure. For example, a failed motor
        /// data read leaves the panels and group enable states as the designer set them.
        /// </summary>
        public void frmTuning_Load(object sender, System.EventArgs e)
        {
            // Holds the return code of the step that just ran; each state overwrites it.
            int result = SUCCESS;

            // FSM to initialize tuning panel
            int state = 0;
            while (state != 6)
            {
                switch (state)
                {
                    case 0:
                        // UpdateTuningWizard reports only the result of its last read (KVFF), so
                        // earlier read failures do not stop the sequence here.
                        result = UpdateTuningWizard();
                        if (result != SUCCESS)
                            state = 5;  // Error State
                        else
                            state = 1;  // Next State
                        break;

                    case 1:
                        // MainForm.LoadTabCmb fills the items, then ReadTabCmbbox selects the
                        // drive's current entry. Setting SelectedIndex raises
                        // SelectedIndexChanged, which can reread gains and swap panels before
                        // state 3 runs.
                        result = MainForm.LoadTabCmb(cmbSelSFDParam,0);
                        if (result != SUCCESS)
                            state = 5;  // Error State
                        else
                        {
                            // Load Selected Index
                            ReadTabCmbbox(cmbSelSFDParam);
                            state = 2;  // Next State
                        }
                        break;

                    case 2:
                        // A failure here also covers the case where both inertia and Kt read as
                        // exactly "1.00000".
                        result = UpdateMotorData();
                        if (result != SUCCESS)
                            state = 5;  // Error State
                        else
                            state = 3;  // Next State
                        break;
                     
                    case 3:
                        // UpdateTuningPanels always returns SUCCESS, so this step cannot fail.
                        result = UpdateTuningPanels();
                        if (result != SUCCESS)
                            state = 5;  // Error State
                        else
                            state = 4;  // Next State
                        break;

                    case 4:
                        // The result is that of the last drive read inside UpdateReadWriteStatus.
                        result = UpdateReadWriteStatus();
                        if (result != SUCCESS)
                            state = 5;  // Error State
                        else
                            state = 6;  // Exit State
                        break;

                    case 5:  // Error State
                        // This one message covers every failed step. The form stays open with
                        // whatever values were loaded before the failure.
                        MessageBox.Show("Error while initializing Tuning Wizard!  Tuning Wizard (Beta) is not recommended for use while in this state (Check SFD!!!)");
                        state = 6; // Terminal State
                        break;

                    case 6:  // Terminal State
                        state = 6;
                        break;

                    // An unknown state is treated as an error, so the loop still ends via state 5
                    // and then 6.
                    default:
                        state = 5;
                        break;
                }
            }  // end while loop
        }

        #endregion

        #region Update Info when form is loaded

        /// <summary>
        /// Reads inertia, its unit, Kt and its unit in that order and shows each in its label. At
        /// the first failing call it shows the DLL's error text with the step appended and returns
        /// that DLL code, leaving the later labels untouched.
        /// </summary>
        private int UpdateMotorData()
        {
            string altText;
            string val;
            string errmsg;

            int dllRetCode = commclcbu.GetMotorData("Jmtot", out val);
            if (dllRetCode!=SUCCESS)
            {
                commclcbu.ErrorMessage(dllRetCode, out errmsg);
                errmsg += "\n when attempting to read value of Motor Shaft Inertia.";
                MessageBox.Show(errmsg);
                return dllRetCode;
            }
            lblInertia.Text = val;

            dllRetCode = commclcbu.GetDataUnit("Jmtot", out val);
            if (dllRetCode!=SUCCESS)
            {
                commclcbu.ErrorMessage(dllRetCode, out errmsg);
                errmsg += "\n when attempting to read value of Motor Shaft Inertia units.";
                MessageBox.Show(errmsg);
                return dllRetCode;
            }
            lblInertiaUnits.Text = val;

            dllRetCode = commclcbu.GetMotorData("Kt", out val);
            if (dllRetCode!=SUCCESS)
            {
                commclcbu.ErrorMessage(dllRetCode, out errmsg);
                errmsg += "\n when attempting to read value of Kt.";
                MessageBox.Show(errmsg);
                return dllRetCode;
            }
            lblKt.Text = val;

            dllRetCode = commclcbu.GetDataUnit("Kt", out val);
            if (dllRetCode!=SUCCESS)
            {
                commclcbu.ErrorMessage(dllRetCode, out errmsg);
                errmsg += "\n when attempting to read value of Kt units.";
                MessageBox.Show(errmsg);
                return dllRetCode;
            }
            lblKtUnits.Text= val;

            // This is a string comparison on the text as returned by the drive. "1.00000" for both
            // values matches, but "1.0" would not. A match turns a successful read into FAILURE,
            // which sends Load to its error state.
            if (lblInertia.Text == "1.00000" && lblKt.Text == "1.00000")
            {
                dllRetCode = FAILURE;
            }

            return dllRetCode;
        }

        /// <summary>
        /// Enables or disables the four groups from the drive's OpMode. grpPosTune is enabled only
        /// for OpMode 3 and for values without a case. The returned code is that of the last drive
        /// read made.
        /// </summary>
        private int UpdateReadWriteStatus()
        {
            // Local Variable Declarations
            int retCode = SUCCESS;

            //OpMode = 0  Unknow
            //OpMode = 1  Ready For Power
            //OpMode = 2  Operation Enabled
            //OpMode = 3  Operation Pending
            //OpMode = 4  Fault
            double temp;
            // The switch runs on temp even when this read does not return SUCCESS.
            retCode = commclcbu.GetVariableOnline("OpMode", out temp);

            // Get Variable //
            switch((int)temp)
            {
                case 0:  //Unknown
                    grpTuning.Enabled	    = false;
                    grpVelTune.Enabled		= false;
                    grpAdvTune.Enabled	    = false;
                    grpPosTune.Enabled	    = false;
                    break;

                case 1:  //Ready for power
                    grpTuning.Enabled	    = true;
                    grpVelTune.Enabled		= true;
                    grpAdvTune.Enabled	    = true;
                    grpPosTune.Enabled	    = false;
                    break;

                // In OpMode 2 a second read of "SetupS2-1" decides. A value of 1 disables every
                // group, and any other value gives the same settings as OpMode 1.
                case 2:  //Operational
                    // Disable Write if SFD2 is active
                    retCode = commclcbu.GetVariableOnline("SetupS2-1", out temp); 
                    switch ((int)temp)
                    {
                        case 0 :  // SFD2 Inactive
                            grpTuning.Enabled = true;
                            grpVelTune.Enabled = true;
                            grpAdvTune.Enabled = true;
                            grpPosTune.Enabled = false;
                            break;
                        case 1 :  // SFD2 Active
                            grpTuning.Enabled = false;
                            grpVelTune.Enabled = false;
                            grpAdvTune.Enabled = false;
                            grpPosTune.Enabled = false;
                            break;
                        default : 
                            grpTuning.Enabled = true;
                            grpVelTune.Enabled = true;
                            grpAdvTune.Enabled = true;
                            grpPosTune.Enabled = false;
                            break;
                    }  // end switch SetupS2-1

                    break;

                case 3:  //Stopping
                    grpTuning.Enabled	    = true;
                    grpVelTune.Enabled		= true;
                    grpAdvTune.Enabled	    = true;
                    grpPosTune.Enabled	    = true;
                    break;

                // Covers negative values and anything above 3 after the cast to int.
                default:  //Default=unknown
                    grpTuning.Enabled	    = true;
                    grpVelTune.Enabled		= true;
                    grpAdvTune.Enabled	    = true;
                    grpPosTune.Enabled	    = true;
                    break;
            }  // end case OpMode

            return retCode;

        }

        /// <summary>
        /// Compares the combo box text, not its index. Only the exact text "Drive" shows the tuning
        /// panel; any other text, including an empty one before items are loaded, shows the SFD
        /// panel.
        /// </summary>
        private int UpdateTuningPanels()
        {
            // Local Variable Declarations
            int retCode = SUCCESS;

            if (cmbSelSFDParam.Text == "Drive")
            {
                pnlTuning.Visible = true;
                pnlSFDMode.Visible = false;
            }
            else
            {
                pnlTuning.Visible = false;
                pnlSFDMode.Visible = true;
            }

            return retCode;

        }

        /// <summary>
        /// Reads six drive values in a fixed order and shows each one whose read succeeds. Only the
        /// last read (KVFF) sets the return value, so a failed ARF0 read followed by a good KVFF
        /// read still returns SUCCESS.
        /// </summary>
        private int UpdateTuningWizard()
        {
            // Local Variable Declarations
            int retCode = SUCCESS;
            Double valueAsDouble;

            //GET/Display ARF0  Value
            retCode = commclcbu.GetVariableOnline("ARF0", out valueAsDouble);
            if (retCode == SUCCESS)
                DisplayARF0(valueAsDouble);

            //GET/Display ARF1  Value
            retCode = commclcbu.GetVariableOnline("ARF1", out valueAsDouble);
            if (retCode == SUCCESS)
                DisplayARF1(valueAsDouble);

            //GET/Display KVP  Value
            retCode = commclcbu.GetVariableOnline("KVP", out valueAsDouble);
            // DisplayKvp also moves the slider and refreshes the bandwidth display, which reads
            // motor data and the ARF values again from the drive.
            if (retCode == SUCCESS)
                DisplayKvp(valueAsDouble);

            //GET/Display KVI  Value
            retCode = commclcbu.GetVariableOnline("KVI", out valueAsDouble);
            if (retCode == SUCCESS)
                DisplayKvi(valueAsDouble);

            //GET/Display KPP  Value
            retCode = commclcbu.GetVariableOnline("KPP", out valueAsDouble);
            if (retCode == SUCCESS)
                DisplayKpp(valueAsDouble);

            //GET/Display KVFF  Value
            retCode = commclcbu.GetVariableOnline("KVFF", out valueAsDouble);
            if (retCode == SUCCESS)
                DisplayKvff(valueAsDouble);

            return retCode;
        }

        #endregion

        #region Tuning Buttons Event

        /// <summary>
        /// Writes the filters first. DisplayKvp compares the new bandwidth against ARF0/ARF1 read
        /// from the drive, so the filter values must already be written. Each write's return code
        /// is overwritten by the following read, so only the read-back result controls what is
        /// displayed.
        /// </summary>
        private void btnGentle_Click(object sender, System.EventArgs e)
        {
            double temp;
            int ret_Code = update_filters(GENTLE_ARF0, GENTLE_ARF1);
            ret_Code = commclcbu.GetVariableOnline("ARF0", out temp);

            if (ret_Code == SUCCESS)
                DisplayARF0(temp);

            ret_Code = commclcbu.GetVariableOnline("ARF1", out temp);
            if (ret_Code == SUCCESS)
                DisplayARF1(temp);

            // 25 Hz target. update_Kvp clamps the resulting Kvp to the drive's KVP limits before
            // writing it.
            ret_Code = update_Kvp(VEL_GENTLE_BANDWIDTH);
            ret_Code = commclcbu.GetVariableOnline("KVP", out temp);
            if (ret_Code == SUCCESS)
                DisplayKvp(temp);

            ret_Code = update_Kvi(VEL_KVI_GENTLE_BANDWIDTH);
            ret_Code = commclcbu.GetVariableOnline("KVI", out temp);
            if (ret_Code == SUCCESS)
                DisplayKvi(temp);

            ret_Code = update_Kpp(POS_GENTLE_BANDWIDTH);
            ret_Code = commclcbu.GetVariableOnline("KPP", out temp);
            if (ret_Code == SUCCESS)
                DisplayKpp(temp);
        }

        /// <summary>
        /// Same write-then-read order as Gentle, with the medium filter pair and a 75 Hz velocity
        /// target.
        /// </summary>
        private void btnMedium_Click(object sender, System.EventArgs e)
        {
            double temp;
            int ret_Code = update_filters(MEDIUM_ARF0, MEDIUM_ARF1);
            ret_Code = commclcbu.GetVariableOnline("ARF0", out temp);

            if (ret_Code == SUCCESS)
                DisplayARF0(temp);

            ret_Code = commclcbu.GetVariableOnline("ARF1", out temp);
            if (ret_Code == SUCCESS)
                DisplayARF1(temp);

            ret_Code = update_Kvp(VEL_MEDIUM_BANDWIDTH);
            ret_Code = commclcbu.GetVariableOnline("KVP", out temp);
            if (ret_Code == SUCCESS)
                DisplayKvp(temp);

            ret_Code = update_Kvi(VEL_KVI_MEDIUM_BANDWIDTH);
            ret_Code = commclcbu.GetVariableOnline("KVI", out temp);
            if (ret_Code == SUCCESS)
                DisplayKvi(temp);

            ret_Code = update_Kpp(POS_MEDIUM_BANDWIDTH);
            ret_Code = commclcbu.GetVariableOnline("KPP", out temp);
            if (ret_Code == SUCCESS)
                DisplayKpp(temp);
        }

        /// <summary>
        /// Same write-then-read order as Gentle, with the stiff filter pair and a 200 Hz velocity
        /// target. With ARF0 1500 and ARF1 3000, a 200 Hz bandwidth stays below both, so the
        /// bandwidth panel shows rather than the warning.
        /// </summary>
        private void btnStiff_Click(object sender, System.EventArgs e)
        {
            double temp;
            int ret_Code = update_filters(STIFF_ARF0, STIFF_ARF1);
            ret_Code = commclcbu.GetVariableOnline("ARF0", out temp);

            if (ret_Code == SUCCESS)
                DisplayARF0(temp);

            ret_Code = commclcbu.GetVariableOnline("ARF1", out temp);
            if (ret_Code == SUCCESS)
                DisplayARF1(temp);

            ret_Code = update_Kvp(VEL_STIFF_BANDWIDTH);
            ret_Code = commclcbu.GetVariableOnline("KVP", out temp);
            if (ret_Code == SUCCESS)
                DisplayKvp(temp);

            ret_Code = update_Kvi(VEL_KVI_STIFF_BANDWIDTH);
            ret_Code = commclcbu.GetVariableOnline("KVI", out temp);
            if (ret_Code == SUCCESS)
                DisplayKvi(temp);

            ret_Code = update_Kpp(POS_STIFF_BANDWIDTH);
            ret_Code = commclcbu.GetVariableOnline("KPP", out temp);
            if (ret_Code == SUCCESS)
                DisplayKpp(temp);
        }

        /// <summary>
        /// Performs every write before any read, and KIP is written only by this handler. Because
        /// the filters are written before DisplayKvp runs, the bandwidth comparison sees the medium
        /// filter values.
        /// </summary>
        private void btnDefaultAll_Click(object sender, System.EventArgs e)
        {
            double temp;
            int ret_Code = update_Kip();
            ret_Code = update_Kvp(VEL_MEDIUM_BANDWIDTH);
            ret_Code = update_Kvi(VEL_KVI_MEDIUM_BANDWIDTH);
            ret_Code = update_Kpp(POS_MEDIUM_BANDWIDTH);
            ret_Code = update_Kvff(DEFAULT_KVFF);
            ret_Code = update_filters(MEDIUM_ARF0, MEDIUM_ARF1);
            ret_Code = commclcbu.GetVariableOnline("KVP", out temp);

            if (ret_Code == SUCCESS)
                DisplayKvp(temp);

            ret_Code = commclcbu.GetVariableOnline("KVI", out temp);
            if (ret_Code == SUCCESS)
                DisplayKvi(temp);

            ret_Code = commclcbu.GetVariableOnline("KPP", out temp);
            if (ret_Code == SUCCESS)
                DisplayKpp(temp);

            ret_Code = commclcbu.GetVariableOnline("KVFF", out temp);
            if (ret_Code == SUCCESS)
                DisplayKvff(temp);

            ret_Code = commclcbu.GetVariableOnline("ARF0", out temp);
            if (ret_Code == SUCCESS)
                DisplayARF0(temp);

            ret_Code = commclcbu.GetVariableOnline("ARF1", out temp);
            if (ret_Code == SUCCESS)
                DisplayARF1(temp);
        }

        /// <summary>
        /// Set up proportional coefficient of Current Loop
        /// </summary>
        private int update_Kip()
        {
            // Computes KIP from fixed constants, then clamps it to the drive's KIP limits before
            // writing. The return value is the write's code.
            int dllRetCode = SUCCESS;
            double val;
            double BandWidth, current_BW, current_TbQ;
            String value;

            dllRetCode = commclcbu.GetMotorData("Lqll", out value);
            current_TbQ = 10;
            current_BW = CUR_STIFF_BANDWIDTH;
            // With current_TbQ 10, a divisor of 1000 and a multiplier of 2000: 6.283185308 × 0.01
            // × 2000 = 125.6637. Neither the Lqll text nor the motor data affects the result.
            val = TWO_PI * (current_TbQ / CUR_MEDIUM_BANDWIDTH) * current_BW; //current_TbQ =  Kip x Lqll/Kt
            int idx;
            double min;
            double max;
            double dft;
            string cast;
            // The drive's min and max for KIP bound the value. For example, a max of 100 would cut
            // 125.66 down to 100.
            dllRetCode = commclcbu.GetVarProperty("KIP", out idx, out min, out max, out dft, out cast);
            
			if (val < min)
            {
                val = min;
            }
            if (val > max)
            {
                val = max;
            }
            dllRetCode = commclcbu.PutVariableOnline("KIP", val);
            return dllRetCode;
        }

        /// <summary>
        /// Set up Velocity Loop Tuning.
        /// </summary>
		private int update_Kvp(double BandWidth)
        {
            // Builds Kvp from the target bandwidth, the motor's inertia and Kt, and the txtIR
            // ratio, then clamps it to the drive's KVP limits and writes it. The return value is
            // that of the final write only.
            int dllRetCode = SUCCESS;
            String value;

            dllRetCode = commclcbu.GetMotorData("Jmtot", out value);
            double Kvp;
            double Jm;
            // Motor data text is parsed with the invariant culture, and Jmtot is taken as kg-cm^2
            // and converted to kg-m^2 before use.
            Jm = Double.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
            Jm = ConvertToKG_M2(Jm);
            dllRetCode = commclcbu.GetMotorData("Kt", out value);
            double Kt;
            Kt = Double.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
            double Jratio;
            // The inertia ratio is parsed with the current culture after going through
            // Helper.GetValueCurrentNumberDecimalSeparator. txtIR_Leave resets it to "1.0" when it
            // does not parse.
            Jratio = Double.Parse(Helper.GetValueCurrentNumberDecimalSeparator(txtIR.Text));
            // Example: 75 Hz, Jmtot 1.0 kg-cm^2 (0.0001 kg-m^2), ratio 1.0, Kt 0.5 gives Kvp
            // 0.1885.
            Kvp = Calculate_Kvp(BandWidth, Jm, Jratio, Kt);
            double val;
            val = Kvp;
            int idx;   
            double min;
            double max;
            double dft;
            string cast;
            // If the drive's KVP max were 0.15, the 0.1885 from the example above would be written
            // as 0.15. A value below min is raised to min the same way.
            dllRetCode = commclcbu.GetVarProperty("KVP", out idx, out min, out max, out dft, out cast);

			if (val < min)
            {
                val = min;
            }
            if (val > max)
            {
                val = max;
            }

            dllRetCode = commclcbu.PutVariableOnline("KVP", val);
            return dllRetCode;
        }
		
        /// <summary>
        /// Calculates Velocity Loop Bandwidth
        /// </summary>
        private double Calculate_BandWidth(double Kvp, double Jm, double Jratio, double Kt)
        {
            // Inverse of Calculate_Kvp. Example: Kt 0.5, Kvp 0.1885, Jm 0.0001 kg-m^2, ratio 1.0
            // gives 0.09425 / (6.283185 × 0.0002) = 75 Hz. A zero Jm gives an infinite or NaN
            // result rather than an exception, since this is double division.
            double BandWidth = Kt * Kvp / (TWO_PI * Jm * (1.0 + Jratio));
			return BandWidth;
        }

        /// <summary>
        /// Calculates the setting for Velocity Loop Proportional Gain (Kvp) <BR></BR>
        /// required to achieve desired Velocity Loop Bandwidth
        /// </summary>
        private double Calculate_Kvp(double BandWidth, double Jm, double Jratio, double Kt)
        {
            // Example: 75 × 0.0001 × 2 × 2 × 3.141592654 / 0.5 = 0.1885.
            double Kvp = (BandWidth * Jm * (1.0 + Jratio) * 2 * PI) / (Kt);
            return Kvp;
        }

        /// <summary>
        /// Starts from 90 degrees and subtracts phase lag terms. These are atan(kvi/bw), one term
        /// for each of ARF0 and ARF1, and twice a term at the fixed STIFF_ARF0 frequency. Example:
        /// bw 75, kvi 5, arf0 194.32, arf1 971.6 gives about 90 − 35.07 = 54.93 degrees before the
        /// current loop term.
        /// </summary>
        private double Calculate_PhaseMargin(double bw, double kvi, double arf0, double arf1, double L)
        {
            double phase_margin, Kip;
            phase_margin = 90 - (180 / PI) * (Math.Atan(kvi / bw) + Math.Atan(bw / arf0) + Math.Atan(bw / arf1) + 2 * Math.Atan(bw / STIFF_ARF0));
            commclcbu.GetVariableOnline("KIP", out Kip);

            if (Kip != 0)
            {
                // Subtracts the current loop lag, atan(2π·bw·L/Kip), in degrees, using KIP read
                // live from the drive.
                phase_margin = phase_margin - (180 / PI) * (Math.Atan(TWO_PI * bw * L / Kip));
            }
            else
            {
                // A KIP of zero is counted as the full 90 degrees of lag instead of dividing by
                // zero.
                phase_margin = phase_margin - 90;
            }
            return phase_margin;
        }

        /// <summary>
        /// Convert Kg-Cm^2 to Kg-M^2
        /// </summary>
        private double ConvertToKG_M2(double val)
        {
            // Adjust to Kg-M^2 from Kgcm^2
            val *= 0.01 * 0.01;
            // Example: 2.5 kg-cm^2 × 0.0001 = 0.00025 kg-m^2.
            return val;
        }

        /// <summary>
        /// Convert Kg-M^2 to Kg-Cm^2
        /// </summary>
        private double ConvertToKG_CM2(double val)
        {
            // Adjust to Kg-Cm^2 from Kgm^2
            val *= 100.0 * 100.0;
            // Example: 0.00025 kg-m^2 × 10000 = 2.5 kg-cm^2.
            return val;
        }

        /// <summary>
        /// Set up integral coefficient of Velocity Loop
        /// </summary>
        private int update_Kvi(double val)
        {
            int dllRetCode = SUCCESS;
            // Writes the value as given. Unlike KVP and KIP, no drive min/max clamping is applied
            // here.
            dllRetCode = commclcbu.PutVariableOnline("KVI", val);
            return dllRetCode;
        }

        /// <summary>
        /// Set up proportional coefficient of Position Loop
        /// </summary>
        private int update_Kpp(double val)
        {
            int dllRetCode = SUCCESS;
            // Writes the value as given, with no clamping.
            dllRetCode = commclcbu.PutVariableOnline("KPP", val);
            return dllRetCode;
        }

        /// <summary>
        /// Set up feedforward coefficient of Position Loop
        /// </summary>
        private int update_Kvff(double val)
        {
            int dllRetCode = SUCCESS;
            // Writes the value as given, with no clamping.
            dllRetCode = commclcbu.PutVariableOnline("KVFF", val);
            return dllRetCode;
        }

        /// <summary>
        /// Set up Anti Resonance Filters
        /// </summary>
        private int update_filters(double val1, double val2)
        {
            int dllRetCode = SUCCESS;
            dllRetCode = commclcbu.PutVariableOnline("ARF0", val1);
            // ARF1 is written even if the ARF0 write fails. The return code is that of the ARF1
            // write alone.
            dllRetCode = commclcbu.PutVariableOnline("ARF1", val2);
            return dllRetCode;
        }
        #endregion

        #region Trackbar Kvp Event

        /// <summary>
        /// Shows the bandwidth that a given Kvp gives, moves the slider to it, and swaps between
        /// the bandwidth panel and the filter warning. The slider value read into val is
        /// overwritten by the computed bandwidth before use.
        /// </summary>
        private void DisplayTrackBarKvp(double Kvp)
        {
            int BandWidth;
            String value;

            double Jratio;
            double val;
            Jratio = Double.Parse(Helper.GetValueCurrentNumberDecimalSeparator(txtIR.Text));
            val = trackbarKvp.Value;

            commclcbu.GetMotorData("Jmtot", out value);
            double Jm;
            Jm = Double.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
            Jm = ConvertToKG_M2(Jm);

            commclcbu.GetMotorData("Kt", out value);
            double Kt;
            Kt = Double.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
            // Example: Kvp 0.1885 with Jm 0.0001 kg-m^2, ratio 1.0 and Kt 0.5 gives 75.0, which
            // rounds to 75.
            val = Calculate_BandWidth(Kvp, Jm, Jratio, Kt);
            val = Math.Round(val);
            BandWidth = (int)val;

            // At or beyond either bound only the displayed number is clamped. The slider keeps its
            // old position, because it is moved only for values strictly between 1 and 800.
            if (BandWidth >= VEL_MAX_BANDWIDTH)
            {
                BandWidth = VEL_MAX_BANDWIDTH;
            }
            else if (BandWidth <= VEL_MIN_BANDWIDTH)
            {
                BandWidth = VEL_MIN_BANDWIDTH;
            }
            else
            {
                trackbarEnable = false;
                trackbarKvp.Value = BandWidth;
                trackbarEnable = true;
            }

            // The comparison uses the rounded but unclamped bandwidth. A computed 900 Hz is
            // therefore compared as 900 even though the label would read 800.
            if (Compare_BandWidth(val))
            {
                pnlBandWidth.Visible = false;
                pnlFilterCompare.Visible = true;
            }
            else
            {
                pnlFilterCompare.Visible = false;
                pnlBandWidth.Visible = true;
                // The label shows the clamped integer bandwidth.
                lblBandwidth.Text = Convert.ToString(BandWidth);
            }

            // These reads and Lqll feed Calculate_PhaseMargin with the rounded bandwidth.
            double Kvi = 0;
            commclcbu.GetVariableOnline("KVI", out Kvi);
            double arf0 = 0;
            commclcbu.GetVariableOnline("ARF0", out arf0);
            double arf1 = 0;
            commclcbu.GetVariableOnline("ARF1", out arf1);
            commclcbu.GetMotorData("Lqll", out value);
            double L;
            L = Double.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
            Calculate_PhaseMargin(val, Kvi, arf0, arf1, L);
        }

        /// <summary>
        /// Reads ARF0 and ARF1 live from the drive and returns true when the bandwidth exceeds
        /// either one. Example: 200 Hz against 194.32 and 971.6 gives true, while 75 Hz gives
        /// false.
        /// </summary>
        private bool Compare_BandWidth(double BandWidth)
        {
            bool out_pull = false;
            double arf0 = 0;
            commclcbu.GetVariableOnline("ARF0", out arf0);
            double arf1 = 0;
            commclcbu.GetVariableOnline("ARF1", out arf1);
            if (BandWidth > arf0 || BandWidth > arf1)
            {
                out_pull = true;
            }
            return out_pull;
        }

        /// <summary>
        /// Runs on user moves only; trackbarEnable is false during code-driven moves. It updates
        /// the display immediately and leaves the drive write to the timer tick.
        /// </summary>
        private void trackbarKvp_ValueChanged(object sender, System.EventArgs e)
        {
            if (trackbarEnable)
            {
                tmtrackbarKvp.Enabled = true;

                // Compares the raw slider value in Hz against the drive's filter values.
                if (Compare_BandWidth(trackbarKvp.Value))
                {
                    pnlBandWidth.Visible = false;
                    pnlFilterCompare.Visible = true;
                }
                else
                {
                    pnlFilterCompare.Visible = false;
                    pnlBandWidth.Visible = true;
                    lblBandwidth.Text = Convert.ToString(trackbarKvp.Value);
                }
            }
        }

        /// <summary>
        /// Converts the slider bandwidth to Kvp, writes it through the txtKvp box, and refreshes
        /// the display. Unlike update_Kvp, this path does not clamp to the drive's KVP limits
        /// before the write.
        /// </summary>
        private void tmtrackbarKvp_Tick(object sender, System.EventArgs e)
        {
            // Stop Timer Elapse
            tmtrackbarKvp.Enabled = false;

            String value;
            double Jratio;
            double val;
            Jratio = Double.Parse(Helper.GetValueCurrentNumberDecimalSeparator(txtIR.Text));
            val = trackbarKvp.Value;			
            commclcbu.GetMotorData("Jmtot", out value);
            double Jm;
            Jm = Double.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
            Jm = ConvertToKG_M2(Jm);
            commclcbu.GetMotorData("Kt", out value);
            double Kt;
            Kt = Double.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
            double Kvp;
            // Example: slider at 75 with Jm 0.0001 kg-m^2, ratio 1.0 and Kt 0.5 gives Kvp 0.1885.
            Kvp = Calculate_Kvp(val, Jm, Jratio, Kt);
			
            // The box text is what MainForm.WriteTabTxtbox sends, so it must hold the new Kvp
            // before the call.
            txtKvp.Text = Math.Round(Kvp, 4).ToString();
            MainForm.WriteTabTxtbox(txtKvp);
            // Reparses and reformats the box text after the write, so it shows the value at 4
            // decimals in the current culture.
            Kvp = Double.Parse(Helper.GetValueCurrentNumberDecimalSeparator(txtKvp.Text));
            Kvp = Math.Round(Kvp, 4);
            txtKvp.Text = Kvp.ToString();

            // Uses the slider bandwidth, not a value read back from the drive.
            if (Compare_BandWidth(val))
            {
                pnlBandWidth.Visible = false;
                pnlFilterCompare.Visible = true;
            }
            else
            {
                pnlFilterCompare.Visible = false;
                pnlBandWidth.Visible = true;
                lblBandwidth.Text = Convert.ToString(trackbarKvp.Value);
            }
        }
        #endregion

        #region Kvp Events

        /// <summary>
        /// The presets, the slider and the bandwidth display parse the inertia ratio, so a text
        /// that is not a number is refused and the box shows its starting 1.0 again.
        /// </summary>
        private void txtIR_Leave(object sender, System.EventArgs e)
        {
            // val is only a parse target; it is never written back to the box.
            double val;
            if (!Double.TryParse(Helper.GetValueCurrentNumberDecimalSeparator(txtIR.Text), out val))
            {
                MessageBox.Show("Please enter a number in Inertia Ratio text box.");
                txtIR.Text = "1.0";
            }
        }

        /// <summary>
        /// When the write fails the box keeps the typed text and the slider is left as it was. On
        /// success the text is rounded to 4 decimals and the slider and bandwidth display follow
        /// the new Kvp.
        /// </summary>
        private void txtKvp_Leave(object sender, System.EventArgs e)
        {
            // Required to send the last entry
            if (MainForm.WriteTabTxtbox(txtKvp) != SUCCESS)
                return;

            double val;
            val = Double.Parse(Helper.GetValueCurrentNumberDecimalSeparator(txtKvp.Text));
            val = Math.Round(val, 4);
            txtKvp.Text = val.ToString();
            // This runs the full bandwidth, filter-compare and phase-margin path for the typed
            // Kvp.
            DisplayTrackBarKvp(val);
        }

        private void txtKvp_Enter(object sender, System.EventArgs e)
        {
        }

        private void txtKvp_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Return moves focus around the gain boxes in a cycle: Kvp, Kvi, Kpp, Kvff, ARF0,
            // ARF1, then back to Kvp. Each move raises Leave, which writes the box just left.
            if (e.KeyCode == Keys.Return)
                txtKvi.Focus();
        }

        /// <summary>
        /// Only digits, '-', the current culture's decimal separator and Backspace get through the
        /// key filter. The other gain and filter boxes use the same filter.
        /// </summary>
        private void txtKvp_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Allow Control Code '-' and the current culture's decimal separator
            if (e.KeyChar == '-' || e.KeyChar.ToString() == CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)
                return;

            // Strip out non-numeric characters, except for Backspace.
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != Convert.ToChar(8))
                e.Handled = true;
        }

        // Force user to enter value into Validating Fields
        private void txtKvp_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // An empty box cancels validation and keeps focus there, and Tag records false. Any
            // non-empty text passes, and Tag becomes true. The same rule applies to every gain and
            // filter box.
            TextBox text = (TextBox)sender;
            if (text.Text.Length == 0)
            {
                text.Tag = false;
                e.Cancel = true;
            }
            else
                text.Tag = true;
        }

        /// <summary>
        /// Rounds to 4 decimals, then updates the slider and bandwidth display as well as the box.
        /// </summary>
        private void DisplayKvp(double val)
        {
            val = Math.Round(val, 4);
            txtKvp.Text = val.ToString();
            DisplayTrackBarKvp(val);
        }
        #endregion

        #region Kvi Events

        /// <summary>
        /// Same as txtKvp_Leave but with no slider update. A failed write leaves the typed text in
        /// place.
        /// </summary>
        private void txtKvi_Leave(object sender, System.EventArgs e)
        {
            // Required to send the last entry
            if (MainForm.WriteTabTxtbox(txtKvi) != SUCCESS)
                return;

            double val;
            val = Double.Parse(Helper.GetValueCurrentNumberDecimalSeparator(txtKvi.Text));
            val = Math.Round(val, 4);
            txtKvi.Text = val.ToString();
        }

        private void txtKvi_Enter(object sender, System.EventArgs e)
        {
            value_org = txtKvi.Text;
        }

        private void txtKvi_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                txtKpp.Focus();
        }

        private void txtKvi_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Allow Control Code '-' and the current culture's decimal separator
            if (e.KeyChar == '-' || e.KeyChar.ToString() == CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)
                return;

            // Strip out non-numeric characters, except for Backspace.
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != Convert.ToChar(8))
                e.Handled = true;
        }

        // Force user to enter value into Validating Fields
        private void txtKvi_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            TextBox text = (TextBox)sender;
            if (text.Text.Length == 0)
            {
                text.Tag = false;
                e.Cancel = true;
            }
            else
                text.Tag = true;
        }

        /// <summary>
        /// Rounds to 4 decimals before display.
        /// </summary>
        private void DisplayKvi(double val)
        {
            val = Math.Round(val, 4);
            txtKvi.Text = val.ToString();
        }
        #endregion

        #region Kpp Events

        /// <summary>
        /// Same write-then-reformat path as txtKvi_Leave.
        /// </summary>
        private void txtKpp_Leave(object sender, System.EventArgs e)
        {
            // Required to send the last entry
            if (MainForm.WriteTabTxtbox(txtKpp) != SUCCESS)
                return;

            double val;
            val = Double.Parse(Helper.GetValueCurrentNumberDecimalSeparator(txtKpp.Text));
            val = Math.Round(val, 4);
            txtKpp.Text = val.ToString();
        }

        private void txtKpp_Enter(object sender, System.EventArgs e)
        {
            value_org = txtKpp.Text;
        }

        private void txtKpp_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                txtKvff.Focus();
        }

        private void txtKpp_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Allow Control Code '-' and the current culture's decimal separator
            if (e.KeyChar == '-' || e.KeyChar.ToString() == CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)
                return;

            // Strip out non-numeric characters, except for Backspace.
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != Convert.ToChar(8))
                e.Handled = true;
        }

        // Force user to enter value into Validating Fields
        private void txtKpp_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            TextBox text = (TextBox)sender;
            if (text.Text.Length == 0)
            {
                text.Tag = false;
                e.Cancel = true;
            }
            else
                text.Tag = true;
        }

        /// <summary>
        /// Rounds to 4 decimals before display.
        /// </summary>
        private void DisplayKpp(double val)
        {
            val = Math.Round(val, 4);
            txtKpp.Text = val.ToString();
        }
        #endregion

        #region Kvff Events

        /// <summary>
        /// The write's result is not checked. Instead KVFF is read back and shown, so after a good
        /// read the box holds the drive's value rather than the typed one.
        /// </summary>
        private void txtKvff_Leave(object sender, System.EventArgs e)
        {
            // Required to send the last entry
            MainForm.WriteTabTxtbox(txtKvff);
            double tempd;
            int ret = commclcbu.GetVariableOnline("KVFF", out tempd);
            if (ret == SUCCESS)
                DisplayKvff(tempd);
        }

        private void txtKvff_Enter(object sender, System.EventArgs e)
        {
            value_org = txtKvff.Text;
        }

        private void txtKvff_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                txtARF0.Focus();
        }

        private void txtKvff_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Allow Control Code '-' and the current culture's decimal separator
            if (e.KeyChar == '-' || e.KeyChar.ToString() == CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)
                return;

            // Strip out non-numeric characters, except for Backspace.
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != Convert.ToChar(8))
                e.Handled = true;
        }

        // Force user to enter value into Validating Fields
        private void txtKvff_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            TextBox text = (TextBox)sender;
            if (text.Text.Length == 0)
            {
                text.Tag = false;
                e.Cancel = true;
            }
            else
                text.Tag = true;
        }

        private void DisplayKvff(double val)
        {
            // Rounds to 1 decimal, unlike the 4 used by the other gain boxes. For example, 12.37
            // shows as 12.4.
            val = Math.Round(val, 1);
            txtKvff.Text = val.ToString();
        }
        #endregion

        #region Arf0 Events

        /// <summary>
        /// Writes the box as typed, with no read-back or reformatting.
        /// </summary>
        private void txtARF0_Leave(object sender, System.EventArgs e)
        {
            // Required to send the last entry
            MainForm.WriteTabTxtbox(txtARF0);
        }

        private void txtARF0_Enter(object sender, System.EventArgs e)
        {
            value_org = txtARF0.Text;
        }

        private void txtARF0_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                txtARF1.Focus();
        }

        private void txtARF0_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Allow Control Code '-' and the current culture's decimal separator
            if (e.KeyChar == '-' || e.KeyChar.ToString() == CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)
                return;

            // Strip out non-numeric characters, except for Backspace.
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != Convert.ToChar(8))
                e.Handled = true;
        }

        // Force user to enter value into Validating Fields
        private void txtARF0_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            TextBox text = (TextBox)sender;
            if (text.Text.Length == 0)
            {
                text.Tag = false;
                e.Cancel = true;
            }
            else
                text.Tag = true;
        }

        /// <summary>
        /// Rounds to 4 decimals before display.
        /// </summary>
        private void DisplayARF0(double val)
        {
            val = Math.Round(val, 4);
            txtARF0.Text = val.ToString();
        }
        #endregion

        #region Arf1 Events

        /// <summary>
        /// Writes the box as typed, with no read-back or reformatting.
        /// </summary>
        private void txtARF1_Leave(object sender, System.EventArgs e)
        {
            // Required to send the last entry
            MainForm.WriteTabTxtbox(txtARF1);
        }

        private void txtARF1_Enter(object sender, System.EventArgs e)
        {
            value_org = txtARF1.Text;
        }

        private void txtARF1_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                txtKvp.Focus();
        }

        private void txtARF1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Allow Control Code '-' and the current culture's decimal separator
            if (e.KeyChar == '-' || e.KeyChar.ToString() == CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)
                return;

            // Strip out non-numeric characters, except for Backspace.
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != Convert.ToChar(8))
                e.Handled = true;
        }

        // Force user to enter value into Validating Fields
        private void txtARF1_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            TextBox text = (TextBox)sender;
            if (text.Text.Length == 0)
            {
                text.Tag = false;
                e.Cancel = true;
            }
            else
                text.Tag = true;
        }

        /// <summary>
        /// Rounds to 4 decimals before display.
        /// </summary>
        private void DisplayARF1(double val)
        {
            val = Math.Round(val, 4);
            txtARF1.Text = val.ToString();
        }
        #endregion

        #region Advanced And Close Button Events

        /// <summary>
        /// Cycles through three views on each click. With every group hidden it shows velocity and
        /// position and offers Expert mode. With those two shown it adds the filters and offers
        /// Basic mode. Any other combination hides all three and offers Advanced mode.
        /// </summary>
        private void btnAdvTune_Click(object sender, System.EventArgs e)
        {
            if (!grpAdvTune.Visible & !grpVelTune.Visible & !grpPosTune.Visible)
            {
                grpVelTune.Visible = true;
                grpPosTune.Visible = true;
                grpAdvTune.Visible = false;
                btnAdvTune.Text = "Click For Expert Mode";
            }
            else
            {
                if (!grpAdvTune.Visible & grpVelTune.Visible & grpPosTune.Visible)
                {
                    grpVelTune.Visible = true;
                    grpPosTune.Visible = true;
                    grpAdvTune.Visible = true;
                    btnAdvTune.Text = "Click For Basic Mode";
                }
                else
                {
                    grpVelTune.Visible = false;
                    grpPosTune.Visible = false;
                    grpAdvTune.Visible = false;
                    btnAdvTune.Text = "Click For Advanced Mode";
                }
            }
        }

        /// <summary>
        /// Closing disposes the form through Dispose.
        /// </summary>
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region cmbSelSFDParam

        /// <summary>
        /// SelectionChangeCommitted fires only for a user choice, so loading or selecting from code
        /// never writes to the drive. For "Drive", a list of FPGA addresses is rewritten before the
        /// selection itself is written.
        /// </summary>
        private void cmbSelSFDParam_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            if (cmbSelSFDParam.Text == "Drive")
            {
                // Start DrivePar Configuration

                // Local Variable Declarations
                int sfdReadVal;
                int sfdWriteVal;

                // For each address in a fixed order: read it, write the same value back, then read
                // it again. The return codes and the second read are not checked.
                commclcbu.ReadUnitFPGA(3, out sfdReadVal);
                sfdWriteVal = sfdReadVal;
                commclcbu.WriteUnitFPGA(3, sfdWriteVal);
                commclcbu.ReadUnitFPGA(3, out sfdReadVal);

                commclcbu.ReadUnitFPGA(16, out sfdReadVal);
                sfdWriteVal = sfdReadVal;
                commclcbu.WriteUnitFPGA(16, sfdWriteVal);
                commclcbu.ReadUnitFPGA(16, out sfdReadVal);

                commclcbu.ReadUnitFPGA(2, out sfdReadVal);
                sfdWriteVal = sfdReadVal;
                commclcbu.WriteUnitFPGA(2, sfdWriteVal);
                commclcbu.ReadUnitFPGA(2, out sfdReadVal);

                commclcbu.ReadUnitFPGA(65, out sfdReadVal);
                sfdWriteVal = sfdReadVal;
                commclcbu.WriteUnitFPGA(65, sfdWriteVal);
                commclcbu.ReadUnitFPGA(65, out sfdReadVal);

                commclcbu.ReadUnitFPGA(66, out sfdReadVal);
                sfdWriteVal = sfdReadVal;
                commclcbu.WriteUnitFPGA(66, sfdWriteVal);
                commclcbu.ReadUnitFPGA(66, out sfdReadVal);

                commclcbu.ReadUnitFPGA(13, out sfdReadVal);
                sfdWriteVal = sfdReadVal;
                commclcbu.WriteUnitFPGA(13, sfdWriteVal);
                commclcbu.ReadUnitFPGA(13, out sfdReadVal);

                commclcbu.ReadUnitFPGA(84, out sfdReadVal);
                sfdWriteVal = sfdReadVal;
                commclcbu.WriteUnitFPGA(84, sfdWriteVal);
                commclcbu.ReadUnitFPGA(84, out sfdReadVal);

                commclcbu.ReadUnitFPGA(85, out sfdReadVal);
                sfdWriteVal = sfdReadVal;
                commclcbu.WriteUnitFPGA(85, sfdWriteVal);
                commclcbu.ReadUnitFPGA(85, out sfdReadVal);

                commclcbu.ReadUnitFPGA(48, out sfdReadVal);
                sfdWriteVal = sfdReadVal;
                commclcbu.WriteUnitFPGA(48, sfdWriteVal);
                commclcbu.ReadUnitFPGA(48, out sfdReadVal);
            }
            // Writes the selection for every choice, including after the FPGA rewrite for "Drive".
            MainForm.WriteTabCmbbox(cmbSelSFDParam);
        }

        /// <summary>
        /// Fills a combo box from the drive's enumeration for the variable named after the box. It
        /// adds one item per integer from min to max inclusive, so min 0 and max 1 gives two items.
        /// On a failed property read the box is left untouched.
        /// </summary>
        private int LoadTabCmb(System.Windows.Forms.ComboBox cmbvar)
        {
            // Drop cmb prefix from combobox name
            string name = cmbvar.Name;
            // Drops the first three characters, so "cmbSelSFDParam" becomes "SelSFDParam". Box
            // names must therefore carry a three-letter prefix.
            name = name.Substring(3, name.Length - 3);
            // Hook into DLL
            // Get Number of Available Enumerated Values
            String temp;
            double min, max, dft;
            int idx;
            string cast;
            int dllRetCode = commclcbu.GetVarProperty(name, out idx, out min, out max, out dft, out cast);
            if (dllRetCode != SUCCESS)
            {
                string errmsg;
                commclcbu.ErrorMessage(dllRetCode, out errmsg);
                MessageBox.Show(errmsg + ", when reading " + name + " value from the drive.");
                return dllRetCode;
            }

            // Clear Combobox
            cmbvar.Items.Clear();

            // Load all Str Idx Values into combobox by
            // Looping through Str Idx Values
            for (int i = (int)min; i < (int)max + 1; i++)
            {
                // The index passed is the enumeration value itself, and the item order follows the
                // values from min upward.
                commclcbu.GetIdxStr(name, i, out temp);
                cmbvar.Items.Add(temp);
            }

            return dllRetCode;
        }

        // ****************************************
        // SUBROUTINE:   ReadTabCmbbox
        // ARGUMENTS IN: Control - combo box containing selected variable
        // DESCRIPTION:  This routine reads a Variable from the Amp and selects
        //				   the matching entry of its TAB Combo Box.
        // ****************************************
        public void ReadTabCmbbox(System.Windows.Forms.ComboBox cmbvar)
        {
            // Local Variable Declarations

            // Drop cmb prefix from combobox name
            string name = cmbvar.Name;
            // Same three-character prefix rule as LoadTabCmb.
            name = name.Substring(3, name.Length - 3);

            // Get amp value for the current setting of the specified combo box
            double current_SfdVal;
            // return the index into cmb_SelSFDParam
            int selIdx;

            // Hook into DLL
            // Get Current Value
            int dllRetCode = commclcbu.GetVariableOnline(name, out current_SfdVal);
            // On a failed read the current selection is left as it was.
            if (dllRetCode != SUCCESS)
            {
                string errmsg;
                commclcbu.ErrorMessage(dllRetCode, out errmsg);
                MessageBox.Show(errmsg + ", when reading " + name + " value from the drive.");
                return;
            }

            // Get Index Value for Variable
            commclcbu.GetValIdx(name, (int)current_SfdVal, out selIdx);
            // A negative index means the drive value has no matching entry. For every name except
            // "AuxFBType" this shows three messages (code, name and value) and leaves the
            // selection unchanged.
            if ((selIdx < 0) && (name != "AuxFBType"))  // allow one exception
            {
                MessageBox.Show("System Error 11");
				MessageBox.Show(name);
				MessageBox.Show(current_SfdVal.ToString("G"));
                return;
            }

            // This raises SelectedIndexChanged when the index differs, which rereads gains and
            // swaps panels. For the "AuxFBType" exception, -1 clears the selection.
            cmbvar.SelectedIndex = selIdx;
        }

        // ****************************************
        // SUBROUTINE:   WriteTabCmbbox
        // ARGUMENTS IN: Control - combo box containing selected variable
        // DESCRIPTION:  This routine writes the value selected in a
        //				   TAB Combo Box to the Amp.
        // ****************************************
        public void WriteTabCmbbox(System.Windows.Forms.ComboBox cmbvar)
        {
            // Local Var Decs
            int amp_selIdx;
            // The drive stores the value, not the list index, so the index is mapped through
            // GetIdxVal first.
            double amp_sfdval;

            // Drop cmb prefix from combobox name
            string name = cmbvar.Name;
            name = name.Substring(3, name.Length - 3);
            // Get index of item Selected
            amp_selIdx = cmbvar.SelectedIndex;
            // Convert index into a value from ParName
            int amp_val;
            // A negative mapped value stops the write with a message and sends nothing to the
            // drive.
            commclcbu.GetIdxVal(name, amp_selIdx, out amp_val);
            if (amp_val < 0)
            {
                MessageBox.Show("System Error 1");
                return;
            }
            amp_sfdval = (double)amp_val;
            // Hook into DLL
            // Put amp_sfdval on DSP
            int dllRetCode = commclcbu.PutVariableOnline(name, amp_sfdval);
            if (dllRetCode != SUCCESS)
            {
                string errmsg;
                commclcbu.ErrorMessage(dllRetCode, out errmsg);
                MessageBox.Show(errmsg);
                return;
            }
        }

        /// <summary>
        /// Fires for both user and code-driven changes. Choosing "SFD" disables the Kvp box and
        /// rereads every gain from the drive. Any other choice re-enables the Kvp box. In both
        /// cases the panel shown is brought in line with the text.
        /// </summary>
        private void cmbSelSFDParam_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // If selection is SFD
            if (cmbSelSFDParam.Text == "SFD")
            {
                txtKvp.Enabled = false;
                // Need Updated Values
                UpdateTuningWizard();
            }
            else
            {
                txtKvp.Enabled = true;
            }

            // Update Panels
            UpdateTuningPanels();
        }
        #endregion
    }
}
