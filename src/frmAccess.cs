using System;
using System.Windows.Forms;
using CLCBUCOMLib;

namespace EltaBex
{
	// PLACEHOLDER: written in the dialogs issue.
	public class frmAccess : System.Windows.Forms.Form
	{
		public frmAccess(CLCBUClass comm) { }
	}
}
