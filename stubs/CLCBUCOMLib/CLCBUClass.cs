// Replacement for the drive library CLCBUCOMLib, the program's only way to the drive: the members
// the program calls, over the variable table (VarTable.cs, S200Vars.txt) and, in place of the
// device, the stand-in drive (Drive.cs).
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;

namespace CLCBUCOMLib
{
	/// <summary>
	/// The link to the drive, the data tables of the online drive and of six offline
	/// configurations, and the variable table. Every member returns a status code, 1 on success
	/// (ErrorMessage gives the text of the others). The state is process-wide, as several
	/// instances are used on several threads, and every call is serialised by one lock.
	/// </summary>
	public class CLCBUClass
	{
		const int SUCCESS = 1;
		const int E_NO_RESPONSE = 0;
		const int E_PORT = 3;
		const int ERROR_HANDSHAKE = 4;
		const int E_UNKNOWN = 5;
		const int E_RANGE = 6;
		const int E_READ_ONLY = 7;
		const int E_TYPE = 8;
		const int E_NO_TABLE = 9;
		const int E_MODEL = 10;
		const int E_NO_MOTOR = 11;
		const int E_MOTOR_NAME = 12;
		const int E_FAULT_ENTRY = 13;
		const int E_REGISTER = 14;
		const int E_FILE_WRITE = 15;
		const int E_FILE_HEADER = 18;
		const int E_NODE = 19;
		const int E_IMAGE = 20;
		const int E_INDEX = 21;
		const int E_VERIFY = 27;
		const int E_CONFIG = 28;
		const int E_FILE_OPEN = 31;
		const int E_FILE_FORMAT = 32;
		const int E_REMOTE = 44;
		const int E_NO_CONTROLLER = 45;
		const int E_NO_SYNQNET_NODE = 46;
		/// <summary>
		/// A bad line L of a .S2C file is reported as FILE_LINE + 100 * (L - 4).
		/// </summary>
		const int FILE_LINE = 50000;

		const int SYNQNET = 2;
		/// <summary>
		/// COM1 to COM4 exist on this machine.
		/// </summary>
		const int COM_PORTS = 4;
		/// <summary>
		/// The MPI (SynqNet library) version of the stand-in controller.
		/// </summary>
		const int MPI_VERSION = 4;
		const int DOPROGRAM = 0;
		const int DOVERIFY = 1;
		const int WM_USER_ISP_PROGRESS = 0x0400 + 14;
		const string WINFORMS = ", System.Windows.Forms, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
		const string FILE_TITLE = "S200 Drive Configuration";

		/// <summary>
		/// One data table: node 0 is the online drive's copy, 1 to 6 are offline configurations.
		/// </summary>
		class Node
		{
			public double[] Values = VarTable.Defaults();
			public string[] Texts = new string[VarTable.All.Count];
			/// <summary>
			/// The settings the node holds, which its .S2C file lists.
			/// </summary>
			public bool[] Held = new bool[VarTable.All.Count];
			public int Version = 3;
			/// <summary>
			/// 1 standard, 2 SynqNet.
			/// </summary>
			public int DriveType = 1;
			/// <summary>
			/// Whether the file last read into the node held biquad coefficients.
			/// </summary>
			public bool Biquads;
		}

		static readonly object Sync = new object();
		static readonly Node[] nodes = new Node[7];
		/// <summary>
		/// The node SetNode chose; 7 is none.
		/// </summary>
		static int current = 7;
		static bool linkOpen;
		static int linkMode, linkPort, linkNode;
		/// <summary>
		/// Milliseconds every online call waits before the drive is asked (ChangeGetSleepTime).
		/// </summary>
		static int sleepTime;
		static bool progressLooked;
		static MethodInfo postMessage;
		static object progressMessage;

		#region Helpers

		/// <summary>
		/// A node's table, made on first use; node 0 starts as a copy of the drive's RAM.
		/// </summary>
		static Node Table(int node)
		{
			if (nodes[node] == null)
			{
				nodes[node] = new Node();
				if (node == 0)
					CopyRam(nodes[0]);
			}
			return nodes[node];
		}

		/// <summary>
		/// The current node's table, or null when none is chosen.
		/// </summary>
		static Node Current
		{
			get { return current < 7 ? Table(current) : null; }
		}

		static bool CurrentIsOffline
		{
			get { return current >= 1 && current <= 6; }
		}

		static int Index(string name)
		{
			return VarTable.Find(name).Index;
		}

		/// <summary>
		/// Whether the drive answers on the open link, after the sleep time.
		/// </summary>
		static bool Online()
		{
			if (sleepTime > 0)
				Thread.Sleep(sleepTime);
			return linkOpen && Drive.Answers(linkMode, linkPort, linkNode);
		}

		static int DriveVersion
		{
			get { return (int)Drive.Ram[Index("LogicVer")]; }
		}

