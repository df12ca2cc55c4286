/*
 * Gives the running operating system a readable name: on Windows NT platforms the reported version
 * is mapped to a release name, and otherwise the framework's VersionString is kept.
 */
using System;

namespace VALRELIO.Contracts.Helpers
{
    /// <summary>
    /// The name of the running operating system, e.g. "Windows XP".
    /// </summary>
    public class OSVersionInfo
    {
        public string Name { get; private set; }

        public static OSVersionInfo GetOSVersionInfo()
        {
            var os = Environment.OSVersion;
            string name = os.VersionString;
            if (os.Platform == PlatformID.Win32NT)
            {
                // Folds major and minor into one key, e.g. version 6.1 gives 61 and the name
                // Windows 7; a version not listed keeps the VersionString.
                switch (os.Version.Major * 10 + os.Version.Minor)
                {
                    case 50: name = "Windows 2000"; break;
                    case 51:
                    case 52: name = "Windows XP"; break;
                    case 60: name = "Windows Vista"; break;
                    case 61: name = "Windows 7"; break;
                    case 62: name = "Windows 8"; break;
                    case 63: name = "Windows 8.1"; break;
                    case 100: name = "Windows 10"; break;
                }
            }
            return new OSVersionInfo { Name = name };
        }
    }
}
