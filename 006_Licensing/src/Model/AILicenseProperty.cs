/*
 * Represents the AI-credits license property, a credits property named with the AI credits
 * constant and given its own fixed hash and uninstall-hash positions.
 */
namespace Licensing.Model
{
    public class AILicenseProperty : CreditsLicenseProperty
    {
        public AILicenseProperty()
        {
            Name = LicensePropertyNames.AiCredits;
            SetHashValues();
        }

        public AILicenseProperty(int credits) : base(credits)
        {
            Name = LicensePropertyNames.AiCredits;
            SetHashValues();
        }

        protected override void SetHashValues()
        {
            // The hash covers positions 8 to 11 and the uninstall hash covers 4 to 7, so the two
            // ranges do not overlap.
            HashStartIndex = 8; //length 4
            HashLength = 4;
            UninstallHashStartIndex = 4; //length 4
            UninstallHashLength = 4;
        }
    }
}
