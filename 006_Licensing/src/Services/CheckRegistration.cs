using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Licensing.Model;
using VALRELIO.Contracts.Model;
using VALRELIO.Contracts.Resources;
using log4net;

namespace Licensing.Services
{
    /// <summary>
    /// Reads, checks and writes VALRELIO's licence files. A licence counts only where its files
    /// decrypt, its codes match the hash of the licensee's name, session id, computer id and key
    /// with every property in range, and its computer id is this computer's.
    /// </summary>
    public class CheckRegistration : ICheckRegistration
    {
        /// <summary>
        /// What a transferred licence's files hold instead of the licence (followed by the time).
        /// </summary>
        public const string TransferredText = "License Transferred ";

        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly LicenseVersion _licVer;

        /// <summary>
        /// Per user: in the Personal (documents) folder.
        /// </summary>
        public static string UninstallCodeFilePath
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "VALRELIO_UninstallCode.txt"); }
        }

        public CheckRegistration(LicenseVersion licVer)
        {
            _licVer = licVer;
        }

        public DateTime WmtExpiryDate
        {
            get
            {
                // Each read decrypts the files again. MinValue means there is no licence of this
                // computer or no expiry.
                License license = ReadLicenseOfThisComputer();
                WmtExpiryLicenseProperty expiry = license == null ? null : license.LicenseProperties.OfType<WmtExpiryLicenseProperty>().FirstOrDefault();
                return expiry == null ? DateTime.MinValue : expiry.ExpiryDate;
            }
        }

        public int AiCredits
        {
            get
            {
                License license = ReadLicenseOfThisComputer();
                AILicenseProperty ai = license == null ? null : license.LicenseProperties.OfType<AILicenseProperty>().FirstOrDefault();
                // The proxy value is returned where there is no licence of this computer or no AI
                // property.
                return ai == null ? CreditsLicenseProperty.UNLICENSED_CREDITS_PROXY : ai.Credits;
            }
            set
            {
                License license = ReadLicenseOfThisComputer();
                // Without a licence of this computer the value is dropped; no new licence is
                // created.
                if (license == null)
                {
                    Log.Warn("No licence of this computer: the AI credits are not written");
                    return;
                }
                // Every AI property is removed first, so exactly one remains.
                license.LicenseProperties.RemoveAll(p => p is AILicenseProperty);
                license.LicenseProperties.Add(new AILicenseProperty(value));
                // The licence is rewritten as Latest, whatever version it was read with.
                WriteLicense(license);
            }
        }

        public LicenseVersion GetLicenseVersion()
        {
            if (File.Exists(License.EncryptedFilePath))
            {
                // a licence file without its key file was encrypted with a key of the computer
                return File.Exists(License.EncryptKeyFilePath) ? LicenseVersion.Latest : LicenseVersion.Old_VALRELIO;
            }
            // No licence of VALRELIO's own: the registration view moves the shared credits, or
            // takes a new code.
            return LicenseVersion.ValrelioSharedCredits;
        }

        /// <summary>
        /// Current and the old versions need only the licence file. Latest and the shared-credits
        /// versions also need their key file.
        /// </summary>
        public bool LicenseFilesExist(LicenseVersion licVer = LicenseVersion.Current)
        {
            switch (licVer)
            {
                case LicenseVersion.ValrelioSharedCredits:
                case LicenseVersion.WmtSharedCredits:
                    return File.Exists(EncryptedFileInfo.SharedCreditsFile) && File.Exists(License.SharedEncryptKeyFilePath);
                case LicenseVersion.Latest:
                    return File.Exists(License.EncryptedFilePath) && File.Exists(License.EncryptKeyFilePath);
                default:
                    return File.Exists(License.EncryptedFilePath);
            }
        }

        public bool HasValidCode()
        {
            // The dictionary always holds this key. Transferred, Expired and None all give false.
            return GetLicenseStatussesFromFile()[TestNames.Valrelio].Status == LicenseStatus.Valid;
        }

        public Dictionary<TestNames, LicenseStatusBase> GetLicenseStatussesFromFile()
        {
            var statusses = new Dictionary<TestNames, LicenseStatusBase>
            {
                { TestNames.Valrelio, new ValrelioLicenseStatus() },
                { TestNames.ValrelioSharedCredits, new ValrelioSharedCreditsLicenseStatus() }
            };
            // Transferred is set first. The checks below change only a status still None, so
            // Transferred wins.
            if (IsTransferred(License.EncryptedFilePath))
            {
                statusses[TestNames.Valrelio].Status = LicenseStatus.Transferred;
            }
            if (IsTransferred(EncryptedFileInfo.SharedCreditsFile))
            {
                statusses[TestNames.ValrelioSharedCredits].Status = LicenseStatus.Transferred;
            }

            License license = ReadLicenseOfThisComputer();
            if (license != null)
            {
                WmtExpiryLicenseProperty expiry = license.LicenseProperties.OfType<WmtExpiryLicenseProperty>().FirstOrDefault();
                // An expiry of MinValue leaves the status None, which reads as Not Licensed.
                if (expiry != null && expiry.ExpiryDate != DateTime.MinValue && statusses[TestNames.Valrelio].Status == LicenseStatus.None)
                {
                    // Dates only are compared, so the licence stays valid through the whole expiry
                    // day.
                    statusses[TestNames.Valrelio].Status = expiry.ExpiryDate.Date >= DateTime.Today ? LicenseStatus.Valid : LicenseStatus.Expired;
                }
                AILicenseProperty ai = license.LicenseProperties.OfType<AILicenseProperty>().FirstOrDefault();
                // Negative credits leave the status None. Zero credits read as Expired, one or
                // more as Valid.
                if (ai != null && ai.Credits >= 0 && statusses[TestNames.ValrelioSharedCredits].Status == LicenseStatus.None)
                {
                    statusses[TestNames.ValrelioSharedCredits].Status = ai.Credits > 0 ? LicenseStatus.Valid : LicenseStatus.Expired;
                }
            }
            Log.Info("Statusses: " + string.Join(", ", statusses.Select(s => s.Key + ": " + s.Value.Status)));
            return statusses;
        }

        public string GetUntrimmedPsychName()
        {
            // the name is read from this version's files only: the old ones need the computer's keys
            License license = ReadLicense(LicenseVersion.Latest);
            // Never null: empty where there is no licence or no name. The computer id is not
            // checked here.
            return license == null || license.UntrimmedPsychName == null ? string.Empty : license.UntrimmedPsychName;
        }

        public bool SaveLicense(string psychName, int sessionId, int compId, string regCode, int key)
        {
            Log.Info("START");
            try
            {
                // Refused before any hashing: an empty name, a code not exactly RegCodeLength
                // long, a negative key, or a key with too many digits. E.g. with KeyLength 6, key
                // 1000000 (7 digits) is refused.
                if (string.IsNullOrEmpty(psychName) || regCode == null || regCode.Length != License.RegCodeLength
                    || key < 0 || key.ToString().Length > License.KeyLength)
                {
                    Log.Warn("Name, code or key has the wrong length");
                    return false;
                }
                var license = new License(psychName, sessionId, compId, null)
                {
                    RegCode = regCode.ToUpperInvariant(),
                    Key = key,
                    LicVer = LicenseVersion.Latest
                };
                // Null where the code doesn't match the hash; then nothing is written.
                license.LicenseProperties = license.SetLicensePropertiesFromRegCode(false);
                if (license.LicenseProperties == null)
                {
                    Log.Warn("The code does not match");
                    return false;
                }
                // Checked after the code, so a matching code for another computer is still
                // refused. A GetCompId failure ends in the catch.
                if (compId != License.GetCompId())
                {
                    Log.Warn("The code is for another computer");
                    return false;
                }
                WriteLicense(license);
                return true;
            }
            catch (Exception ex)
            {
                // Any exception, including one from writing the files, gives false.
                Log.Error("Error saving the licence", ex);
                return false;
            }
        }

        public License ConvertFromOldLicense(LicenseVersion licVer)
        {
            Log.Info("START - " + licVer);
            // The old versions given here are read as Current by ReadLicense.
            License license = ReadLicenseOfThisComputer(licVer);
            // A licence without an expiry is not converted, and its files are left as they are.
            if (license == null || !license.LicenseProperties.OfType<WmtExpiryLicenseProperty>().Any())
            {
                Log.Warn("No old licence of this computer to convert");
                return null;
            }
            // Rewritten in the Latest format, with its key file.
            WriteLicense(license);
            return license;
        }

        public bool ConvertFromSharedCreditsLicense()
        {
            License license = ReadLicenseOfThisComputer();
            // Converts only where an AI property holds zero or more credits.
            if (license == null || !license.LicenseProperties.OfType<AILicenseProperty>().Any(p => p.Credits >= 0))
            {
                Log.Warn("No shared credits of this computer to convert");
                return false;
            }
            WriteLicense(license);
            return true;
        }

        /// <summary>
        /// Writes the uninstall code of this computer's licence to the file the uninstaller shows,
        /// and where isRemoveLicense, replaces the licence files' content, so that the licence
        /// reads as transferred. Returns the code, or null where there is no licence.
        /// </summary>
        public string CreateAndWriteUninstallCode(bool isRemoveLicense)
        {
            License license = ReadLicenseOfThisComputer();
            if (license == null)
            {
                Log.Warn("No licence of this computer: no uninstall code");
                return null;
            }
            string uninstallCode = license.GenerateUninstallCode();
            // Overwrites any earlier code file. The code is written even when the licence is kept.
            File.WriteAllText(UninstallCodeFilePath, uninstallCode + Environment.NewLine);
            if (isRemoveLicense)
            {
                // Only the prefix is checked by IsTransferred; the time after it is in UTC.
                string content = TransferredText + DateTime.UtcNow;
                // Only licence files that exist are overwritten; the key files are left as they
                // are.
                foreach (string licFile in new[] { License.EncryptedFilePath, EncryptedFileInfo.SharedCreditsFile })
                {
                    if (File.Exists(licFile))
                    {
                        File.WriteAllText(licFile, content);
                    }
                }
            }
            return uninstallCode;
        }

        private static bool IsTransferred(string licFile)
        {
            try
            {
                // A missing file, or one that can't be read, counts as not transferred.
                return File.Exists(licFile) && File.ReadAllText(licFile).StartsWith(TransferredText);
            }
            catch (Exception ex)
            {
                Log.Error("Error reading " + licFile, ex);
                return false;
            }
        }

        private static EncryptedFileInfo GetEncryptedFileInfo()
        {
            return new EncryptedFileInfo(License.TempEncryptedFilePath, License.EncryptedFilePath, License.EncryptKeyFilePath, License.SharedEncryptKeyFilePath);
        }

        /// <summary>
        /// The licence in the files, with the properties of the codes that match; null where the
        /// files are missing, transferred or don't decrypt.
        /// </summary>
        private static License ReadLicense(LicenseVersion licVer)
        {
            switch (licVer)
            {
                case LicenseVersion.Old_WMT:
                case LicenseVersion.Old_Combo:
                case LicenseVersion.Old_VALRELIO:
                    // the old licence files are encrypted with the user's or the computer's key
                    licVer = LicenseVersion.Current;
                    break;
            }
            // A transferred file is never decrypted.
            if (!File.Exists(License.EncryptedFilePath) || IsTransferred(License.EncryptedFilePath))
            {
                return null;
            }
            return new AESEncryption(new License(new List<LicenseProperty>()), GetEncryptedFileInfo()).ReadConfigFile(licVer);
        }

        /// <summary>
        /// The licence, where its computer id is this computer's. Refuses (null) where this
        /// computer's id can't be read.
        /// </summary>
        private License ReadLicenseOfThisComputer()
        {
            return ReadLicenseOfThisComputer(_licVer);
        }

        private static License ReadLicenseOfThisComputer(LicenseVersion licVer)
        {
            int compId;
            try
            {
                // The id is read before the files, so where it fails nothing is decrypted.
                compId = License.GetCompId();
            }
            catch (Exception ex)
            {
                Log.Error("No computer id: no licence is read", ex);
                return null;
            }
            License license = ReadLicense(licVer);
            // Properties that are null are refused too, so callers use them without a check.
            if (license == null || license.LicenseProperties == null || license.CompId != compId)
            {
                Log.Warn("No licence of this computer");
                return null;
            }
            return license;
        }

        private static void WriteLicense(License license)
        {
            // CreateDirectory does nothing where the folder already exists.
            Directory.CreateDirectory(StringConstants.ValrelioAppDataPath);
            Directory.CreateDirectory(StringConstants.ValrelioCommonPath);
            // Always written as Latest, whatever version was read.
            new AESEncryption(license, GetEncryptedFileInfo()).EncryptAndWriteFile(LicenseVersion.Latest);
        }
    }
}
