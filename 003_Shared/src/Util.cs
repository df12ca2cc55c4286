using System;
using System.Windows.Forms;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;

namespace Shared
{
	public static class Util
	{
        #region Data
        public static string AIDefaultDirectory = VALRELIO.Contracts.Resources.StringConstants.AIAppDataPath;
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        public static System.Drawing.Color GradientColor1 = System.Drawing.Color.MediumTurquoise;
        public static System.Drawing.Color GradientColor2 = System.Drawing.Color.DarkSlateGray;
        public static int GradientAngle = 30;
        #endregion

        #region Methods
        /// <summary>
        /// Drops trailing zeros and uses the current culture: 3.10 gives "3.1", 3 gives "3".
        /// </summary>
        public static string To2DecimalPoints(double value)
        {
            return String.Format("{0:0.##}", value);
        }
        public static string To2DecimalPoints(double? value)
        {
            // A missing value formats as an empty string.
            if (!value.HasValue)
                return String.Empty;
            return To2DecimalPoints(value.Value);
        }
        public static string To2FixedDecimalPoints(this double value)
        {
            // Always two decimals: 3 gives "3.00".
            return String.Format("{0:0.00}", value);                
        }
        public static string To1DecimalPoint(this double value)
        {
            return String.Format("{0:0.0}", value);
        }
	    /// <summary>
        /// Converts subtest score value to double.
        /// First tries parsing using US culture and if that fails, tries to use the
        /// culture from the client pc.
	    /// </summary>
	    /// <param name="value">The subtest score value being converted</param>
	    /// <param name="whichTest">The test name</param>
	    /// <param name="whichSubTest">The subtest name</param>
	    /// <returns>The double value - NaN if no value entered, -1 if error</returns>
		public static double GetSubtestScore(string value, string whichTest, string whichSubTest)
		{
            CultureInfo en_USCulture = new CultureInfo("en-US");
			// Trim runs outside the try, so a null value throws to the caller instead of giving
			// NaN or -1.
			value = value.Trim ();
			// Commas become points before any parse, so "12,5" reads as 12.5 but "1,234" reads as
			// 1.234, not 1234.
			value = value.Replace (',', '.');
			// Stays NaN when the trimmed text is empty, which callers read as no score entered.
			double ret = double.NaN;
			if (!string.IsNullOrEmpty(value))
			{
				try
				{
                    // Only AllowDecimalPoint is set, so "-5" or "1 000" fail in every culture and
                    // yield -1; a successful parse is never negative, so -1 always means failure
                    // here.
                    if (!double.TryParse(value, NumberStyles.AllowDecimalPoint, en_USCulture, out ret)) //first try US numbers try to parse with thread culture
                    {
                        if (!double.TryParse(value, NumberStyles.AllowDecimalPoint, Thread.CurrentThread.CurrentCulture, out ret)
                           && !double.TryParse(value, NumberStyles.AllowDecimalPoint, Thread.CurrentThread.CurrentUICulture, out ret)
                           && !double.TryParse(value, NumberStyles.AllowDecimalPoint, CultureInfo.CurrentCulture, out ret)
                           && !double.TryParse(value, NumberStyles.AllowDecimalPoint, CultureInfo.CurrentUICulture, out ret))
                        {
                            log.Error("Could not convert subtest score: " + value + " from string to double");
                            Shared.ErrorMsg.ShowError("Could not convert subtest score: " + value + " from string to double",
                                                     "Error converting subtest score");
                            return -1;
                        }
                    }
                    else
                    {
                        //probably means culture is wrong and string value was parsed as integer, to fix parse again after replacing "," by "."
                        if (ret < 0 || ret > 100.001)
                        {
                            log.Debug("Trying to parse w/ respect to en-US culture since we replaced commas with decimals");
                            if (!double.TryParse(value, NumberStyles.AllowDecimalPoint, en_USCulture, out ret))
                            {
                            log.Error(
                            ("Subtest score was parsed to a number < 0 or > 100.001 (out of domain), string value before parse: ") + value + ", double value after parse: " + ret);
                            Shared.ErrorMsg.ShowError(
                                "Subtest score was parsed to a number < 0 or > 100.001 (out of domain), string value before: " + value + ", double value after parse: " + ret,
                                "Error parsing subtest: Out of domain");
                            return -1;
                            }
                            if (ret < 0 || ret > 100.001)//wrapped this in if, since the first culture may already have returned a correct score value for the subtest
                            {
                                //retry with the culture of the local machine
                                en_USCulture = Thread.CurrentThread.CurrentCulture;
                                if (!double.TryParse(value, NumberStyles.AllowDecimalPoint, en_USCulture, out ret) || ret < 0 || ret > 100.001)
                                {
                                    log.Error(
                                    ("Subtest score was parsed to a number < 0 or > 100.001 (out of domain), string value before parse: ") + value + ", double value after parse: " + ret);
                                    Shared.ErrorMsg.ShowError(
                                        "Subtest score was parsed to a number < 0 or > 100.001 (out of domain), string value before: " + value + ", double value after parse: " + ret,
                                        "Error parsing subtest: Out of domain");
                                    return -1;
                                }
                            }
                        }
                    }
				}
				catch (Exception e)
				{
                    log.Error("Exception occured while converting subtest score: " + value + " from string to double", e);
                    Shared.ErrorMsg.ShowError("Exception occured while converting subtest score: " + value + " from string to double",
                                             "Exception when converting subtest score");
					ret = -1;
				}
			}

			return ret;
		}

