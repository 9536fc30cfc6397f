using System;
using com.mivenia.framework.common.logging;

namespace com.mivenia.framework.common
{
	/// <summary>
	/// Manipulates strings
	/// </summary>
	public class StringManipulation
	{
		private static readonly ILog Logger = LogManager.GetLogger(typeof(StringManipulation));

		/// <summary>
		/// Checks for valid email address format.
		/// </summary>
		/// <param name="address">The address.</param>
		/// <returns></returns>
		public static bool CheckEmailAddress(string address)
		{
			return CheckEmailAddress(address,true);
		}

		/// <summary>
		/// Checks for valid email address format.
		/// </summary>
		/// <param name="address">The address.</param>
		/// <param name="logErrors">if set to <c>true</c> [log errors].</param>
		/// <returns></returns>
		public static bool CheckEmailAddress(string address, bool logErrors)
		{
			using(LogManager.GetTracer(Logger))
			{
				// Null or empty returns false without logging.
				if (!string.IsNullOrEmpty(address))
				{
					if (address.Contains("@"))
					{
						// Only the parts before the first and second '@' are checked; further '@'
						// segments are ignored.
						var pos = address.Split('@');

						if (pos[0].Length > 0 && pos[1].Length > 0)
						{
							string domainPart = pos[1];

							if (domainPart.Contains("."))
							{
								var domain = domainPart.Split('.');

								string topLevelDomain = domain[domain.Length - 1];

								if (domain[0].Length > 1 && topLevelDomain.Length > 1)
								{
									// Accepted top level domain lengths are 2 to 4.
									if (topLevelDomain.Length <= 4)
									{
										return true;
									}
									if (logErrors) Logger.Warn("Emailaddress check failed: top level domain length needs to be <=3");
								}
								else
								{
									if (logErrors) Logger.Warn("Emailaddress check failed: domain is wrong");
								}
							}
							else
							{
								if (logErrors) Logger.Warn("Emailaddress check failed: address does not conatain '.'");
							}
						}
						else
						{
							if (logErrors) Logger.Warn("Emailaddress check failed: '@' at wrong position");
						}
					}
					else
					{
						if (logErrors) Logger.Warn("Emailaddress check failed: address does not contain '@'");
					}
				}
				return false;
			}
		}

		/// <summary>
		/// Representes a DateTime as string.
		/// </summary>
		/// <param name="dt">The DateTime to be represented as a string.</param>
		/// <returns></returns>
		public static string ToFilterDateTimeString(DateTime dt)
		{
			using(LogManager.GetTracer(Logger))
			{
				// The date follows the current culture; hour and minute are not zero-padded, so
				// 09:05 gives "9:5".
				string returnValue = dt.ToShortDateString() + " " + dt.Hour + ":" + dt.Minute;

				return returnValue;
			}
		}

		/// <summary>
		/// Converts the Filename to a string that is allowed for filesystem use
		/// </summary>
		/// <param name="filename">The filename to convert</param>
		/// <returns></returns>
		public static string UmwandlungFuerDateisystem(string filename)
		{
			using(LogManager.GetTracer(Logger))
			{
				// A null filename throws NullReferenceException. Dots are replaced too, so "my
				// file.txt" becomes "my_file_txt".
				string returnValue = filename.Replace(' ', '_');
				returnValue = returnValue.Replace('!', '_');
				returnValue = returnValue.Replace(':', '_');
				returnValue = returnValue.Replace('\\', '_');
				returnValue = returnValue.Replace('/', '_');
				returnValue = returnValue.Replace('?', '_');
				returnValue = returnValue.Replace('~', '_');
				returnValue = returnValue.Replace('+', '_');
				returnValue = returnValue.Replace('>', '_');
				returnValue = returnValue.Replace('<', '_');
				returnValue = returnValue.Replace('|', '_');
				returnValue = returnValue.Replace('.', '_');
				returnValue = returnValue.Replace('-', '_');
				returnValue = returnValue.Replace("\"", "_");
				returnValue = returnValue.Replace("\r", "_");
				returnValue = returnValue.Replace("\n", "_");
				returnValue = returnValue.Replace('´', '_');
				returnValue = returnValue.Replace('`', '_');
				returnValue = returnValue.Replace('\'', '_');
				// A single pass: "__" becomes "_", but "___" becomes "__".
				returnValue = returnValue.Replace("__", "_");
				Logger.InfoFormat("Filename {0} was converted to {1}", filename, returnValue);
            
				return (returnValue);
			}
		}

