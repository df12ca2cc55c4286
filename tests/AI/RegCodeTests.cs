/*
 * Checks that empty, wrong and out-of-range registration codes are refused. Each decrypt call
 * returns -1, writing a code reports failure and creates no config file, the use count stays at -1
 * and cannot be set. The static config and key paths of FileOperations are first pointed into the
 * fixture's folder, so the file check looks there.
 */
using System.IO;
using Shared;
using Xunit;

namespace Tests.AI
{
    /// <summary>
    /// xUnit runs classes in the same collection one at a time and hands them one shared AIFixture,
    /// so the static paths set below are not changed by another AI test mid-run.
    /// </summary>
    [Collection("AI")]
    public class RegCodeTests
    {
        private readonly AIFixture _fixture;

        public RegCodeTests(AIFixture fixture)
        {
            _fixture = fixture;
        }

        [Fact]
        public void EmptyWrongAndOutOfRangeCodes_AreRefused_AndNoLicenceIsWritten()
        {
            FileOperations.AIConfigFilePath = Path.Combine(_fixture.Folder, "AI_Config.txt");
            FileOperations.AIEncryptKeyFilePath = Path.Combine(_fixture.Folder, "AI_Config_Key.txt");

            Assert.Equal(-1, RegCode.DecryptBlakeCodeToNumUses("", "Dr Sample", "12345", 16));
            // A code of the right length that does not match the name and session id also decrypts
            // to -1.
            Assert.Equal(-1, RegCode.DecryptBlakeCodeToNumUses("0123456789ABCDEF", "Dr Sample", "12345", 16));
            // A session id outside 1000 to 99999, or a code of another length, is out of range.
            Assert.Equal(-1, RegCode.DecryptBlakeCodeToNumUses("0123456789ABCDEF", "Dr Sample", "99", 16));
            Assert.Equal(-1, RegCode.DecryptBlakeCodeToNumUses("0123456789ABCDEF0123", "Dr Sample", "12345", 20));

            // The refused write must leave nothing behind, which the next line checks.
            Assert.False(RegCode.Instance.WriteRegCodeInfoToFile("0123456789ABCDEF", "Dr Sample", "12345"));
            Assert.False(File.Exists(FileOperations.AIConfigFilePath));
            Assert.Equal(-1, RegCode.Instance.NumUses);
            Assert.False(RegCode.Instance.SetNumberOfUses(5));
            Assert.Equal(-1, RegCode.DecryptUninstallCodeToNumUses("12345"));
        }
    }
}