		/// <summary>
		/// Makes node the drive's copy: RAM, the drive's logic version, every setting it has.
		/// </summary>
		static void CopyRam(Node node)
		{
			node.Values = (double[])Drive.Ram.Clone();
			node.Texts = (string[])Drive.RamText.Clone();
			node.Version = DriveVersion;
			node.DriveType = Drive.SynqNetNodes > 0 ? 2 : 1;
			foreach (Var v in VarTable.All)
				node.Held[v.Index] = v.IsSetting && v.FirstVersion <= node.Version;
		}

		/// <summary>
		/// Clamps value into the variable's range; a list value must then be one of its values.
		/// </summary>
		static bool Fit(Var v, ref double value)
		{
			value = Math.Max(v.Min, Math.Min(v.Max, value));
			if (!v.IsEnum)
				return true;
			value = Math.Truncate(value);
			return v.Texts.ContainsKey((int)value);
		}

		static bool InRange(Var v, double value)
		{
			double fitted = value;
			return Fit(v, ref fitted) && fitted == value;
		}

		/// <summary>
		/// Opens the link (port 0 releases it). Serial links open on COM1 to COM4; SynqNet links on
		/// the nodes of controller 0 of the stand-in, and report the MPI version even when they fail.
		/// </summary>
		static int Open(int port, int commMode, int synqNode, int synqController, out int info)
		{
			info = commMode == SYNQNET ? MPI_VERSION : 0;
			linkOpen = false;
			if (port == 0)
				return SUCCESS;
			Drive.Connect();
			if (commMode == SYNQNET)
			{
				if (Drive.SynqNetNodes == 0 || synqController != 0)
					return E_NO_CONTROLLER;
				if (synqNode < 0 || synqNode >= Drive.SynqNetNodes)
					return E_NO_SYNQNET_NODE;
			}
			else if (port < 1 || port > COM_PORTS)
			{
				return E_PORT;
			}
			linkOpen = true;
			linkMode = commMode;
			linkPort = port;
			linkNode = synqNode;
			return SUCCESS;
		}

		/// <summary>
		/// Programs (mode 0) or verifies (mode 1) the control logic from a file, posting progress
		/// to the window hwnd.
		/// </summary>
		static int Flash(string fileName, int mode, long hwnd)
		{
			if (!Online() || (mode != DOPROGRAM && mode != DOVERIFY))
				return ERROR_HANDSHAKE;
			byte[] data;
			try
			{
				data = File.ReadAllBytes(fileName);
			}
			catch (Exception)
			{
				return E_FILE_OPEN;
			}
			if (data.Length == 0)
				return E_FILE_FORMAT;
			if (mode == DOPROGRAM)
				Drive.Erase(data.Length, fileName);
			// About 20 steps, each reported as WParam position <= LParam maximum.
			int step = Math.Max(1, data.Length / 20);
			for (int pos = 0; pos < data.Length; pos += step)
			{
				int count = Math.Min(step, data.Length - pos);
				if (mode == DOPROGRAM)
					Drive.Write(data, pos, count);
				else if (!Drive.Matches(data, pos, count))
					return E_VERIFY;
				Progress(hwnd, pos + count, data.Length);
			}
			return SUCCESS;
		}

		/// <summary>
		/// Posts WM_USER + 14 to the window through the Windows Forms message queue of Mono
		/// (XplatUI.PostMessage, internal, reached by reflection); without it, nothing is posted.
		/// </summary>
		static void Progress(long hwnd, int position, int maximum)
		{
			if (!progressLooked)
			{
				progressLooked = true;
				Type xplat = Type.GetType("System.Windows.Forms.XplatUI" + WINFORMS);
				Type msg = Type.GetType("System.Windows.Forms.Msg" + WINFORMS);
				if (xplat != null && msg != null)
				{
					postMessage = xplat.GetMethod("PostMessage", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic,
						null, new Type[] { typeof(IntPtr), msg, typeof(IntPtr), typeof(IntPtr) }, null);
					progressMessage = Enum.ToObject(msg, WM_USER_ISP_PROGRESS);
				}
			}
			if (postMessage != null)
				postMessage.Invoke(null, new object[] { new IntPtr(hwnd), progressMessage, new IntPtr(position), new IntPtr(maximum) });
		}

		/// <summary>
		/// Reads "Key N" from a file header line.
		/// </summary>
		static bool Header(string line, string key, out int value)
		{
			value = 0;
			return line.StartsWith(key + " ") && int.TryParse(line.Substring(key.Length + 1), NumberStyles.Integer, CultureInfo.InvariantCulture, out value);
		}

		#endregion

		#region Connection

		/// <summary>
		/// Opens the link on COM port (commMode 1) or on a SynqNet node (commMode 2); port 0
		/// releases it. outInfo is the SynqNet (MPI) version, 0 on a serial link. Whether a drive
		/// answers is found out with GetModelOnline.
		/// </summary>
		public int UseComPort(int port, int baud, int commMode, int synqNode, int synqController, out int outInfo)
		{
			lock (Sync)
			{
				return Open(port, commMode, synqNode, synqController, out outInfo);
			}
		}

