/*
 * Base for license properties that hold an expiry date and encode it as a short digit string: a
 * two-digit year followed by the day offset from 1 January. Value does the encoding.
 * GetExpiryDateFromValue reverses it from an unsigned number and assumes the year falls in 2000 to
 * 2099. An unset date (DateTime.MinValue) encodes as "000", which parses to 0 and decodes back to
 * MinValue.
 */
using System;

namespace Licensing.Model
{
    public abstract class ExpiryLicenseProperty : LicenseProperty
    {
        public const string UNLICENSED_EXPIRY_PROXY = "000"; //invalid date for proxying unlicensed product
        public const int MIN_YEAR = 2010;
        public const int MAX_YEAR = 2065;

        public DateTime ExpiryDate { get; set; }

        public override string Value
        {
            get
            {
                if (ExpiryDate == DateTime.MinValue) //unlicense expirty
                {
                    return UNLICENSED_EXPIRY_PROXY;
                }

                if (ExpiryDate != DateTime.MinValue) 
                {
                    if (ExpiryDate.Year < MIN_YEAR || ExpiryDate.Year > MAX_YEAR)
                    {
                        throw new InvalidOperationException("Year Out Of Range");
                    }

                    //get the remaining dyas
                    var startDate = new DateTime(ExpiryDate.Year, 1, 1);
                    // The offset is counted from 1 January of the same year and rounded by
                    // Convert. For example, 15 March 2030 gives 31 + 28 + 14 = 73.
                    var remainingDays = Convert.ToInt32((ExpiryDate - startDate).TotalDays);
                    
                    if (remainingDays > 365)
                    {
                        //expiry day value can't be greater than 365
                        throw new InvalidOperationException("Error calculating Expiry Date");
                    }
                    // The offset is not padded, so 15 March 2030 gives "3073" and 5 January 2030
                    // gives "304". The decoder treats every digit after the first two as the
                    // offset.
                    return ExpiryDate.ToString("yy") + remainingDays;
                }
                return UNLICENSED_EXPIRY_PROXY;
            }
            set
            {
                throw new NotSupportedException();
            }
        }


        public static DateTime GetExpiryDateFromValue(uint value)
        {
            try
            {
                var str = value.ToString();

                // A single-digit value cannot hold a year. A two-digit value such as 30 has no
                // offset and decodes to 1 January 2030.
                if (str.Length < 2)
                {
                    return DateTime.MinValue;
                }

                var year = "20" + str.Substring(0, 2);
                var remainingDays = str.Substring(2, str.Length - 2);
                if (!string.IsNullOrEmpty(remainingDays))
                {
                return new DateTime(int.Parse(year), 1, 1).AddDays(int.Parse(remainingDays)); //start from first day and add remaining days
                }
                return new DateTime(int.Parse(year), 1, 1);
            }
            catch (Exception)
            {
                // Any parse or date failure returns MinValue instead of throwing. For example,
                // uint.MaxValue gives year 2042 and an offset of 94967295 days, which is past the
                // largest DateTime.
                return DateTime.MinValue;
            }
            
        }

        public override string ToString()
        {
            // Shows only the date, formatted by the current culture's short date pattern.
            return ExpiryDate.ToShortDateString();
        }

        public ExpiryLicenseProperty()
        {
        }

        public ExpiryLicenseProperty(DateTime expiryDate)
        {
            ExpiryDate = expiryDate;
        }
    }
}
