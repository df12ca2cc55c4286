/*
 * Stores a date of birth as a separate month, day and year, so an unselected month can be kept,
 * and converts to and from DateTime.
 */
using System;

namespace VALRELIO.Contracts.Model
{
    public class DateOfBirth : BaseEntity
    {
        public int Id { get; set; }
        public Month Month { get; set; }
        public int Day { get; set; }
        public int Year { get; set; }

        /// <summary>
        /// Throws ArgumentOutOfRangeException when the parts make no date, e.g. with no month.
        /// </summary>
        public DateTime ToDateTime()
        {
            return new DateTime(Year, (int)Month, Day);
        }

        public override string ToString()
        {
            // Gives text such as "Mar 5, 1980", with the enum's name for the month; Patient.Equals
            // compares these texts.
            return Month + " " + Day + ", " + Year;
        }

        public DateOfBirth() { }

        public DateOfBirth(Month month, int day, int year)
        {
            Month = month;
            Day = day;
            Year = year;
        }

        public DateOfBirth(DateTime date)
            : this((Month)date.Month, date.Day, date.Year)
        {
        }
    }
}