		/// <summary>
		/// UseComPort through a SynqNet controller at a remote IP address. Only a loopback address
		/// is reached; any other gives E_REMOTE with a socket error code and its message.
		/// </summary>
		public int UseComPort3(int port, int baud, int commMode, int synqNode, int synqController, string ipAddress, int ipPort, out int outInfo, out int errorCode, out string errorMessage)
		{
			lock (Sync)
			{
				outInfo = commMode == SYNQNET ? MPI_VERSION : 0;
				errorCode = 0;
				errorMessage = "";
				if (port != 0)
				{
					IPAddress ip;
					if (!IPAddress.TryParse(ipAddress, out ip) && !string.Equals(ipAddress, "localhost", StringComparison.OrdinalIgnoreCase))
					{
						errorCode = 11001;
						errorMessage = "Host " + ipAddress + " not found";
						linkOpen = false;
						return E_REMOTE;
					}
					if (ip != null && !IPAddress.IsLoopback(ip))
					{
						errorCode = 10065;
						errorMessage = "Host " + ipAddress + " is unreachable";
						linkOpen = false;
						return E_REMOTE;
					}
				}
				return Open(port, commMode, synqNode, synqController, out outInfo);
			}
		}

		/// <summary>
		/// The number of SynqNet nodes the stand-in controller reports.
		/// </summary>
		public int GetMaxSynqNetNodes(out int nodeCount)
		{
			lock (Sync)
			{
				Drive.Connect();
				nodeCount = Drive.SynqNetNodes;
				return SUCCESS;
			}
		}

		/// <summary>
		/// Sets the milliseconds each online call waits before asking the drive: 0 while a drive
		/// is online, more to poll less often while a link settles.
		/// </summary>
		public int ChangeGetSleepTime(int sleep)
		{
			lock (Sync)
			{
				sleepTime = sleep;
				return SUCCESS;
			}
		}

		public int GetDLLVersion(out string version)
		{
			version = typeof(CLCBUClass).Assembly.GetName().Version.ToString();
			return SUCCESS;
		}

		public int GetMPIVersion(out string version)
		{
			version = MPI_VERSION + ".0";
			return SUCCESS;
		}

		/// <summary>
		/// A short text, without trailing punctuation, for any status code.
		/// </summary>
		public int ErrorMessage(int errorCode, out string message)
		{
			switch (errorCode)
			{
				case E_NO_RESPONSE: message = "The drive does not respond"; break;
				case E_PORT: message = "COM port not available"; break;
				case ERROR_HANDSHAKE: message = "Flash operation failed"; break;
				case E_UNKNOWN: message = "Unknown variable"; break;
				case E_RANGE: message = "Value out of range"; break;
				case E_READ_ONLY: message = "Variable is read-only"; break;
				case E_TYPE: message = "Wrong variable type"; break;
				case E_NO_TABLE: message = "No configuration selected"; break;
				case E_MODEL: message = "The configuration's model differs from the drive's model"; break;
				case E_NO_MOTOR: message = "No valid SFD motor data"; break;
				case E_MOTOR_NAME: message = "Unknown motor data"; break;
				case E_FAULT_ENTRY: message = "Fault history entry out of range"; break;
				case E_REGISTER: message = "FPGA register out of range"; break;
				case E_FILE_WRITE: message = "Cannot write the file"; break;
				case E_FILE_HEADER: message = "Not a configuration file"; break;
				case E_NODE: message = "Invalid node"; break;
				case E_IMAGE: message = "Cannot write the drive's non-volatile memory"; break;
				case E_INDEX: message = "Variable index out of range"; break;
				case 23: message = "FBDivisor out of range 1..4294967295"; break;
				case E_VERIFY: message = "Error verifying flash"; break;
				case E_CONFIG: message = "Error updating control logic flash"; break;
				case E_FILE_OPEN: message = "Error opening file"; break;
				case E_FILE_FORMAT: message = "File format is wrong"; break;
				case E_REMOTE: message = "Remote connection failed"; break;
				case E_NO_CONTROLLER: message = "SynqNet controller not found"; break;
				case E_NO_SYNQNET_NODE: message = "SynqNet node not found"; break;
				default: message = "Unknown error " + errorCode; break;
			}
			return SUCCESS;
		}

		#endregion

		#region Online drive

		/// <summary>
		/// The drive's model (a value of the variable Model); 0 and E_NO_RESPONSE when no drive
		/// answers.
		/// </summary>
		public int GetModelOnline(out int model)
		{
			lock (Sync)
			{
				model = 0;
				if (!Online())
					return E_NO_RESPONSE;
				model = (int)Drive.Ram[Index("Model")];
				return SUCCESS;
			}
		}

		/// <summary>
		/// The drive's OpMode.
		/// </summary>
		public int GetModeOnline(out int mode)
		{
			lock (Sync)
			{
				mode = 0;
				if (!Online())
					return E_NO_RESPONSE;
				mode = (int)Drive.Ram[Index("OpMode")];
				return SUCCESS;
			}
		}

