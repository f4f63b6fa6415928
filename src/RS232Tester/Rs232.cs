using System.IO.Ports;
using System.Text;

namespace RS232Tester
{
	// The serial port that the K145 kit is on: port n is the port named "COMn"
	// (under Mono on Linux, the file COMn in the working folder, e.g. a link to /dev/ttyUSB0).
	public class Rs232
	{
		public enum DataParity
		{
			Parity_None = Parity.None
		}

		public enum DataStopBit
		{
			StopBit_1 = StopBits.One
		}

		private SerialPort port;

		private string inputStreamString;

		public bool Dtr
		{
			set
			{
				this.port.DtrEnable = value;
			}
		}

		public string InputStreamString
		{
			get
			{
				return this.inputStreamString;
			}
		}

		public void Open(int port, int baudRate, int dataBits, DataParity parity, DataStopBit stopBit, int bufferSize)
		{
			SerialPort serialPort = new SerialPort("COM" + port, baudRate, (Parity)parity, dataBits, (StopBits)stopBit);
			serialPort.ReadBufferSize = bufferSize;
			serialPort.Open();
			this.port = serialPort;
		}

		public void Close()
		{
			this.port.Close();
		}

		// Reads count bytes into InputStreamString and returns count, or -1 at once while fewer have arrived.
		public int Read(int count)
		{
			if (this.port.BytesToRead < count)
			{
				return -1;
			}
			byte[] buffer = new byte[count];
			this.port.Read(buffer, 0, count);
			this.inputStreamString = Encoding.ASCII.GetString(buffer);
			return count;
		}
	}
}
