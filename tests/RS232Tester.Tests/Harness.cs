/*
 * Opens frmK145Monitor, clicks through it and waits on it by pumping the Windows Forms message
 * loop on the test thread. It also puts a device behind a file named COM1 in the current folder in
 * one of two ways: Kit runs a Python script that takes new readings on its standard input, and Pty
 * links a pseudo-terminal that the test writes to itself. Until is the base of all waiting and
 * fails the test after ten seconds; Pump and Kit's start both rest on it. Test parallelization is
 * off for the whole assembly, so no two tests ever share the one COM1 link or the working folder
 * at a time.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RS232Tester.Tests
{
	// Drives the real form as a user would: clicks, and the message loop pumped until a condition holds.
	internal static class Harness
	{
		public static readonly string Repo = FindRepo(AppDomain.CurrentDomain.BaseDirectory);

		/// <summary>
		/// Walks up from the build output folder to the first ancestor that holds a stubs folder.
		/// If there is none, GetDirectoryName returns null at the root and Path.Combine throws, so
		/// Harness fails to initialize.
		/// </summary>
		private static string FindRepo(string folder)
		{
			return Directory.Exists(Path.Combine(folder, "stubs")) ? folder : FindRepo(Path.GetDirectoryName(folder));
		}

		public static frmK145Monitor OpenForm()
		{
			frmK145Monitor form = new frmK145Monitor();
			form.Show();
			// Lets the messages queued by Show, such as painting, run before the test touches any
			// control.
			Application.DoEvents();
			return form;
		}

		public static void Until(Func<bool> done, string what)
		{
			Stopwatch watch = Stopwatch.StartNew();
			// The condition is checked before any pumping, so one that already holds returns at
			// once. A timeout fails through Assert, which throws out of the loop.
			while (!done())
			{
				Assert.True(watch.Elapsed.TotalSeconds < 10, "timed out waiting for " + what);
				Application.DoEvents();
				// Form timers and other queued work only run inside DoEvents here, because the
				// test thread owns the message loop. The 20 ms sleep keeps the loop from spinning.
				Thread.Sleep(20);
			}
		}

		public static void Pump(int milliseconds)
		{
			Stopwatch watch = Stopwatch.StartNew();
			// Keeps the form running for at least the given milliseconds. The ten-second limit in
			// Until still applies, so a wait of 10000 ms or more fails the test.
			Until(() => watch.ElapsedMilliseconds >= milliseconds, "time to pass");
		}

		public static void Connect(frmK145Monitor form)
		{
			// A port entry must be chosen first, because only a checked port enables the Connect
			// button.
			form.menSelectPort1.PerformClick();
			form.cmdConnectDisconnect.PerformClick();
		}

		// Answers the next window that opens over the form: fill, then click the named button
		// (or its first button, so that a wrong window fails the test instead of blocking it).
		public static void Answer(string button, Action<Form> fill)
		{
			// The timer polls every 100 ms on the UI thread, so it still fires while the form's
			// click handler is blocked in a modal window's own loop. For that reason it must be
			// started before the click that opens the window.
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
			timer.Tick += delegate
			{
				// Takes the first open form that is not the monitor and has at least one button. A
				// window without buttons is never answered.
				Form box = Application.OpenForms.OfType<Form>().FirstOrDefault(open => !(open is frmK145Monitor) && open.Controls.OfType<Button>().Any());
				if (box != null)
				{
					// The timer is disposed before fill and the click, so one call to Answer
					// handles exactly one window.
					timer.Dispose();
					fill(box);
					Button[] buttons = box.Controls.OfType<Button>().ToArray();
					(buttons.FirstOrDefault(candidate => candidate.Text == button) ?? buttons[0]).PerformClick();
				}
			};
			timer.Start();
		}
	}

	// The K145 stand-in (stubs/k145/k145.py) on COM1 in the current folder.
	internal sealed class Kit : IDisposable
	{
		private readonly Process process;

		/// <summary>
		/// The tests pass one starting temperature per sensor (for example "21.5 -3.5"), optionally
		/// preceded by --fahrenheit. The constructor returns only once the script has created COM1,
		/// waiting at most ten seconds.
		/// </summary>
		public Kit(string arguments)
		{
			this.process = Process.Start(new ProcessStartInfo("python3", Path.Combine(Harness.Repo, "stubs/k145/k145.py") + " " + arguments)
			{
				UseShellExecute = false,
				RedirectStandardInput = true
			});
			Harness.Until(() => File.Exists("COM1"), "the stand-in's COM1");
		}

		public void Set(int sensor, string temperature)
		{
			// Sends one line holding a sensor number and a temperature, such as "1 30", to the
			// script's standard input.
			this.process.StandardInput.WriteLine(sensor + " " + temperature);
		}

		public void Dispose()
		{
			// COM1 is deleted here as well, so the next test's wait on File.Exists only ends on a
			// freshly made link.
			this.process.Kill();
			this.process.WaitForExit();
			File.Delete("COM1");
		}
	}

	// A pseudo-terminal linked as COM1 that a test writes itself, to time each byte.
	internal sealed class Pty : IDisposable
	{
		[DllImport("libc")]
		private static extern int posix_openpt(int flags);

		[DllImport("libc")]
		private static extern int grantpt(int fd);

		[DllImport("libc")]
		private static extern int unlockpt(int fd);

		[DllImport("libc")]
		private static extern IntPtr ptsname(int fd);

		[DllImport("libc")]
		private static extern int symlink(string target, string link);

		[DllImport("libc")]
		private static extern IntPtr write(int fd, byte[] data, IntPtr count);

		[DllImport("libc")]
		private static extern int close(int fd);

		/// <summary>
		/// 0x102 is O_RDWR | O_NOCTTY on Linux: the master end is opened for reading and writing
		/// and does not become this process's controlling terminal.
		/// </summary>
		private readonly int master = posix_openpt(0x102);

		public Pty()
		{
			// POSIX requires grantpt and then unlockpt on the master before the slave device that
			// ptsname names can be opened.
			grantpt(this.master);
			unlockpt(this.master);
			// COM1 becomes a symbolic link in the current folder to the slave device. The form
			// opens the slave, while Send writes to the master.
			symlink(Marshal.PtrToStringAnsi(ptsname(this.master)), "COM1");
		}

		public void Send(string text)
		{
			byte[] data = Encoding.ASCII.GetBytes(text);
			// The bytes reach the form's port when Send is called, which lets a test split one
			// record across two separate writes.
			write(this.master, data, (IntPtr)data.Length);
		}

		public void Dispose()
		{
			// Closing the master ends the slave side; COM1 is then removed so later tests start
			// without it.
			close(this.master);
			File.Delete("COM1");
		}
	}
}