		/// <summary>
		/// The operation mode as the main window shows it: 0 torque/current, 1 velocity, 2
		/// position. OpMode 0 and 1 are torque and velocity, 2 (SetupS2-1) follows the drive's
		/// switch SetupS2-1 (1 torque, 0 velocity), and the higher ones are position modes.
		/// </summary>
		public int GetModeOnline_GUI(out int modeGui)
		{
			lock (Sync)
			{
				modeGui = 0;
				if (!Online())
					return E_NO_RESPONSE;
				int opMode = (int)Drive.Ram[Index("OpMode")];
				if (opMode == 2)
					modeGui = Drive.Ram[Index("SetupS2-1")] == 1 ? 0 : 1;
				else
					modeGui = Math.Min(opMode, 2);
				return SUCCESS;
			}
		}

		/// <summary>
		/// Reads a number variable from the drive's RAM.
		/// </summary>
		public int GetVariableOnline(string name, out double value)
		{
			lock (Sync)
			{
				value = 0;
				Var v = VarTable.Find(name);
				if (v == null)
					return E_UNKNOWN;
				if (v.IsText)
					return E_TYPE;
				if (!Online())
					return E_NO_RESPONSE;
				value = Drive.Ram[v.Index];
				return SUCCESS;
			}
		}

		/// <summary>
		/// Writes a setting into the drive's RAM, clamped to its range. Live values and settings
		/// fixed on the drive (its Model) are refused; like reads, writes of a variable newer than
		/// the drive's logic version are not (the program hides those, ParamSupportedByVersion).
		/// </summary>
		public int PutVariableOnline(string name, double value)
		{
			lock (Sync)
			{
				Var v = VarTable.Find(name);
				if (v == null)
					return E_UNKNOWN;
				if (v.IsText)
					return E_TYPE;
				if (!v.IsStatic || v.Has('R'))
					return E_READ_ONLY;
				if (!Online())
					return E_NO_RESPONSE;
				if (!Fit(v, ref value))
					return E_RANGE;
				Drive.Ram[v.Index] = value;
				return SUCCESS;
			}
		}

		/// <summary>
		/// Reads a text variable (VerLW, SerialNum); value is "" on failure.
		/// </summary>
		public int GetStringOnline(string name, out string value)
		{
			lock (Sync)
			{
				value = "";
				Var v = VarTable.Find(name);
				if (v == null)
					return E_UNKNOWN;
				if (!v.IsText)
					return E_TYPE;
				if (!Online())
					return E_NO_RESPONSE;
				value = Drive.RamText[v.Index];
				return SUCCESS;
			}
		}

		public int PutStringOnline(string name, string value)
		{
			lock (Sync)
			{
				Var v = VarTable.Find(name);
				if (v == null)
					return E_UNKNOWN;
				if (!v.IsText)
					return E_TYPE;
				if (!v.IsStatic)
					return E_READ_ONLY;
				if (!Online())
					return E_NO_RESPONSE;
				Drive.RamText[v.Index] = value ?? "";
				return SUCCESS;
			}
		}

		/// <summary>
		/// Copies the drive's RAM into node 0's table.
		/// </summary>
		public int RDFromDriveUser()
		{
			lock (Sync)
			{
				if (!Online())
					return E_NO_RESPONSE;
				CopyRam(Table(0));
				return SUCCESS;
			}
		}

		/// <summary>
		/// Copies the settings the current offline node holds into the drive's RAM (those its logic
		/// version has, and not those fixed on the drive). The caller checks the model first
		/// (CKModel).
		/// </summary>
		public int WRToDriveUser()
		{
			lock (Sync)
			{
				if (!CurrentIsOffline)
					return E_NO_TABLE;
				if (!Online())
					return E_NO_RESPONSE;
				Node node = Current;
				foreach (Var v in VarTable.All)
					if (node.Held[v.Index] && !v.Has('R') && v.FirstVersion <= DriveVersion)
						Drive.Ram[v.Index] = node.Values[v.Index];
				return SUCCESS;
			}
		}

		/// <summary>
		/// Writes the settings the current node holds into the drive's NV memory, so they are its
		/// settings after the next power-up; from node 0 also its serial number.
		/// </summary>
		public int WRToNVUser()
		{
			lock (Sync)
			{
				Node node = Current;
				if (node == null)
					return E_NO_TABLE;
				if (!Online())
					return E_NO_RESPONSE;
				foreach (Var v in VarTable.All)
				{
					if (node.Held[v.Index] && !v.Has('R') && v.FirstVersion <= DriveVersion)
						Drive.SetNv(v, node.Values[v.Index], null);
					else if (v.IsText && v.IsStatic && node.Texts[v.Index] != null)
						Drive.SetNv(v, 0, node.Texts[v.Index]);
				}
				return Drive.Save() ? SUCCESS : E_IMAGE;
			}
		}

