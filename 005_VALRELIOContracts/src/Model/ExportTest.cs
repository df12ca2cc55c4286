/*
 * ExportTest is the base for export rows: it holds one test result and a culture, and exposes the
 * patient's fields and culture-based date patterns for subclasses and CSV maps to read. Because
 * every format property reads Culture, Culture must be assigned before any date is formatted.
 */
using System;
using System.Globalization;

namespace VALRELIO.Contracts.Model
{
    public abstract class ExportTest<T> where T : TestResult
    {
        /// <summary>
        /// "0.#" keeps at most one decimal, so 12.34 becomes "12.3" and 12.0 becomes "12".
        /// RT_FORMAT keeps two, so 0.456 becomes "0.46".
        /// </summary>
        public const string SCORE_FORMAT = "0.#";
        public const string RT_FORMAT = "0.##";

        public CultureInfo Culture { get; set; }

        public T Result { get; set; }

        public String DateAndTimeFormat
        {
            get
            {
                // With en-US this gives "M/d/yyyy h:mm:ss tt".
                return NoTimeFormat + " " + Culture.DateTimeFormat.LongTimePattern;
            }
        }

        public String NoTimeFormat
        {
            get
            {
                return Culture.DateTimeFormat.ShortDatePattern;
            }
        }

        public String FirstName
        {
            get
            {
                return Result.Patient.FirstName;
            }
        }

        public String LastName
        {
            get
            {
                return Result.Patient.LastName;
            }
        }

        public Gender Gender
        {
            get
            {
                return Result.Patient.Gender;
            }
        }

        public String DateOfBirth
        {
            get
            {
                // A patient with no birth date exports "?". Otherwise the date uses the culture's
                // short date pattern.
                if (Result.Patient.DateOfBirth != null)
                {
                    var dob = Result.Patient.DateOfBirth.ToDateTime();
                    return dob.ToString(NoTimeFormat);
                }

                return "?";
            }
        }

        public Education Education
        {
            get
            {
                return Result.Patient.Education;
            }
        }
    }
}
