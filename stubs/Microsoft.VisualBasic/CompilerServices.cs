// Stand-in for Microsoft.VisualBasic.CompilerServices of the Visual Basic runtime,
// which Debian's Mono does not ship: only the members that frmK145Monitor calls.
using System;
using System.Globalization;

namespace Microsoft.VisualBasic.CompilerServices
{
	public static class Operators
	{
		// Nothing compares as "", TextCompare ignores case in the current culture, else the comparison is binary.
		public static int CompareString(string Left, string Right, bool TextCompare)
		{
			int result = TextCompare
				? string.Compare(Left ?? "", Right ?? "", true, CultureInfo.CurrentCulture)
				: string.CompareOrdinal(Left ?? "", Right ?? "");
			return Math.Sign(result);
		}
	}

	public static class Conversions
	{
		public static double ToDouble(string Value)
		{
			if (Value == null)
			{
				return 0;
			}
			double result;
			if (!double.TryParse(Value, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out result))
			{
				throw new InvalidCastException(string.Format("Conversion from string \"{0}\" to type 'Double' is not valid.", Value));
			}
			return result;
		}

		public static float ToSingle(string Value)
		{
			double result = ToDouble(Value);
			if (Math.Abs(result) > float.MaxValue)
			{
				throw new OverflowException("Arithmetic operation resulted in an overflow.");
			}
			return (float)result;
		}

		public static string ToString(float Value)
		{
			return Value.ToString(CultureInfo.CurrentCulture);
		}
	}

	public static class StringType
	{
		// A date alone when the time is midnight, a time alone when there is no date, else both.
		public static string FromDate(DateTime Value)
		{
			if (Value.Date == DateTime.MinValue.Date)
			{
				return Value.ToString("T", CultureInfo.CurrentCulture);
			}
			return Value.ToString(Value.TimeOfDay.Ticks == 0 ? "d" : "G", CultureInfo.CurrentCulture);
		}

		public static string FromChar(char Value)
		{
			return Value.ToString();
		}

		public static string FromByte(byte Value)
		{
			return Value.ToString(CultureInfo.CurrentCulture);
		}

		public static string FromDouble(double Value)
		{
			return Value.ToString(CultureInfo.CurrentCulture);
		}
	}

	public static class ByteType
	{
		// Parsed as a number in the current culture, rounded to the nearest byte.
		public static byte FromString(string Value)
		{
			return checked((byte)Math.Round(Conversions.ToDouble(Value)));
		}
	}

	public static class ProjectData
	{
		[ThreadStatic]
		private static Exception projectError;

		public static void SetProjectError(Exception ex)
		{
			projectError = ex;
		}

		public static void ClearProjectError()
		{
			projectError = null;
		}
	}
}