		/// <summary>
		/// Puts the table defaults of the user settings into the drive's NV memory.
		/// </summary>
		public int SetDefaultUser()
		{
			lock (Sync)
			{
				return SetDefaults(true);
			}
		}

		/// <summary>
		/// Puts the table defaults of the other (in-house) settings into the drive's NV memory.
		/// </summary>
		public int SetDefaultMfg()
		{
			lock (Sync)
			{
				return SetDefaults(false);
			}
		}

		static int SetDefaults(bool forUser)
		{
			if (!Online())
				return E_NO_RESPONSE;
			foreach (Var v in VarTable.All)
				if (v.IsSetting && !v.Has('R') && v.ForUser == forUser)
					Drive.SetNv(v, v.Default, null);
			return Drive.Save() ? SUCCESS : E_IMAGE;
		}

		/// <summary>
		/// logicVersionCheck is 1 when the drive's LogicVer is at least the newest in the
		/// variable table, else 0.
		/// </summary>
		public int CKLogicVersion(out int logicVersionCheck)
		{
			lock (Sync)
			{
				logicVersionCheck = 0;
				if (!Online())
					return E_NO_RESPONSE;
				logicVersionCheck = DriveVersion >= VarTable.LogicVersion ? 1 : 0;
				return SUCCESS;
			}
		}

		/// <summary>
		/// Succeeds when the current node's Model equals the drive's.
		/// </summary>
		public int CKModel()
		{
			lock (Sync)
			{
				Node node = Current;
				if (node == null)
					return E_NO_TABLE;
				if (!Online())
					return E_NO_RESPONSE;
				int model = Index("Model");
				return node.Values[model] == Drive.Ram[model] ? SUCCESS : E_MODEL;
			}
		}

		/// <summary>
		/// Checks that the drive holds valid SFD motor data (SFDRdy 1). GetMotorData and
		/// GetDataUnit read the data from the drive whether or not this was called.
		/// </summary>
		public int LoadShowData()
		{
			lock (Sync)
			{
				if (!Online())
					return E_NO_RESPONSE;
				return Drive.Ram[Index("SFDRdy")] == 1 ? SUCCESS : E_NO_MOTOR;
			}
		}

		/// <summary>
		/// One SFD motor datum (MNum, Ke, Kt, Jmtot, Lqll, MICont, MPoles, Rll, MTF0): numbers with 5
		/// decimals in the invariant culture, text as it is. Without valid SFD data (SFDRdy not 1)
		/// every datum reads "1.00000", with no unit, which the tuning wizard takes for no motor.
		/// </summary>
		public int GetMotorData(string name, out string value)
		{
			lock (Sync)
			{
				value = "";
				string[] row;
				int status = MotorRow(name, out row);
				if (status != SUCCESS)
					return status;
				double number;
				if (double.TryParse(row[1], NumberStyles.Float, CultureInfo.InvariantCulture, out number))
					value = number.ToString("F5", CultureInfo.InvariantCulture);
				else
					value = row[1];
				return SUCCESS;
			}
		}

		public int GetDataUnit(string name, out string unit)
		{
			lock (Sync)
			{
				unit = "";
				string[] row;
				int status = MotorRow(name, out row);
				if (status == SUCCESS)
					unit = row[2];
				return status;
			}
		}

		static int MotorRow(string name, out string[] row)
		{
			row = null;
			if (!Online())
				return E_NO_RESPONSE;
			row = Drive.Ram[Index("SFDRdy")] != 1 ? new string[] { name, "1", "" } : Drive.MotorRow(name);
			return row == null ? E_MOTOR_NAME : SUCCESS;
		}

		/// <summary>
		/// Byte 0 to 4 of row 0 to 63 of the fault-history ring.
		/// </summary>
		public int GetFaultHistory(int row, int byteIndex, out byte value)
		{
			lock (Sync)
			{
				value = 0;
				if (!Online())
					return E_NO_RESPONSE;
				if (row < 0 || row > 63 || byteIndex < 0 || byteIndex > 4)
					return E_FAULT_ENTRY;
				value = Drive.FaultByte(row, byteIndex);
				return SUCCESS;
			}
		}

		public int ReadUnitFPGA(int register, out int value)
		{
			lock (Sync)
			{
				value = 0;
				if (!Online())
					return E_NO_RESPONSE;
				if (register < 0 || register >= Drive.Fpga.Length)
					return E_REGISTER;
				value = Drive.Fpga[register];
				return SUCCESS;
			}
		}

		public int WriteUnitFPGA(int register, int value)
		{
			lock (Sync)
			{
				if (!Online())
					return E_NO_RESPONSE;
				if (register < 0 || register >= Drive.Fpga.Length)
					return E_REGISTER;
				Drive.Fpga[register] = value;
				return SUCCESS;
			}
		}

		#endregion

		#region Firmware

		/// <summary>
		/// Programs (mode 0) or verifies (mode 1) the control logic from an .ISC file, posting
		/// progress (WM_USER + 14, WParam position, LParam maximum) to the window hwnd.
		/// </summary>
		public int HandleISCFile(string fileName, int mode, long hwnd)
		{
			lock (Sync)
			{
				return Flash(fileName, mode, hwnd);
			}
		}

