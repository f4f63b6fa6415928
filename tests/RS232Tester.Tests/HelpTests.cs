/*
 * Tests the Help menu without a browser or the internet. The static constructor writes a shell
 * script that records its first argument in viewed.txt, names it in MONO_HELP_VIEWER, and points
 * http_proxy at a free loopback port. View clears that record, runs a click and returns what the
 * form asked the viewer to open. CheckForUpdates starts a Python site serving a chosen version on
 * that port, answers the message box the form raises and returns the box's title.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using RS232Tester;
using Xunit;

namespace RS232Tester.Tests
{
	// The Help jobs: the help viewer is a script that records what it is asked to open,
	// the update site is its stand-in (stubs/k145monitor.example/serve.py), reached through http_proxy.
	public class HelpTests
	{
		/// <summary>
		/// Chosen once per test run: binding to port 0 lets the system pick a free port, which is
		/// read back and released for serve.py to bind.
		/// </summary>
		private static readonly int Port = FreePort();

		private static readonly string Viewed = Path.GetFullPath("viewed.txt");

		static HelpTests()
		{
			// The script writes $1 to the absolute path of viewed.txt, so the record lands in the
			// same place whatever folder the viewer runs in.
			File.WriteAllText("viewer.sh", "#!/bin/sh\necho \"$1\" > \"" + Viewed + "\"\n");
			Process.Start("chmod", "+x viewer.sh").WaitForExit();
			// The variables are set in this process, so they reach the form and any process it
			// starts. The static constructor runs before the first test of this class.
			Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", Path.GetFullPath("viewer.sh"));
			Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + Port);
		}

		private static int FreePort()
		{
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			return port;
		}

		private static string View(Action click)
		{
			// Deleting the record first means an earlier one cannot end the wait. The non-empty
			// check also skips a file the script has created but not yet written.
			File.Delete(Viewed);
			click();
			Harness.Until(() => File.Exists(Viewed) && File.ReadAllText(Viewed) != "", "the help viewer");
			return File.ReadAllText(Viewed).Trim();
		}

		// Checks for updates against a site whose CurrentVersion.txt holds version (none: no site),
		// answers the message box with button and returns its title.
		private static string CheckForUpdates(frmK145Monitor form, string version, string button)
		{
			string folder = Path.Combine(Path.GetTempPath(), "k145site" + Port);
			Directory.CreateDirectory(folder);
			File.Copy(Path.Combine(Harness.Repo, "stubs/k145monitor.example/serve.py"), Path.Combine(folder, "serve.py"), true);
			File.WriteAllText(Path.Combine(folder, "CurrentVersion.txt"), version + "\n");
			// For a null version no site is started and site is null, which the using statement
			// accepts. CurrentVersion.txt then holds only a newline.
			using (Process site = version == null ? null : Process.Start("python3", Path.Combine(folder, "serve.py") + " " + Port))
			{
				// Polls until serve.py accepts connections; with no site the condition is true at
				// once.
				Harness.Until(() => version == null || Listening(), "the update site");
				string title = null;
				// Armed before the click, because the click blocks until the message box closes.
				// The timer sets title during that modal loop, so title is ready when PerformClick
				// returns.
				Harness.Answer(button, box => title = box.Text);
				form.menHelpCheckForUpdates.PerformClick();
				if (site != null)
				{
					site.Kill();
					site.WaitForExit();
				}
				return title;
			}
		}

		/// <summary>
		/// Any refused connection counts as not yet listening; a successful one is closed at once.
		/// </summary>
		private static bool Listening()
		{
			try
			{
				new TcpClient("127.0.0.1", Port).Close();
				return true;
			}
			catch (SocketException)
			{
				return false;
			}
		}

		[Fact]
		public void AboutShowsTheHelpFile()
		{
			using (frmK145Monitor form = Harness.OpenForm())
			{
				// The help file shipped beside the tests must begin with ITSF, the header of
				// compiled HTML help.
				Assert.Equal(Application.StartupPath + "/K145Monitor.chm", View(() => form.menHelpAbout.PerformClick()));
				string shipped = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "K145Monitor.chm");
				Assert.Equal("ITSF", File.ReadAllText(shipped).Substring(0, 4));
			}
		}

		[Fact]
		public void WebsiteShowsTheSitesPage()
		{
			using (frmK145Monitor form = Harness.OpenForm())
			{
				Assert.Equal("http://k145monitor.example/K145.htm", View(() => form.menHelpK145MonitorWebsite.PerformClick()));
			}
		}

		[Fact]
		public void ANewerVersionOffersTheDownload()
		{
			using (frmK145Monitor form = Harness.OpenForm())
			{
				// The form shows version 1.03, so 1.04 counts as newer. Answering Yes makes the
				// form open the download address. The click runs inside View's action, so the
				// record is cleared before it.
				string download = View(() => Assert.Equal("Newer version available", CheckForUpdates(form, "1.04", "Yes")));
				Assert.Equal("http://k145monitor.example/Install_K145Monitor.zip", download);
			}
		}

		[Fact]
		public void TheSameVersionIsCurrent()
		{
			using (frmK145Monitor form = Harness.OpenForm())
			{
				// A site version equal to the form's own 1.03 gives the current-version box.
				Assert.Equal("Using current version", CheckForUpdates(form, "1.03", "OK"));
			}
		}

		[Fact]
		public void EveryCheckIsAnswered()
		{
			using (frmK145Monitor form = Harness.OpenForm())
			{
				// Three checks on one form, each against a freshly started site, must each bring
				// up a box.
				for (int check = 0; check < 3; check++)
				{
					Assert.Equal("Using current version", CheckForUpdates(form, "1.03", "OK"));
				}
			}
		}

		[Fact]
		public void NoSiteCannotConnect()
		{
			using (frmK145Monitor form = Harness.OpenForm())
			{
				// With no site running, nothing accepts on the proxy port, and the form reports
				// that it cannot connect.
				Assert.Equal("Unable to connect to Internet", CheckForUpdates(form, null, "OK"));
			}
		}
	}
}
