using System;
using System.Windows.Forms;
using System.Threading;



using CLCBUCOMLib;











namespace EltaBex
{
	/// <summary>
	/// static methods that help to solve some slight mismatches between the development computer and the computer the
	/// application is running on
	/// </summary>
	public class Helper
	{
		public Helper() {}
		
		// changes all decimal point or decimal komma to decimal separator of the current culture info
		public static string GetValueCurrentNumberDecimalSeparator(string sValue)
		{
			string sretVal=sValue;
			if (null != sValue && sValue.Length > 0)
			{
				// get information about current culture
				System.Globalization.CultureInfo ci = System.Threading.Thread.CurrentThread.CurrentCulture;
				string seperator= ci.NumberFormat.NumberDecimalSeparator;
				// Splitting on the culture's separator gives exactly two parts only when the value
				// has one such separator.
				string[] dblNumbers = sValue.Split(seperator.ToCharArray()[0]);
				// the current decimal seperator of the value doesn't match the culture info decimal seperator
				// so try to replace the decimal point with the current decimal seperator, so the string can be interpreted
				//				as a double format by the C# parse method
				if (2 != dblNumbers.Length)
				{
					// Only '.' and ',' cultures are handled. For any other separator the input is
					// returned unchanged.
					if ("." == seperator)
						dblNumbers = sValue.Split(new char[]{','});
					else if ("," == seperator)
						dblNumbers = sValue.Split(new char[]{'.'});
					if (2 == dblNumbers.Length)
				{ 
						// Example: with a ',' culture, "1.5" becomes "1,5". Values with no
						// separator, or with more than one, stay as they are.
						sretVal = dblNumbers[0] + seperator + dblNumbers[1];
				}
			}
		}

			return sretVal;
		}

// changes all decimal point or decimal komma to C# double format decimal separator
		public static string SetFloatValue(string sValue, string DataType)
		{
			// Only REAL64 values that contain exactly one comma are changed. For example, "2,5"
			// becomes "2.5".
			string sTmp = sValue;
			if ("REAL64" == DataType && null != sValue && sValue.Length > 0)
			{
				string[] dblNumbers = sValue.Split(new char[]{','});
				// the value contains a decimal komma as seperator instead of a decimal point
				// so the string can be interpreted as decimal point by the C# parse method
				if (2 == dblNumbers.Length)
				{ 
					sTmp = dblNumbers[0] + "." + dblNumbers[1];
				}
			}
			return sTmp;
		}
	}
}
