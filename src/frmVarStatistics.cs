using System;
using System.Windows.Forms;
using CLCBUCOMLib;

namespace EltaBex
{
	// PLACEHOLDER: written in the dialogs issue.
	public class frmVarStatistics : System.Windows.Forms.Form
	{
		public frmVarStatistics(CLCBUClass comm) { }
	}
}