		/// <summary>
		/// Copy a folder and all subfolders
		/// </summary>
		/// <param name="sourceFolder">Folder to copy</param>
		/// <param name="destFolder">Dest folder to copy to</param>
		public static void CopyFolder(string sourceFolder, string destFolder)
		{
            log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - " + sourceFolder + ", " + destFolder);
			try
			{
				// Make sure destination folder exists.
				if (!Directory.Exists(destFolder))
					Directory.CreateDirectory(destFolder);

				//copy all source folder files to dest
				string[] sourceFiles = Directory.GetFiles(sourceFolder);
				// An exception while copying files stops this level, so its remaining files and
				// subfolders are skipped.
				foreach (string s in sourceFiles)
				{
					string fileName = Path.GetFileName(s);
					string destFile = Path.Combine(destFolder, fileName);
					// Files already in the destination are overwritten; extra files there are left
					// in place.
					File.Copy(s, destFile, true);
				}
	
				//copy all subdirs
				string[] sourceFolders = Directory.GetDirectories(sourceFolder);
				foreach (string s in sourceFolders)
				{
					string dirName = Path.GetFileName(s);
					string folderDest = Path.Combine(destFolder, dirName);
					// Each recursive call has its own catch, so a failing subfolder is reported
					// and the loop goes on with its siblings; the caller never sees the exception.
					CopyFolder(s, folderDest);
				}
			}
			catch (Exception e)
			{
                log.Error("Error in Util.CopyFolder function", e);
				ErrorMsg.ShowError("Error in Util.CopyFolder function:\n\n" + e.Message, "Error");
            }

            log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
		}

		/// <summary>
		/// Overwrite file
		/// </summary>
        /// <param name="sourceFileName">Fully qualified source file name</param>
        /// <param name="destFileName">Dest fully qualified file name to write to</param>
		public static void CopyFileOverwrite(string sourceFileName, string destFileName)
		{
            log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - " + sourceFileName + ", " + destFileName);
            try
			{
				// A missing source is skipped without any message; only the DONE line is logged.
				if(File.Exists(sourceFileName))
                    File.Copy(sourceFileName, destFileName, true);
			}
			catch(Exception e)
			{
                log.Error("Error in Util.CopyFile function", e);
                ErrorMsg.ShowError("Error in Util.CopyFile function:\n\n" + e.Message + "\n\nInnerException:" + e.InnerException, "Error");
            }

            log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
		}

		/// <summary>
		/// Writes destFileName only if it doesnt exist yet
		/// </summary>
        /// <param name="sourceFileName">Fully qualified source file name</param>
        /// <param name="destFileName">Dest fully qualified file name to write to (if destFileName alrready exists, it will not be overwritten</param>
		public static void CopyFileNoOverwrite(string sourceFileName, string destFileName)
		{
            log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - " + sourceFileName + ", " + destFileName);
			try
			{
				// An existing destination is left untouched and nothing is reported.
				if(File.Exists(sourceFileName) && !File.Exists(destFileName))
                    File.Copy(sourceFileName, destFileName, false);
			}
			catch(Exception e)
			{
                log.Error("Error in Util.CopyFile function", e);
                ErrorMsg.ShowError("Error in Util.CopyFile function:\n\n" + e.Message, "Error");
            }

            log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
		}

