/*
 * Binding converter that adds a numeric offset, passed as the converter parameter, to a double
 * width. For example, width 120 with parameter "30" gives 150. ConvertBack throws, so bindings
 * must be one-way.
 */
using System;
using System.Windows.Data;

namespace WMT.Helpers
{
    public class WidthConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter,
                              System.Globalization.CultureInfo culture)
        {
            // The value must be a boxed double and the parameter a numeric string; otherwise the
            // cast or the parse throws.
            double width = (double)value;
            double startX = double.Parse((string)parameter);
            return width + startX;
        }

        public object ConvertBack(object value, Type targetType, object parameter,
                                  System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
