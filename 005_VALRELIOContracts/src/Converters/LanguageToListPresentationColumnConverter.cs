using System;
using System.Windows.Data;
using VALRELIO.Contracts.Model;

namespace VALRELIO.Contracts.Converters
{
    /// <summary>
    /// Gives the list column for the prompt and target text, swapping them for RTL Languages.
    /// </summary>
    public class LanguageToListPresentationColumnConverter : IValueConverter
    {
        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Takes in value of type Language
        /// Parameter must be 'Prompt' or 'Target'
        /// Returns the column number (1 or 2)
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            Log.Debug("LanguageToListPresentationColumnConverter: Value is: " + value);
            Log.Debug("LanguageToListPresentationColumnConverter: parameter is: " + parameter);
            String param = parameter as string;
            Language lang = value as Language;
            if (param != null)
            {
                if (lang != null)
                {
                    if (param.Equals("Prompt", StringComparison.InvariantCultureIgnoreCase))
                    {
                        // Right-to-left languages swap the columns so the prompt is in column 2
                        // and the target in column 1.
                        return lang.IsRightToLeft ? 2 : 1;
                    }
                    else if (param.Equals("Target", StringComparison.InvariantCultureIgnoreCase))
                    {
                        return lang.IsRightToLeft ? 1 : 2;
                    }
                }
                else
                {
                    // lang is null, we don't know what to show, just show it LTR
                    Log.Debug("Language unknown in LanguageToListPresentationColumnConverter.  RTL languages will be shown as LTR");
                    // With no language, left-to-right order is used: prompt in column 1, target in
                    // column 2.
                    if (param.Equals("Prompt", StringComparison.InvariantCultureIgnoreCase))
                    {
                        return 1;
                    }
                    else if (param.Equals("Target", StringComparison.InvariantCultureIgnoreCase))
                    {
                        return 2;
                    }
                }
            }
            throw new ArgumentException("Must have Prompt or Target as parameter");
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // One-way binding only.
            throw new NotSupportedException();
        }

    }
}
