/*
 * Names the expiry and credit properties, plus NoSelection.
 */
namespace Licensing.Model
{
	public enum LicensePropertyNames
	{
		WmtExpiry,
		MciExpiry,
		MsvtCredits,
		NvCredits,
		AiCredits,
		EptCredits,
		LptCredits,
		RsptCredits,

		NoSelection
	}
}
