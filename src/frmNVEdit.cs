using System;
using System.Windows.Forms;
using CLCBUCOMLib;

namespace EltaBex
{
	// PLACEHOLDER: written in the dialogs issue.
	public class frmNVEdit : System.Windows.Forms.Form
	{
		public frmNVEdit(CLCBUClass comm, int mode, bool inhouse, string fileName) { }
	}
}
