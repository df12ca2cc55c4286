using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using VALRELIO.Contracts.Helpers;
using VALRELIO.Contracts.Model;
using VALRELIO.Contracts.Resources;
using Licensing.Helpers;
using log4net;

namespace Licensing.Model
{
	/// <summary>
	/// A licence: the licensee's name, the session id and computer id it was issued for, the key,
	/// and its code. The code is the hash of name, session id, computer id and key, with the value
	/// of each licence property XORed into the property's slice of the hash
	/// (LicenseProperty.SetXorSubHash). A code is accepted only where every slice gives back a
	/// value in its property's range.
	/// </summary>
	public class License
	{
		/// <summary>
		/// The code holds the WMT expiry (chars 0-7) and the AI credits (8-11); the uninstall code
		/// holds them in 0-3 and 4-7.
		/// </summary>
		public const int RegCodeLength = 12;
		public const int UninstallCodeLength = 8;
		public const int KeyLength = 4;

		public static string EncryptedFilePath { get { return Path.Combine(StringConstants.ValrelioAppDataPath, "VALRELIO_Config.txt"); } }
		public static string TempEncryptedFilePath { get { return Path.Combine(StringConstants.ValrelioAppDataPath, "VALRELIO_Config_Temp.txt"); } }
		public static string EncryptKeyFilePath { get { return Path.Combine(StringConstants.ValrelioAppDataPath, "VALRELIO_Config2.txt"); } }
		public static string SharedEncryptKeyFilePath { get { return Path.Combine(StringConstants.ValrelioCommonPath, "SoftwarePtg.txt"); } }
		public static string v1_4_DuplicateEncryptKeyFilePath { get { return Path.Combine(StringConstants.ValrelioObscureAppDataPath, "SoftwarePtg.txt"); } }

		private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		public string RegCode { get; set; }
		public string TrimmedPsychName { get; set; }
		public string UntrimmedPsychName { get; set; }
		public int SessionId { get; set; }
		public int Key { get; set; }
		public int CompId { get; set; }
		public LicenseVersion LicVer { get; set; }
		public List<LicenseProperty> LicenseProperties { get; set; }

		public License(List<LicenseProperty> licenseProperties)
		{
			LicenseProperties = licenseProperties;
		}

		public License(string psychName, int sessionId, int compId, List<LicenseProperty> licenseProperties)
			: this(licenseProperties)
		{
			UntrimmedPsychName = psychName;
			TrimmedPsychName = FormatPsychName(psychName);
			SessionId = sessionId;
			CompId = compId;
		}

		/// <summary>
		/// The name as it enters the hash: letters and digits only, upper case.
		/// </summary>
		public static string FormatPsychName(string psychName)
		{
			if (psychName == null)
				return string.Empty;
			// "j.o'Neil 2" becomes "JONEIL2". Non-ASCII letters are kept.
			return new string(psychName.Where(char.IsLetterOrDigit).ToArray()).ToUpperInvariant();
		}

		/// <summary>
		/// This computer's id, from its processor, BIOS and board. Throws where they can't be read
		/// (WMI is missing under Mono), so that no licence is checked or written without them.
		/// </summary>
		public static int GetCompId()
		{
			FingerPrint fingerPrint = FingerPrint.Instance;
			if (string.IsNullOrEmpty(fingerPrint.CpuId) || string.IsNullOrEmpty(fingerPrint.BiosId) || string.IsNullOrEmpty(fingerPrint.BaseId))
			{
				throw new InvalidOperationException("The computer's hardware ids can't be read");
			}
			string hash = BlakeHash.GetBlakeHashString(fingerPrint.CpuId + fingerPrint.BiosId + fingerPrint.BaseId);
			// The first four hex chars, so the id is 0 to 65535.
			return int.Parse(hash.Substring(0, 4), NumberStyles.HexNumber);
		}

		/// <summary>
		/// The hash the property slices are read from; reversed, as the slices count from its
		/// right end.
		/// </summary>
		private string GetFullHash()
		{
			// Session id, computer id and key are joined as decimal text with no separator.
			string hash = BlakeHash.GetBlakeHashString(TrimmedPsychName + SessionId + CompId + Key);
			return new string(hash.Reverse().ToArray());
		}