		/// <summary>
		/// Converts an object to int, used for converting db cellvalues to ints
		/// </summary>
		/// <param name="cellValue">Object to convert to int</param>
        /// <returns>null if cellvalue was empty or null, the object cellvalue converted to an integer otherwise</returns>
        public static int? ConvertObjectToInt(object cellValue)
		{
			int? num;
		    num = null;
			try
			{
                // DBNull.Value.ToString() is empty, so DBNull is handled here; a null cellValue
                // throws, is caught and returns null after the dialog.
                if (cellValue.ToString().Equals(string.Empty))
                    num = null;
				else if(!cellValue.Equals(DBNull.Value))
                    num = Convert.ToInt32(cellValue);
                else if (cellValue.Equals(DBNull.Value))
                    num = null;
			}
			catch (Exception e)
			{
                log.Error("Error converting MCI subtest raw points score from object to int", e);
                ErrorMsg.ShowError("Error converting MCI subtest raw points score\n\n" + e.Message,
                                   "Error converting MCI subtest raw points score");
			}
			return num;
		}

		/// <summary>
		/// Converts an object to double, used for converting db cell values
		/// </summary>
		/// <param name="cellValue">Object to convert to double</param>
        /// <returns>Nan if cellvalue was empty or null, -1 if it could not be read, the object cellvalue converted to a double otherwise</returns>
        public static double ConvertObjectToDouble(this object cellValue)
		{
            if (cellValue == null)
                return double.NaN;
            // Only the exact, untrimmed, case-sensitive text maps to NaN; " Not recorded" is
            // trimmed below, fails to parse and returns -1 with a dialog.
            if (cellValue.ToString().Equals("Not recorded"))
                return double.NaN;
		    if (cellValue == DBNull.Value)
		        return double.NaN;

            double ret = -1;
            CultureInfo us_CultureInfo = new CultureInfo("en-US");
            if (cellValue != null)
            {
                cellValue = cellValue.ToString().Trim();
                // A value such as "1,234.5" becomes "1.234.5", which no culture parses without
                // AllowThousands, so it ends as -1.
                cellValue = cellValue.ToString().Replace(',', '.');
            }
			try
			{
                if (cellValue != null)
                {
                    log.Info("Cell value: " + cellValue.ToString());
                    try
                    {
                        // Leading signs are allowed here, so a cell holding "-1" returns -1, the
                        // same value as a failed read; an empty non-DBNull string fails every
                        // culture and also gives -1 with a dialog, not NaN.
                        if (!double.TryParse(cellValue.ToString(), NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, us_CultureInfo, out ret)
                           && !double.TryParse(cellValue.ToString(), NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, Thread.CurrentThread.CurrentCulture, out ret)
                           && !double.TryParse(cellValue.ToString(), NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, Thread.CurrentThread.CurrentUICulture, out ret)
                           && !double.TryParse(cellValue.ToString(), NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.CurrentCulture, out ret)
                           && !double.TryParse(cellValue.ToString(), NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.CurrentUICulture, out ret))
                        {
                        log.Error("Could not read cell value: " + cellValue.ToString() + ".  Please enter a valid number.");
                        ErrorMsg.ShowError("Could not read cell value: " + cellValue.ToString() +
                            ".  Please enter a valid number.", "Error converting cell value");
                        ret = -1;
                        }
                    }
                    catch(Exception e)
                    {
                        log.Error("Exception occured while converting cell value: " + cellValue + " from object to double", e);
                        ErrorMsg.ShowError("Exception occured while converting cell value: " + cellValue + " from object to double",
                                           "Exception when converting cell value");
                        ret = -1;
                    }
                }
            	else
                    ret = double.NaN;

            }
			catch (Exception e)
			{
                log.Error("Error converting cellValue object to double", e);
                ErrorMsg.ShowError("Error converting cellValue object to double\n\n" + e.Message, "Error");
            }
			return ret;
		}

		/// <summary>
		/// Converts an object to a string
		/// </summary>
		/// <param name="cellValue">Object being converted to string</param>
		/// <returns>Empty string if db value is null, String value from db otherwise</returns>
		public static string ConvertObjectToString(object cellValue)
		{
			if (cellValue == DBNull.Value)
				return string.Empty;

			string ret = string.Empty;
			try
			{
                // A null cellValue throws here, is caught, and the method returns an empty string
                // after the dialog.
                if (!cellValue.Equals(DBNull.Value))
                    ret = Convert.ToString(cellValue);
                else
                    ret = string.Empty;
			}
			catch (Exception e)
			{
                log.Error("Error converting from object to string", e);
                ErrorMsg.ShowError(e, "Error converting from object to string", "Error");
            }
			return ret;
		}

		public static string ToDecimalStr(object value)
		{
			// Only string input is parsed; a boxed number returns an empty string.
			if (!string.IsNullOrEmpty(value as string))
			{
				decimal a; decimal? num;
				num = decimal.TryParse((string)value, out a) ? a : (decimal?)null;
				// "0.#" keeps at most one decimal: "12.46" gives "12.5" and "3.0" gives "3", using
				// the current culture.
				return null == num ? string.Empty : a.ToString("0.#");
			}
			return string.Empty;
		}

