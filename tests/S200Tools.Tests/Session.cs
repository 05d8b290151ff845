using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace EltaBex.Tests
{
	/// <summary>
	/// Test helper: starts the program's main window behind the expiry check, as Main does after the
	/// check, with the drive library's stand-in on a drive image and with motor databases in a
	/// temporary folder, and works the window as a user's clicks would.
	/// </summary>
	public sealed class Session : IDisposable
	{
		const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
		static readonly string Output = AppDomain.CurrentDomain.BaseDirectory;

		public readonly string Folder;
		public readonly string Image;
		public readonly DialogCloser Dialogs;
		public readonly MainForm Form;

		/// <summary>
		/// image: "Section.Key=value" lines replacing or adding values of the shipped drive image
		/// (null: the shipped image; "none": no drive). serial: the saved link is serial COM1, else
		/// SynqNet node "node". online: wait until the drive's tree entry appears.
		/// </summary>
		public Session(string image = null, bool serial = true, bool online = true, int node = 0, params string[] args)
		{
			Folder = Path.Combine(Path.GetTempPath(), "s200test-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Folder);
			foreach (string db in new[] { "BralezaMotor.mdb", "yourMotor.mdb" })
				File.Copy(Path.Combine(Output, db), Path.Combine(Folder, db));
			Image = Path.Combine(Folder, "drive.txt");
			if (image != "none")
				File.WriteAllLines(Image, Edit(File.ReadAllLines(Path.Combine(Output, "S200Drive.txt")), image));
			Environment.SetEnvironmentVariable("S200_DRIVE", Image);
			Environment.CurrentDirectory = Folder;
			SaveLink(serial ? 1 : 2, node);
			typeof(MainForm).GetField("CurrentObject", Any).SetValue(null, 6);

			Dialogs = new DialogCloser();
			Form = new MainForm(args);
			Form.Show();
			if (online)
				Pump(() => Node("Online").Nodes.Count > 0 && Node("Online").Nodes[0].Nodes.Count > 0);
		}

		/// <summary>
		/// The shipped image with "Section.Key=value" edits applied.
		/// </summary>
		static IEnumerable<string> Edit(string[] lines, string edits)
		{
			List<string> result = lines.ToList();
			foreach (string edit in (edits ?? "").Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries))
			{
				string section = "[" + edit.Substring(0, edit.IndexOf('.')) + "]";
				string entry = edit.Substring(edit.IndexOf('.') + 1);
				string key = entry.Substring(0, entry.IndexOf('=') + 1);
				int start = result.IndexOf(section);
				if (start < 0)
				{
					result.Add(section);
					start = result.Count - 1;
				}
				int end = result.FindIndex(start + 1, l => l.StartsWith("["));
				if (end < 0)
					end = result.Count;
				int at = result.FindIndex(start + 1, end - start - 1, l => l.StartsWith(key));
				if (at >= 0)
					result[at] = entry;
				else
					result.Insert(end, entry);
			}
			return result;
		}

		/// <summary>
		/// The link settings the program reads at start, as it saves them at exit.
		/// </summary>
		public static void SaveLink(int commMode, int node = 0)
		{
			Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"SOFTWARE\TaldarelMotion\CLCBU");
			key.SetValue("Port", 1);
			key.SetValue("Baud", 19200);
			key.SetValue("CommMode", commMode);
			key.SetValue("SynqNode", node);
			key.SetValue("SynqController", 0);
			key.SetValue("LastConnectedIP", "");
			key.SetValue("UseRemoteIP", "False");
			key.Close();
		}

		/// <summary>
		/// Runs the window's messages and timers until the condition holds.
		/// </summary>
		public void Pump(Func<bool> until, int timeoutMs = 15000)
		{
			DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
			while (!until())
			{
				if (DateTime.Now > end)
					throw new TimeoutException("The window did not reach the expected state; messages: " + string.Join(" | ", Dialogs.Texts));
				Application.DoEvents();
				Thread.Sleep(10);
			}
		}

		/// <summary>
		/// Runs the window's messages and timers for a while.
		/// </summary>
		public void Wait(int ms)
		{
			DateTime end = DateTime.Now.AddMilliseconds(ms);
			Pump(() => DateTime.Now > end, ms + 5000);
		}

		public T Get<T>(string field)
		{
			return (T)typeof(MainForm).GetField(field, Any).GetValue(Form);
		}

		/// <summary>
		/// Calls a handler or method of the window, by default with (null, EventArgs.Empty).
		/// </summary>
		public object Call(string method, params object[] args)
		{
			MethodInfo m = typeof(MainForm).GetMethods(Any).Single(x => x.Name == method);
			if (args.Length == 0 && m.GetParameters().Length == 2)
				args = new object[] { null, EventArgs.Empty };
			try
			{
				return m.Invoke(m.IsStatic ? null : Form, args);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// The tree entry with that path (child names joined by '\'), or null.
		/// </summary>
		public TreeNode Node(string path)
		{
			TreeNodeCollection nodes = Get<TreeView>("tvwDrives").Nodes;
			TreeNode found = null;
			foreach (string name in path.Split('\\'))
			{
				found = nodes.Cast<TreeNode>().FirstOrDefault(n => n.Text == name);
				if (found == null)
					return null;
				nodes = found.Nodes;
			}
			return found;
		}

		/// <summary>
		/// Selects a tree entry as a click on it does.
		/// </summary>
		public void Select(string path)
		{
			TreeNode node = Node(path);
			if (node == null)
				throw new ArgumentException("No tree entry " + path);
			Get<TreeView>("tvwDrives").SelectedNode = node;
			Application.DoEvents();
		}

		/// <summary>
		/// The online drive's path: "Online\COM1\S2-10A" and the like.
		/// </summary>
		public string Drive
		{
			get { return Node("Online").Nodes[0].Nodes[0].FullPath; }
		}

		public void Dispose()
		{
			System.Timers.Timer poll = Get<System.Timers.Timer>("stTimer");
			if (!Form.IsDisposed)
				Form.Close();
			if (poll != null)
				poll.Enabled = false;
			Form.Dispose();
			Dialogs.Dispose();
			Environment.CurrentDirectory = Output;
			try
			{
				Directory.Delete(Folder, true);
			}
			catch (IOException)
			{
			}
		}
	}
}
