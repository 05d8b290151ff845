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
