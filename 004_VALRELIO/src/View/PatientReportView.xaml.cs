/*
 * User control whose code-behind only adds a converter that wraps a single value in an array, so a
 * list control can bind to it.
 */
using System;
using System.Globalization;
using System.Windows.Controls;
using System.Windows.Data;

namespace VALRELIO.View
{
    public partial class PatientReportView : UserControl
    {
        /// <summary>
        /// Shows the one result as the grid's single row.
        /// </summary>
        public static readonly IValueConverter AsList = new SingleItemListConverter();

        public PatientReportView()
        {
            InitializeComponent();
        }

        private class SingleItemListConverter : IValueConverter
        {
            public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            {
                // A null value gives an empty array, so no row is shown; a result R becomes the
                // one-element array {R}.
                return value == null ? new object[0] : new[] { value };
            }

            public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            {
                // Converts one way only, so binding back throws.
                throw new NotSupportedException();
            }
        }
    }
}
