/*
 * Runs a Windows Forms monitor that reads temperature lines for up to four sensor channels over a
 * serial port and shows current, minimum, maximum and interval-averaged values. At load the form
 * tries to open ports 1 to 6 and hides the menu entries of ports that fail, and the user then
 * checks one port, which enables Connect. Connecting opens the port and starts tmrRead, whose Tick
 * handler drains incoming bytes. The bytes go first into lblVersion until a trailing C or F gives
 * the input unit, then into cummulator, with one reading parsed per newline. Each reading is
 * turned into Celsius, then into the display unit through multiplier and offset, which the unit
 * radio buttons change while converting the figures already shown. The averages, the scrolling log
 * and the optional record file all draw on per-channel arrays shared by Tick, the unit handlers
 * and the reset buttons.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace RS232Tester
{
	public class frmK145Monitor : Form
	{
		/// <summary>
		/// Each control field is reached only through the same-named property below, and that
		/// property's setter is where any event handler gets attached.
		/// </summary>
		[AccessedThroughProperty("txtHighTemp3")]
		private TextBox _txtHighTemp3;

		[AccessedThroughProperty("radCentigrade")]
		private RadioButton _radCentigrade;

		[AccessedThroughProperty("radFarenheit")]
		private RadioButton _radFarenheit;

		[AccessedThroughProperty("txtScrollOutput")]
		private TextBox _txtScrollOutput;

		[AccessedThroughProperty("GroupBox2")]
		private GroupBox _GroupBox2;

		[AccessedThroughProperty("ToolTip")]
		private ToolTip _ToolTip;

		[AccessedThroughProperty("cmdReset1")]
		private Button _cmdReset1;

		[AccessedThroughProperty("cmdReset4")]
		private Button _cmdReset4;

		[AccessedThroughProperty("cmdReset3")]
		private Button _cmdReset3;

		[AccessedThroughProperty("cmdReset2")]
		private Button _cmdReset2;

		[AccessedThroughProperty("txtLowTemp3")]
		private TextBox _txtLowTemp3;

		[AccessedThroughProperty("txtLowTemp2")]
		private TextBox _txtLowTemp2;

		[AccessedThroughProperty("menFileRecord")]
		private MenuItem _menFileRecord;

		[AccessedThroughProperty("txtLowTemp1")]
		private TextBox _txtLowTemp1;

		[AccessedThroughProperty("txtLowTemp4")]
		private TextBox _txtLowTemp4;

		[AccessedThroughProperty("grpUnits")]
		private GroupBox _grpUnits;

		[AccessedThroughProperty("txtHighTemp2")]
		private TextBox _txtHighTemp2;

		[AccessedThroughProperty("txtHighTemp1")]
		private TextBox _txtHighTemp1;

		[AccessedThroughProperty("txtHighTemp4")]
		private TextBox _txtHighTemp4;

		[AccessedThroughProperty("menHelp")]
		private MenuItem _menHelp;

		[AccessedThroughProperty("menFileExit")]
		private MenuItem _menFileExit;

		[AccessedThroughProperty("menHelpVersion")]
		private MenuItem _menHelpVersion;

		[AccessedThroughProperty("menHelpAbout")]
		private MenuItem _menHelpAbout;

		[AccessedThroughProperty("hlpK145")]
		private HelpProvider _hlpK145;

		[AccessedThroughProperty("menHelpCheckForUpdates")]
		private MenuItem _menHelpCheckForUpdates;

		[AccessedThroughProperty("hlpGoToDownloadSite")]
		private HelpProvider _hlpGoToDownloadSite;

		[AccessedThroughProperty("menHelpK145MonitorWebsite")]
		private MenuItem _menHelpK145MonitorWebsite;

		[AccessedThroughProperty("hlpGoToWebsite")]
		private HelpProvider _hlpGoToWebsite;

		[AccessedThroughProperty("cmdClear")]
		private Button _cmdClear;

		[AccessedThroughProperty("menFile")]
		private MenuItem _menFile;

		[AccessedThroughProperty("menSelectPort6")]
		private MenuItem _menSelectPort6;

		[AccessedThroughProperty("lblVersion")]
		private Label _lblVersion;

		[AccessedThroughProperty("menSelectPort5")]
		private MenuItem _menSelectPort5;

		[AccessedThroughProperty("cmdConnectDisconnect")]
		private Button _cmdConnectDisconnect;

		[AccessedThroughProperty("txtAver1")]
		private TextBox _txtAver1;

		[AccessedThroughProperty("txtAver4")]
		private TextBox _txtAver4;

		[AccessedThroughProperty("txtAver2")]
		private TextBox _txtAver2;

		[AccessedThroughProperty("txtAver3")]
		private TextBox _txtAver3;

		[AccessedThroughProperty("lblInterval")]
		private Label _lblInterval;

		[AccessedThroughProperty("lblUnits")]
		private Label _lblUnits;

		[AccessedThroughProperty("txtAveragingInterval")]
		private TextBox _txtAveragingInterval;

		[AccessedThroughProperty("GroupBox1")]
		private GroupBox _GroupBox1;

		[AccessedThroughProperty("menSelectPort4")]
		private MenuItem _menSelectPort4;

		[AccessedThroughProperty("MainMenu1")]
		private MainMenu _MainMenu1;

		[AccessedThroughProperty("MenuItem4")]
		private MenuItem _MenuItem4;

		[AccessedThroughProperty("imlTB")]
		private ImageList _imlTB;

		[AccessedThroughProperty("tmrRead")]
		private Timer _tmrRead;

		[AccessedThroughProperty("menSelectPort3")]
		private MenuItem _menSelectPort3;

		[AccessedThroughProperty("TxtTemp1")]
		private TextBox _TxtTemp1;

		[AccessedThroughProperty("menSelectPort2")]
		private MenuItem _menSelectPort2;

		[AccessedThroughProperty("txtTemp2")]
		private TextBox _txtTemp2;

		[AccessedThroughProperty("menSelectPort1")]
		private MenuItem _menSelectPort1;

		[AccessedThroughProperty("txtTemp3")]
		private TextBox _txtTemp3;

		[AccessedThroughProperty("txtTemp4")]
		private TextBox _txtTemp4;

		[AccessedThroughProperty("grpCurrent")]
		private GroupBox _grpCurrent;

		[AccessedThroughProperty("menSelectPort")]
		private MenuItem _menSelectPort;

		[AccessedThroughProperty("lblSensor1")]
		private Label _lblSensor1;

		[AccessedThroughProperty("lblSensor4")]
		private Label _lblSensor4;

		[AccessedThroughProperty("lblSensor3")]
		private Label _lblSensor3;

		[AccessedThroughProperty("grpUpperLimits")]
		private GroupBox _grpUpperLimits;

		[AccessedThroughProperty("lblSensor2")]
		private Label _lblSensor2;

		[AccessedThroughProperty("lblCurrentTime")]
		private Label _lblCurrentTime;

		[AccessedThroughProperty("grpLowerLimits")]
		private GroupBox _grpLowerLimits;

		/// <summary>
		/// Container that owns the ImageList, Timer and ToolTip created in InitializeComponent, so
		/// Dispose can release them together.
		/// </summary>
		private IContainer components;

		/// <summary>
		/// Serial link shared by the port probe at load, the connect button and the Tick handler;
		/// the same instance is opened and closed again and again.
		/// </summary>
		private Rs232 comK145;

		private int intCommPort;

		private int intBaud;

		private int intData;

		/// <summary>
		/// Font of txtAveragingInterval, captured at load so the first Connect click can give the
		/// scroll box a normal font after the larger welcome text.
		/// </summary>
		private Font standardFont;

		/// <summary>
		/// True while recording is on; each parsed reading then appends one line to recordFileName.
		/// </summary>
		private bool recordFileSpecified;

		/// <summary>
		/// False until the device's opening text ends in C or F. While it is false, Tick sends
		/// incoming text to lblVersion instead of parsing readings, and every connect sets it false
		/// again.
		/// </summary>
		private bool readCorF;

		private bool[] channelActive;

		/// <summary>
		/// True until the first Connect/Disconnect click, which clears the welcome text once.
		/// </summary>
		private bool startup;

		/// <summary>
		/// Display scale applied after conversion to Celsius: 1 for Celsius, 1.8 for Fahrenheit.
		/// The unit handlers also test it to tell which unit is active.
		/// </summary>
		private double multiplier;

		/// <summary>
		/// Display offset paired with multiplier: 0 for Celsius, 32 for Fahrenheit.
		/// </summary>
		private double offset;

		/// <summary>
		/// Scale that, with toCentOffset, turns a raw reading into Celsius as toCentMultiplier *
		/// (raw + toCentOffset). The pair starts as the Fahrenheit-to-Celsius values and becomes 1
		/// and 0 once the device announces C.
		/// </summary>
		private double toCentMultiplier;

		/// <summary>
		/// Added to the raw value before scaling: with -32, a raw 77 becomes 45, then 45 * 5/9 =
		/// 25.
		/// </summary>
		private double toCentOffset;

		/// <summary>
		/// Per-channel minimum in display units, indexed by channel - 1; 999 is the reset value, so
		/// the first reading replaces it.
		/// </summary>
		private double[] lowTemp;

		/// <summary>
		/// Per-channel maximum in display units; -999 is the reset value, so the first reading
		/// replaces it.
		/// </summary>
		private double[] highTemp;

		/// <summary>
		/// Running sum of display-unit readings per channel since the last average was published;
		/// dividing it by counter gives the mean.
		/// </summary>
		private double[] sumTemperature;

		/// <summary>
		/// Latest reading per channel, in display units.
		/// </summary>
		private double[] temperature;

		/// <summary>
		/// Tick count (stored as double) at which the current averaging window began. It is set on
		/// connect, after each published average and on a unit change.
		/// </summary>
		private double timerStart;

		/// <summary>
		/// Number of readings added to sumTemperature per channel in the current window; a count of
		/// zero gives that channel a blank column in the log.
		/// </summary>
		private int[] counter;

		/// <summary>
		/// Wall-clock time at load; together with startTick it turns a tick count back into a shown
		/// date-time.
		/// </summary>
		private DateTime startTime;

		/// <summary>
		/// DateTime.Now.Ticks at load, stored as double so it can be mixed with now and timerStart
		/// in arithmetic.
		/// </summary>
		private double startTick;

		/// <summary>
		/// Channel number of the reading being parsed, taken from the second character of the line.
		/// </summary>
		private byte channel;

		/// <summary>
		/// COM port number that Connect opens. The port menu handlers set it, and the load probe
		/// also leaves it at the last port that opened.
		/// </summary>
		private byte usePort;

		/// <summary>
		/// Highest channel number seen since connecting. A reading on this channel is the only
		/// point where the averaging interval is checked.
		/// </summary>
		private byte highestActiveChannel;

		private Rs232.DataStopBit bytStop;

		private Rs232.DataParity bytParity;

		/// <summary>
		/// Counts the reads handled before the unit letter arrives; it is reset at load and on
		/// connect.
		/// </summary>
		private double totalReads;

		/// <summary>
		/// Characters of the reading line received so far. It is emptied after each parsed line, on
		/// connect and disconnect, and after any error in Tick.
		/// </summary>
		private string cummulator;

		/// <summary>
		/// Path chosen in the save dialog. Each reading opens it in append mode, so the file is not
		/// held open between readings.
		/// </summary>
		private string recordFileName;

		/// <summary>
		/// Tick count taken at the start of each Tick; the unit handlers reuse it to restart the
		/// averaging window.
		/// </summary>
		private double now;

		/// <summary>
		/// Version text shown in the Help menu; the update check parses it as a number and compares
		/// it with the fetched one.
		/// </summary>
		private string version;

		/// <summary>
		/// Controls without events share this wrapper shape: the setter only swaps the field, and
		/// the empty null checks do nothing. Synchronized makes the setter lock on the form
		/// instance.
		/// </summary>
		internal virtual MainMenu MainMenu1
		{
			get
			{
				return this._MainMenu1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._MainMenu1 != null)
				{
				}
				this._MainMenu1 = value;
				if (this._MainMenu1 != null)
				{
				}
			}
		}

		internal virtual MenuItem MenuItem4
		{
			get
			{
				return this._MenuItem4;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._MenuItem4 != null)
				{
				}
				this._MenuItem4 = value;
				if (this._MenuItem4 != null)
				{
				}
			}
		}

		internal virtual ImageList imlTB
		{
			get
			{
				return this._imlTB;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._imlTB != null)
				{
				}
				this._imlTB = value;
				if (this._imlTB != null)
				{
				}
			}
		}

		/// <summary>
		/// Setters of controls that have handlers unhook the handler from the old control before
		/// storing the new one, then hook it on the new one, so replacing a control never leaves
		/// two subscriptions.
		/// </summary>
		internal virtual Timer tmrRead
		{
			get
			{
				return this._tmrRead;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// A freshly made delegate can still remove the earlier subscription, because
				// delegates compare equal when their target and method match.
				EventHandler obj = new EventHandler(this.tmrRead_Tick);
				if (this._tmrRead != null)
				{
					this._tmrRead.Tick -= obj;
				}
				this._tmrRead = value;
				if (this._tmrRead != null)
				{
					this._tmrRead.Tick += obj;
				}
			}
		}

		internal virtual TextBox TxtTemp1
		{
			get
			{
				return this._TxtTemp1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._TxtTemp1 != null)
				{
				}
				this._TxtTemp1 = value;
				if (this._TxtTemp1 != null)
				{
				}
			}
		}

		internal virtual TextBox txtTemp2
		{
			get
			{
				return this._txtTemp2;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._txtTemp2 != null)
				{
				}
				this._txtTemp2 = value;
				if (this._txtTemp2 != null)
				{
				}
			}
		}

		internal virtual TextBox txtTemp3
		{
			get
			{
				return this._txtTemp3;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._txtTemp3 != null)
				{
				}
				this._txtTemp3 = value;
				if (this._txtTemp3 != null)
				{
				}
			}
		}

		internal virtual TextBox txtTemp4
		{
			get
			{
				return this._txtTemp4;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._txtTemp4 != null)
				{
				}
				this._txtTemp4 = value;
				if (this._txtTemp4 != null)
				{
				}
			}
		}

		internal virtual GroupBox grpCurrent
		{
			get
			{
				return this._grpCurrent;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._grpCurrent != null)
				{
				}
				this._grpCurrent = value;
				if (this._grpCurrent != null)
				{
				}
			}
		}

		internal virtual Label lblSensor1
		{
			get
			{
				return this._lblSensor1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._lblSensor1 != null)
				{
				}
				this._lblSensor1 = value;
				if (this._lblSensor1 != null)
				{
				}
			}
		}

		internal virtual Label lblSensor4
		{
			get
			{
				return this._lblSensor4;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._lblSensor4 != null)
				{
				}
				this._lblSensor4 = value;
				if (this._lblSensor4 != null)
				{
				}
			}
		}

		internal virtual Label lblSensor3
		{
			get
			{
				return this._lblSensor3;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._lblSensor3 != null)
				{
				}
				this._lblSensor3 = value;
				if (this._lblSensor3 != null)
				{
				}
			}
		}

		internal virtual Label lblSensor2
		{
			get
			{
				return this._lblSensor2;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._lblSensor2 != null)
				{
				}
				this._lblSensor2 = value;
				if (this._lblSensor2 != null)
				{
				}
			}
		}

		internal virtual Label lblCurrentTime
		{
			get
			{
				return this._lblCurrentTime;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._lblCurrentTime != null)
				{
				}
				this._lblCurrentTime = value;
				if (this._lblCurrentTime != null)
				{
				}
			}
		}

		internal virtual GroupBox grpLowerLimits
		{
			get
			{
				return this._grpLowerLimits;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._grpLowerLimits != null)
				{
				}
				this._grpLowerLimits = value;
				if (this._grpLowerLimits != null)
				{
				}
			}
		}

		internal virtual GroupBox grpUpperLimits
		{
			get
			{
				return this._grpUpperLimits;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._grpUpperLimits != null)
				{
				}
				this._grpUpperLimits = value;
				if (this._grpUpperLimits != null)
				{
				}
			}
		}

		internal virtual MenuItem menSelectPort
		{
			get
			{
				return this._menSelectPort;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._menSelectPort != null)
				{
				}
				this._menSelectPort = value;
				if (this._menSelectPort != null)
				{
				}
			}
		}

		/// <summary>
		/// Each port item's Click is wired here to its own handler; the six handlers differ only in
		/// which item and port number they set.
		/// </summary>
		internal virtual MenuItem menSelectPort1
		{
			get
			{
				return this._menSelectPort1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = new EventHandler(this.menSelectPort1_Click);
				if (this._menSelectPort1 != null)
				{
					this._menSelectPort1.Click -= obj;
				}
				this._menSelectPort1 = value;
				if (this._menSelectPort1 != null)
				{
					this._menSelectPort1.Click += obj;
				}
			}
		}

		internal virtual MenuItem menSelectPort2
		{
			get
			{
				return this._menSelectPort2;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = new EventHandler(this.menSelectPort2_Click);
				if (this._menSelectPort2 != null)
				{
					this._menSelectPort2.Click -= obj;
				}
				this._menSelectPort2 = value;
				if (this._menSelectPort2 != null)
				{
					this._menSelectPort2.Click += obj;
				}
			}
		}

		internal virtual MenuItem menSelectPort3
		{
			get
			{
				return this._menSelectPort3;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = new EventHandler(this.menSelectPort3_Click);
				if (this._menSelectPort3 != null)
				{
					this._menSelectPort3.Click -= obj;
				}
				this._menSelectPort3 = value;
				if (this._menSelectPort3 != null)
				{
					this._menSelectPort3.Click += obj;
				}
			}
		}

		internal virtual MenuItem menSelectPort4
		{
			get
			{
				return this._menSelectPort4;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = new EventHandler(this.menSelectPort4_Click);
				if (this._menSelectPort4 != null)
				{
					this._menSelectPort4.Click -= obj;
				}
				this._menSelectPort4 = value;
				if (this._menSelectPort4 != null)
				{
					this._menSelectPort4.Click += obj;
				}
			}
		}

		internal virtual GroupBox GroupBox1
		{
			get
			{
				return this._GroupBox1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._GroupBox1 != null)
				{
				}
				this._GroupBox1 = value;
				if (this._GroupBox1 != null)
				{
				}
			}
		}

		internal virtual TextBox txtAveragingInterval
		{
			get
			{
				return this._txtAveragingInterval;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._txtAveragingInterval != null)
				{
				}
				this._txtAveragingInterval = value;
				if (this._txtAveragingInterval != null)
				{
				}
			}
		}

		internal virtual Label lblUnits
		{
			get
			{
				return this._lblUnits;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._lblUnits != null)
				{
				}
				this._lblUnits = value;
				if (this._lblUnits != null)
				{
				}
			}
		}

		internal virtual Label lblInterval
		{
			get
			{
				return this._lblInterval;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._lblInterval != null)
				{
				}
				this._lblInterval = value;
				if (this._lblInterval != null)
				{
				}
			}
		}

		internal virtual TextBox txtAver3
		{
			get
			{
				return this._txtAver3;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._txtAver3 != null)
				{
				}
				this._txtAver3 = value;
				if (this._txtAver3 != null)
				{
				}
			}
		}

		internal virtual TextBox txtAver2
		{
			get
			{
				return this._txtAver2;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._txtAver2 != null)
				{
				}
				this._txtAver2 = value;
				if (this._txtAver2 != null)
				{
				}
			}
		}

		internal virtual TextBox txtAver4
		{
			get
			{
				return this._txtAver4;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._txtAver4 != null)
				{
				}
				this._txtAver4 = value;
				if (this._txtAver4 != null)
				{
				}
			}
		}

		internal virtual TextBox txtAver1
		{
			get
			{
				return this._txtAver1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._txtAver1 != null)
				{
				}
				this._txtAver1 = value;
				if (this._txtAver1 != null)
				{
				}
			}
		}

		internal virtual Button cmdConnectDisconnect
		{
			get
			{
				return this._cmdConnectDisconnect;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = new EventHandler(this.cmdConnectDisconnect_Click);
				if (this._cmdConnectDisconnect != null)
				{
					this._cmdConnectDisconnect.Click -= obj;
				}
				this._cmdConnectDisconnect = value;
				if (this._cmdConnectDisconnect != null)
				{
					this._cmdConnectDisconnect.Click += obj;
				}
			}
		}

		internal virtual Label lblVersion
		{
			get
			{
				return this._lblVersion;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._lblVersion != null)
				{
				}
				this._lblVersion = value;
				if (this._lblVersion != null)
				{
				}
			}
		}

		internal virtual MenuItem menFile
		{
			get
			{
				return this._menFile;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._menFile != null)
				{
				}
				this._menFile = value;
				if (this._menFile != null)
				{
				}
			}
		}

		internal virtual MenuItem menFileExit
		{
			get
			{
				return this._menFileExit;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = new EventHandler(this.menFileExit_Click);
				if (this._menFileExit != null)
				{
					this._menFileExit.Click -= obj;
				}
				this._menFileExit = value;
				if (this._menFileExit != null)
				{
					this._menFileExit.Click += obj;
				}
			}
		}

		internal virtual MenuItem menFileRecord
		{
			get
			{
				return this._menFileRecord;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = new EventHandler(this.menFileRecord_Click);
				if (this._menFileRecord != null)
				{
					this._menFileRecord.Click -= obj;
				}
				this._menFileRecord = value;
				if (this._menFileRecord != null)
				{
					this._menFileRecord.Click += obj;
				}
			}
		}

		internal virtual GroupBox grpUnits
		{
			get
			{
				return this._grpUnits;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._grpUnits != null)
				{
				}
				this._grpUnits = value;
				if (this._grpUnits != null)
				{
				}
			}
		}

		/// <summary>
		/// Click, not CheckedChanged, is hooked, so the unit handlers run on every click even when
		/// the button is already checked; they guard on multiplier instead.
		/// </summary>
		internal virtual RadioButton radCentigrade
		{
			get
			{
				return this._radCentigrade;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = new EventHandler(this.radCentigrade_Click);
				if (this._radCentigrade != null)
				{
					this._radCentigrade.Click -= obj;
				}
				this._radCentigrade = value;
				if (this._radCentigrade != null)
				{
					this._radCentigrade.Click += obj;
				}
			}
		}

		internal virtual RadioButton radFarenheit
		{
			get
			{
				return this._radFarenheit;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = new EventHandler(this.radFarenheit_Click);
				if (this._radFarenheit != null)
				{
					this._radFarenheit.Click -= obj;
				}
				this._radFarenheit = value;
				if (this._radFarenheit != null)
				{
					this._radFarenheit.Click += obj;
				}
			}
		}

		internal virtual TextBox txtScrollOutput
		{
			get
			{
				return this._txtScrollOutput;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._txtScrollOutput != null)
				{
				}
				this._txtScrollOutput = value;
				if (this._txtScrollOutput != null)
				{
				}
			}
		}

		internal virtual GroupBox GroupBox2
		{
			get
			{
				return this._GroupBox2;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._GroupBox2 != null)
				{
				}
				this._GroupBox2 = value;
				if (this._GroupBox2 != null)
				{
				}
			}
		}

		internal virtual ToolTip ToolTip
		{
			get
			{
				return this._ToolTip;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._ToolTip != null)
				{
				}
				this._ToolTip = value;
				if (this._ToolTip != null)
				{
				}
			}
		}

		internal virtual Button cmdReset1
		{
			get
			{
				return this._cmdReset1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = new EventHandler(this.cmdReset1_Click);
				if (this._cmdReset1 != null)
				{
					this._cmdReset1.Click -= obj;
				}
				this._cmdReset1 = value;
				if (this._cmdReset1 != null)
				{
					this._cmdReset1.Click += obj;
				}
			}
		}

		internal virtual Button cmdReset4
		{
			get
			{
				return this._cmdReset4;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = new EventHandler(this.cmdReset4_Click);
				if (this._cmdReset4 != null)
				{
					this._cmdReset4.Click -= obj;
				}
				this._cmdReset4 = value;
				if (this._cmdReset4 != null)
				{
					this._cmdReset4.Click += obj;
				}
			}
		}

		internal virtual Button cmdReset3
		{
			get
			{
				return this._cmdReset3;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = new EventHandler(this.cmdReset3_Click);
				if (this._cmdReset3 != null)
				{
					this._cmdReset3.Click -= obj;
				}
				this._cmdReset3 = value;
				if (this._cmdReset3 != null)
				{
					this._cmdReset3.Click += obj;
				}
			}
		}

		internal virtual Button cmdReset2
		{
			get
			{
				return this._cmdReset2;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = new EventHandler(this.cmdReset2_Click);
				if (this._cmdReset2 != null)
				{
					this._cmdReset2.Click -= obj;
				}
				this._cmdReset2 = value;
				if (this._cmdReset2 != null)
				{
					this._cmdReset2.Click += obj;
				}
			}
		}

		internal virtual TextBox txtLowTemp3
		{
			get
			{
				return this._txtLowTemp3;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._txtLowTemp3 != null)
				{
				}
				this._txtLowTemp3 = value;
				if (this._txtLowTemp3 != null)
				{
				}
			}
		}

		internal virtual TextBox txtLowTemp2
		{
			get
			{
				return this._txtLowTemp2;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._txtLowTemp2 != null)
				{
				}
				this._txtLowTemp2 = value;
				if (this._txtLowTemp2 != null)
				{
				}
			}
		}

		internal virtual TextBox txtLowTemp1
		{
			get
			{
				return this._txtLowTemp1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._txtLowTemp1 != null)
				{
				}
				this._txtLowTemp1 = value;
				if (this._txtLowTemp1 != null)
				{
				}
			}
		}

		internal virtual TextBox txtLowTemp4
		{
			get
			{
				return this._txtLowTemp4;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._txtLowTemp4 != null)
				{
				}
				this._txtLowTemp4 = value;
				if (this._txtLowTemp4 != null)
				{
				}
			}
		}

		internal virtual TextBox txtHighTemp3
		{
			get
			{
				return this._txtHighTemp3;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._txtHighTemp3 != null)
				{
				}
				this._txtHighTemp3 = value;
				if (this._txtHighTemp3 != null)
				{
				}
			}
		}

		internal virtual TextBox txtHighTemp2
		{
			get
			{
				return this._txtHighTemp2;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._txtHighTemp2 != null)
				{
				}
				this._txtHighTemp2 = value;
				if (this._txtHighTemp2 != null)
				{
				}
			}
		}

		internal virtual TextBox txtHighTemp1
		{
			get
			{
				return this._txtHighTemp1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._txtHighTemp1 != null)
				{
				}
				this._txtHighTemp1 = value;
				if (this._txtHighTemp1 != null)
				{
				}
			}
		}

		internal virtual TextBox txtHighTemp4
		{
			get
			{
				return this._txtHighTemp4;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._txtHighTemp4 != null)
				{
				}
				this._txtHighTemp4 = value;
				if (this._txtHighTemp4 != null)
				{
				}
			}
		}

		internal virtual MenuItem menHelp
		{
			get
			{
				return this._menHelp;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._menHelp != null)
				{
				}
				this._menHelp = value;
				if (this._menHelp != null)
				{
				}
			}
		}

		internal virtual MenuItem menHelpVersion
		{
			get
			{
				return this._menHelpVersion;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._menHelpVersion != null)
				{
				}
				this._menHelpVersion = value;
				if (this._menHelpVersion != null)
				{
				}
			}
		}

		internal virtual MenuItem menHelpAbout
		{
			get
			{
				return this._menHelpAbout;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = new EventHandler(this.menHelpAbout_Click);
				if (this._menHelpAbout != null)
				{
					this._menHelpAbout.Click -= obj;
				}
				this._menHelpAbout = value;
				if (this._menHelpAbout != null)
				{
					this._menHelpAbout.Click += obj;
				}
			}
		}

		internal virtual HelpProvider hlpK145
		{
			get
			{
				return this._hlpK145;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._hlpK145 != null)
				{
				}
				this._hlpK145 = value;
				if (this._hlpK145 != null)
				{
				}
			}
		}

		internal virtual MenuItem menHelpCheckForUpdates
		{
			get
			{
				return this._menHelpCheckForUpdates;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = new EventHandler(this.menHelpCheckForUpdates_Click);
				if (this._menHelpCheckForUpdates != null)
				{
					this._menHelpCheckForUpdates.Click -= obj;
				}
				this._menHelpCheckForUpdates = value;
				if (this._menHelpCheckForUpdates != null)
				{
					this._menHelpCheckForUpdates.Click += obj;
				}
			}
		}

		internal virtual HelpProvider hlpGoToDownloadSite
		{
			get
			{
				return this._hlpGoToDownloadSite;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._hlpGoToDownloadSite != null)
				{
				}
				this._hlpGoToDownloadSite = value;
				if (this._hlpGoToDownloadSite != null)
				{
				}
			}
		}

		internal virtual MenuItem menHelpK145MonitorWebsite
		{
			get
			{
				return this._menHelpK145MonitorWebsite;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = new EventHandler(this.menHelpK145MonitorWebsite_Click);
				if (this._menHelpK145MonitorWebsite != null)
				{
					this._menHelpK145MonitorWebsite.Click -= obj;
				}
				this._menHelpK145MonitorWebsite = value;
				if (this._menHelpK145MonitorWebsite != null)
				{
					this._menHelpK145MonitorWebsite.Click += obj;
				}
			}
		}

		internal virtual HelpProvider hlpGoToWebsite
		{
			get
			{
				return this._hlpGoToWebsite;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._hlpGoToWebsite != null)
				{
				}
				this._hlpGoToWebsite = value;
				if (this._hlpGoToWebsite != null)
				{
				}
			}
		}

		internal virtual Button cmdClear
		{
			get
			{
				return this._cmdClear;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = new EventHandler(this.cmdClear_Click);
				if (this._cmdClear != null)
				{
					this._cmdClear.Click -= obj;
				}
				this._cmdClear = value;
				if (this._cmdClear != null)
				{
					this._cmdClear.Click += obj;
				}
			}
		}

		internal virtual MenuItem menSelectPort5
		{
			get
			{
				return this._menSelectPort5;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = new EventHandler(this.menSelectPort5_Click);
				if (this._menSelectPort5 != null)
				{
					this._menSelectPort5.Click -= obj;
				}
				this._menSelectPort5 = value;
				if (this._menSelectPort5 != null)
				{
					this._menSelectPort5.Click += obj;
				}
			}
		}

		internal virtual MenuItem menSelectPort6
		{
			get
			{
				return this._menSelectPort6;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = new EventHandler(this.menSelectPort6_Click);
				if (this._menSelectPort6 != null)
				{
					this._menSelectPort6.Click -= obj;
				}
				this._menSelectPort6 = value;
				if (this._menSelectPort6 != null)
				{
					this._menSelectPort6.Click += obj;
				}
			}
		}

		/// <summary>
		/// Entry point: runs the message loop on this form. STAThread is needed for Windows Forms
		/// dialogs such as the save dialog.
		/// </summary>
		[STAThread]
		public static void Main()
		{
			Application.Run(new frmK145Monitor());
		}

		/// <summary>
		/// Sets up shared state before InitializeComponent builds the controls; the Load handler is
		/// hooked here so it runs before the form first appears.
		/// </summary>
		public frmK145Monitor()
		{
			base.Load += new EventHandler(this.frmK145Monitor_Load);
			this.comK145 = new Rs232();
			this.readCorF = false;
			this.channelActive = new bool[4];
			this.startup = true;
			this.multiplier = 1.0;
			this.offset = 0.0;
			// 5/9 and -32 make the default input path treat raw readings as Fahrenheit: a raw 212
			// gives (212 - 32) * 5/9 = 100.
			this.toCentMultiplier = 0.5555555555555556;
			this.toCentOffset = -32.0;
			this.lowTemp = new double[4];
			this.highTemp = new double[4];
			this.sumTemperature = new double[4];
			this.temperature = new double[4];
			this.counter = new int[4];
			this.highestActiveChannel = 0;
			this.totalReads = 0.0;
			// The update check parses this as a number, so it must stay a plain decimal.
			this.version = "1.03";
			this.InitializeComponent();
		}

		/// <summary>
		/// Releases the components container (ImageList, Timer, ToolTip) before the base form
		/// disposes its controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the menus, the four rows of current, mean, min and max boxes, the reset buttons,
		/// the unit radios and the scroll box; assigning each control through its property is what
		/// attaches the event handlers. Layout is suspended while children are added and resumed at
		/// the end. Connect starts disabled until a port item is checked, and the averaging
		/// interval defaults to 0 seconds. The radio captions and the help file path set here are
		/// replaced in the Load handler.
		/// </summary>
		[DebuggerStepThrough]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmK145Monitor));
			this.MainMenu1 = new MainMenu();
			this.menFile = new MenuItem();
			this.menFileRecord = new MenuItem();
			this.MenuItem4 = new MenuItem();
			this.menFileExit = new MenuItem();
			this.menSelectPort = new MenuItem();
			this.menSelectPort1 = new MenuItem();
			this.menSelectPort2 = new MenuItem();
			this.menSelectPort3 = new MenuItem();
			this.menSelectPort4 = new MenuItem();
			this.menHelp = new MenuItem();
			this.menHelpVersion = new MenuItem();
			this.menHelpAbout = new MenuItem();
			this.menHelpCheckForUpdates = new MenuItem();
			this.menHelpK145MonitorWebsite = new MenuItem();
			this.imlTB = new ImageList(this.components);
			this.tmrRead = new Timer(this.components);
			this.txtScrollOutput = new TextBox();
			this.TxtTemp1 = new TextBox();
			this.txtTemp2 = new TextBox();
			this.txtTemp3 = new TextBox();
			this.txtTemp4 = new TextBox();
			this.grpCurrent = new GroupBox();
			this.lblSensor1 = new Label();
			this.lblSensor2 = new Label();
			this.lblSensor3 = new Label();
			this.lblSensor4 = new Label();
			this.lblCurrentTime = new Label();
			this.grpLowerLimits = new GroupBox();
			this.txtLowTemp3 = new TextBox();
			this.txtLowTemp2 = new TextBox();
			this.txtLowTemp1 = new TextBox();
			this.txtLowTemp4 = new TextBox();
			this.grpUpperLimits = new GroupBox();
			this.txtHighTemp3 = new TextBox();
			this.txtHighTemp2 = new TextBox();
			this.txtHighTemp1 = new TextBox();
			this.txtHighTemp4 = new TextBox();
			this.GroupBox1 = new GroupBox();
			this.txtAver3 = new TextBox();
			this.txtAver2 = new TextBox();
			this.txtAver4 = new TextBox();
			this.txtAver1 = new TextBox();
			this.txtAveragingInterval = new TextBox();
			this.lblUnits = new Label();
			this.lblInterval = new Label();
			this.cmdConnectDisconnect = new Button();
			this.lblVersion = new Label();
			this.grpUnits = new GroupBox();
			this.radCentigrade = new RadioButton();
			this.radFarenheit = new RadioButton();
			this.GroupBox2 = new GroupBox();
			this.cmdReset1 = new Button();
			this.cmdReset2 = new Button();
			this.cmdReset3 = new Button();
			this.cmdReset4 = new Button();
			this.ToolTip = new ToolTip(this.components);
			this.cmdClear = new Button();
			this.hlpK145 = new HelpProvider();
			this.hlpGoToDownloadSite = new HelpProvider();
			this.hlpGoToWebsite = new HelpProvider();
			this.menSelectPort5 = new MenuItem();
			this.menSelectPort6 = new MenuItem();
			this.grpCurrent.SuspendLayout();
			this.grpLowerLimits.SuspendLayout();
			this.grpUpperLimits.SuspendLayout();
			this.GroupBox1.SuspendLayout();
			this.grpUnits.SuspendLayout();
			this.GroupBox2.SuspendLayout();
			this.SuspendLayout();
			this.MainMenu1.MenuItems.AddRange(new MenuItem[] { this.menFile, this.menSelectPort, this.menHelp });
			this.menFile.Index = 0;
			this.menFile.MenuItems.AddRange(new MenuItem[] { this.menFileRecord, this.MenuItem4, this.menFileExit });
			this.menFile.Text = "&File";
			this.menFileRecord.Index = 0;
			this.menFileRecord.Text = "Start Recording";
			this.MenuItem4.Index = 1;
			this.MenuItem4.Text = "-";
			this.menFileExit.Index = 2;
			this.menFileExit.Text = "E&xit";
			this.menSelectPort.Index = 1;
			this.menSelectPort.MenuItems.AddRange(new MenuItem[] { this.menSelectPort1, this.menSelectPort2, this.menSelectPort3, this.menSelectPort4, this.menSelectPort5, this.menSelectPort6 });
			this.menSelectPort.Text = "Select Port";
			this.menSelectPort1.Index = 0;
			this.menSelectPort1.Text = "COM1:";
			this.menSelectPort2.Index = 1;
			this.menSelectPort2.Text = "COM2:";
			this.menSelectPort3.Index = 2;
			this.menSelectPort3.Text = "COM3:";
			this.menSelectPort4.Index = 3;
			this.menSelectPort4.Text = "COM4:";
			this.menHelp.Index = 2;
			this.menHelp.MenuItems.AddRange(new MenuItem[] { this.menHelpVersion, this.menHelpAbout, this.menHelpCheckForUpdates, this.menHelpK145MonitorWebsite });
			this.menHelp.Text = "Help";
			this.menHelpVersion.Index = 0;
			this.menHelpVersion.Text = "";
			this.menHelpAbout.Index = 1;
			this.menHelpAbout.Text = "About";
			this.menHelpCheckForUpdates.Index = 2;
			this.menHelpCheckForUpdates.Text = "Check for Updates";
			this.menHelpK145MonitorWebsite.Index = 3;
			this.menHelpK145MonitorWebsite.Text = "K145Monitor Website";
			this.imlTB.ColorDepth = ColorDepth.Depth24Bit;
			this.imlTB.ImageSize = new Size(32, 32);
			this.imlTB.ImageStream = (ImageListStreamer)resources.GetObject("imlTB.ImageStream");
			this.imlTB.TransparentColor = Color.Transparent;
			this.txtScrollOutput.AcceptsReturn = true;
			this.txtScrollOutput.AcceptsTab = true;
			this.txtScrollOutput.AllowDrop = true;
			this.txtScrollOutput.AutoSize = false;
			this.txtScrollOutput.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.txtScrollOutput.ForeColor = SystemColors.ControlText;
			this.txtScrollOutput.Location = new Point(8, 144);
			this.txtScrollOutput.Multiline = true;
			this.txtScrollOutput.Name = "txtScrollOutput";
			this.txtScrollOutput.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtScrollOutput.Size = new Size(408, 168);
			this.txtScrollOutput.TabIndex = 4;
			this.txtScrollOutput.Text = "";
			this.TxtTemp1.BackColor = SystemColors.Info;
			this.TxtTemp1.Location = new Point(80, 24);
			this.TxtTemp1.Name = "TxtTemp1";
			this.TxtTemp1.ReadOnly = true;
			this.TxtTemp1.Size = new Size(50, 20);
			this.TxtTemp1.TabIndex = 6;
			this.TxtTemp1.Text = "";
			this.TxtTemp1.TextAlign = HorizontalAlignment.Center;
			this.ToolTip.SetToolTip(this.TxtTemp1, "Current temperature of first sensor (updated ~1 sec)");
			this.txtTemp2.BackColor = SystemColors.Info;
			this.txtTemp2.Location = new Point(80, 48);
			this.txtTemp2.Name = "txtTemp2";
			this.txtTemp2.ReadOnly = true;
			this.txtTemp2.Size = new Size(50, 20);
			this.txtTemp2.TabIndex = 7;
			this.txtTemp2.Text = "";
			this.txtTemp2.TextAlign = HorizontalAlignment.Center;
			this.ToolTip.SetToolTip(this.txtTemp2, "Current temperature of second sensor (updated ~1 sec)");
			this.txtTemp3.BackColor = SystemColors.Info;
			this.txtTemp3.Location = new Point(80, 72);
			this.txtTemp3.Name = "txtTemp3";
			this.txtTemp3.ReadOnly = true;
			this.txtTemp3.Size = new Size(50, 20);
			this.txtTemp3.TabIndex = 8;
			this.txtTemp3.Text = "";
			this.txtTemp3.TextAlign = HorizontalAlignment.Center;
			this.ToolTip.SetToolTip(this.txtTemp3, "Current temperature of third sensor (updated ~1 sec)");
			this.txtTemp4.BackColor = SystemColors.Info;
			this.txtTemp4.Location = new Point(80, 96);
			this.txtTemp4.Name = "txtTemp4";
			this.txtTemp4.ReadOnly = true;
			this.txtTemp4.Size = new Size(50, 20);
			this.txtTemp4.TabIndex = 9;
			this.txtTemp4.Text = "";
			this.txtTemp4.TextAlign = HorizontalAlignment.Center;
			this.ToolTip.SetToolTip(this.txtTemp4, "Current temperature of fourth sensor (updated ~1 sec)");
			this.grpCurrent.Controls.Add(this.lblSensor1);
			this.grpCurrent.Controls.Add(this.txtTemp3);
			this.grpCurrent.Controls.Add(this.txtTemp2);
			this.grpCurrent.Controls.Add(this.txtTemp4);
			this.grpCurrent.Controls.Add(this.TxtTemp1);
			this.grpCurrent.Controls.Add(this.lblSensor2);
			this.grpCurrent.Controls.Add(this.lblSensor3);
			this.grpCurrent.Controls.Add(this.lblSensor4);
			this.grpCurrent.Location = new Point(8, 8);
			this.grpCurrent.Name = "grpCurrent";
			this.grpCurrent.Size = new Size(144, 128);
			this.grpCurrent.TabIndex = 11;
			this.grpCurrent.TabStop = false;
			this.grpCurrent.Text = "Current Temperature";
			this.lblSensor1.BackColor = SystemColors.Control;
			this.lblSensor1.Location = new Point(8, 24);
			this.lblSensor1.Name = "lblSensor1";
			this.lblSensor1.Size = new Size(64, 16);
			this.lblSensor1.TabIndex = 10;
			this.lblSensor1.Text = "Sensor #1:";
			this.lblSensor1.TextAlign = ContentAlignment.MiddleRight;
			this.lblSensor2.BackColor = SystemColors.Control;
			this.lblSensor2.Location = new Point(8, 48);
			this.lblSensor2.Name = "lblSensor2";
			this.lblSensor2.Size = new Size(64, 16);
			this.lblSensor2.TabIndex = 14;
			this.lblSensor2.Text = "Sensor #2:";
			this.lblSensor2.TextAlign = ContentAlignment.MiddleRight;
			this.lblSensor3.BackColor = SystemColors.Control;
			this.lblSensor3.Location = new Point(8, 72);
			this.lblSensor3.Name = "lblSensor3";
			this.lblSensor3.Size = new Size(64, 16);
			this.lblSensor3.TabIndex = 13;
			this.lblSensor3.Text = "Sensor #3:";
			this.lblSensor3.TextAlign = ContentAlignment.MiddleRight;
			this.lblSensor4.BackColor = SystemColors.Control;
			this.lblSensor4.Location = new Point(8, 96);
			this.lblSensor4.Name = "lblSensor4";
			this.lblSensor4.Size = new Size(64, 16);
			this.lblSensor4.TabIndex = 12;
			this.lblSensor4.Text = "Sensor #4:";
			this.lblSensor4.TextAlign = ContentAlignment.MiddleRight;
			this.lblCurrentTime.BackColor = SystemColors.Control;
			this.lblCurrentTime.Location = new Point(288, 368);
			this.lblCurrentTime.Name = "lblCurrentTime";
			this.lblCurrentTime.Size = new Size(128, 16);
			this.lblCurrentTime.TabIndex = 12;
			this.lblCurrentTime.TextAlign = ContentAlignment.MiddleCenter;
			this.grpLowerLimits.Controls.Add(this.txtLowTemp3);
			this.grpLowerLimits.Controls.Add(this.txtLowTemp2);
			this.grpLowerLimits.Controls.Add(this.txtLowTemp1);
			this.grpLowerLimits.Controls.Add(this.txtLowTemp4);
			this.grpLowerLimits.Location = new Point(232, 8);
			this.grpLowerLimits.Name = "grpLowerLimits";
			this.grpLowerLimits.Size = new Size(72, 128);
			this.grpLowerLimits.TabIndex = 14;
			this.grpLowerLimits.TabStop = false;
			this.grpLowerLimits.Text = "Min";
			this.txtLowTemp3.BackColor = Color.Lavender;
			this.txtLowTemp3.ForeColor = SystemColors.ControlText;
			this.txtLowTemp3.Location = new Point(8, 72);
			this.txtLowTemp3.Name = "txtLowTemp3";
			this.txtLowTemp3.ReadOnly = true;
			this.txtLowTemp3.Size = new Size(50, 20);
			this.txtLowTemp3.TabIndex = 9;
			this.txtLowTemp3.Text = "";
			this.txtLowTemp3.TextAlign = HorizontalAlignment.Center;
			this.ToolTip.SetToolTip(this.txtLowTemp3, "Minimum temperature detected by third sensor since last reset");
			this.txtLowTemp2.BackColor = Color.Lavender;
			this.txtLowTemp2.ForeColor = SystemColors.ControlText;
			this.txtLowTemp2.Location = new Point(8, 50);
			this.txtLowTemp2.Name = "txtLowTemp2";
			this.txtLowTemp2.ReadOnly = true;
			this.txtLowTemp2.Size = new Size(50, 20);
			this.txtLowTemp2.TabIndex = 8;
			this.txtLowTemp2.Text = "";
			this.txtLowTemp2.TextAlign = HorizontalAlignment.Center;
			this.ToolTip.SetToolTip(this.txtLowTemp2, "Minimum temperature detected by second sensor since last reset");
			this.txtLowTemp1.BackColor = Color.Lavender;
			this.txtLowTemp1.ForeColor = SystemColors.ControlText;
			this.txtLowTemp1.Location = new Point(8, 24);
			this.txtLowTemp1.Name = "txtLowTemp1";
			this.txtLowTemp1.ReadOnly = true;
			this.txtLowTemp1.Size = new Size(50, 20);
			this.txtLowTemp1.TabIndex = 7;
			this.txtLowTemp1.Text = "";
			this.txtLowTemp1.TextAlign = HorizontalAlignment.Center;
			this.ToolTip.SetToolTip(this.txtLowTemp1, "Minimum temperature detected by first sensor since last reset");
			this.txtLowTemp4.BackColor = Color.Lavender;
			this.txtLowTemp4.ForeColor = SystemColors.ControlText;
			this.txtLowTemp4.Location = new Point(8, 96);
			this.txtLowTemp4.Name = "txtLowTemp4";
			this.txtLowTemp4.ReadOnly = true;
			this.txtLowTemp4.Size = new Size(50, 20);
			this.txtLowTemp4.TabIndex = 15;
			this.txtLowTemp4.Text = "";
			this.txtLowTemp4.TextAlign = HorizontalAlignment.Center;
			this.ToolTip.SetToolTip(this.txtLowTemp4, "Minimum temperature detected by fourth sensor since last reset");
			this.grpUpperLimits.Controls.Add(this.txtHighTemp3);
			this.grpUpperLimits.Controls.Add(this.txtHighTemp2);
			this.grpUpperLimits.Controls.Add(this.txtHighTemp1);
			this.grpUpperLimits.Controls.Add(this.txtHighTemp4);
			this.grpUpperLimits.Location = new Point(296, 8);
			this.grpUpperLimits.Name = "grpUpperLimits";
			this.grpUpperLimits.Size = new Size(64, 128);
			this.grpUpperLimits.TabIndex = 15;
			this.grpUpperLimits.TabStop = false;
			this.grpUpperLimits.Text = "Max";
			this.txtHighTemp3.BackColor = Color.MistyRose;
			this.txtHighTemp3.ForeColor = SystemColors.ControlText;
			this.txtHighTemp3.Location = new Point(8, 72);
			this.txtHighTemp3.Name = "txtHighTemp3";
			this.txtHighTemp3.ReadOnly = true;
			this.txtHighTemp3.Size = new Size(50, 20);
			this.txtHighTemp3.TabIndex = 9;
			this.txtHighTemp3.Text = "";
			this.txtHighTemp3.TextAlign = HorizontalAlignment.Center;
			this.ToolTip.SetToolTip(this.txtHighTemp3, "Maximum temperature detected by thirdt sensor since last reset");
			this.txtHighTemp2.BackColor = Color.MistyRose;
			this.txtHighTemp2.ForeColor = SystemColors.ControlText;
			this.txtHighTemp2.Location = new Point(8, 50);
			this.txtHighTemp2.Name = "txtHighTemp2";
			this.txtHighTemp2.ReadOnly = true;
			this.txtHighTemp2.Size = new Size(50, 20);
			this.txtHighTemp2.TabIndex = 8;
			this.txtHighTemp2.Text = "";
			this.txtHighTemp2.TextAlign = HorizontalAlignment.Center;
			this.ToolTip.SetToolTip(this.txtHighTemp2, "Maximum temperature detected by second sensor since last reset");
			this.txtHighTemp1.BackColor = Color.MistyRose;
			this.txtHighTemp1.ForeColor = SystemColors.ControlText;
			this.txtHighTemp1.Location = new Point(8, 24);
			this.txtHighTemp1.Name = "txtHighTemp1";
			this.txtHighTemp1.ReadOnly = true;
			this.txtHighTemp1.Size = new Size(50, 20);
			this.txtHighTemp1.TabIndex = 7;
			this.txtHighTemp1.Text = "";
			this.txtHighTemp1.TextAlign = HorizontalAlignment.Center;
			this.ToolTip.SetToolTip(this.txtHighTemp1, "Maximum temperature detected by first sensor since last reset");
			this.txtHighTemp4.BackColor = Color.MistyRose;
			this.txtHighTemp4.ForeColor = SystemColors.ControlText;
			this.txtHighTemp4.Location = new Point(8, 96);
			this.txtHighTemp4.Name = "txtHighTemp4";
			this.txtHighTemp4.ReadOnly = true;
			this.txtHighTemp4.Size = new Size(50, 20);
			this.txtHighTemp4.TabIndex = 15;
			this.txtHighTemp4.Text = "";
			this.txtHighTemp4.TextAlign = HorizontalAlignment.Center;
			this.ToolTip.SetToolTip(this.txtHighTemp4, "Maximum temperature detected by fourth sensor since last reset");
			this.GroupBox1.Controls.Add(this.txtAver3);
			this.GroupBox1.Controls.Add(this.txtAver2);
			this.GroupBox1.Controls.Add(this.txtAver4);
			this.GroupBox1.Controls.Add(this.txtAver1);
			this.GroupBox1.Location = new Point(160, 8);
			this.GroupBox1.Name = "GroupBox1";
			this.GroupBox1.Size = new Size(64, 128);
			this.GroupBox1.TabIndex = 17;
			this.GroupBox1.TabStop = false;
			this.GroupBox1.Text = "Mean";
			this.txtAver3.BackColor = SystemColors.Control;
			this.txtAver3.Location = new Point(8, 72);
			this.txtAver3.Name = "txtAver3";
			this.txtAver3.ReadOnly = true;
			this.txtAver3.Size = new Size(48, 20);
			this.txtAver3.TabIndex = 8;
			this.txtAver3.Text = "";
			this.txtAver3.TextAlign = HorizontalAlignment.Center;
			this.ToolTip.SetToolTip(this.txtAver3, "Average temperature detected by third sensor over elapsed time specified");
			this.txtAver2.BackColor = SystemColors.Control;
			this.txtAver2.Location = new Point(8, 48);
			this.txtAver2.Name = "txtAver2";
			this.txtAver2.ReadOnly = true;
			this.txtAver2.Size = new Size(48, 20);
			this.txtAver2.TabIndex = 7;
			this.txtAver2.Text = "";
			this.txtAver2.TextAlign = HorizontalAlignment.Center;
			this.ToolTip.SetToolTip(this.txtAver2, "Average temperature detected by second sensor over elapsed time specified");
			this.txtAver4.BackColor = SystemColors.Control;
			this.txtAver4.Location = new Point(8, 96);
			this.txtAver4.Name = "txtAver4";
			this.txtAver4.ReadOnly = true;
			this.txtAver4.Size = new Size(48, 20);
			this.txtAver4.TabIndex = 9;
			this.txtAver4.Text = "";
			this.txtAver4.TextAlign = HorizontalAlignment.Center;
			this.ToolTip.SetToolTip(this.txtAver4, "Average temperature detected by fourth sensor over elapsed time specified");
			this.txtAver1.BackColor = SystemColors.Control;
			this.txtAver1.Location = new Point(8, 24);
			this.txtAver1.Name = "txtAver1";
			this.txtAver1.ReadOnly = true;
			this.txtAver1.Size = new Size(48, 20);
			this.txtAver1.TabIndex = 6;
			this.txtAver1.Text = "";
			this.txtAver1.TextAlign = HorizontalAlignment.Center;
			this.ToolTip.SetToolTip(this.txtAver1, "Average temperature detected by first sensor over elapsed time specified");
			this.txtAveragingInterval.Location = new Point(360, 334);
			this.txtAveragingInterval.Name = "txtAveragingInterval";
			this.txtAveragingInterval.Size = new Size(40, 20);
			this.txtAveragingInterval.TabIndex = 18;
			this.txtAveragingInterval.Text = "0";
			this.txtAveragingInterval.TextAlign = HorizontalAlignment.Center;
			this.ToolTip.SetToolTip(this.txtAveragingInterval, "Period (in seconds) over which temperature readings are to be averaged.");
			this.lblUnits.Location = new Point(400, 336);
			this.lblUnits.Name = "lblUnits";
			this.lblUnits.Size = new Size(24, 16);
			this.lblUnits.TabIndex = 19;
			this.lblUnits.Text = "sec";
			this.lblUnits.TextAlign = ContentAlignment.MiddleLeft;
			this.lblInterval.Location = new Point(312, 336);
			this.lblInterval.Name = "lblInterval";
			this.lblInterval.Size = new Size(48, 16);
			this.lblInterval.TabIndex = 20;
			this.lblInterval.Text = "Aver for";
			this.lblInterval.TextAlign = ContentAlignment.MiddleRight;
			this.cmdConnectDisconnect.Enabled = false;
			this.cmdConnectDisconnect.Location = new Point(16, 330);
			this.cmdConnectDisconnect.Name = "cmdConnectDisconnect";
			this.cmdConnectDisconnect.Size = new Size(72, 24);
			this.cmdConnectDisconnect.TabIndex = 21;
			this.cmdConnectDisconnect.Text = "Connect";
			this.ToolTip.SetToolTip(this.cmdConnectDisconnect, "Open connection to K145.  Port must be selected before button is enabled.");
			this.lblVersion.Location = new Point(16, 368);
			this.lblVersion.Name = "lblVersion";
			this.lblVersion.Size = new Size(184, 16);
			this.lblVersion.TabIndex = 22;
			this.grpUnits.Controls.Add(this.radCentigrade);
			this.grpUnits.Controls.Add(this.radFarenheit);
			this.grpUnits.Location = new Point(200, 320);
			this.grpUnits.Name = "grpUnits";
			this.grpUnits.Size = new Size(96, 40);
			this.grpUnits.TabIndex = 23;
			this.grpUnits.TabStop = false;
			this.grpUnits.Text = "Units";
			this.ToolTip.SetToolTip(this.grpUnits, "Toggle between Celsius and Farenheit.");
			this.radCentigrade.Checked = true;
			this.radCentigrade.Location = new Point(8, 16);
			this.radCentigrade.Name = "radCentigrade";
			this.radCentigrade.Size = new Size(40, 16);
			this.radCentigrade.TabIndex = 0;
			this.radCentigrade.TabStop = true;
			this.radCentigrade.Text = "CC";
			this.ToolTip.SetToolTip(this.radCentigrade, "Set temperature reading to Centigrade.");
			this.radFarenheit.Location = new Point(48, 16);
			this.radFarenheit.Name = "radFarenheit";
			this.radFarenheit.Size = new Size(40, 16);
			this.radFarenheit.TabIndex = 24;
			this.radFarenheit.Text = "FF";
			this.ToolTip.SetToolTip(this.radFarenheit, "Set temperature reading to Farenheit.");
			this.GroupBox2.Controls.Add(this.cmdReset1);
			this.GroupBox2.Controls.Add(this.cmdReset2);
			this.GroupBox2.Controls.Add(this.cmdReset3);
			this.GroupBox2.Controls.Add(this.cmdReset4);
			this.GroupBox2.Location = new Point(358, 8);
			this.GroupBox2.Name = "GroupBox2";
			this.GroupBox2.Size = new Size(56, 128);
			this.GroupBox2.TabIndex = 24;
			this.GroupBox2.TabStop = false;
			this.GroupBox2.Text = "Reset";
			this.cmdReset1.BackColor = SystemColors.ActiveCaptionText;
			this.cmdReset1.Location = new Point(16, 24);
			this.cmdReset1.Name = "cmdReset1";
			this.cmdReset1.Size = new Size(24, 24);
			this.cmdReset1.TabIndex = 0;
			this.cmdReset1.Text = "1";
			this.ToolTip.SetToolTip(this.cmdReset1, "Reset minimum and maximum for first sensor.");
			this.cmdReset2.BackColor = SystemColors.ActiveCaptionText;
			this.cmdReset2.Location = new Point(16, 48);
			this.cmdReset2.Name = "cmdReset2";
			this.cmdReset2.Size = new Size(24, 24);
			this.cmdReset2.TabIndex = 27;
			this.cmdReset2.Text = "2";
			this.ToolTip.SetToolTip(this.cmdReset2, "Reset minimum and maximum for second sensor.");
			this.cmdReset3.BackColor = SystemColors.ActiveCaptionText;
			this.cmdReset3.Location = new Point(16, 72);
			this.cmdReset3.Name = "cmdReset3";
			this.cmdReset3.Size = new Size(24, 24);
			this.cmdReset3.TabIndex = 26;
			this.cmdReset3.Text = "3";
			this.ToolTip.SetToolTip(this.cmdReset3, "Reset minimum and maximum for third sensor.");
			this.cmdReset4.BackColor = SystemColors.ActiveCaptionText;
			this.cmdReset4.Location = new Point(16, 96);
			this.cmdReset4.Name = "cmdReset4";
			this.cmdReset4.Size = new Size(24, 24);
			this.cmdReset4.TabIndex = 25;
			this.cmdReset4.Text = "4";
			this.ToolTip.SetToolTip(this.cmdReset4, "Reset minimum and maximum for fourth sensor.");
			this.cmdClear.Location = new Point(104, 330);
			this.cmdClear.Name = "cmdClear";
			this.cmdClear.Size = new Size(68, 24);
			this.cmdClear.TabIndex = 25;
			this.cmdClear.Text = "Clear";
			this.ToolTip.SetToolTip(this.cmdClear, "Clear scrolling output window.");
			this.hlpK145.HelpNamespace = "K145Monitor.chm";
			this.hlpGoToDownloadSite.HelpNamespace = "http://k145monitor.example/Install_K145Monitor.zip";
			this.hlpGoToWebsite.HelpNamespace = "http://k145monitor.example/K145.htm";
			this.menSelectPort5.Index = 4;
			this.menSelectPort5.Text = "COM5:";
			this.menSelectPort6.Index = 5;
			this.menSelectPort6.Text = "COM6:";
			this.AutoScaleBaseSize = new Size(5, 13);
			this.ClientSize = new Size(424, 391);
			this.Controls.Add(this.cmdClear);
			this.Controls.Add(this.GroupBox2);
			this.Controls.Add(this.grpUnits);
			this.Controls.Add(this.lblVersion);
			this.Controls.Add(this.cmdConnectDisconnect);
			this.Controls.Add(this.lblInterval);
			this.Controls.Add(this.lblUnits);
			this.Controls.Add(this.txtAveragingInterval);
			this.Controls.Add(this.GroupBox1);
			this.Controls.Add(this.grpUpperLimits);
			this.Controls.Add(this.grpLowerLimits);
			this.Controls.Add(this.lblCurrentTime);
			this.Controls.Add(this.grpCurrent);
			this.Controls.Add(this.txtScrollOutput);
			this.FormBorderStyle = FormBorderStyle.Fixed3D;
			this.Icon = (Icon)resources.GetObject("$this.Icon");
			this.MaximizeBox = false;
			this.Menu = this.MainMenu1;
			this.MinimizeBox = false;
			this.Name = "frmK145Monitor";
			this.hlpK145.SetShowHelp(this, false);
			this.SizeGripStyle = SizeGripStyle.Hide;
			this.Text = "K145 Monitor";
			this.grpCurrent.ResumeLayout(false);
			this.grpLowerLimits.ResumeLayout(false);
			this.grpUpperLimits.ResumeLayout(false);
			this.GroupBox1.ResumeLayout(false);
			this.grpUnits.ResumeLayout(false);
			this.GroupBox2.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private void frmK145Monitor_Load(object sender, EventArgs e)
		{
			// Clear stays disabled until the first Connect click.
			this.cmdClear.Enabled = false;
			// The version item is a disabled text line, so clicking it does nothing.
			this.menHelpVersion.Text = string.Concat("Version: ", this.version);
			// Points About at a help file beside the executable, replacing the bare file name set
			// in InitializeComponent.
			this.hlpK145.HelpNamespace = string.Concat(Application.StartupPath, "\\K145Monitor.chm");
			this.menHelpVersion.Enabled = false;
			this.standardFont = this.txtAveragingInterval.Font;
			this.txtScrollOutput.Text = "                     K145 Temperature Monitor\r\n\r\nAscertain K145 is connected to appropriate RS232 port prior to establishing connection. If using a USB to serial converter, it is essential converter is connected before program is launched (ports are scanned only at startup... in other words, if you are reading this message and have not yet plugged in the converter, exit the program, plug in the converter, and start the program again).\r\n\r\nThe user assumes responsibility for any and all damage resulting from the use or misuse of this software.";
			this.txtScrollOutput.SelectionStart = this.txtScrollOutput.Text.Length;
			// Builds each unit caption from a character code followed by the letter, replacing the
			// placeholder captions.
			this.radCentigrade.Text = StringType.FromChar(Strings.Chr(176)) + "C";
			this.radFarenheit.Text = StringType.FromChar(Strings.Chr(176)) + "F";
			this.timerStart = 0;
			// Starts every channel in the reset state: 999 and -999 as limits so the first reading
			// sets both min and max, and zero counts.
			byte num = 0;
			do
			{
				this.lowTemp[num] = 999;
				this.highTemp[num] = -999;
				this.temperature[num] = 0;
				this.totalReads = 0;
				this.counter[num] = 0;
				this.channelActive[num] = false;
				num++;
			}
			while (num <= 3);
			// Each block probes one port with the same settings Connect uses. If the port opens,
			// the item stays enabled and the port is closed again; if it fails, the item is
			// hidden, so only ports that opened can be chosen. Ports attached later are not found
			// until the program restarts.
			try
			{
				this.comK145.Open(1, 2400, 8, Rs232.DataParity.Parity_None, Rs232.DataStopBit.StopBit_1, 262144);
				// usePort ends at the highest port that opened, but Connect stays disabled until a
				// port item is checked, and checking one sets usePort again.
				this.usePort = 1;
				this.menSelectPort1.Enabled = true;
				this.comK145.Close();
			}
			catch (Exception exception1)
			{
				// The ProjectData calls keep the Visual Basic error state in step; the exception
				// is used only to hide the menu item.
				ProjectData.SetProjectError(exception1);
				this.menSelectPort1.Visible = false;
				ProjectData.ClearProjectError();
			}
			try
			{
				this.comK145.Open(2, 2400, 8, Rs232.DataParity.Parity_None, Rs232.DataStopBit.StopBit_1, 262144);
				this.usePort = 2;
				this.menSelectPort2.Enabled = true;
				this.comK145.Close();
			}
			catch (Exception exception2)
			{
				ProjectData.SetProjectError(exception2);
				this.menSelectPort2.Visible = false;
				ProjectData.ClearProjectError();
			}
			try
			{
				this.comK145.Open(3, 2400, 8, Rs232.DataParity.Parity_None, Rs232.DataStopBit.StopBit_1, 262144);
				this.usePort = 3;
				this.menSelectPort3.Enabled = true;
				this.comK145.Close();
			}
			catch (Exception exception3)
			{
				ProjectData.SetProjectError(exception3);
				this.menSelectPort3.Visible = false;
				ProjectData.ClearProjectError();
			}
			try
			{
				this.comK145.Open(4, 2400, 8, Rs232.DataParity.Parity_None, Rs232.DataStopBit.StopBit_1, 262144);
				this.usePort = 4;
				this.menSelectPort4.Enabled = true;
				this.comK145.Close();
			}
			catch (Exception exception4)
			{
				ProjectData.SetProjectError(exception4);
				this.menSelectPort4.Visible = false;
				ProjectData.ClearProjectError();
			}
			try
			{
				this.comK145.Open(5, 2400, 8, Rs232.DataParity.Parity_None, Rs232.DataStopBit.StopBit_1, 262144);
				this.usePort = 5;
				this.menSelectPort5.Enabled = true;
				this.comK145.Close();
			}
			catch (Exception exception5)
			{
				ProjectData.SetProjectError(exception5);
				this.menSelectPort5.Visible = false;
				ProjectData.ClearProjectError();
			}
			try
			{
				this.comK145.Open(6, 2400, 8, Rs232.DataParity.Parity_None, Rs232.DataStopBit.StopBit_1, 262144);
				this.usePort = 6;
				this.menSelectPort6.Enabled = true;
				this.comK145.Close();
			}
			catch (Exception exception6)
			{
				ProjectData.SetProjectError(exception6);
				this.menSelectPort6.Visible = false;
				ProjectData.ClearProjectError();
			}
			// Reference pair for lblCurrentTime: the ticks elapsed since startTick are added to
			// startTime.
			this.startTick = DateTime.Now.Ticks;
			this.startTime = DateTime.Now;
		}

		/// <summary>
		/// Drains all waiting input on each timer tick. Before the unit letter arrives, the text
		/// goes to lblVersion. After that it builds cummulator, and each newline completes one
		/// reading that updates the channel's current, min and max values, its running sum and,
		/// when recording, the file. Averages are published when the highest active channel reports
		/// after the interval has passed. Any exception ends the draining for this tick and is
		/// logged once to the scroll box.
		/// </summary>
		private void tmrRead_Tick(object sender, EventArgs e)
		{
			this.now = DateTime.Now.Ticks;
			// Shows startTime advanced by the ticks elapsed since load.
			this.lblCurrentTime.Text = StringType.FromDate(this.startTime.AddTicks(checked((long)Math.Round(this.now - this.startTick))));
			try
			{
				// Loops while Read(1) returns something other than -1; each pass handles the text
				// that InputStreamString gives for that read.
				while (this.comK145.Read(1) != -1)
				{
					if (this.readCorF)
					{
						string inputStreamString = this.comK145.InputStreamString;
						// A newline ends a reading; any other text is appended, so cummulator
						// holds everything received since the previous newline.
						if (Operators.CompareString(inputStreamString, "\n", false) != 0)
						{
							this.cummulator = string.Concat(this.cummulator, inputStreamString);
						}
						else
						{
							// A non-numeric second character, or a channel outside 1 to 4, throws
							// here or at the array index. The catch then empties cummulator and
							// logs the message, which drops that line.
							this.channel = ByteType.FromString(this.cummulator.Substring(1, 1));
							int index = checked(this.channel - 1);
							// The value is everything from index 3 up to, but not including, the
							// last character: a 9-character line yields the 5 characters at
							// indices 3 to 7. It is turned into Celsius and then into the display
							// unit. With Fahrenheit input 77 and Fahrenheit display, 5/9 * (77 -
							// 32) = 25, then 1.8 * 25 + 32 = 77.00.
							this.temperature[index] = this.multiplier * this.toCentMultiplier * (Conversions.ToDouble(this.cummulator.Substring(3, this.cummulator.Length - 4)) + this.toCentOffset) + this.offset;
							// This value only grows, so a channel that stops reporting keeps its
							// place until the next connect.
							this.highestActiveChannel = Math.Max(this.highestActiveChannel, this.channel);
							// Min and max are kept in display units, which is why the unit
							// handlers reset them.
							this.lowTemp[index] = Math.Min(this.lowTemp[index], this.temperature[index]);
							this.highTemp[index] = Math.Max(this.highTemp[index], this.temperature[index]);
							// Emptied before any later step that can throw, so a failure in those
							// steps leaves no stale line behind.
							this.cummulator = "";
							if (this.recordFileSpecified)
							{
								// The file is opened in append mode and closed for every reading.
								// Each line holds the time, channel and temperature separated by
								// tabs, in the current display unit.
								FileStream fileStream = new FileStream(this.recordFileName, FileMode.Append, FileAccess.Write);
								StreamWriter streamWriter = new StreamWriter(fileStream);
								streamWriter.Write(string.Concat(new string[] { StringType.FromDate(DateTime.Now), "\t", StringType.FromByte(this.channel), "\t", StringType.FromDouble(this.temperature[index]), "\r\n" }));
								streamWriter.Close();
							}
							// Only the matching row of boxes is updated, and the reading also
							// joins that channel's sum and count for the next average.
							switch (this.channel)
							{
								case 1:
									this.TxtTemp1.Text = string.Format("{0:f2}", this.temperature[0]);
									this.txtLowTemp1.Text = string.Format("{0:f2}", this.lowTemp[0]);
									this.txtHighTemp1.Text = string.Format("{0:f2}", this.highTemp[0]);
									this.sumTemperature[0] = this.sumTemperature[0] + this.temperature[0];
									this.counter[0] = checked(this.counter[0] + 1);
									break;
								case 2:
									this.txtTemp2.Text = string.Format("{0:f2}", this.temperature[1]);
									this.txtLowTemp2.Text = string.Format("{0:f2}", this.lowTemp[1]);
									this.txtHighTemp2.Text = string.Format("{0:f2}", this.highTemp[1]);
									this.sumTemperature[1] = this.sumTemperature[1] + this.temperature[1];
									this.counter[1] = checked(this.counter[1] + 1);
									break;
								case 3:
									this.txtTemp3.Text = string.Format("{0:f2}", this.temperature[2]);
									this.txtLowTemp3.Text = string.Format("{0:f2}", this.lowTemp[2]);
									this.txtHighTemp3.Text = string.Format("{0:f2}", this.highTemp[2]);
									this.sumTemperature[2] = this.sumTemperature[2] + this.temperature[2];
									this.counter[2] = checked(this.counter[2] + 1);
									break;
								case 4:
									this.txtTemp4.Text = string.Format("{0:f2}", this.temperature[3]);
									this.txtLowTemp4.Text = string.Format("{0:f2}", this.lowTemp[3]);
									this.txtHighTemp4.Text = string.Format("{0:f2}", this.highTemp[3]);
									this.sumTemperature[3] = this.sumTemperature[3] + this.temperature[3];
									this.counter[3] = checked(this.counter[3] + 1);
									break;
							}
							// The non-short-circuit & means the interval text is parsed on every
							// reading, so a non-numeric interval throws on each line. Elapsed
							// seconds are the tick difference divided by 10,000,000. With interval
							// 60 and channel 4 as the highest, a channel-4 reading 61 s after
							// timerStart publishes averages. An interval of 0 publishes after
							// every reading of the highest channel.
							if (this.channel == this.highestActiveChannel & (this.now - this.timerStart) / TimeSpan.TicksPerSecond >= Conversions.ToDouble(this.txtAveragingInterval.Text))
							{
								// A channel with no readings in the window keeps its previous mean
								// on screen.
								if (this.counter[0] > 0)
								{
									this.txtAver1.Text = string.Format("{0:f2}", this.sumTemperature[0] / this.counter[0]);
								}
								if (this.counter[1] > 0)
								{
									this.txtAver2.Text = string.Format("{0:f2}", this.sumTemperature[1] / this.counter[1]);
								}
								if (this.counter[2] > 0)
								{
									this.txtAver3.Text = string.Format("{0:f2}", this.sumTemperature[2] / this.counter[2]);
								}
								if (this.counter[3] > 0)
								{
									this.txtAver4.Text = string.Format("{0:f2}", this.sumTemperature[3] / this.counter[3]);
								}
								// The log line is stamped at the middle of the window, (now +
								// timerStart) / 2 mapped through startTick and startTime. A window
								// from tick T to T + 600,000,000 is therefore stamped 30 seconds
								// after its start.
								this.txtScrollOutput.Text = string.Concat(this.txtScrollOutput.Text, "\r\n", StringType.FromDate(this.startTime.AddTicks(checked((long)Math.Round((this.now + this.timerStart) / 2.0 - this.startTick)))));
								// Appends one tab-separated column per channel and zeroes the sum
								// and count of each counted channel. Channels with no readings get
								// an empty column so the columns stay aligned.
								int num = 0;
								do
								{
									if (this.counter[num] > 0)
									{
										this.txtScrollOutput.Text = string.Concat(this.txtScrollOutput.Text, "\t", string.Format("{0:f2}", this.sumTemperature[num] / this.counter[num]));
										this.counter[num] = 0;
										this.sumTemperature[num] = 0;
									}
									else
									{
										this.txtScrollOutput.Text = string.Concat(this.txtScrollOutput.Text, "\t");
									}
									num = checked(num + 1);
								}
								while (num <= 3);
								// The next window starts at this reading's tick.
								this.timerStart = this.now;
							}
						}
					}
					else
					{
						// Before the unit letter arrives, the device's text is gathered in
						// lblVersion. The first time that text ends in C or F, the parser switches
						// to readings.
						this.totalReads = this.totalReads + 1;
						this.lblVersion.Text = string.Concat(this.lblVersion.Text, this.comK145.InputStreamString);
						if (Operators.CompareString(Strings.Mid(this.lblVersion.Text, Strings.Len(this.lblVersion.Text), 1), "C", false) == 0 || Operators.CompareString(Strings.Mid(this.lblVersion.Text, Strings.Len(this.lblVersion.Text), 1), "F", false) == 0)
						{
							this.readCorF = true;
							// A trailing C means readings already arrive in Celsius, so the
							// conversion becomes identity; a trailing F keeps the Fahrenheit pair.
							// Connect does not restore the defaults, so the setting stays for the
							// rest of the session.
							if (Operators.CompareString(Strings.Mid(this.lblVersion.Text, Strings.Len(this.lblVersion.Text), 1), "C", false) == 0)
							{
								this.toCentMultiplier = 1;
								this.toCentOffset = 0;
							}
						}
					}
				}
			}
			catch (Exception exception1)
			{
				ProjectData.SetProjectError(exception1);
				// Drops the partial line so the next reading starts clean.
				this.cummulator = "";
				string message = string.Concat("\r\nAn error has occurred: ", exception1.Message);
				// The EndsWith test stops a repeating error from being appended again on every
				// tick while it is still the last thing in the log.
				if (!this.txtScrollOutput.Text.EndsWith(message))
				{
					this.txtScrollOutput.Text = string.Concat(this.txtScrollOutput.Text, message);
				}
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// The six port handlers act like a radio group that can be switched off. Checking an item
		/// unchecks the others, records its port number and enables Connect. Clicking the checked
		/// item unchecks it and disables Connect, leaving usePort unchanged. They do not close an
		/// open connection.
		/// </summary>
		private void menSelectPort1_Click(object sender, EventArgs e)
		{
			if (!this.menSelectPort1.Checked)
			{
				this.menSelectPort1.Checked = true;
				this.menSelectPort2.Checked = false;
				this.menSelectPort3.Checked = false;
				this.menSelectPort4.Checked = false;
				this.menSelectPort5.Checked = false;
				this.menSelectPort6.Checked = false;
				this.usePort = 1;
				this.cmdConnectDisconnect.Enabled = true;
				return;
			}
			this.menSelectPort1.Checked = false;
			this.cmdConnectDisconnect.Enabled = false;
		}

		private void menSelectPort2_Click(object sender, EventArgs e)
		{
			if (!this.menSelectPort2.Checked)
			{
				this.menSelectPort1.Checked = false;
				this.menSelectPort2.Checked = true;
				this.menSelectPort3.Checked = false;
				this.menSelectPort4.Checked = false;
				this.menSelectPort5.Checked = false;
				this.menSelectPort6.Checked = false;
				this.usePort = 2;
				this.cmdConnectDisconnect.Enabled = true;
				return;
			}
			this.menSelectPort2.Checked = false;
			this.cmdConnectDisconnect.Enabled = false;
		}

		private void menSelectPort3_Click(object sender, EventArgs e)
		{
			if (!this.menSelectPort3.Checked)
			{
				this.menSelectPort1.Checked = false;
				this.menSelectPort2.Checked = false;
				this.menSelectPort3.Checked = true;
				this.menSelectPort4.Checked = false;
				this.menSelectPort5.Checked = false;
				this.menSelectPort6.Checked = false;
				this.usePort = 3;
				this.cmdConnectDisconnect.Enabled = true;
				return;
			}
			this.menSelectPort3.Checked = false;
			this.cmdConnectDisconnect.Enabled = false;
		}

		private void menSelectPort4_Click(object sender, EventArgs e)
		{
			if (!this.menSelectPort4.Checked)
			{
				this.menSelectPort1.Checked = false;
				this.menSelectPort2.Checked = false;
				this.menSelectPort3.Checked = false;
				this.menSelectPort4.Checked = true;
				this.menSelectPort5.Checked = false;
				this.menSelectPort6.Checked = false;
				this.usePort = 4;
				this.cmdConnectDisconnect.Enabled = true;
				return;
			}
			this.menSelectPort4.Checked = false;
			this.cmdConnectDisconnect.Enabled = false;
		}

		private void menSelectPort5_Click(object sender, EventArgs e)
		{
			if (!this.menSelectPort5.Checked)
			{
				this.menSelectPort1.Checked = false;
				this.menSelectPort2.Checked = false;
				this.menSelectPort3.Checked = false;
				this.menSelectPort4.Checked = false;
				this.menSelectPort5.Checked = true;
				this.menSelectPort6.Checked = false;
				this.usePort = 5;
				this.cmdConnectDisconnect.Enabled = true;
				return;
			}
			this.menSelectPort5.Checked = false;
			this.cmdConnectDisconnect.Enabled = false;
		}

		private void menSelectPort6_Click(object sender, EventArgs e)
		{
			if (!this.menSelectPort6.Checked)
			{
				this.menSelectPort1.Checked = false;
				this.menSelectPort2.Checked = false;
				this.menSelectPort3.Checked = false;
				this.menSelectPort4.Checked = false;
				this.menSelectPort5.Checked = false;
				this.menSelectPort6.Checked = true;
				this.usePort = 6;
				this.cmdConnectDisconnect.Enabled = true;
				return;
			}
			this.menSelectPort6.Checked = false;
			this.cmdConnectDisconnect.Enabled = false;
		}

		/// <summary>
		/// One button both connects and disconnects, choosing by its caption. Connecting resets
		/// state, so each new session reads the unit letter again and restarts highest-channel
		/// tracking and the averaging window.
		/// </summary>
		private void cmdConnectDisconnect_Click(object sender, EventArgs e)
		{
			this.cmdClear.Enabled = true;
			// First click only: removes the welcome text and its larger font.
			if (this.startup)
			{
				this.startup = false;
				this.txtScrollOutput.Clear();
				this.txtScrollOutput.Font = this.standardFont;
			}
			if (Operators.CompareString(this.cmdConnectDisconnect.Text, "Connect", false) == 0)
			{
				try
				{
					// Same settings as the load probe. On failure the caption stays Connect and
					// the timer stays off.
					this.comK145.Open(this.usePort, 2400, 8, Rs232.DataParity.Parity_None, Rs232.DataStopBit.StopBit_1, 262144);
				}
				catch (Exception exception1)
				{
					ProjectData.SetProjectError(exception1);
					MessageBox.Show(string.Concat("An error has occurred: ", exception1.Message), "Unable to open port", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
					ProjectData.ClearProjectError();
					return;
				}
				this.cmdConnectDisconnect.Text = "Disconnect";
				// DTR is set high on the open port before the timer starts reading.
				this.comK145.Dtr = true;
				this.tmrRead.Enabled = true;
				this.highestActiveChannel = 0;
				// Sends the first incoming text to lblVersion, which is emptied here, until a C or
				// F ends it.
				this.readCorF = false;
				this.totalReads = 0;
				this.lblVersion.Text = "";
				// Opens the first averaging window at connect time.
				this.timerStart = DateTime.Now.Ticks;
				this.cummulator = "";
			}
			else
			{
				this.cmdConnectDisconnect.Text = "Connect";
				this.cummulator = "";
				// The timer is stopped right after the port closes, so no later Tick reads the
				// closed port; any partial line has already been dropped.
				this.comK145.Close();
				this.tmrRead.Enabled = false;
			}
		}

		private void menFileExit_Click(object sender, EventArgs e)
		{
			// Closing the form ends Application.Run in Main.
			this.Close();
		}

		/// <summary>
		/// Toggles recording. The first click asks for a file and turns recording on only if the
		/// dialog returns OK, and the next click turns it off. No file is held open, so stopping
		/// needs no close.
		/// </summary>
		private void menFileRecord_Click(object sender, EventArgs e)
		{
			if (!this.recordFileSpecified)
			{
				SaveFileDialog saveFileDialog = new SaveFileDialog();
				saveFileDialog.RestoreDirectory = true;
				// DefaultExt adds .txt when the user types a name without an extension.
				saveFileDialog.DefaultExt = "txt";
				saveFileDialog.FileName = "K145 output.txt";
				if (saveFileDialog.ShowDialog() != DialogResult.OK)
				{
					return;
				}
				this.recordFileName = saveFileDialog.FileName;
				this.recordFileSpecified = true;
				this.menFileRecord.Text = "Stop Recording";
				return;
			}
			this.recordFileSpecified = false;
			this.menFileRecord.Text = "start Recording";
		}

		/// <summary>
		/// Switches the display to Celsius. Means, mins and maxes already shown are converted back
		/// with the old multiplier and offset before those change: 77.00 becomes (77 - 32) / 1.8 =
		/// 25.00. Empty boxes are skipped because they cannot be parsed. The current-reading boxes
		/// are not converted and refresh at the next reading.
		/// </summary>
		private void radCentigrade_Click(object sender, EventArgs e)
		{
			// A multiplier of 1 means Celsius is already in use.
			if (this.multiplier == 1)
			{
				return;
			}
			if (Operators.CompareString(this.txtAver1.Text, "", false) != 0)
			{
				this.txtAver1.Text = string.Format("{0:f2}", (Conversions.ToDouble(this.txtAver1.Text) - this.offset) / this.multiplier);
			}
			if (Operators.CompareString(this.txtAver2.Text, "", false) != 0)
			{
				this.txtAver2.Text = string.Format("{0:f2}", (Conversions.ToDouble(this.txtAver2.Text) - this.offset) / this.multiplier);
			}
			if (Operators.CompareString(this.txtAver3.Text, "", false) != 0)
			{
				this.txtAver3.Text = string.Format("{0:f2}", (Conversions.ToDouble(this.txtAver3.Text) - this.offset) / this.multiplier);
			}
			if (Operators.CompareString(this.txtAver4.Text, "", false) != 0)
			{
				this.txtAver4.Text = string.Format("{0:f2}", (Conversions.ToDouble(this.txtAver4.Text) - this.offset) / this.multiplier);
			}
			if (Operators.CompareString(this.txtLowTemp1.Text, "", false) != 0)
			{
				this.txtLowTemp1.Text = string.Format("{0:f2}", (Conversions.ToDouble(this.txtLowTemp1.Text) - this.offset) / this.multiplier);
			}
			if (Operators.CompareString(this.txtLowTemp2.Text, "", false) != 0)
			{
				this.txtLowTemp2.Text = string.Format("{0:f2}", (Conversions.ToDouble(this.txtLowTemp2.Text) - this.offset) / this.multiplier);
			}
			if (Operators.CompareString(this.txtLowTemp3.Text, "", false) != 0)
			{
				this.txtLowTemp3.Text = string.Format("{0:f2}", (Conversions.ToDouble(this.txtLowTemp3.Text) - this.offset) / this.multiplier);
			}
			if (Operators.CompareString(this.txtLowTemp4.Text, "", false) != 0)
			{
				this.txtLowTemp4.Text = string.Format("{0:f2}", (Conversions.ToDouble(this.txtLowTemp4.Text) - this.offset) / this.multiplier);
			}
			if (Operators.CompareString(this.txtHighTemp1.Text, "", false) != 0)
			{
				this.txtHighTemp1.Text = string.Format("{0:f2}", (Conversions.ToDouble(this.txtHighTemp1.Text) - this.offset) / this.multiplier);
			}
			if (Operators.CompareString(this.txtHighTemp2.Text, "", false) != 0)
			{
				this.txtHighTemp2.Text = string.Format("{0:f2}", (Conversions.ToDouble(this.txtHighTemp2.Text) - this.offset) / this.multiplier);
			}
			if (Operators.CompareString(this.txtHighTemp3.Text, "", false) != 0)
			{
				this.txtHighTemp3.Text = string.Format("{0:f2}", (Conversions.ToDouble(this.txtHighTemp3.Text) - this.offset) / this.multiplier);
			}
			if (Operators.CompareString(this.txtHighTemp4.Text, "", false) != 0)
			{
				this.txtHighTemp4.Text = string.Format("{0:f2}", (Conversions.ToDouble(this.txtHighTemp4.Text) - this.offset) / this.multiplier);
			}
			// Set only after the conversions above, because they need the old values.
			this.multiplier = 1;
			this.offset = 0;
			// The arrays held Fahrenheit values, so min and max return to their reset values and
			// the sums restart. The boxes keep the converted figures until the channel's next
			// reading replaces them.
			byte num = 0;
			do
			{
				this.lowTemp[num] = 999;
				this.highTemp[num] = -999;
				this.counter[num] = 0;
				this.sumTemperature[num] = 0;
				num++;
			}
			while (num <= 3);
			// Starts a fresh averaging window from the last Tick time.
			this.timerStart = this.now;
		}

		/// <summary>
		/// Mirror of the Celsius handler. The new multiplier and offset are set first because the
		/// forward formula uses them, so 25.00 becomes 1.8 * 25 + 32 = 77.00.
		/// </summary>
		private void radFarenheit_Click(object sender, EventArgs e)
		{
			if (this.multiplier == 1.8)
			{
				return;
			}
			this.multiplier = 1.8;
			this.offset = 32;
			if (Operators.CompareString(this.txtAver1.Text, "", false) != 0)
			{
				this.txtAver1.Text = string.Format("{0:f2}", this.multiplier * Conversions.ToDouble(this.txtAver1.Text) + this.offset);
			}
			if (Operators.CompareString(this.txtAver2.Text, "", false) != 0)
			{
				this.txtAver2.Text = string.Format("{0:f2}", this.multiplier * Conversions.ToDouble(this.txtAver2.Text) + this.offset);
			}
			if (Operators.CompareString(this.txtAver3.Text, "", false) != 0)
			{
				this.txtAver3.Text = string.Format("{0:f2}", this.multiplier * Conversions.ToDouble(this.txtAver3.Text) + this.offset);
			}
			if (Operators.CompareString(this.txtAver4.Text, "", false) != 0)
			{
				this.txtAver4.Text = string.Format("{0:f2}", this.multiplier * Conversions.ToDouble(this.txtAver4.Text) + this.offset);
			}
			if (Operators.CompareString(this.txtLowTemp1.Text, "", false) != 0)
			{
				this.txtLowTemp1.Text = string.Format("{0:f2}", this.multiplier * Conversions.ToDouble(this.txtLowTemp1.Text) + this.offset);
			}
			if (Operators.CompareString(this.txtLowTemp2.Text, "", false) != 0)
			{
				this.txtLowTemp2.Text = string.Format("{0:f2}", this.multiplier * Conversions.ToDouble(this.txtLowTemp2.Text) + this.offset);
			}
			if (Operators.CompareString(this.txtLowTemp3.Text, "", false) != 0)
			{
				this.txtLowTemp3.Text = string.Format("{0:f2}", this.multiplier * Conversions.ToDouble(this.txtLowTemp3.Text) + this.offset);
			}
			if (Operators.CompareString(this.txtLowTemp4.Text, "", false) != 0)
			{
				this.txtLowTemp4.Text = string.Format("{0:f2}", this.multiplier * Conversions.ToDouble(this.txtLowTemp4.Text) + this.offset);
			}
			if (Operators.CompareString(this.txtHighTemp1.Text, "", false) != 0)
			{
				this.txtHighTemp1.Text = string.Format("{0:f2}", this.multiplier * Conversions.ToDouble(this.txtHighTemp1.Text) + this.offset);
			}
			if (Operators.CompareString(this.txtHighTemp2.Text, "", false) != 0)
			{
				this.txtHighTemp2.Text = string.Format("{0:f2}", this.multiplier * Conversions.ToDouble(this.txtHighTemp2.Text) + this.offset);
			}
			if (Operators.CompareString(this.txtHighTemp3.Text, "", false) != 0)
			{
				this.txtHighTemp3.Text = string.Format("{0:f2}", this.multiplier * Conversions.ToDouble(this.txtHighTemp3.Text) + this.offset);
			}
			if (Operators.CompareString(this.txtHighTemp4.Text, "", false) != 0)
			{
				this.txtHighTemp4.Text = string.Format("{0:f2}", this.multiplier * Conversions.ToDouble(this.txtHighTemp4.Text) + this.offset);
			}
			// As in the Celsius handler, the stored values restart in the new unit.
			byte num = 0;
			do
			{
				this.lowTemp[num] = 999;
				this.highTemp[num] = -999;
				this.counter[num] = 0;
				this.sumTemperature[num] = 0;
				num++;
			}
			while (num <= 3);
			this.timerStart = this.now;
		}

		/// <summary>
		/// Reset buttons return one channel's min and max to 999 and -999, so the next reading
		/// becomes both, and blank the boxes until then. Means and sums are untouched.
		/// </summary>
		private void cmdReset1_Click(object sender, EventArgs e)
		{
			Interaction.Beep();
			this.lowTemp[0] = 999;
			this.highTemp[0] = -999;
			this.txtLowTemp1.Text = "";
			this.txtHighTemp1.Text = "";
		}

		private void cmdReset2_Click(object sender, EventArgs e)
		{
			Interaction.Beep();
			this.lowTemp[1] = 999;
			this.highTemp[1] = -999;
			this.txtLowTemp2.Text = "";
			this.txtHighTemp2.Text = "";
		}

		private void cmdReset3_Click(object sender, EventArgs e)
		{
			Interaction.Beep();
			this.lowTemp[2] = 999;
			this.highTemp[2] = -999;
			this.txtLowTemp3.Text = "";
			this.txtHighTemp3.Text = "";
		}

		private void cmdReset4_Click(object sender, EventArgs e)
		{
			Interaction.Beep();
			this.lowTemp[3] = 999;
			this.highTemp[3] = -999;
			this.txtLowTemp4.Text = "";
			this.txtHighTemp4.Text = "";
		}

		/// <summary>
		/// Opens the help file whose path Load set next to the executable.
		/// </summary>
		private void menHelpAbout_Click(object sender, EventArgs e)
		{
			Help.ShowHelp(this, this.hlpK145.HelpNamespace);
		}

		/// <summary>
		/// Downloads a text file whose first line is a version number and compares that number with
		/// version.
		/// </summary>
		private void menHelpCheckForUpdates_Click(object sender, EventArgs e)
		{
			try
			{
				string address = "http://k145monitor.example/CurrentVersion.txt";
				WebClient webClient = new WebClient();
				Stream stream = webClient.OpenRead(address);
				float currentVersion;
				using (StreamReader streamReader = new StreamReader(stream))
				{
					// Disposing the reader also closes the web stream. A first line that is not a
					// number throws and ends in the error box.
					currentVersion = Conversions.ToSingle(streamReader.ReadLine());
				}
				// The float is widened to double before the comparison. A server value of 1.04 is
				// greater than 1.03 and prompts for download, while 1.03 widens to about
				// 1.02999997 and counts as current.
				if (currentVersion > Conversions.ToDouble(this.version))
				{
					string message = string.Concat(new string[] { "You are using K145Monitor Version ", this.version, ".  A newer version, ", Conversions.ToString(currentVersion), ", is available.  Would you like to download it?" });
					if (MessageBox.Show(message, "Newer version available", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly) == DialogResult.Yes)
					{
						// Help.ShowHelp, given the download address as its namespace, hands the
						// address to the system to open.
						Help.ShowHelp(this, this.hlpGoToDownloadSite.HelpNamespace);
					}
				}
				else
				{
					MessageBox.Show(string.Concat("You are using K145Monitor Version ", this.version, ", the most current version available."), "Using current version", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
				}
			}
			catch (Exception exception1)
			{
				ProjectData.SetProjectError(exception1);
				MessageBox.Show(string.Concat("An error has occurred: ", exception1.Message), "Unable to connect to Internet", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
				ProjectData.ClearProjectError();
			}
		}

		private void menHelpK145MonitorWebsite_Click(object sender, EventArgs e)
		{
			// Opens the address kept in hlpGoToWebsite the same way as the download link.
			Help.ShowHelp(this, this.hlpGoToWebsite.HelpNamespace);
		}

		private void cmdClear_Click(object sender, EventArgs e)
		{
			// Clears only the log text; averaging and recording carry on.
			this.txtScrollOutput.Text = "";
		}
	}
}
