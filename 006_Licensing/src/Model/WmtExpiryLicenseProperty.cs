using System;

namespace Licensing.Model
{
    /// <summary>
    /// The expiry date of the WMT (VALRELIO) licence.
    /// </summary>
    public class WmtExpiryLicenseProperty : ExpiryLicenseProperty
    {
        public WmtExpiryLicenseProperty()
        {
            Name = LicensePropertyNames.WmtExpiry;
            SetHashValues();
        }

        public WmtExpiryLicenseProperty(DateTime expiryDate) : base(expiryDate)
        {
            Name = LicensePropertyNames.WmtExpiry;
            SetHashValues();
        }

        /// <summary>
        /// The expiry value (yyDDD, at most 65365) needs four hex chars: two halves of four in the
        /// code, four in the uninstall code, each just before the AI credits' slice.
        /// </summary>
        protected override void SetHashValues()
        {
            HashStartIndex = 0; //length 8
            HashLength = 8;
            UninstallHashStartIndex = 0; //length 4
            UninstallHashLength = 4;
        }
    }
}
