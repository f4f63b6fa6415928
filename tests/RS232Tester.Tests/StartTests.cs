/*
 * Checks the window as it opens with no device present (title, version, banner, no port entry,
 * Connect disabled, °C chosen) and that File > Exit closes it.
 */
using System.Windows.Forms;
using RS232Tester;
using Xunit;

namespace RS232Tester.Tests
{
	public class StartTests
	{
		[Fact]
		public void WindowOpensWithNoPortListed()
		{
			using (frmK145Monitor form = Harness.OpenForm())
			{
				Assert.Equal("K145 Monitor", form.Text);
				Assert.Equal("Version: 1.03", form.menHelpVersion.Text);
				Assert.Contains("K145 Temperature Monitor", form.txtScrollOutput.Text);
				Assert.False(form.menSelectPort1.Visible);
				Assert.False(form.cmdConnectDisconnect.Enabled);
				Assert.True(form.radCentigrade.Checked);
				Assert.Equal(new[] { "°C", "°F" }, new[] { form.radCentigrade.Text, form.radFarenheit.Text });
			}
		}

		[Fact]
		public void FileExitClosesTheWindow()
		{
			using (frmK145Monitor form = Harness.OpenForm())
			{
				form.menFileExit.PerformClick();
				// A single DoEvents after Exit is enough for the form to be disposed.
				Application.DoEvents();
				Assert.True(form.IsDisposed);
			}
		}
	}
}
