// Stand-in for Microsoft.VisualBasic.Strings and Interaction of the Visual Basic runtime,
// which Debian's Mono does not ship: only the members that frmK145Monitor calls.
using System;
using System.Globalization;
using System.Text;

namespace Microsoft.VisualBasic
{
	public static class Strings
	{
		// 1-based substring: empty when Start lies past the end, cut short at the end.
		public static string Mid(string str, int Start, int Length)
		{
			if (Start < 1)
			{
				throw new ArgumentException("Argument 'Start' must be greater than zero.", "Start");
			}
			if (Length < 0)
			{
				throw new ArgumentException("Argument 'Length' must be greater or equal to zero.", "Length");
			}
			if (str == null || Start > str.Length)
			{
				return "";
			}
			return str.Substring(Start - 1, Math.Min(Length, str.Length - Start + 1));
		}

		public static int Len(string Expression)
		{
			return Expression == null ? 0 : Expression.Length;
		}

		// The character of a code in the current culture's ANSI code page (176 is the degree sign in 1252).
		public static char Chr(int CharCode)
		{
			if (CharCode < -32768 || CharCode > 65535)
			{
				throw new ArgumentException("Argument 'CharCode' must be within the range of -32768 to 65535.", "CharCode");
			}
			if (CharCode >= 0 && CharCode <= 127)
			{
				return (char)CharCode;
			}
			Encoding ansi = Encoding.GetEncoding(CultureInfo.CurrentCulture.TextInfo.ANSICodePage);
			int code = CharCode & 0xFFFF;
			byte[] bytes = code <= 255 ? new byte[] { (byte)code } : new byte[] { (byte)(code >> 8), (byte)code };
			return ansi.GetChars(bytes)[0];
		}
	}

	public static class Interaction
	{
		public static void Beep()
		{
			// Sounds a console beep, unlike the Visual Basic runtime, whose Beep plays the system
			// sound through the Windows message-beep call.
			Console.Beep();
		}
	}
}
