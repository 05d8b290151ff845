using System;
using System.Windows.Forms;
using CLCBUCOMLib;

namespace EltaBex
{
	// PLACEHOLDER: written in the dialogs issue.
	public class AboutBox : System.Windows.Forms.Form
	{
		public AboutBox(string title, string description, string copyright, string extra, string dllVersion, string mpiVersion) { }
	}
}
