/*
 * Holds a date entered as separate month, day and year, alongside a patient. Setting SelectedMonth
 * or SelectedYear rebuilds Days through UpdateDays, so the day list matches that month and year.
 * SelectedDay is not checked against the rebuilt list. Every property change goes through
 * MvvmLight's Set, which raises the change notification.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using GalaSoft.MvvmLight;
using VALRELIO.Contracts.Model;
using log4net;

namespace VALRELIO.ViewModel
{
    public class DateViewModel : ViewModelBase
    {
        protected Patient _patient;

        /// <summary>
        /// One shared logger per class, named after the declaring type, which is found by
        /// reflection.
        /// </summary>
        public static readonly ILog Log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        
        public Patient Patient
        {
            get
            {
                return _patient;
            }

            set
            {
                Set(() => Patient, ref _patient, value);
            }
        }

        public const string SelectedMonthPropertyName = "SelectedMonth";

        protected Month _selectedMonth;

        public Month SelectedMonth
        {
            get
            {
                return _selectedMonth;
            }

            set
            {
                Set(() => SelectedMonth, ref _selectedMonth, value);
                // Runs whether or not Set saw a change, and after it, so UpdateDays reads the new
                // month.
                UpdateDays();
            }
        }

        public const string SelectedDayPropertyName = "SelectedDay";

        protected int? _selectedDay;

        public int? SelectedDay
        {
            get
            {
                return _selectedDay;
            }

            set
            {
                Set(() => SelectedDay, ref _selectedDay, value);
            }
        }

        public const string SelectedYearPropertyName = "SelectedYear";

        protected int? _selectedYear;

        public int? SelectedYear
        {
            get
            {
                return _selectedYear;
            }

            set
            {
                Set(() => SelectedYear, ref _selectedYear, value);
                UpdateDays();
            }
        }

        /// <summary>
        /// Rebuilt on every read. It holds one entry per year from 1900 to the current UTC year,
        /// newest first.
        /// </summary>
        public List<int> Years { get { return Enumerable.Range(1900, DateTime.UtcNow.Year - 1900 + 1).OrderByDescending(i => i).ToList(); } }

        public const string DaysPropertyName = "Days";

        private List<int> _days = new List<int>();

        public List<int> Days
        {
            get
            {
                return _days;
            }

            set
            {
                Set(() => Days, ref _days, value);
            }
        }

        private void UpdateDays()
        {
            // If either the year or the month is missing, Days becomes empty.
            if (_selectedYear.HasValue && _selectedMonth != Month.NotSelected)
            {
                // The cast must give a calendar month from 1 to 12, or DaysInMonth throws. For
                // example, year 2000 and month 2 give 29, so Days becomes 1 to 29.
                int numDays = DateTime.DaysInMonth(_selectedYear.Value, (int) _selectedMonth);
                Days = Enumerable.Range(1, numDays).ToList();
            }
            else
                Days = new List<int>();
        }
    }
}
