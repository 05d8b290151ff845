using System.Windows.Forms;
using Xunit;

namespace EltaBex.Tests
{
	public class OnlineTests
	{
		[Fact]
		public void J4_FindsTheDriveAndShowsItsStatus()
		{
			using (Session s = new Session())
			{
				Assert.Equal(@"Online\COM1\S2-10A", s.Drive);
				StatusBar bar = s.Get<StatusBar>("stbarMain");
				s.Pump(() => bar.Panels[1].Text.Length > 0);
				Assert.Equal("Drive: S2-10A", bar.Panels[0].Text);
				Assert.Contains("Velocity", bar.Panels[1].Text);
				Assert.Equal("No Fault", bar.Panels[2].Text);
			}
		}
	}
}