		/// <summary>
		/// HandleISCFile for the .i00 files of logic version 4 and above.
		/// </summary>
		public int HandleI00File(string fileName, int mode, long hwnd)
		{
			lock (Sync)
			{
				return Flash(fileName, mode, hwnd);
			}
		}

		/// <summary>
		/// Boots the programmed control logic; VerLW becomes the version its file name carries.
		/// </summary>
		public int ConfigFlash()
		{
			lock (Sync)
			{
				if (!Online())
					return ERROR_HANDSHAKE;
				return Drive.Boot() ? SUCCESS : E_CONFIG;
			}
		}

		#endregion

		#region Current node

		/// <summary>
		/// Chooses the node the table calls act on: 0 the online drive, 1 to 6 offline, 7 none.
		/// </summary>
		public int SetNode(int node)
		{
			lock (Sync)
			{
				if (node < 0 || node > 7)
					return E_NODE;
				current = node;
				return SUCCESS;
			}
		}

		/// <summary>
		/// Resets offline node 1 to 6 to the table defaults, file version 3, holding no settings
		/// until a file is read into it or SetParamsArray completes it.
		/// </summary>
		public int SetupOfflineNode(int node)
		{
			lock (Sync)
			{
				if (node < 1 || node > 6)
					return E_NODE;
				nodes[node] = new Node();
				return SUCCESS;
			}
		}

		/// <summary>
		/// Completes a new configuration (File > New): the current offline node holds every
		/// setting of its logic version. The biquad coefficients are left out at version 3, where
		/// only some control logic has them (IsFileBiqCoef).
		/// </summary>
		public int SetParamsArray()
		{
			lock (Sync)
			{
				if (!CurrentIsOffline)
					return E_NO_TABLE;
				Node node = Current;
				foreach (Var v in VarTable.All)
					node.Held[v.Index] = v.IsSetting && v.FirstVersion <= node.Version && !(v.Has('B') && node.Version == 3);
				return SUCCESS;
			}
		}

		/// <summary>
		/// Reads a number variable from the current node's table.
		/// </summary>
		public int GetVariable(string name, out double value)
		{
			lock (Sync)
			{
				value = 0;
				Node node = Current;
				if (node == null)
					return E_NO_TABLE;
				Var v = VarTable.Find(name);
				if (v == null)
					return E_UNKNOWN;
				if (v.IsText)
					return E_TYPE;
				value = node.Values[v.Index];
				return SUCCESS;
			}
		}

		/// <summary>
		/// Writes a setting into the current node's table, clamped to its range; the node then
		/// holds it.
		/// </summary>
		public int PutVariable(string name, double value)
		{
			lock (Sync)
			{
				Node node = Current;
				if (node == null)
					return E_NO_TABLE;
				Var v = VarTable.Find(name);
				if (v == null)
					return E_UNKNOWN;
				if (v.IsText)
					return E_TYPE;
				if (!v.IsStatic || (current == 0 && v.Has('R')))
					return E_READ_ONLY;
				if (!Fit(v, ref value))
					return E_RANGE;
				node.Values[v.Index] = value;
				node.Held[v.Index] = true;
				return SUCCESS;
			}
		}

		/// <summary>
		/// Reads a .S2C file into the current offline node. A bad value (unknown name, a setting
		/// the file version lacks, an unreadable or out-of-range number) on 1-based line L gives
		/// 50000 + 100 * (L - 4); the node is then left as it was.
		/// </summary>
		public int RDFromFileUser(string fileName)
		{
			lock (Sync)
			{
				if (!CurrentIsOffline)
					return E_NO_TABLE;
				string[] lines;
				try
				{
					lines = File.ReadAllLines(fileName);
				}
				catch (Exception)
				{
					return E_FILE_OPEN;
				}
				Node node = new Node();
				int setupS21, driveType;
				if (lines.Length < 4 || !Header(lines[1], "FileVersion", out node.Version) || node.Version < 1 || node.Version > 9
					|| !Header(lines[2], "DriveType", out driveType) || driveType < 1 || driveType > 2
					|| !Header(lines[3], "SetupS21", out setupS21) || setupS21 < 0 || setupS21 > 1)
					return E_FILE_HEADER;
				node.DriveType = driveType;
				node.Values[Index("SetupS2-1")] = setupS21;
				for (int i = 4; i < lines.Length; i++)
				{
					string[] f = lines[i].Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
					if (f.Length == 0)
						continue;
					Var v = f.Length == 2 ? VarTable.Find(f[0]) : null;
					double value;
					if (v == null || !v.IsSetting || v.FirstVersion > node.Version
						|| !double.TryParse(f[1], NumberStyles.Float, CultureInfo.InvariantCulture, out value) || !InRange(v, value))
						return FILE_LINE + 100 * (i + 1 - 4);
					node.Values[v.Index] = value;
					node.Held[v.Index] = true;
					node.Biquads |= v.Has('B');
				}
				nodes[current] = node;
				return SUCCESS;
			}
		}

