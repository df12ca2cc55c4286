using VALRELIO.Contracts.Model;

namespace Licensing.Model
{
    /// <summary>
    /// The status of the credits shared with AI (the shared credits licence).
    /// </summary>
    public class ValrelioSharedCreditsLicenseStatus : LicenseStatusBase
    {
        public override TestNames TestName
        {
            get { return TestNames.ValrelioSharedCredits; }
        }

        /// <summary>
        /// {0} is the number of credits left.
        /// </summary>
        public override string GetFormatString()
        {
            switch (Status)
            {
                case LicenseStatus.Valid:
                case LicenseStatus.Expired:
                    return "AI Credits: {0}";
                case LicenseStatus.Transferred:
                    return "AI: License Transferred";
                default:
                    return "AI: Not Licensed";
            }
        }

        public ValrelioSharedCreditsLicenseStatus()
        {
        }

        public ValrelioSharedCreditsLicenseStatus(LicenseStatus status) : base(status)
        {
        }
    }
}