		/// <summary>
		/// Reads the licence properties out of RegCode (an uninstall code where isForUninstall).
		/// Returns null where the code has the wrong length, is not hexadecimal, or a slice does not
		/// give back one value in its property's range.
		/// </summary>
		public List<LicenseProperty> SetLicensePropertiesFromRegCode(bool isForUninstall)
		{
			string code = RegCode;
			// Uri.IsHexDigit accepts both cases, and int.Parse with HexNumber does too.
			if (code == null || code.Length != (isForUninstall ? UninstallCodeLength : RegCodeLength)
				|| !code.All(Uri.IsHexDigit))
			{
				Log.Warn("RegCode has the wrong length or is not hexadecimal");
				return null;
			}
			string fullHash = GetFullHash();
			var licProps = new List<LicenseProperty>();
			try
			{
				// Only WMT expiry and AI credits are read back, in this order. Other properties in
				// LicenseProperties are not taken from the code.
				foreach (LicenseProperty slice in new List<LicenseProperty> { new WmtExpiryLicenseProperty(), new AILicenseProperty() })
				{
					int start = isForUninstall ? slice.UninstallHashStartIndex : slice.HashStartIndex;
					// An install slice is split into two halves that carry the same value. WMT
					// expiry's 8 chars give two halves of 4, and AI credits' 4 give two halves of
					// 2.
					int length = isForUninstall ? slice.UninstallHashLength : slice.HashLength / 2;
					// Code "1A2B" over hash "0F0F" gives 0x1A2B ^ 0x0F0F = 0x1524, which is 5412.
					int value = XorHex(code, fullHash, start, length);
					// an install code carries the value in both halves of the slice
					if (!isForUninstall && value != XorHex(code, fullHash, start + length, length))
					{
						Log.Warn("RegCode does not match the hash: " + slice.Name);
						return null;
					}
					LicenseProperty licProp = slice is AILicenseProperty
						? (LicenseProperty)new AILicenseProperty(value)
						: new WmtExpiryLicenseProperty(ExpiryLicenseProperty.GetExpiryDateFromValue((uint)value));
					// Value throws where the value is out of range, and differs where it is not one
					// the property writes
					if (int.Parse(licProp.Value) != value)
					{
						Log.Warn("RegCode holds a value the property does not take: " + slice.Name);
						return null;
					}
					licProps.Add(licProp);
				}
			}
			catch (InvalidOperationException ex)
			{
				Log.Warn("RegCode holds a value out of range", ex);
				return null;
			}
			return licProps;
		}

		private static int XorHex(string code, string fullHash, int start, int length)
		{
			// Both substrings come from the same position, so code and hash must be at least start
			// + length long.
			return int.Parse(code.Substring(start, length), NumberStyles.HexNumber)
				^ int.Parse(fullHash.Substring(start, length), NumberStyles.HexNumber);
		}

		/// <summary>
		/// Builds the code of this licence's name, session id, computer id, key and properties,
		/// and keeps it in RegCode where setRegCode.
		/// </summary>
		public string GenerateCode(bool setRegCode)
		{
			string code = BuildCode(RegCodeLength, false);
			if (setRegCode)
			{
				RegCode = code;
			}
			return code;
		}

		/// <summary>
		/// The uninstall code: the properties' values XORed into their uninstall slices.
		/// </summary>
		public string GenerateUninstallCode()
		{
			return BuildCode(UninstallCodeLength, true);
		}

		private string BuildCode(int codeLength, bool isForUninstall)
		{
			string fullHash = GetFullHash();
			// The code starts as the reversed hash cut to codeLength, and each property overwrites
			// its own slice. With no properties the bare hash prefix is the code.
			var code = new StringBuilder(fullHash.Substring(0, codeLength));
			foreach (LicenseProperty licProp in LicenseProperties ?? new List<LicenseProperty>())
			{
				// Unlicensed credits leave the slice as the hash, which reads back as no credits;
				// an unlicensed expiry ("000") XORs nothing anyway.
				var credits = licProp as CreditsLicenseProperty;
				if (credits != null && credits.Credits == CreditsLicenseProperty.UNLICENSED_CREDITS_PROXY)
				{
					continue;
				}
				string xorSubHash = licProp.SetXorSubHash(fullHash, isForUninstall);
				int start = isForUninstall ? licProp.UninstallHashStartIndex : licProp.HashStartIndex;
				// The slice is replaced in place, so the code keeps codeLength chars as long as
				// the slice fits.
				code.Remove(start, xorSubHash.Length).Insert(start, xorSubHash);
			}
			return code.ToString();
		}

		public override string ToString()
		{
			return LogHelper.GetStringFromList(UntrimmedPsychName, SessionId, CompId, LicVer, LicenseProperty.GetNamedProperties(LicenseProperties));
		}
	}
	public enum LicenseStatus
	{
		None,
		Expired,
		Valid,
		Transferred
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
		/// <summary>
		/// Values are implicit, so inserting a member renumbers every one after it.
		/// </summary>
		None,
		// The names VALRELIO uses. Latest is the licence of this version (its files are encrypted
		// with the key kept in its key file and the registry); V3, Version3 and BO name the same.
		Latest,
		/// <summary>
		/// V3, Version3 and BO share Latest's value, so a switch cannot have separate cases for
		/// them. ValrelioSharedCredits is Latest + 1.
		/// </summary>
		V3 = Latest,
		Version3 = Latest,
		BO = Latest,
		ValrelioSharedCredits,
		WmtSharedCredits,
		Old_WMT,
		Old_Combo,
		Old_VALRELIO
	}
}
