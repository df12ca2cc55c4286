using VALRELIO.Contracts.Model;
using Licensing.Helpers;

namespace Licensing.Model
{
	public enum LicenseStatus
	{
		None,
		Expired,
		Valid
	}
	public enum LicenseMessageOptions
	{
		NeverShow,
		ShowIfExpiring,
		AlwaysShow
	}
	public enum LicenseVersion
	{
		Original,
		Original_B,
		Oldish,
		Current,
		CreditsOnly,
		None
	}
}