		/// <summary>
		/// Writes the current node as a .S2C file: a title line, "FileVersion N" (the node's logic
		/// version), "DriveType N", "SetupS21 N", then one "Name Value" line per setting it holds
		/// that its version has, so that RDFromFileUser reads the file again.
		/// </summary>
		public int WRToFileUser(string fileName)
		{
			lock (Sync)
			{
				Node node = Current;
				if (node == null)
					return E_NO_TABLE;
				StringBuilder w = new StringBuilder();
				w.AppendLine(FILE_TITLE);
				w.AppendLine("FileVersion " + node.Version);
				w.AppendLine("DriveType " + node.DriveType);
				w.AppendLine("SetupS21 " + (int)node.Values[Index("SetupS2-1")]);
				foreach (Var v in VarTable.All)
					if (node.Held[v.Index] && v.FirstVersion <= node.Version)
						w.AppendLine(v.Name + " " + node.Values[v.Index].ToString("R", CultureInfo.InvariantCulture));
				try
				{
					File.WriteAllText(fileName, w.ToString());
				}
				catch (Exception)
				{
					return E_FILE_WRITE;
				}
				return SUCCESS;
			}
		}

		/// <summary>
		/// Non-zero when the file last read into the current node held biquad coefficients.
		/// </summary>
		public int IsFileBiqCoef()
		{
			lock (Sync)
			{
				Node node = Current;
				return node != null && node.Biquads ? 1 : 0;
			}
		}

		/// <summary>
		/// Sets Setup S2-1 of the current offline node: 1 current (torque), 0 velocity. On the
		/// drive it is a switch, read-only.
		/// </summary>
		public int SetSetupS21(int value)
		{
			lock (Sync)
			{
				Node node = Current;
				if (node == null)
					return E_NO_TABLE;
				if (current == 0)
					return E_READ_ONLY;
				if (value < 0 || value > 1)
					return E_RANGE;
				node.Values[Index("SetupS2-1")] = value;
				return SUCCESS;
			}
		}

		/// <summary>
		/// Setup S2-1 of the current node (node 0: the drive's switch as last read).
		/// </summary>
		public int GetSetupS21(out int value)
		{
			lock (Sync)
			{
				value = 0;
				Node node = Current;
				if (node == null)
					return E_NO_TABLE;
				value = (int)node.Values[Index("SetupS2-1")];
				return SUCCESS;
			}
		}

		/// <summary>
		/// Sets the drive type of the current offline node: 1 standard, 2 SynqNet.
		/// </summary>
		public int SetDriveType(int driveType)
		{
			lock (Sync)
			{
				if (!CurrentIsOffline)
					return E_NO_TABLE;
				if (driveType < 1 || driveType > 2)
					return E_RANGE;
				Current.DriveType = driveType;
				return SUCCESS;
			}
		}

		public int GetDriveType(out int driveType)
		{
			lock (Sync)
			{
				driveType = 0;
				if (!CurrentIsOffline)
					return E_NO_TABLE;
				driveType = Current.DriveType;
				return SUCCESS;
			}
		}

		#endregion

		#region Variable table

		/// <summary>
		/// The number of variables (returned, not a status).
		/// </summary>
		public int GetVarNum()
		{
			lock (Sync)
			{
				return VarTable.All.Count;
			}
		}

		/// <summary>
		/// The name of variable index, counted from 1.
		/// </summary>
		public int GetVarName(int index, out string name)
		{
			lock (Sync)
			{
				name = "";
				if (index < 1 || index > VarTable.All.Count)
					return E_INDEX;
				name = VarTable.All[index - 1].Name;
				return SUCCESS;
			}
		}

		/// <summary>
		/// The table's spelling of a name given in any casing; fails on unknown and partial names.
		/// </summary>
		public int GetStdVarName(string name, out string standardName)
		{
			lock (Sync)
			{
				standardName = "";
				Var v = VarTable.Find(name);
				if (v == null)
					return E_UNKNOWN;
				standardName = v.Name;
				return SUCCESS;
			}
		}

		/// <summary>
		/// 1 for variables shown to users, 0 for in-house ones.
		/// </summary>
		public int VarForUser(string name, out int forUser)
		{
			lock (Sync)
			{
				forUser = 0;
				Var v = VarTable.Find(name);
				if (v == null)
					return E_UNKNOWN;
				forUser = v.ForUser ? 1 : 0;
				return SUCCESS;
			}
		}

		/// <summary>
		/// supported is 1 when logic version logicVer has the variable (its first logic version is
		/// not above it), else 0.
		/// </summary>
		public int ParamSupportedByVersion(string name, string verLW, int logicVer, int node, out int supported)
		{
			lock (Sync)
			{
				supported = 0;
				Var v = VarTable.Find(name);
				if (v == null)
					return E_UNKNOWN;
				supported = v.FirstVersion <= logicVer ? 1 : 0;
				return SUCCESS;
			}
		}

