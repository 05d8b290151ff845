// Part of the replacement for the drive library CLCBUCOMLib: the table of drive variables, read
// once from the data file S200Vars.txt beside the library.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace CLCBUCOMLib
{
	/// <summary>
	/// One drive variable as a line of S200Vars.txt describes it.
	/// </summary>
	internal class Var
	{
		public int Index;
		public string Name;
		/// <summary>
		/// 0 two-state, 1 list, 10 number, 33 text.
		/// </summary>
		public int Type;
		public double Min, Max, Default;
		public string Units;
		public bool ForUser;
		/// <summary>
		/// A static variable is a setting (held in NV memory and in .S2C files); a dynamic one is a
		/// live value of the drive.
		/// </summary>
		public bool IsStatic;
		public int FirstVersion;
		/// <summary>
		/// S SFD-selected, E unchangeable while enabled, R fixed on the drive (set in offline
		/// configurations only), B biquad coefficient.
		/// </summary>
		public string Flags;
		/// <summary>
		/// Enumeration texts by value, in ascending value order.
		/// </summary>
		public SortedList<int, string> Texts = new SortedList<int, string>();

		public bool IsText { get { return Type == 33; } }
		public bool IsEnum { get { return Type < 10; } }
		public bool Has(char flag) { return Flags.IndexOf(flag) >= 0; }
		/// <summary>
		/// A setting that files and NV memory hold: static and not text.
		/// </summary>
		public bool IsSetting { get { return IsStatic && !IsText; } }
	}

	/// <summary>
	/// The variables in the order of S200Vars.txt, looked up by name without regard to case.
	/// </summary>
	internal static class VarTable
	{
		public static readonly List<Var> All = new List<Var>();
		/// <summary>
		/// The highest first logic version in the table: the logic the library is made for.
		/// </summary>
		public static readonly int LogicVersion;
		/// <summary>
		/// The folder the library was loaded from (its original place when shadow-copied).
		/// </summary>
		public static readonly string Folder = Path.GetDirectoryName(new Uri(typeof(VarTable).Assembly.CodeBase).LocalPath);
		static readonly Dictionary<string, Var> byName = new Dictionary<string, Var>(StringComparer.OrdinalIgnoreCase);

		/// <summary>
		/// Fields: name|type|min|max|default|units|for user|S or D|first logic version|flags, then
		/// one value=text field per enumeration text. Lines starting with '#' are comments.
		/// </summary>
		static VarTable()
		{
			foreach (string line in File.ReadAllLines(Path.Combine(Folder, "S200Vars.txt")))
			{
				if (line.Trim().Length == 0 || line.StartsWith("#"))
					continue;
				string[] f = line.Split('|');
				Var v = new Var();
				v.Index = All.Count;
				v.Name = f[0];
				v.Type = int.Parse(f[1], CultureInfo.InvariantCulture);
				v.Min = double.Parse(f[2], CultureInfo.InvariantCulture);
				v.Max = double.Parse(f[3], CultureInfo.InvariantCulture);
				v.Default = double.Parse(f[4], CultureInfo.InvariantCulture);
				v.Units = f[5];
				v.ForUser = f[6] == "1";
				v.IsStatic = f[7] == "S";
				v.FirstVersion = int.Parse(f[8], CultureInfo.InvariantCulture);
				v.Flags = f[9];
				for (int i = 10; i < f.Length; i++)
				{
					int eq = f[i].IndexOf('=');
					v.Texts.Add(int.Parse(f[i].Substring(0, eq), CultureInfo.InvariantCulture), f[i].Substring(eq + 1));
				}
				All.Add(v);
				byName.Add(v.Name, v);
				LogicVersion = Math.Max(LogicVersion, v.FirstVersion);
			}
		}

		/// <summary>
		/// Returns the variable of that name in any casing, or null.
		/// </summary>
		public static Var Find(string name)
		{
			Var v;
			if (name == null || !byName.TryGetValue(name, out v))
				return null;
			return v;
		}

		/// <summary>
		/// A fresh set of values, every variable at its default.
		/// </summary>
		public static double[] Defaults()
		{
			double[] values = new double[All.Count];
			foreach (Var v in All)
				values[v.Index] = v.Default;
			return values;
		}
	}
}
