using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EltaBex.Tests
{
	/// <summary>
	/// Test helper: answers every modal window (message boxes and dialogs) that the program opens on
	/// the test's thread, so that no test waits on one, and records what each one said.
	/// </summary>
	public sealed class DialogCloser : IDisposable
	{
		readonly Timer timer = new Timer();

		/// <summary>Text of each message box (or caption of each other dialog) answered, in order.</summary>
		public readonly List<string> Texts = new List<string>();

		/// <summary>The file a file dialog is answered with; null cancels it.</summary>
		public string FileName;

		/// <summary>Decides the answer to a modal window; by default a message box's first button
		/// (OK or Yes), and OK for a dialog.</summary>
		public Func<Form, string, DialogResult> Reply = (form, text) => FirstButton(form);

		/// <summary>
		/// Mono's file dialog opens in the folder it used last, which Mono keeps in its settings,
		/// or on the desktop when that folder is gone (a Session removes its folder); with no
		/// desktop folder either, it refuses every file it is given. The temporary folder serves
		/// as the desktop.
		/// </summary>
		static DialogCloser()
		{
			Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", System.IO.Path.GetTempPath());
		}

		public DialogCloser()
		{
			timer.Interval = 50;
			timer.Tick += delegate { AnswerOpenDialogs(); };
			timer.Start();
		}

		void AnswerOpenDialogs()
		{
			foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
			{
				if (!form.Modal || !form.Visible)
					continue;
				FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
				string said = text != null ? (string)text.GetValue(form) : form.Text;
				Texts.Add(said);
				if (form.GetType().Name == "DialogForm")
					AnswerFileDialog(form);
				else
					form.DialogResult = Reply(form, said);
			}
		}

		/// <summary>
		/// Types FileName into Mono's file dialog and presses its Open or Save button.
		/// </summary>
		void AnswerFileDialog(Form form)
		{
			if (FileName == null)
			{
				form.DialogResult = DialogResult.Cancel;
				return;
			}
			form.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = FileName;
			form.Controls.OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
		}

		/// <summary>
		/// Calls open, which shows a modal window of type T, and works that window with steps on the
		/// UI thread once it shows (after the closer's tick, so that the closer answers the windows
		/// the steps open), then closes it unless the steps did. Other windows are answered as
		/// Reply says. An exception in the steps is thrown here once the window has closed.
		/// </summary>
		public void Work<T>(Action open, Action<T> steps) where T : Form
		{
			Func<Form, string, DialogResult> reply = Reply;
			T worked = null;
			Exception failed = null;
			Reply = (form, text) =>
			{
				if (form != worked && (worked != null || !(form is T)))
					return reply(form, text);
				if (worked == null)
				{
					worked = (T)form;
					form.BeginInvoke(new MethodInvoker(delegate
					{
						try
						{
							steps(worked);
						}
						catch (Exception e)
						{
							failed = e;
						}
						if (worked.Visible)
							worked.Close();
					}));
				}
				return DialogResult.None;
			};
			try
			{
				open();
			}
			finally
			{
				Reply = reply;
			}
			if (worked == null)
				throw new InvalidOperationException("No " + typeof(T).Name + " was shown; messages: " + string.Join(" | ", Texts));
			if (failed != null)
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(failed).Throw();
		}

		/// <summary>
		/// The control of that name on a dialog.
		/// </summary>
		public static T Find<T>(Form form, string name) where T : Control
		{
			return (T)form.Controls.Find(name, true).Single();
		}

		public static void Click(Form form, string button)
		{
			Find<Button>(form, button).PerformClick();
		}

		public static DialogResult FirstButton(Form form)
		{
			FieldInfo buttons = form.GetType().GetField("msgbox_buttons", BindingFlags.NonPublic | BindingFlags.Instance);
			switch (buttons == null ? MessageBoxButtons.OK : (MessageBoxButtons)buttons.GetValue(form))
			{
				case MessageBoxButtons.YesNo:
				case MessageBoxButtons.YesNoCancel:
					return DialogResult.Yes;
				case MessageBoxButtons.RetryCancel:
					return DialogResult.Retry;
				case MessageBoxButtons.AbortRetryIgnore:
					return DialogResult.Abort;
				default:
					return DialogResult.OK;
			}
		}

		public void Dispose()
		{
			timer.Stop();
			timer.Dispose();
		}
	}
}
