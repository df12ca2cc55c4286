using System.Collections.Generic;
using System.Configuration;
using System.Reflection;
using log4net;

namespace VALRELIO.Contracts.Helpers
{
    /// <summary>
    /// Encrypts sections of a program's .config file in place with the Windows data protection
    /// (DPAPI) provider; .NET decrypts them again when the program reads its settings.
    /// </summary>
    public sealed class EncryptConfig
    {
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private const string PROVIDER = "DataProtectionConfigurationProvider";

        public static EncryptConfig Instance { get; } = new EncryptConfig();

        private EncryptConfig() { }

        /// <summary>
        /// Protects each named section of the config file of the program at exePath that exists
        /// and is not protected yet, and saves the file when one was changed.
        /// </summary>
        public void EncryptConfigSections(string exePath, List<string> sectionNames)
        {
            Configuration config = ConfigurationManager.OpenExeConfiguration(exePath);
            bool changed = false;
            foreach (string sectionName in sectionNames)
            {
                ConfigurationSection section = config.GetSection(sectionName);
                if (section != null && !section.SectionInformation.IsProtected)
                {
                    Log.Info("Encrypting config section " + sectionName + " of " + exePath);
                    section.SectionInformation.ProtectSection(PROVIDER);
                    section.SectionInformation.ForceSave = true;
                    changed = true;
                }
            }
            if (changed)
            {
                config.Save(ConfigurationSaveMode.Modified);
            }
        }
    }
}
