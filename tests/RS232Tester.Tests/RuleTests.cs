/*
 * Checks the rules beneath the shown values: a record split between serial reads is joined, a
 * Fahrenheit kit is shown in Celsius, low and high keep the extremes, the mean covers the
 * averaging interval, and a bad interval or record is logged while reading goes on. Where exact
 * bytes or timing matter, a Pty stands behind COM1 and the test writes the records itself. After
 * the version line, each record is a carriage return, the sensor number, a space, a
 * seven-character value and CRLF.
 */
using RS232Tester;
using Xunit;

namespace RS232Tester.Tests
{
	// The rules the monitoring jobs rest on: framing, conversion, extremes and the averaging interval.
	public class RuleTests
	{
		[Fact]
		public void ARecordSplitAcrossReadsIsJoined()
		{
			using (Pty port = new Pty())
			using (frmK145Monitor form = Harness.OpenForm())
			{
				Harness.Connect(form);
				// The first write stops partway through the value, and after 300 ms nothing is
				// shown, so a partial record is held back.
				port.Send("R V1.1 C\r1 002");
				Harness.Pump(300);
				Assert.Equal("", form.TxtTemp1.Text);
				// The rest completes 0021.50, which is shown as 21.50.
				port.Send("1.50\r\n");
				Harness.Until(() => form.TxtTemp1.Text == "21.50", "the joined record");
			}
		}

		[Fact]
		public void AFahrenheitKitIsShownInCelsius()
		{
			using (new Kit("--fahrenheit 70.7 -4"))
			using (frmK145Monitor form = Harness.OpenForm())
			{
				Harness.Connect(form);
				Harness.Until(() => form.txtTemp2.Text != "", "both sensors");
				// (70.7 − 32) × 5 / 9 = 21.50 and (−4 − 32) × 5 / 9 = −20.00, while the version
				// line shows the kit's F.
				Assert.Equal(new[] { "R V1.1 F", "21.50", "-20.00" }, new[] { form.lblVersion.Text, form.TxtTemp1.Text, form.txtTemp2.Text });
			}
		}

		[Fact]
		public void MinAndMaxKeepTheExtremes()
		{
			using (Kit kit = new Kit("21.5"))
			using (frmK145Monitor form = Harness.OpenForm())
			{
				Harness.Connect(form);
				Harness.Until(() => form.TxtTemp1.Text == "21.50", "a reading");
				kit.Set(1, "25");
				Harness.Until(() => form.TxtTemp1.Text == "25.00", "a rise");
				kit.Set(1, "18");
				Harness.Until(() => form.TxtTemp1.Text == "18.00", "a fall");
				// After 21.5, then 25, then 18, the low keeps 18.00 and the high keeps 25.00.
				Assert.Equal(new[] { "18.00", "25.00" }, new[] { form.txtLowTemp1.Text, form.txtHighTemp1.Text });
			}
		}

		[Fact]
		public void TheMeanCoversTheAveragingInterval()
		{
			using (Pty port = new Pty())
			using (frmK145Monitor form = Harness.OpenForm())
			{
				form.txtAveragingInterval.Text = "1";
				Harness.Connect(form);
				port.Send("R V1.1 C\r1 0020.00\r\n\r1 0021.00\r\n\r1 0025.00\r\n");
				Harness.Pump(300);
				Assert.Equal("25.00", form.TxtTemp1.Text);
				// Readings of 20, 21 and 25 have arrived, but no mean is shown before the interval
				// ends.
				Assert.Equal("", form.txtAver1.Text);
				Harness.Pump(800);
				port.Send("\r1 0022.00\r\n\r1 0030.00\r\n");
				Harness.Until(() => form.txtAver1.Text != "", "the mean");
				Harness.Pump(300);
				// 22.00 is the mean of 20, 21 and 25 (66 / 3), and also of those with 22 (88 / 4),
				// but not with 30 (118 / 5 = 23.60). So the record of 30, sent after the interval,
				// is not in this mean.
				Assert.Equal("22.00", form.txtAver1.Text);
				// The mean is logged as well, followed by three empty fields.
				Assert.EndsWith("\t22.00\t\t\t", form.txtScrollOutput.Text);
			}
		}

		[Fact]
		public void AFaultyIntervalOrRecordIsNotedInTheLogAndReadingGoesOn()
		{
			using (Pty port = new Pty())
			using (frmK145Monitor form = Harness.OpenForm())
			{
				form.txtAveragingInterval.Text = "x";
				Harness.Connect(form);
				port.Send("R V1.1 C\r1 0020.00\r\n");
				Harness.Until(() => form.txtScrollOutput.Text.Contains("\r\nAn error has occurred: "), "a note of the interval");
				// A non-numeric interval is noted in the log once a record arrives, yet 20.00 is
				// still shown and no mean is formed.
				Assert.Equal(new[] { "20.00", "" }, new[] { form.TxtTemp1.Text, form.txtAver1.Text });
				form.txtAveragingInterval.Text = "0";
				port.Send("\r9 0099.00\r\n\r1 0021.00\r\n");
				// 20.50 is (20 + 21) / 2: the record for sensor 9 is left out, while the 20 read
				// under the bad interval still counts.
				Harness.Until(() => form.txtScrollOutput.Text.EndsWith("\t20.50\t\t\t"), "the mean of both good records");
			}
		}
	}
}
