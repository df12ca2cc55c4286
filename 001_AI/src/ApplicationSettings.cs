using System.Configuration;
using Shared;

namespace AI
{
    /// <summary>
    /// The user's settings, kept in AI_Settings.config in the AI data folder: the password and the
    /// data file last loaded for each test. A value set here is saved at once. A missing file reads
    /// as empty values, so the password is empty until it is changed.
    /// </summary>
    public class ApplicationSettings
    {
        private Configuration _config;

        private static string FilePath
        {
            get { return Util.AIDefaultDirectory + "\\AI_Settings.config"; }
        }

        public void LoadAppSettings()
        {
            var map = new ExeConfigurationFileMap { ExeConfigFilename = FilePath };
            _config = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
        }

        public string Password
        {
            get { return Get("Password"); }
            set { Set("Password", value); }
        }

        public string WmtFilePath
        {
            get { return Get("WmtFilePath"); }
            set { Set("WmtFilePath", value); }
        }

        public string MsvtFilePath
        {
            get { return Get("MsvtFilePath"); }
            set { Set("MsvtFilePath", value); }
        }

        public string NvMsvtFilePath
        {
            get { return Get("NvMsvtFilePath"); }
            set { Set("NvMsvtFilePath", value); }
        }

        public string MciFilePath
        {
            get { return Get("MciFilePath"); }
            set { Set("MciFilePath", value); }
        }

        private string Get(string key)
        {
            if (_config == null)
                LoadAppSettings();
            KeyValueConfigurationElement element = _config.AppSettings.Settings[key];
            return element == null ? string.Empty : element.Value;
        }

        private void Set(string key, string value)
        {
            if (_config == null)
                LoadAppSettings();
            _config.AppSettings.Settings.Remove(key);
            _config.AppSettings.Settings.Add(key, value);
            _config.Save(ConfigurationSaveMode.Modified);
        }
    }
}
