using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using BlakeSharp;

namespace Shared
{
    /// <summary>
    /// AI's licence: the number of test credits left. A registration code carries that number
    /// XORed into the BLAKE-256 hash of the licensee's name and session id, so a code is valid only
    /// for that name and session id, and only with the number in range (0 to 1000). The code, name
    /// and session id are kept AES-encrypted in FileOperations.AIConfigFilePath, with the key in
    /// FileOperations.AIEncryptKeyFilePath.
    /// </summary>
    public class RegCode
    {
        private const int MaxUses = 1000;
        private const int MinSessionID = 1000;
        private const int MaxSessionID = 99999;

        /// <summary>
        /// The salt MainForm.CreateAndWriteUninstallCode hashes an uninstall code's session id with.
        /// </summary>
        private const string UninstallSalt = "SESSION_KEY_PLACEHOLDER";

        private static readonly log4net.ILog log =
            log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private static readonly RegCode _instance = new RegCode();
        private static readonly Random _random = new Random();

        private RegCode()
        {
        }

        public static RegCode Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// The credits the licence holds; -1 when its files are missing or corrupt or its code is
        /// not valid.
        /// </summary>
        public int NumUses
        {
            get
            {
                string[] licence = ReadLicence();
                return licence == null ? -1 : DecryptBlakeCodeToNumUses(licence[0], licence[1], licence[2], licence[0].Length);
            }
        }

        /// <summary>
        /// Gives the licence a code for the new number of credits; its name and session id stay.
        /// </summary>
        public bool SetNumberOfUses(int numUses)
        {
            string[] licence = ReadLicence();
            if (licence == null || DecryptBlakeCodeToNumUses(licence[0], licence[1], licence[2], licence[0].Length) < 0)
                return false;
            return WriteRegCodeInfoToFile(CreateBlakeRegCode(licence[1], licence[2], numUses, licence[0].Length), licence[1], licence[2]);
        }

        /// <summary>
        /// Writes the licence files; a code that is not valid for this name and session id is
        /// refused and nothing is written.
        /// </summary>
        public bool WriteRegCodeInfoToFile(string regCode, string name, string sessionID)
        {
            if (regCode == null || DecryptBlakeCodeToNumUses(regCode, name, sessionID, regCode.Length) < 0)
            {
                log.Error("Registration code refused for: " + name + ", " + sessionID);
                return false;
            }
            try
            {
                using (Aes aes = Aes.Create())
                {
                    byte[] plain = Encoding.UTF8.GetBytes(regCode + "\n" + name + "\n" + sessionID);
                    byte[] cipher = aes.CreateEncryptor().TransformFinalBlock(plain, 0, plain.Length);
                    File.WriteAllText(FileOperations.AIEncryptKeyFilePath, Convert.ToBase64String(aes.Key) + "\n" + Convert.ToBase64String(aes.IV));
                    File.WriteAllText(FileOperations.AIConfigFilePath, Convert.ToBase64String(cipher));
                }
                return true;
            }
            catch (Exception ex)
            {
                log.Error("Error writing the licence files", ex);
                return false;
            }
        }

        /// <summary>
        /// The code, name and session id in the licence files, or null.
        /// </summary>
        private static string[] ReadLicence()
        {
            try
            {
                string[] key = File.ReadAllText(FileOperations.AIEncryptKeyFilePath).Split('\n');
                byte[] cipher = Convert.FromBase64String(File.ReadAllText(FileOperations.AIConfigFilePath));
                using (Aes aes = Aes.Create())
                {
                    byte[] plain = aes.CreateDecryptor(Convert.FromBase64String(key[0]), Convert.FromBase64String(key[1]))
                                      .TransformFinalBlock(cipher, 0, cipher.Length);
                    string[] licence = Encoding.UTF8.GetString(plain).Split('\n');
                    return licence.Length == 3 ? licence : null;
                }
            }
            catch (Exception ex)
            {
                log.Error("Error reading the licence files", ex);
                return null;
            }
        }

        public static int GetRandomSessionID()
        {
            lock (_random)
            {
                return _random.Next(MinSessionID, MaxSessionID + 1);
            }
        }

        /// <summary>
        /// The BLAKE-256 hash of the text, as 64 upper-case hex digits.
        /// </summary>
        public static string GetBlakeHashString(string input)
        {
            using (Blake256 blake = new Blake256())
            {
                return BitConverter.ToString(blake.ComputeHash(Encoding.Default.GetBytes(input))).Replace("-", "");
            }
        }

        /// <summary>
        /// XORs the number into the first length hex digits of the hash. Up to 8 digits take it
        /// once; 10 to 16 digits split in two halves that each take it, so a code checks itself.
        /// </summary>
        public static string EncryptUsesIntoHash(int numUses, string hash, int length)
        {
            if (length <= 8)
                return (int.Parse(hash.Substring(0, length), NumberStyles.HexNumber) ^ numUses).ToString("X").PadLeft(length, '0');
            return EncryptUsesIntoHash(numUses, hash, length / 2) + EncryptUsesIntoHash(numUses, hash.Substring(length / 2), length / 2);
        }

        public static string CreateBlakeRegCode(string name, string sessionID, int numUses, int length)
        {
            return EncryptUsesIntoHash(numUses, GetBlakeHashString(name + sessionID), length);
        }

        /// <summary>
        /// The credits a registration code carries; -1 when the code is empty, is not the given
        /// length or not hex, does not match the name and session id, or holds a number out of
        /// range, or when the session id is out of range.
        /// </summary>
        public static int DecryptBlakeCodeToNumUses(string regCode, string name, string sessionID, int length)
        {
            int id;
            if (string.IsNullOrEmpty(regCode) || string.IsNullOrEmpty(name) || regCode.Length != length || length < 10 || length > 16 || length % 2 != 0
                || !int.TryParse(sessionID, out id) || id < MinSessionID || id > MaxSessionID)
                return -1;
            string hash = GetBlakeHashString(name + sessionID);
            int half = length / 2;
            int uses1 = DecryptUses(regCode.Substring(0, half), hash);
            int uses2 = DecryptUses(regCode.Substring(half), hash.Substring(half));
            return (uses1 == uses2 && uses1 >= 0 && uses1 <= MaxUses) ? uses1 : -1;
        }

        /// <summary>
        /// The credits an uninstall code ("session id_XORed credits") carries; -1 when it is not
        /// one.
        /// </summary>
        public static int DecryptUninstallCodeToNumUses(string uninstallCode)
        {
            string[] parts = (uninstallCode ?? string.Empty).Split('_');
            if (parts.Length != 2 || parts[1].Length == 0 || parts[1].Length > 8)
                return -1;
            return DecryptUses(parts[1], GetBlakeHashString(UninstallSalt + parts[0]));
        }

        private static int DecryptUses(string code, string hash)
        {
            int value;
            if (!int.TryParse(code, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out value))
                return -1;
            return value ^ int.Parse(hash.Substring(0, code.Length), NumberStyles.HexNumber);
        }
    }
}