		public static string ToShortDateStr(object obj)
		{
			DateTime dt;
			// A failed parse leaves DateTime.MinValue, so unreadable text returns its short date,
			// "1/1/0001" in en-US; a non-string, DBNull included, throws InvalidCastException on
			// the cast.
			DateTime.TryParse((string)obj, out dt);
			return dt.ToShortDateString();
		}

		/// <summary>
		/// Gets the center of the control provided
		/// </summary>
		/// <param name="myForm">Form to find center for</param>
		/// <param name="GetExact">bool: If true, build the center from separate X and Y points,
		/// otherwise round the half width and half height.</param>
		/// <returns></returns>
        private static System.Drawing.Point GetFormCenter(System.Windows.Forms.Control myForm, bool GetExact)
		{
			if(GetExact)
			{
				//not used
				var FormCenter = new System.Drawing.Point();
				var CenterX = new System.Drawing.Point();
				var CenterY = new System.Drawing.Point();
				CenterX = 
					new System.Drawing.Point((myForm.Width / 2), CenterY.Y);
				CenterY = 
					new System.Drawing.Point(CenterX.X, (myForm.Height / 2));
				FormCenter = new System.Drawing.Point(CenterX.X, CenterY.Y);
				
				return FormCenter;
			}
			// Integer division already truncates, so a width of 801 gives 400 and the rounding
			// below leaves it unchanged.
			System.Drawing.Point center = 
			new System.Drawing.Point((myForm.Width / 2), 0);
			System.Drawing.Point middle = 
				new System.Drawing.Point(0, (myForm.Height / 2));
			
			decimal roundX = Math.Round((decimal)center.X);
			decimal roundY = Math.Round((decimal)middle.Y);
			
			center.X = (int)roundX;
			middle.Y = (int)roundY;
			
			return new System.Drawing.Point(center.X, middle.Y);
		}

		/// <summary>
		/// Center an object on a form
		/// </summary>
        /// <param name="frm">Form for object to be centered in</param>
        /// <param name="obj">Object to be centered</param>
		/// <returns></returns>
        public static System.Drawing.Point CenterObjectInForm(System.Windows.Forms.Form frm, System.Windows.Forms.Control obj)
		{
			System.Drawing.Point formCenter = GetFormCenter(frm, false);
			// Worked from the form's outer Width and Height, border and title bar included; a form
			// 800x600 and a control 200x100 give (300, 250). The control is not moved.
			System.Drawing.Point objCenter = new System.Drawing.Point(formCenter.X - obj.Width / 2,
			                                        formCenter.Y - obj.Height / 2);
			
			return objCenter;
		}

		/// <summary>
		/// Used to generate exact decimal format strings.
		/// </summary>
		/// <param name="numDecimalPlaces">An integer specifying the exact number of decimal places to display.</param>
		/// <returns></returns>
		private static string GetDecimalFormatString(int numDecimalPlaces)
		{
			// Uses optional "#" digits, so 2 places gives "{0:0.##}" and trailing zeros are
			// dropped; 0 places gives "{0:0.}", a rounded whole number.
			var formatString = new System.Text.StringBuilder("{0:0.");
			for (int i = 0; i < numDecimalPlaces; ++i)
				formatString.Append("#");
			formatString.Append("}");
			
			return formatString.ToString();
		}
		
		/// <summary>
		/// Converts a double into a string formatted as a percent,
		/// given an exact number of decimal places.
		/// </summary>
		/// <param name="value">The double to convert.</param>
		/// <param name="numDecimalPlaces">An integer specifying the exact number of decimal places to display.</param>
		/// <returns></returns>
		public static string ToPcent_XDecimals(double value, int numDecimalPlaces)
		{
			// The quoted % is a literal, so the value is not multiplied by 100: 12.5 with 2 places
			// gives "12.5%", and 0.5 gives "0.5%".
			return String.Format(GetDecimalFormatString(numDecimalPlaces).Replace("}", "'%}"), value);
		}

		//computes the average of a list of doubles
		public static double GetAverage(System.Collections.Generic.List<double> doublesList)
		{
			// The list must not be null, since ToArray runs before the null check.
			return GetAverage(doublesList.ToArray());
		}

		public static double GetAverage(double[] values)
		{
			// Null or empty input gives NaN; a NaN element makes the average NaN.
			if (values == null || values.Length == 0)
				return Double.NaN;

			double total = 0;
			foreach (double d in values)
				total += d;

			return total / values.Length;
		}
        #endregion
    }
}
