/*
 * Base for license properties that hold a credit count and expose it as their string Value. Value
 * can only be read: reading it checks the count and formats it, and setting it throws. The
 * parameterless constructor starts in the unlicensed state.
 */
using System;

namespace Licensing.Model
{
    public abstract class CreditsLicenseProperty : LicenseProperty
    {
        public const int UNLICENSED_CREDITS_PROXY = -1;
        public const int MIN_CREDITS = 0;
        public const int MAX_CREDITS = 250;

        public int Credits { get; set; }

        public override string Value
        {
            get
            {
                // The unlicensed proxy -1 skips the range check and reads as "-1". Any other count
                // must be 0 to 250 inclusive, so 251 throws.
                if (Credits != UNLICENSED_CREDITS_PROXY && (Credits < MIN_CREDITS || Credits > MAX_CREDITS))
                {
                    throw new InvalidOperationException("Credits must be between " + MIN_CREDITS + " & " + MAX_CREDITS);
                }

                return Credits.ToString();
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        public CreditsLicenseProperty()
        {
            Credits = UNLICENSED_CREDITS_PROXY;
        }

        public CreditsLicenseProperty(int credits)
        {
            Credits = credits;
        }
    }
}