		/// <summary>
		/// enabled is -1 when the node's logic version lacks the variable, 0 when it is read-only
		/// (a live value) or SFD-selected while the node's SelSFDParam is 1 (SFD), else 1. Node 0
		/// is the drive as it is now (its RAM), not its last copy. A setting fixed on the drive
		/// (Model) counts as enabled: File > New fills its model list through node 0.
		/// </summary>
		public int GetParamEnabled(string name, int node, out int enabled)
		{
			lock (Sync)
			{
				enabled = -1;
				Var v = VarTable.Find(name);
				if (v == null)
					return E_UNKNOWN;
				if (node < 0 || node > 6)
					return E_NODE;
				Node table = Table(node);
				double[] values = node == 0 ? Drive.Ram : table.Values;
				if (v.FirstVersion > (node == 0 ? DriveVersion : table.Version))
					enabled = -1;
				else if (!v.IsStatic || (v.Has('S') && values[Index("SelSFDParam")] == 1))
					enabled = 0;
				else
					enabled = 1;
				return SUCCESS;
			}
		}

		/// <summary>
		/// 0 for a static variable (a setting), 1 for a dynamic one (a live value).
		/// </summary>
		public int GetParamStaticOrDynamic(string name, out int staticOrDynamic)
		{
			lock (Sync)
			{
				staticOrDynamic = 0;
				Var v = VarTable.Find(name);
				if (v == null)
					return E_UNKNOWN;
				staticOrDynamic = v.IsStatic ? 0 : 1;
				return SUCCESS;
			}
		}

		/// <summary>
		/// The variable's type (0 two-state, 1 list, 10 number, 33 text), range, default and units
		/// (with a leading space, to follow a value directly). For lists the range is the lowest
		/// and highest value.
		/// </summary>
		public int GetVarProperty(string name, out int type, out double d1, out double d2, out double d3, out string units)
		{
			lock (Sync)
			{
				type = 0;
				d1 = d2 = d3 = 0;
				units = "";
				Var v = VarTable.Find(name);
				if (v == null)
					return E_UNKNOWN;
				type = v.Type;
				d1 = v.Min;
				d2 = v.Max;
				d3 = v.Default;
				units = v.Units.Length > 0 ? " " + v.Units : "";
				return SUCCESS;
			}
		}

		/// <summary>
		/// The text of a list value; E_RANGE (text null) when the value has none.
		/// </summary>
		public int GetValStr(string name, int value, out string text)
		{
			lock (Sync)
			{
				text = null;
				Var v = VarTable.Find(name);
				if (v == null)
					return E_UNKNOWN;
				return v.Texts.TryGetValue(value, out text) ? SUCCESS : E_RANGE;
			}
		}

		/// <summary>
		/// The text of list value index, or null where the list has no such value.
		/// </summary>
		public int GetIdxStr(string name, int index, out string text)
		{
			lock (Sync)
			{
				text = null;
				Var v = VarTable.Find(name);
				if (v == null)
					return E_UNKNOWN;
				v.Texts.TryGetValue(index, out text);
				return SUCCESS;
			}
		}

		/// <summary>
		/// The position of a value among the list's texts (its combo index), -1 when unknown.
		/// </summary>
		public int GetValIdx(string name, int value, out int index)
		{
			lock (Sync)
			{
				index = -1;
				Var v = VarTable.Find(name);
				if (v == null)
					return E_UNKNOWN;
				index = v.Texts.IndexOfKey(value);
				return SUCCESS;
			}
		}

		/// <summary>
		/// The value at a position among the list's texts, -1 when there is none.
		/// </summary>
		public int GetIdxVal(string name, int index, out int value)
		{
			lock (Sync)
			{
				value = -1;
				Var v = VarTable.Find(name);
				if (v == null)
					return E_UNKNOWN;
				if (index >= 0 && index < v.Texts.Count)
					value = v.Texts.Keys[index];
				return SUCCESS;
			}
		}

		/// <summary>
		/// 1 for settings that SFD motor data replace while SelSFDParam is 1 (SFD), else 0.
		/// </summary>
		public int VarSFDSelect(string name, out int sfdRelated)
		{
			lock (Sync)
			{
				sfdRelated = 0;
				Var v = VarTable.Find(name);
				if (v == null)
					return E_UNKNOWN;
				sfdRelated = v.Has('S') ? 1 : 0;
				return SUCCESS;
			}
		}

		/// <summary>
		/// 1 for settings that cannot change while the drive is enabled, else 0.
		/// </summary>
		public int VarEnabledUnchange(string name, out int lockedWhileEnabled)
		{
			lock (Sync)
			{
				lockedWhileEnabled = 0;
				Var v = VarTable.Find(name);
				if (v == null)
					return E_UNKNOWN;
				lockedWhileEnabled = v.Has('E') ? 1 : 0;
				return SUCCESS;
			}
		}

		#endregion
	}
}
