using System.IO;
using RS232Tester;
using Xunit;

namespace RS232Tester.Tests
{
	// The jobs that run through the serial port, against the K145 stand-in.
	public class MonitorTests
	{
		[Fact]
		public void OnlyPortsThatOpenAreListed()
		{
			using (new Kit("21.5"))
			using (frmK145Monitor form = Harness.OpenForm())
			{
				// Only COM1 exists while this form opens, so only the first of the six port
				// entries is visible.
				Assert.True(form.menSelectPort1.Visible);
				Assert.False(form.menSelectPort2.Visible || form.menSelectPort3.Visible || form.menSelectPort4.Visible || form.menSelectPort5.Visible || form.menSelectPort6.Visible);
			}
		}

		[Fact]
		public void SelectingAPortChecksItAndEnablesConnect()
		{
			using (frmK145Monitor form = Harness.OpenForm())
			{
				// The port entries act as a single choice: selecting the second unchecks the
				// first, and clicking the checked entry again unchecks it and disables Connect.
				// This works here with no kit running.
				form.menSelectPort1.PerformClick();
				form.menSelectPort2.PerformClick();
				Assert.False(form.menSelectPort1.Checked);
				Assert.True(form.menSelectPort2.Checked && form.cmdConnectDisconnect.Enabled);
				form.menSelectPort2.PerformClick();
				Assert.False(form.menSelectPort2.Checked || form.cmdConnectDisconnect.Enabled);
			}
		}

		[Fact]
		public void ConnectShowsEachSensorUntilDisconnect()
		{
			using (Kit kit = new Kit("21.5 -3.5"))
			using (frmK145Monitor form = Harness.OpenForm())
			{
				Harness.Connect(form);
				// The log line ends with a tab-separated mean per sensor, here 21.50 and -3.50,
				// followed by two empty fields.
				Harness.Until(() => form.txtScrollOutput.Text.EndsWith("\t21.50\t-3.50\t\t"), "a log line of both means");
				Assert.Equal("R V1.1 C", form.lblVersion.Text);
				// With one steady reading, the current, low, high and mean values all equal that
				// reading.
				Assert.Equal(new[] { "21.50", "21.50", "21.50", "21.50" }, new[] { form.TxtTemp1.Text, form.txtLowTemp1.Text, form.txtHighTemp1.Text, form.txtAver1.Text });
				Assert.Equal(new[] { "-3.50", "-3.50", "-3.50", "-3.50" }, new[] { form.txtTemp2.Text, form.txtLowTemp2.Text, form.txtHighTemp2.Text, form.txtAver2.Text });
				Assert.NotEqual("", form.lblCurrentTime.Text);
				// After Disconnect, a changed reading at the kit must not reach the form: 1.5
				// seconds of pumping still leave 21.50.
				form.cmdConnectDisconnect.PerformClick();
				Assert.Equal("Connect", form.cmdConnectDisconnect.Text);
				kit.Set(1, "30");
				Harness.Pump(1500);
				Assert.Equal("21.50", form.TxtTemp1.Text);
			}
		}

		[Fact]
		public void ConnectToAPortThatIsGoneSaysSoAndStaysDisconnected()
		{
			using (frmK145Monitor form = Harness.OpenForm())
			{
				string title = null;
				// Armed before Connect because the failure box is modal. No Kit is running, so
				// COM1 is missing.
				Harness.Answer("OK", box => title = box.Text);
				Harness.Connect(form);
				Assert.Equal(new[] { "Unable to open port", "Connect" }, new[] { title, form.cmdConnectDisconnect.Text });
				using (new Kit("21.5"))
				{
					// The same button connects once a kit has made COM1 again.
					form.cmdConnectDisconnect.PerformClick();
					Harness.Until(() => form.TxtTemp1.Text == "21.50", "a reading once the port is back");
				}
			}
		}

