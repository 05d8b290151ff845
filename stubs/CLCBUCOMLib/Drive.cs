// Stand-in for the S200 drive hardware. It is not a driver: it is a plain model of one drive whose
// state lives in one text file, the drive image, named by the environment variable S200_DRIVE
// (default S200Drive.txt beside the library); no file means no drive. The library replacement
// (CLCBUClass.cs) talks to it where the original library talked to the device over its link.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace CLCBUCOMLib
{
	/// <summary>
	/// The one drive of the stand-in. Its image holds the COM port the drive is on, the number of
	/// SynqNet nodes the stand-in controller reports (the drive is node 0), the power-up values of
	/// the live variables, the NV values of the settings, the SFD motor data with units and the
	/// fault history. RAM is loaded from the image at start and at each boot.
	/// </summary>
	internal static class Drive
	{
		public static string ImagePath;
		public static bool Present;
		public static int Port;
		public static int SynqNetNodes;
		/// <summary>
		/// The drive's working memory, by variable index. Texts are null for number variables.
		/// </summary>
		public static double[] Ram;
		public static string[] RamText;
		/// <summary>
		/// FPGA registers, in RAM, cleared at each boot.
		/// </summary>
		public static readonly int[] Fpga = new int[128];
		/// <summary>
		/// Power-up values of the dynamic variables and NV values of the static ones, by index.
		/// </summary>
		static double[] stored;
		static string[] storedText;
		/// <summary>
		/// SFD motor data rows: name, value, unit.
		/// </summary>
		static readonly List<string[]> motor = new List<string[]>();
		/// <summary>
		/// The fault-history ring: 64 rows of 5 bytes.
		/// </summary>
		static readonly byte[,] faults = new byte[64, 5];
		/// <summary>
		/// The control-logic flash: the bytes last programmed and the name of their file.
		/// </summary>
		static byte[] flash;
		static string flashName;

		static Drive()
		{
			Connect();
		}

		/// <summary>
		/// Connects to the drive whose image S200_DRIVE names. Called again when a link is opened,
		/// it changes to another drive only when S200_DRIVE names another image, or when the image
		/// went missing or came back (the drive went away, or is there again with RAM reloaded).
		/// </summary>
		public static void Connect()
		{
			string path = Environment.GetEnvironmentVariable("S200_DRIVE");
			if (string.IsNullOrEmpty(path))
				path = Path.Combine(VarTable.Folder, "S200Drive.txt");
			if (path == ImagePath && Present == File.Exists(path))
				return;
			ImagePath = path;
			Port = 0;
			SynqNetNodes = 0;
			stored = VarTable.Defaults();
			storedText = new string[VarTable.All.Count];
			foreach (Var v in VarTable.All)
				if (v.IsText)
					storedText[v.Index] = "";
			motor.Clear();
			Array.Clear(faults, 0, faults.Length);
			flash = null;
			flashName = null;
			Present = File.Exists(ImagePath);
			if (Present)
				Load();
			PowerUp();
		}

		/// <summary>
		/// Reads the image: [Drive] Port and SynqNetNodes, [Status] and [NV] variable values,
		/// [Motor] values and [Units], [FaultHistory] rows as five hex bytes. Lines are key=value;
		/// lines starting with ';' are comments.
		/// </summary>
		static void Load()
		{
			string section = "";
			foreach (string raw in File.ReadAllLines(ImagePath))
			{
				string line = raw.Trim();
				if (line.Length == 0 || line.StartsWith(";"))
					continue;
				if (line.StartsWith("["))
				{
					section = line.Trim('[', ']');
					continue;
				}
				int eq = line.IndexOf('=');
				string key = line.Substring(0, eq);
				string value = line.Substring(eq + 1);
				switch (section)
				{
					case "Drive":
						if (key == "Port")
							Port = int.Parse(value, CultureInfo.InvariantCulture);
						else if (key == "SynqNetNodes")
							SynqNetNodes = int.Parse(value, CultureInfo.InvariantCulture);
						break;
					case "Status":
					case "NV":
						Var v = VarTable.Find(key);
						if (v == null)
							throw new InvalidDataException(ImagePath + ": unknown variable " + key);
						if (v.IsText)
							storedText[v.Index] = value;
						else
							stored[v.Index] = double.Parse(value, CultureInfo.InvariantCulture);
						break;
					case "Motor":
						motor.Add(new string[] { key, value, "" });
						break;
					case "Units":
						MotorRow(key)[2] = value;
						break;
					case "FaultHistory":
						string[] bytes = value.Split(' ');
						int row = int.Parse(key, CultureInfo.InvariantCulture);
						for (int i = 0; i < 5; i++)
							faults[row, i] = Convert.ToByte(bytes[i], 16);
						break;
				}
			}
		}

		/// <summary>
		/// Writes the image back, with the current NV values; returns false if it cannot be written.
		/// </summary>
		public static bool Save()
		{
			StringBuilder w = new StringBuilder();
			w.AppendLine("; Drive image of the stand-in S200 drive (stubs/CLCBUCOMLib/Drive.cs).");
			w.AppendLine("[Drive]");
			w.AppendLine("Port=" + Port);
			w.AppendLine("SynqNetNodes=" + SynqNetNodes);
			w.AppendLine("[Status]");
			Values(w, false);
			w.AppendLine("[NV]");
			Values(w, true);
			w.AppendLine("[Motor]");
			foreach (string[] m in motor)
				w.AppendLine(m[0] + "=" + m[1]);
			w.AppendLine("[Units]");
			foreach (string[] m in motor)
				if (m[2].Length > 0)
					w.AppendLine(m[0] + "=" + m[2]);
			w.AppendLine("[FaultHistory]");
			for (int row = 0; row < 64; row++)
			{
				string bytes = "";
				bool used = false;
				for (int i = 0; i < 5; i++)
				{
					bytes += (i > 0 ? " " : "") + faults[row, i].ToString("X2");
					used |= faults[row, i] != 0;
				}
				if (used)
					w.AppendLine(row + "=" + bytes);
			}
			try
			{
				File.WriteAllText(ImagePath, w.ToString());
			}
			catch (Exception)
			{
				return false;
			}
			return true;
		}

		static void Values(StringBuilder w, bool statics)
		{
			foreach (Var v in VarTable.All)
				if (v.IsStatic == statics)
					w.AppendLine(v.Name + "=" + (v.IsText ? storedText[v.Index] : stored[v.Index].ToString("R", CultureInfo.InvariantCulture)));
		}

		/// <summary>
		/// Boots: RAM takes the NV settings and the power-up values; the FPGA registers clear.
		/// </summary>
		static void PowerUp()
		{
			Ram = (double[])stored.Clone();
			RamText = (string[])storedText.Clone();
			Array.Clear(Fpga, 0, Fpga.Length);
		}

		/// <summary>
		/// Whether the drive answers on a link: a serial link on its COM port, or SynqNet node 0
		/// when the stand-in controller has nodes. It does not while its image is missing.
		/// </summary>
		public static bool Answers(int commMode, int port, int synqNode)
		{
			if (!Present || !File.Exists(ImagePath))
				return false;
			if (commMode == 2)
				return SynqNetNodes > 0 && synqNode == 0;
			return port == Port;
		}

		/// <summary>
		/// Puts a value into NV memory; Save makes it last.
		/// </summary>
		public static void SetNv(Var v, double value, string text)
		{
			stored[v.Index] = value;
			if (v.IsText)
				storedText[v.Index] = text;
		}

		public static byte FaultByte(int row, int index)
		{
			return faults[row, index];
		}

		/// <summary>
		/// The row of a motor data name, or null.
		/// </summary>
		public static string[] MotorRow(string name)
		{
			foreach (string[] m in motor)
				if (m[0] == name)
					return m;
			return null;
		}

		/// <summary>
		/// Erases the flash for a file of that length and name.
		/// </summary>
		public static void Erase(int length, string fileName)
		{
			flash = new byte[length];
			flashName = fileName;
		}

		public static void Write(byte[] data, int pos, int count)
		{
			Array.Copy(data, pos, flash, pos, count);
		}

		public static bool Matches(byte[] data, int pos, int count)
		{
			if (flash == null || flash.Length != data.Length)
				return false;
			for (int i = pos; i < pos + count; i++)
				if (flash[i] != data[i])
					return false;
			return true;
		}

		/// <summary>
		/// Boots the programmed control logic. Its version is the one its file name carries:
		/// after 7 characters, a 3-digit major, one separator, then the minor, so
		/// "S200LW_105_04.i00" runs as VerLW "105.04". Returns false when nothing was programmed or
		/// the name carries no version, or when the image cannot be written.
		/// </summary>
		public static bool Boot()
		{
			string name = flashName == null ? "" : Path.GetFileNameWithoutExtension(flashName);
			int major;
			if (name.Length < 11 || !int.TryParse(name.Substring(7, 3), NumberStyles.Integer, CultureInfo.InvariantCulture, out major))
				return false;
			storedText[VarTable.Find("VerLW").Index] = major + "." + name.Substring(11);
			if (!Save())
				return false;
			PowerUp();
			return true;
		}
	}
}
