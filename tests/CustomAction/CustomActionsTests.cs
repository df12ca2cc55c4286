/*
 * Runs the installer's custom actions directly. The uninstall test writes an uninstall code and
 * six dummy licence files into the temp folders set up by LicenseFiles. It then runs the
 * before-uninstall step while DialogCloser answers the message boxes. It checks the titles of the
 * boxes shown, and that the licence files are deleted after Yes and kept after No; the code file's
 * earlier content is put back afterwards. The commit test writes an empty executable with a plain
 * connection-string config into a fresh temp folder. It checks that commit protects the
 * connectionStrings section, or, on Mono, that commit fails inside EncryptConfigSections.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Configuration.Install;
using System.IO;
using System.Windows.Forms;
using CustomActionDLL;
using Licensing.Model;
using Licensing.Services;
using Tests.Licensing;
using VALRELIO.Contracts.Resources;
using Xunit;

namespace Tests.CustomAction
{
    /// <summary>
    /// Joins the collection whose tests move the licence folders and answer message boxes, so that
    /// these tests never run alongside each other.
    /// </summary>
    [Collection("Licence files")]
    public class CustomActionsTests
    {
        /// <summary>
        /// Calls the uninstall phase the way the installers do (Mono's Installer.Uninstall does not).
        /// </summary>
        private class Uninstaller : CustomActions
        {
            /// <summary>
            /// Exposes the protected hook so the test can call it without the whole uninstall
            /// sequence.
            /// </summary>
            public void BeforeUninstall(IDictionary savedState)
            {
                OnBeforeUninstall(savedState);
            }
        }

        /// <summary>
        /// The parameters an installer hands on (Mono's InstallContext does not parse them).
        /// </summary>
        private static InstallContext Context(string key, string value)
        {
            // The context starts from an empty command line, and the one parameter is set by hand.
            var context = new InstallContext(null, new string[0]);
            context.Parameters[key] = value;
            return context;
        }

        [Theory]
        [InlineData(DialogResult.Yes)]
        [InlineData(DialogResult.No)]
        public void BeforeUninstall_ShowsTheUninstallCode_AndRemovesTheLicenceFiles_WhenTheLicenceIsTransferred(DialogResult answer)
        {
            string codeFile = CheckRegistration.UninstallCodeFilePath;
            // Keeps the code file's earlier content, or null when the file is absent, so that the
            // finally block either restores the file or deletes it.
            string kept = File.Exists(codeFile) ? File.ReadAllText(codeFile) : null;
            using (new LicenseFiles())
            {
                try
                {
                    File.WriteAllText(codeFile, "4F2A09C1" + Environment.NewLine);
                    // All six licence and shared-credit files, including the temp files, must
                    // exist before the uninstall runs.
                    string[] licFiles = { License.EncryptedFilePath, License.EncryptKeyFilePath, License.TempEncryptedFilePath,
                        License.SharedEncryptKeyFilePath, EncryptedFileInfo.SharedCreditsFile, EncryptedFileInfo.SharedCreditsTempFile };
                    foreach (string licFile in licFiles)
                        File.WriteAllText(licFile, "licence");

                    var installer = new Uninstaller { Context = Context("UpgradeCode", string.Empty) };
                    // Each modal box is answered with the chosen button, and its title is recorded
                    // in order.
                    using (var closer = new DialogCloser(answer))
                    {
                        installer.BeforeUninstall(new Hashtable());
                        // Answering Yes brings up a second box titled with the uninstall code;
                        // answering No ends after the first box.
                        if (answer == DialogResult.Yes)
                            Assert.Equal(new[] { "IMPORTANT - Green's Test Platform", "Uninstall Code" }, closer.Texts);
                        else
                            Assert.Equal(new[] { "IMPORTANT - Green's Test Platform" }, closer.Texts);
                    }
                    // The files survive only when the answer was No.
                    foreach (string licFile in licFiles)
                        Assert.Equal(answer == DialogResult.No, File.Exists(licFile));
                }
                finally
                {
                    if (kept == null)
                        File.Delete(codeFile);
                    else
                        File.WriteAllText(codeFile, kept);
                }
            }
        }

        [Fact]
        public void Commit_EncryptsTheConnectionStrings_WhereWindowsDataProtectionIs()
        {
            // A uniquely named folder, which the finally block deletes together with its contents.
            string folder = Path.Combine(Path.GetTempPath(), "install-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                string exe = Path.Combine(folder, "VALRELIO.exe");
                // OpenExeConfiguration needs the exe path, so an empty file is enough; the config
                // beside it holds the section to protect.
                File.WriteAllText(exe, string.Empty);
                File.WriteAllText(exe + ".config", "<?xml version=\"1.0\" encoding=\"utf-8\"?><configuration><connectionStrings>"
                    + "<add name=\"ValrelioContext\" connectionString=\"Data Source=VALRELIO.db\" /></connectionStrings></configuration>");
                // Commit is pointed at the folder through the targetdir parameter.
                var installer = new CustomActions { Context = Context("targetdir", folder) };

                // Mono is detected by the presence of its runtime type.
                if (Type.GetType("Mono.Runtime") != null)
                {
                    // Mono has no Windows data protection: Commit stops in the encryption
                    Exception ex = Record.Exception(() => installer.Commit(new Hashtable()));
                    Assert.NotNull(ex);
                    // The stack trace must pass through EncryptConfigSections, which shows where
                    // commit stopped.
                    Assert.Contains("EncryptConfigSections", ex.StackTrace);
                }
                else
                {
                    installer.Commit(new Hashtable());
                    // The config is reopened from disk, so the protection seen is the one written
                    // to the file.
                    Assert.True(ConfigurationManager.OpenExeConfiguration(exe).GetSection("connectionStrings").SectionInformation.IsProtected);
                }
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