		/// <summary>
		/// Converts the passed string by removing special characters, 
		/// converting Umlauts and replacing newline characters.
		/// </summary>
		/// <param name="msg">The string to convert.</param>
		/// <returns></returns>
		public static string EntferneUmlauteUndSonderzeichenUndNewlines(string msg)
		{
			using(LogManager.GetTracer(Logger))
			{
				string returnString = "";

				// Null input yields an empty string, not null.
				if (msg != null)
				{
					// Only the exact Environment.NewLine sequence becomes the two characters
					// backslash and n; it runs before the other replacements.
					returnString = msg.Replace(Environment.NewLine, @"\n");
					returnString = EntferneUmlaute(returnString);
					returnString = EntferneSonderzeichen(returnString);
				}

				Logger.InfoFormat("String {0} was converted to {1}", msg, returnString);
				return (returnString);
			}
		}

		/// <summary>
		/// Converts the passed string by removing special characters 
		/// and replacing newline characters.
		/// </summary>
		/// <param name="msg">The string to convert.</param>
		/// <returns></returns>
		public static string EntferneSonderzeichenUndNewlines(string msg)
		{
			using(LogManager.GetTracer(Logger))
			{
				string returnString = "";

				if (msg != null)
				{
					returnString = msg.Replace(Environment.NewLine, @"\n");
					returnString = EntferneSonderzeichen(returnString);
				}

				Logger.InfoFormat("String {0} was converted to {1}", msg, returnString);
				return (returnString);
			}
		}

		/// <summary>
		/// Converts the passed string by replacing Umlautes.
		/// </summary>
		/// <param name="msg">The string to convert.</param>
		/// <returns></returns>
		public static string EntferneUmlaute(string msg)
		{
			using(LogManager.GetTracer(Logger))
			{
       
				string returnString = "";

				if (msg != null)
				{
					returnString = msg.Replace("\u00A0", ""); //entfernen von Sonderzeichen
					returnString = returnString.Replace("\u00A0", ""); //Leertaste - 
					// Only ä, ö and ü in both cases are converted; ß is handled by
					// EntferneSonderzeichen.
					returnString = returnString.Replace("ä", "ae");
					returnString = returnString.Replace("Ä", "Ae");
					returnString = returnString.Replace("ö", "oe");
					returnString = returnString.Replace("Ö", "Oe");
					returnString = returnString.Replace("Ü", "Ue");
					returnString = returnString.Replace("ü", "ue");
				}
				Logger.InfoFormat("String {0} was converted to {1}", msg, returnString);
				return (returnString);
			}
		}

		/// <summary>
		/// Converts the passed string by removing special characters.
		/// </summary>
		/// <param name="msg">The string to convert.</param>
		/// <returns></returns>
		public static string EntferneSonderzeichen(string msg)
		{
			using(LogManager.GetTracer(Logger))
			{
				string returnString = "";

				if (msg != null)
				{
					returnString = msg.Replace("\u00A0", "");//entfernen von Sonderzeichen
					returnString = returnString.Replace("\u00A0", "");//Leertaste - 

					returnString = returnString.Replace("ß", "ss");
				}

				Logger.InfoFormat("String {0} was converted to {1}", msg, returnString);
				return (returnString);
			}
		}
	}
}
