/*
 * Declares what a registration service offers: reading licence statuses from file, finding and
 * converting older licence versions, checking the code, reading WMT expiry and AI credits, and
 * saving licences and uninstall codes.
 */
using System;
using System.Collections.Generic;
using Licensing.Model;
using VALRELIO.Contracts.Model;

namespace Licensing.Services
{
	public interface ICheckRegistration
	{
		License ConvertFromOldLicense(LicenseVersion licVer);

		Dictionary<TestNames, LicenseStatusBase> GetLicenseStatussesFromFile();

		bool LicenseFilesExist(LicenseVersion licVer = LicenseVersion.Current);

		LicenseVersion GetLicenseVersion();

		bool ConvertFromSharedCreditsLicense();

		bool HasValidCode();

		DateTime WmtExpiryDate { get; }

		int AiCredits { get; set; }

		string GetUntrimmedPsychName();

		string CreateAndWriteUninstallCode(bool isRemoveLicense);

		bool SaveLicense(string psychName, int sessionId, int compId, string regCode, int key);
	}
}
