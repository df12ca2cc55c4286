/*
 * Isolates the tests that touch licence files. The collection definition keeps the tests in it
 * from running in parallel. LicenseFiles points the static licence folder paths and the
 * shared-credit file paths at a fresh temp folder, and installs a service locator that returns no
 * services. The original values are captured in field initialisers, which run before the
 * constructor changes anything. Dispose puts back every path, and the locator if one was set, then
 * deletes the temp folder, so each instance must be disposed, as the using blocks do, before later
 * code sees the real paths again.
 */
using System;
using System.Collections.Generic;
using System.IO;
using CommonServiceLocator;
using Licensing.Model;
using VALRELIO.Contracts.Resources;
using Xunit;

namespace Tests.Licensing
{
    /// <summary>
    /// The tests that move the licence folders (and answer message boxes) run alone.
    /// </summary>
    [CollectionDefinition("Licence files", DisableParallelization = true)]
    public class LicenceFilesCollection
    {
    }

    /// <summary>
    /// Points the licence files' folders (VALRELIO's AppData and common folders) at a new temp
    /// folder for one test, and back afterwards. The program's services are not there: for the
    /// test the service locator hands out none.
    /// </summary>
    public sealed class LicenseFiles : IDisposable
    {
        /// <summary>
        /// Null when no provider had been set; in that case Dispose leaves the NoServices provider
        /// in place.
        /// </summary>
        private readonly IServiceLocator locator = ServiceLocator.IsLocationProviderSet ? ServiceLocator.Current : null;
        private readonly string appData = StringConstants.ValrelioAppDataPath;
        private readonly string common = StringConstants.ValrelioCommonPath;
        private readonly string obscure = StringConstants.ValrelioObscureAppDataPath;
        private readonly string sharedCredits = EncryptedFileInfo.SharedCreditsFile;
        private readonly string sharedCreditsTemp = EncryptedFileInfo.SharedCreditsTempFile;
        /// <summary>
        /// A unique folder for each instance; the constructor creates its subfolders.
        /// </summary>
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "licence-test-" + Guid.NewGuid().ToString("N"));

        public LicenseFiles()
        {
            // Every ServiceLocator lookup during the test gets null, or an empty list for
            // all-instances requests.
            ServiceLocator.SetLocatorProvider(() => new NoServices());
            StringConstants.ValrelioAppDataPath = Path.Combine(Folder, "AppData", "VALRELIO");
            StringConstants.ValrelioCommonPath = Path.Combine(Folder, "Common", "Northwind Assessment Suite");
            // This third folder is not created here, unlike the first two.
            StringConstants.ValrelioObscureAppDataPath = Path.Combine(Folder, "AppData", "SoftwarePtgFull");
            // The shared-credit paths are rebuilt from the new common path, so those files land
            // inside Folder.
            EncryptedFileInfo.SharedCreditsFile = Path.Combine(StringConstants.ValrelioCommonPath, "VALRELIO_Profile.txt");
            EncryptedFileInfo.SharedCreditsTempFile = Path.Combine(StringConstants.ValrelioCommonPath, "VALRELIO_Profile_Temp.txt");
            Directory.CreateDirectory(StringConstants.ValrelioAppDataPath);
            Directory.CreateDirectory(StringConstants.ValrelioCommonPath);
        }

        public string[] Files()
        {
            // Lists every file under Folder, in all its subfolders; the list is empty when nothing
            // was written.
            return Directory.GetFiles(Folder, "*", SearchOption.AllDirectories);
        }

        public void Dispose()
        {
            if (locator != null)
                ServiceLocator.SetLocatorProvider(() => locator);
            StringConstants.ValrelioAppDataPath = appData;
            StringConstants.ValrelioCommonPath = common;
            StringConstants.ValrelioObscureAppDataPath = obscure;
            EncryptedFileInfo.SharedCreditsFile = sharedCredits;
            EncryptedFileInfo.SharedCreditsTempFile = sharedCreditsTemp;
            // The recursive delete removes whatever the test wrote, along with the folders
            // themselves.
            Directory.Delete(Folder, true);
        }

        /// <summary>
        /// A locator that answers null for any single instance and an empty list for all-instances
        /// requests.
        /// </summary>
        private sealed class NoServices : ServiceLocatorImplBase
        {
            protected override object DoGetInstance(Type serviceType, string key)
            {
                return null;
            }

            protected override IEnumerable<object> DoGetAllInstances(Type serviceType)
            {
                return new object[0];
            }
        }
    }
}
