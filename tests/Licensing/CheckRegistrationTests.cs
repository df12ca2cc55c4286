/*
 * Checks the registration state read from the licence files, with each test inside its own
 * LicenseFiles folder. With no files, nothing is valid and the version reported is the
 * shared-credits one. With a licence file present, even an invalid one, the version reported is
 * Latest. Wrong codes are refused without any file being written. Hand-written licence files are
 * not accepted, and files starting with the transferred text report Transferred. The key file's
 * shuffle must round-trip.
 */
using System;
using System.IO;
using Licensing.Extensions;
using Licensing.Model;
using Licensing.Services;
using VALRELIO.Contracts.Model;
using Xunit;

namespace Tests.Licensing
{
    [Collection("Licence files")]
    public class CheckRegistrationTests
    {
        [Fact]
        public void WithoutLicenceFiles_NothingIsValid_AndRegistrationIsAsked()
        {
            using (new LicenseFiles())
            {
                var check = new CheckRegistration(LicenseVersion.Latest);
                Assert.False(check.HasValidCode());
                var statusses = check.GetLicenseStatussesFromFile();
                // Both status entries exist even without files, and each has status None.
                Assert.Equal(LicenseStatus.None, statusses[TestNames.Valrelio].Status);
                Assert.Equal(LicenseStatus.None, statusses[TestNames.ValrelioSharedCredits].Status);
                Assert.Equal("WMT: Not Licensed", statusses[TestNames.Valrelio].GetFormatString());
                // The checker was built with Latest, yet with no licence file the version reported
                // is shared credits.
                Assert.Equal(LicenseVersion.ValrelioSharedCredits, check.GetLicenseVersion());
                // The expiry date and the credit count keep their empty values, MinValue and -1.
                Assert.Equal(DateTime.MinValue, check.WmtExpiryDate);
                Assert.Equal(-1, check.AiCredits);
            }
        }

        [Theory]
        [InlineData("0123456789AB", 1234)]   // a code that does not match
        [InlineData("GHIJKLMNOPQR", 1234)]   // not hexadecimal
        [InlineData("", 1234)]
        public void SaveLicense_RefusesAWrongCode_AndWritesNothing(string code, int key)
        {
            using (var files = new LicenseFiles())
            {
                var license = new License("Dr Alex Sample", 123456, 29956, null) { RegCode = code, Key = key };
                // The License model rejects each of these codes on its own and returns null.
                Assert.Null(license.SetLicensePropertiesFromRegCode(false));

                var check = new CheckRegistration(LicenseVersion.Version3);
                Assert.False(check.SaveLicense("Dr Alex Sample", 123456, 29956, code, key));
                // Nothing at all is written anywhere under the temp folder.
                Assert.Empty(files.Files());
                Assert.False(check.HasValidCode());
            }
        }

        [Fact]
        public void LicenceFileChangedByHand_IsRefused()
        {
            using (new LicenseFiles())
            {
                // Both files are written by hand rather than through SaveLicense.
                File.WriteAllLines(License.EncryptedFilePath, new[] { "0123456789AB", "DRALEXSAMPLE", "123456", "1234", "Dr Alex Sample", "29956" });
                File.WriteAllText(License.EncryptKeyFilePath, "0123456789");
                var check = new CheckRegistration(LicenseVersion.Latest);
                // A licence file is present, so the version reported is Latest, unlike the no-file
                // case.
                Assert.Equal(LicenseVersion.Latest, check.GetLicenseVersion());
                Assert.False(check.HasValidCode());
                Assert.Equal(LicenseStatus.None, check.GetLicenseStatussesFromFile()[TestNames.Valrelio].Status);
                // The name read back is empty rather than the one written in the file.
                Assert.Equal(string.Empty, check.GetUntrimmedPsychName());
            }
        }

        [Fact]
        public void TransferredLicence_IsReportedTransferred()
        {
            using (new LicenseFiles())
            {
                // The transferred text followed by a timestamp is enough for the Transferred
                // status, for the main file and for the shared-credits file alike.
                File.WriteAllText(License.EncryptedFilePath, CheckRegistration.TransferredText + DateTime.UtcNow);
                File.WriteAllText(EncryptedFileInfo.SharedCreditsFile, CheckRegistration.TransferredText + DateTime.UtcNow);
                var check = new CheckRegistration(LicenseVersion.Latest);
                var statusses = check.GetLicenseStatussesFromFile();
                Assert.Equal(LicenseStatus.Transferred, statusses[TestNames.Valrelio].Status);
                Assert.Equal(LicenseStatus.Transferred, statusses[TestNames.ValrelioSharedCredits].Status);
                Assert.False(check.HasValidCode());
            }
        }

        [Fact]
        public void KeyFileEncoding_ShufflesAndGivesTheKeyBack()
        {
            // The salt prefix followed by a 16-character key, shuffled with the key file's shuffle
            // key.
            string key = EncryptedFileInfo.EncKeySalt + "ABCD1234ABCD1234";
            string shuffled = key.Shuffle(EncryptedFileInfo.SHUFFLE_KEY_FOR_ENCKEY_FILE);
            // The shuffle must change the string, and DeShuffle must restore it exactly.
            Assert.NotEqual(key, shuffled);
            Assert.Equal(key, shuffled.DeShuffle(EncryptedFileInfo.SHUFFLE_KEY_FOR_ENCKEY_FILE));
        }
    }
}