		[Fact]
		public void UnitsConvertShownValuesBothWaysAndRestartTheAccumulators()
		{
			using (new Kit("21.5"))
			using (frmK145Monitor form = Harness.OpenForm())
			{
				Harness.Connect(form);
				Harness.Until(() => form.txtAver1.Text == "21.50", "a mean");
				// Switching to °F converts the shown low, high and mean: 21.5 × 9 / 5 + 32 =
				// 70.70.
				form.radFarenheit.PerformClick();
				Assert.Equal(new[] { "70.70", "70.70", "70.70" }, new[] { form.txtLowTemp1.Text, form.txtHighTemp1.Text, form.txtAver1.Text });
				// Once a reading in °F arrives, the low is still 70.70, taken from that reading.
				Harness.Until(() => form.TxtTemp1.Text == "70.70", "a reading in °F");
				Assert.Equal("70.70", form.txtLowTemp1.Text);
				// Switching back to °C converts low and high the other way, from 70.70 to 21.50.
				form.radCentigrade.PerformClick();
				Assert.Equal(new[] { "21.50", "21.50" }, new[] { form.txtLowTemp1.Text, form.txtHighTemp1.Text });
				Harness.Until(() => form.TxtTemp1.Text == "21.50", "a reading in °C");
			}
		}

		[Fact]
		public void ResetClearsOneSensorsMinAndMaxUntilNewReadings()
		{
			using (Kit kit = new Kit("21.5 19"))
			using (frmK145Monitor form = Harness.OpenForm())
			{
				Harness.Connect(form);
				Harness.Until(() => form.txtLowTemp2.Text == "19.00", "both sensors");
				form.cmdReset1.PerformClick();
				// Reset of sensor 1 empties only that sensor's low and high; sensor 2 keeps 19.00.
				Assert.Equal(new[] { "", "", "19.00" }, new[] { form.txtLowTemp1.Text, form.txtHighTemp1.Text, form.txtLowTemp2.Text });
				kit.Set(1, "23");
				Harness.Until(() => form.TxtTemp1.Text == "23.00", "the new reading");
				// The first reading after the reset, 23, becomes both low and high, with nothing
				// left of 21.5.
				Assert.Equal(new[] { "23.00", "23.00" }, new[] { form.txtLowTemp1.Text, form.txtHighTemp1.Text });
			}
		}

		[Fact]
		public void ClearEmptiesTheLog()
		{
			using (new Kit("21.5"))
			using (frmK145Monitor form = Harness.OpenForm())
			{
				Harness.Connect(form);
				Harness.Until(() => form.txtScrollOutput.Text.Contains("\t21.50"), "a log line");
				form.cmdClear.PerformClick();
				// Clear empties the log completely, including the opening banner.
				Assert.Equal("", form.txtScrollOutput.Text);
			}
		}

		[Fact]
		public void RecordingAppendsEachReadingToTheChosenFileUntilStopped()
		{
			string file = Path.GetFullPath("record.txt");
			File.Delete(file);
			using (new Kit("21.5"))
			using (frmK145Monitor form = Harness.OpenForm())
			{
				Harness.Connect(form);
				// The save dialog is modal, so it is answered before the menu click. The control
				// whose text is the default name K145 output.txt gets the test's full path, and
				// then Save is clicked.
				Harness.Answer("Save", dialog =>
				{
					foreach (System.Windows.Forms.Control control in dialog.Controls)
					{
						if (control.Text == "K145 output.txt")
						{
							control.Text = file;
						}
					}
				});
				form.menFileRecord.PerformClick();
				Assert.Equal("Stop Recording", form.menFileRecord.Text);
				// Each reading is appended as a line ending with a tab, the sensor number, a tab,
				// the raw value 21.5 and CRLF, without the two decimals of the display.
				Harness.Until(() => File.Exists(file) && File.ReadAllText(file).EndsWith("\t1\t21.5\r\n"), "a recorded reading");
				// The second click stops recording. The text kept here must be unchanged after 1.5
				// more seconds of readings.
				form.menFileRecord.PerformClick();
				string recorded = File.ReadAllText(file);
				Harness.Pump(1500);
				Assert.Equal(recorded, File.ReadAllText(file));
			}
		}
	}
}
