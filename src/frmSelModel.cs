using System;
using System.Windows.Forms;
using CLCBUCOMLib;

namespace EltaBex
{
	// PLACEHOLDER: written in the dialogs issue.
	public class frmSelModel : System.Windows.Forms.Form
	{
		public ComboBox cmbModel = new ComboBox(); public ComboBox cmbSynqNet = new ComboBox(); public int Result;
		public frmSelModel() { }
	}
}
