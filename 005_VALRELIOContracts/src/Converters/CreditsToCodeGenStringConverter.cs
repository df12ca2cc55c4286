/*
 * Converts a nullable integer credit count to display text and back for a binding, showing the
 * Unlicensed label when there is no count.
 */
using System;
using System.Windows.Data;

namespace VALRELIO.Contracts.Converters
{
    public class CreditsToCodeGenStringConverter : IValueConverter
    {
        private const string UNLICENSED = "Unlicensed";
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                // The cast throws for any boxed value that is not an int, and the catch then shows
                // Unlicensed too.
                int? credits = (int?)value;

                if (credits == null)
                {
                    return UNLICENSED;
                }

                return credits.ToString();
            }
            catch (Exception)
            {
                return UNLICENSED;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                // A null value throws here and a non-numeric or out-of-range string makes
                // int.Parse throw; both return null.
                string input = value.ToString();

                if (String.IsNullOrEmpty(input))
                {
                    return null;
                }
                else
                {
                    return int.Parse(input);
                }
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
