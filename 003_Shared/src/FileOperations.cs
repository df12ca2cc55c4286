using System;
using System.IO;
using System.Reflection;

namespace Shared
{
    /// <summary>
    /// AI's licence files in the AI data folder: the current pair (the encrypted licence and its
    /// key) and those of the older licence scheme, which are removed once the licence is current.
    /// </summary>
    public static class FileOperations
    {
        private static readonly log4net.ILog log =
            log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public static string AIConfigFilePath = Util.AIDefaultDirectory + "\\AI_Config.txt";
        public static string AIEncryptKeyFilePath = Util.AIDefaultDirectory + "\\AI_Config_Key.txt";

        public static string Old_Config_FilePath = Util.AIDefaultDirectory + "\\Config.txt";
        public static string Old_Config2_FilePath = Util.AIDefaultDirectory + "\\Config2.txt";
        public static string Old_Licence_FilePath = Util.AIDefaultDirectory + "\\Licence.txt";
        public static string Old_NameKey_FilePath = Util.AIDefaultDirectory + "\\Name_Key.txt";
        public static string Old_UninstallCode_FilePath = Util.AIDefaultDirectory + "\\blackhole_AI.txt";

        private static readonly string[] OldConfigFiles =
            { "Config.txt", "Config2.txt", "Config3.txt", "Config4.txt", "Config_Key.txt", "Name_Key.txt", "Licence.txt" };

        /// <summary>
        /// The first line of a file in the AI data folder; empty when the file is missing or
        /// unreadable.
        /// </summary>
        public static string ReadFileLine(string fileName)
        {
            try
            {
                using (StreamReader reader = new StreamReader(Util.AIDefaultDirectory + "\\" + fileName))
                {
                    return reader.ReadLine() ?? string.Empty;
                }
            }
            catch (Exception ex)
            {
                log.Error("Error reading " + fileName, ex);
                return string.Empty;
            }
        }

        public static void DeleteOldConfigFiles()
        {
            foreach (string fileName in OldConfigFiles)
            {
                try
                {
                    if (File.Exists(Util.AIDefaultDirectory + "\\" + fileName))
                        File.Delete(Util.AIDefaultDirectory + "\\" + fileName);
                }
                catch (Exception ex)
                {
                    log.Error("Error deleting " + fileName, ex);
                }
            }
        }
    }
}
