/*
 * Runs the program's private Main by reflection while a DialogCloser answers modal windows,
 * expecting one expiry message and no form left open.
 */
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace EltaBex.Tests
{
	public class StartTests
	{
		[Fact]
		public void J1_StartRefusesPastTheExpiryDate()
		{
			MethodInfo main = typeof(MainForm).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
			using (DialogCloser closer = new DialogCloser())
			{
				// Main returns only once its message box is answered, which the closer's timer
				// does.
				main.Invoke(null, new object[] { new string[0] });

				Assert.Single(closer.Texts);
				Assert.Contains("has past", closer.Texts[0]);
			}
			Assert.Empty(Application.OpenForms);
		}
	}
}
