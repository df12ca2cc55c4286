/*
 * Holds the file paths and key used for one encrypted file: a temp file, an output file, a key
 * file and a shared key file. The constructor sets all four paths and logs three of them at debug
 * level. Only the shared key file path and the key can be changed afterwards. Static members hold
 * common profile file paths and fixed constants shared by every instance.
 */
using System.IO;
using VALRELIO.Contracts.Resources;
using log4net;

namespace Licensing.Model
{
    public class EncryptedFileInfo
    {
        public string TempFile { get; private set; }
        public string OutputFile { get; private set; }

        public string EncryptKeyFile { get; private set; }

        /// <summary>
        /// Unlike the other paths, this one has a public setter, so it can be replaced after
        /// construction.
        /// </summary>
        public string SharedEncryptKeyFile { get; set; }

        public string EncryptKey { get; set; }
        /// <summary>
        /// Static, so every instance shares these two profile paths under the common VALRELIO path.
        /// </summary>
        public static string SharedCreditsFile = Path.Combine(StringConstants.ValrelioCommonPath, "VALRELIO_Profile.txt");
        public static string SharedCreditsTempFile = Path.Combine(StringConstants.ValrelioCommonPath, "VALRELIO_Profile_Temp.txt");
        public const string EncKeySalt = "1234567890123456789012345678901234567890";

        public const int SHUFFLE_KEY_FOR_ENCKEY_FILE = 84920482;
        private static readonly ILog Log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public EncryptedFileInfo(string tempFile, string outputFile, string encryptKeyFile, string sharedEncryptKeyFile)
        {
            TempFile = tempFile;
            OutputFile = outputFile;
            EncryptKeyFile = encryptKeyFile;
            SharedEncryptKeyFile = sharedEncryptKeyFile;
            Log.Debug(string.Format("Tempfile:{0}, OutputFile:{1}, EncryptKeyFile:{2}", tempFile,outputFile,encryptKeyFile));

        }
    }
}
