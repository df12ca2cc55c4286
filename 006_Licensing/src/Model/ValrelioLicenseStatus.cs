using VALRELIO.Contracts.Model;

namespace Licensing.Model
{
    /// <summary>
    /// The status of VALRELIO's own licence, the WMT expiry.
    /// </summary>
    public class ValrelioLicenseStatus : LicenseStatusBase
    {
        public override TestNames TestName
        {
            get { return TestNames.Valrelio; }
        }

        /// <summary>
        /// {0} is the expiry date.
        /// </summary>
        public override string GetFormatString()
        {
            // Only Valid and Expired contain {0}. The other formats have no placeholder, so a date
            // passed to them is ignored.
            switch (Status)
            {
                case LicenseStatus.Valid:
                    return "WMT: Expires {0:MMMM d, yyyy}";
                case LicenseStatus.Expired:
                    return "WMT: Expired {0:MMMM d, yyyy}";
                case LicenseStatus.Transferred:
                    return "WMT: License Transferred";
                // None and any other status read as not licensed.
                default:
                    return "WMT: Not Licensed";
            }
        }

        public ValrelioLicenseStatus()
        {
        }

        public ValrelioLicenseStatus(LicenseStatus status) : base(status)
        {
        }
    }
}
