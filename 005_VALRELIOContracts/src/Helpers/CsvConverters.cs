using System;
using System.Globalization;
using CsvHelper;
using CsvHelper.Configuration;
using CsvHelper.TypeConversion;
using VALRELIO.Contracts.Model;

namespace VALRELIO.Contracts.Helpers
{
    /// <summary>
    /// Writes an enum value as its display name and reads it back from its display name or its
    /// own name, ignoring case; any other text reads as the enum's first value (not selected).
    /// </summary>
    public class EnumDisplayConverter<T> : DefaultTypeConverter where T : struct
    {
        public override string ConvertToString(object value, IWriterRow row, MemberMapData memberMapData)
        {
            return value is Enum ? EnumExtension.GetDisplayAttribute((Enum)value) : base.ConvertToString(value, row, memberMapData);
        }

        public override object ConvertFromString(string text, IReaderRow row, MemberMapData memberMapData)
        {
            text = text?.Trim();
            foreach (T value in Enum.GetValues(typeof(T)))
            {
                if (String.Equals(value.ToString(), text, StringComparison.OrdinalIgnoreCase)
                    || String.Equals(EnumExtension.GetDisplayAttribute((Enum)(object)value), text, StringComparison.OrdinalIgnoreCase))
                {
                    return value;
                }
            }
            return default(T);
        }
    }

    public class GenderConverter : EnumDisplayConverter<Gender> { }

    public class EducationConverter : EnumDisplayConverter<Education> { }

    public class CsvGenderConverter : GenderConverter { }

    public class CsvEducationConverter : EducationConverter { }

    /// <summary>
    /// An empty value is written as "?", and "?" reads as no value.
    /// </summary>
    public class NullToQuestionMarkConverter : DefaultTypeConverter
    {
        public override string ConvertToString(object value, IWriterRow row, MemberMapData memberMapData)
        {
            var text = value?.ToString();
            return String.IsNullOrEmpty(text) ? "?" : text;
        }

        public override object ConvertFromString(string text, IReaderRow row, MemberMapData memberMapData)
        {
            return text == "?" ? null : text;
        }
    }

    /// <summary>
    /// Reads a number written in the current culture or the invariant one; an empty cell is null.
    /// </summary>
    public class CsvDecimalCultureConverter : DefaultTypeConverter
    {
        public override object ConvertFromString(string text, IReaderRow row, MemberMapData memberMapData)
        {
            if (String.IsNullOrWhiteSpace(text))
                return null;
            decimal value;
            if (Decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out value)
                || Decimal.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out value))
                return value;
            return base.ConvertFromString(text, row, memberMapData);
        }
    }

    /// <summary>
    /// Reads a date written in the current culture or the invariant one; an empty cell is null.
    /// </summary>
    public class CsvDateTimeConverter : DefaultTypeConverter
    {
        public override object ConvertFromString(string text, IReaderRow row, MemberMapData memberMapData)
        {
            if (String.IsNullOrWhiteSpace(text))
                return null;
            DateTime value;
            if (DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out value)
                || DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out value))
                return value;
            return base.ConvertFromString(text, row, memberMapData);
        }
    }
}
