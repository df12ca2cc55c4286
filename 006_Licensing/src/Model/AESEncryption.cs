/*
 * Reads and writes an encrypted license file and a separate shared-credits file, and manages the
 * copies of the encryption key kept in key files and the registry. Writing goes through
 * EncryptAndWriteFile: the expiry and credits parts of MasterLicense are written to plaintext temp
 * files, the key is stored, each temp file is encrypted into its output file, and the temp files
 * are deleted. Reading goes through ReadConfigFile: each candidate key is tried through
 * DecryptFile, which decrypts into the temp file and has ReadDecryptedTempFile rebuild
 * MasterLicense from it. Both paths share the _expiryLicense and _sharedCreditsLicense fields and
 * the key held in EncryptedFileInfo.EncryptKey.
 */
using Licensing.Extensions;
using Licensing.Helpers;
using VALRELIO.Contracts.Helpers;
using VALRELIO.Contracts.Model;
using CommonServiceLocator;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using VALRELIO.Contracts.Services;
using log4net;

namespace Licensing.Model
{
  public class AESEncryption
  {
    /// <summary>
    /// Credits half of the license; set by both the read and the write path, and
    /// WriteEncryptKeyToBothFilesAndRegKey writes the shared key file only when it is non-null.
    /// </summary>
    private License _sharedCreditsLicense;
    /// <summary>
    /// Expiry half of the license; its name, session and CompId seed the rebuilt MasterLicense
    /// after a read.
    /// </summary>
    private License _expiryLicense;
    private readonly IWmtService _wmtService = ServiceLocator.Current.GetInstance<IWmtService>();
    private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

    /// <summary>
    /// Constructor
    /// </summary>
    public AESEncryption(License masterLicense, EncryptedFileInfo encryptedFileInfo)
    {
      try
      {
        // Exceptions here are only logged, so a failed key lookup leaves the object built but
        // possibly without EncryptKey set.
        MasterLicense = masterLicense;
        EncryptedFileInfo = encryptedFileInfo;
        // Loads the key from the given key file, falling back to the fingerprint key when that
        // file yields nothing.
        EncryptedFileInfo.EncryptKey = SetStaticEncryptKey(encryptedFileInfo.EncryptKeyFile);
      }
      catch (Exception ex)
      {
        Log.Error("Error", ex);
      }
    }

    public EncryptedFileInfo EncryptedFileInfo { get; set; }
    public License MasterLicense { get; set; }

    /// <summary>
    /// Read the File from the specified location.
    /// </summary>
    public License ReadConfigFile(LicenseVersion licVer = LicenseVersion.Current)
    {
      Log.Debug("START + licVer: " + licVer);
      try
      {
        // Maps each candidate key to the version tag that MasterLicense.LicVer receives if that
        // key decrypts the file.
        var licFileEncKeys = new Dictionary<LicenseVersion, LicFileEncKey>();

        // Current and Original_B try the user-code key and the machine-code key; any other version
        // uses only the static key.
        if (licVer == LicenseVersion.Current || licVer == LicenseVersion.Original_B)
        {
          licFileEncKeys.Add(LicenseVersion.Original_B, FingerPrint.Instance.UserCodeEncKey);
          licFileEncKeys.Add(LicenseVersion.Original, FingerPrint.Instance.MachineCodeEncKey);
        }
        else
        {
          // The StaticMultipleLocations type makes DecryptSingleFile also require the key file and
          // registry copies to match this key.
          licFileEncKeys.Add(licVer, new LicFileEncKey("StaticFromFile", GetStaticEncryptKey(), EncKeyTypes.StaticMultipleLocations));
        }

        foreach (KeyValuePair<LicenseVersion, LicFileEncKey> licFileEncKeyPair in licFileEncKeys)
        {
          try
          {
            LicFileEncKey licFileEncKey = licFileEncKeyPair.Value;
            // A missing candidate key is skipped rather than failing the whole read.
            if (licFileEncKey == null || string.IsNullOrEmpty(licFileEncKey.EncKey))
              continue;

            Log.Debug("in for loop: licFileEncKey.EncKey is set");

            if (DecryptFile(licFileEncKey, licVer))
            {
              // The tag comes from the matching key, not from licVer; with licVer Current, a file
              // that opens only with the machine-code key is tagged Original.
              MasterLicense.LicVer = licFileEncKeyPair.Key;
              Log.Info("END - MasterLicense: " + MasterLicense);

              return MasterLicense;
            }
            else
              Log.Warn("DecryptFile returned false, continuing to next licFileEncKey (if there is one)");
          }
          catch (CryptographicException cryEx)
          {
            // this can happen if attempting to decrypt a v1.1 license (using v1.0 encryp key)
            Log.Warn("CryptoGraphic Exception reading config file - this might not be a problem", cryEx);
          }
          catch (Exception ex)
          {
            // Any other failure for one key is logged and the next key is tried; null is returned
            // only after every key fails.
            Log.Info("Possible Exception reading config file", ex);
          }
        }
      }
      catch (Exception ex)
      {
        Log.Error("General error reading config file", ex);
        return null;
      }

      Log.Warn("Returning null");
      return null;
    }

    /// <summary>
    /// Read the EncKey from the specified encKeyFile location.
    /// </summary>
    public string ReadEncryptKeyFromFile(string encKeyFile)
    {
      Log.Debug("START - " + encKeyFile);
      string encKeyStr = string.Empty;
      try
      {
        // A missing file, an empty first line or an exception all give null, which callers treat
        // the same as an empty key.
        if (!File.Exists(encKeyFile))
        {
          Log.Error("EncKeyFile does not exist - " + encKeyFile);
          return null;
        }

        using (var sw = new StreamReader(encKeyFile, Encoding.UTF8))
        {
          string str1 =sw.ReadLine();

          if (string.IsNullOrEmpty(str1))
          {
            Log.Warn("Enc Key is null or empty");
            return null;
          }
          // Undoes the shuffle applied by WriteEncryptKeyToBothFilesAndRegKey with the same seed,
          // then removes the padding string that was prepended before shuffling.
          encKeyStr =str1.DeShuffle(84920482).Replace("1234567890123456789012345678901234567890", string.Empty);
          Log.Debug("encKey read from file");
        }

        GC.Collect();
      }
      catch (Exception ex)
      {
        Log.Error("Error in ReadKey", ex);
        return null;
      }

      return encKeyStr;
    }

    /// <summary>
    /// Read the EncKey from registry location.        
    /// </summary>
    public static string ReadEncryptKeyFromRegistry()
    {
      string strKey = string.Empty;
      try
      {
        // The key lives in the Config value under a fixed subkey of HKEY_CURRENT_USER.
        RegistryKey key1 = Registry.CurrentUser.OpenSubKey("SOFTWARE\\FenrizaFullSoftware");
        // A missing subkey or an exception returns an empty string, while an empty value returns
        // null; DecryptSingleFile rejects both through IsNullOrEmpty.
        if (key1 != null)
        {
          var regKey = (string) key1.GetValue("Config");
          if (string.IsNullOrEmpty(regKey))
          {
            Log.Warn("RegKey is null or empty");
            return null;
          }

          Log.Debug("regKey read, unshuffling");

          string userName = Environment.UserName;
          // Same deshuffle and padding removal as the file copy, so a key written by
          // WriteEncryptKeyToBothFilesAndRegKey reads back identically from both places.
          strKey = regKey.DeShuffle(84920482).Replace("1234567890123456789012345678901234567890", string.Empty);
          Log.Debug("regEncKey read from registry");
        }
      }
      catch (Exception ex)
      {
        Log.Error("Error", ex);
      }
      return strKey;
    }

    /// <summary>
    /// Read and Decrypt the File.
    /// </summary>
    private bool DecryptFile(LicFileEncKey licFileEncKey, LicenseVersion licVer)
    {
      Log.Debug("START");

      if (licFileEncKey == null || string.IsNullOrEmpty(licFileEncKey.EncKey))
      {
        Log.Error("licFileEncKey = null, OR licFileEncKey.EncKey is null or empty string.  Returning false");
        return false;
      }

      try
      {
        // OutputFile holds the encrypted license and TempFile receives the plaintext that
        // ReadDecryptedTempFile parses.
        bool decryptSuccessful = DecryptSingleFile(licFileEncKey, EncryptedFileInfo.OutputFile, EncryptedFileInfo.TempFile, licVer);
        if (!decryptSuccessful)
        {
          Log.Warn("DecryptSingleFile returned false.  Returning false here too");
          return false;
        }
        Log.Debug("Calling ReadDecryptedTempFile, because it's possible the wrong encryption key was used (i.e. it used the v1.0 MachineCode when the lic file was actually encrypted with v1.1 UserCode)");
        // Decryption can yield bytes even with a wrong key, so the parse is what finally decides
        // whether this key is accepted.
        return ReadDecryptedTempFile(licFileEncKey, licVer);
      }
      catch (Exception ex)
      {
        Log.Error("Error", ex);
        return false;
      }
    }

    public bool DecryptSingleFile(LicFileEncKey licFileEncKey, string encryptedFile, string decryptedOutputFile, LicenseVersion licVer = LicenseVersion.Current)
    {
      try
      {
        string encryptKey = licFileEncKey.EncKey;
        // For the static key, all three copies must agree: the candidate key, the key file and the
        // registry value. For example, if the file holds K and the registry holds K2, the read
        // fails before any decryption.
        if (licFileEncKey.EncKeyType == EncKeyTypes.StaticMultipleLocations)
        {
          Log.Debug("EncKeyType is StaticMultipleLocations");

          string encKeyFilesKey = this.ReadEncryptKeyFromFile(EncryptedFileInfo.EncryptKeyFile);
          string regKey = ReadEncryptKeyFromRegistry();
          if (string.IsNullOrEmpty(encKeyFilesKey) || string.IsNullOrEmpty(regKey))
          {
            Log.Error("one of the enc key files or reg key is null or empty");
            return false;
          }

          if (encKeyFilesKey != encryptKey || regKey != encryptKey)
          {
            Log.Error("enc key files and reg key don't all match");
            return false;
          }
        }

        // The key is stored before decryption is known to succeed, so a later EncryptAndWriteFile
        // reuses whichever key was last tried.
        EncryptedFileInfo.EncryptKey = encryptKey;

        Log.Debug("Set EncryptedFileInfo.EncryptKey = licFileEncKey.EncKey");

        return DecryptSingleFileActual(encryptedFile, decryptedOutputFile, encryptKey);
      }
      catch (Exception ex)
      {
        Log.Error("Error", ex);
        return false;
      }
    }

    private static bool DecryptSingleFileActual(string encryptedFile, string decryptedOutputFile, string encryptKey)
    {
      if (!File.Exists(encryptedFile))
      {
        Log.Error("encryptedFile does not exist - " + encryptedFile + ".  Returning false");
        return false;
      }

      // Read the Encrypted Byte Array
      byte[] decryptedBytes;
      // The whole encrypted file is read into memory, and the plaintext is written back in one
      // piece.
      var bytesToBeDecrypted = File.ReadAllBytes(encryptedFile);

      //Converting the encryptKey to bytes array
      var passwordBytes = Encoding.UTF8.GetBytes(encryptKey);

      // Decrypt file
      decryptedBytes = GetPasswordHash(bytesToBeDecrypted, ref passwordBytes, EncryptOrDecrypt.Decrypt);

      // Null from GetPasswordHash means the cipher step threw; this is reported as a failed
      // decryption, not an exception.
      if (decryptedBytes == null)
      {
        Log.Warn("bytesDecrypted is null - returning false");
        return false;
      }

      // save array to file
      File.WriteAllBytes(decryptedOutputFile, decryptedBytes);

      return true;
    }

    /// <summary>
    /// Parses the plaintext temp files line by line in the six-line order WriteUnencryptedFile
    /// writes: RegCode, TrimmedPsychName, SessionId, Key, UntrimmedPsychName, CompId. A missing or
    /// non-numeric SessionId or Key line makes Int32.Parse throw, so success stays false.
    /// </summary>
    private bool ReadDecryptedTempFile(LicFileEncKey licFileEncKey, LicenseVersion licVer)
    {
      bool success = false;
      try
      {
        Log.Debug("START");

        {
          _sharedCreditsLicense = new License(new List<LicenseProperty>());

          // Read TempFile for SharedLicense
          if (licVer != LicenseVersion.Current && licVer != LicenseVersion.Original_B && licVer != LicenseVersion.Oldish && File.Exists(License.SharedEncryptKeyFilePath) && File.Exists(EncryptedFileInfo.SharedCreditsFile))
          {
            string s;
            // An existing SharedCreditsTempFile is parsed as it stands, without decrypting again;
            // the shared credits use the key from the shared key file, not the candidate key.
            if (!File.Exists(EncryptedFileInfo.SharedCreditsTempFile))
            {
              if (!AESEncryption.DecryptSingleFileActual(EncryptedFileInfo.SharedCreditsFile, EncryptedFileInfo.SharedCreditsTempFile, ReadEncryptKeyFromFile(License.SharedEncryptKeyFilePath)))
              {
                s = "Error decrypting shared credits file";
                Log.Warn(s);
              }
            }

            if (File.Exists(EncryptedFileInfo.SharedCreditsTempFile))
            {
              using (var sw = new StreamReader(EncryptedFileInfo.SharedCreditsTempFile, Encoding.UTF8))
              {
                _sharedCreditsLicense.RegCode = sw.ReadLine();
                Log.Info("_sharedCreditsLicense.RegCode: " + _sharedCreditsLicense.RegCode);

                _sharedCreditsLicense.TrimmedPsychName = sw.ReadLine();
                Log.Info("_sharedCreditsLicense.TrimmedPsychName: " + _sharedCreditsLicense.TrimmedPsychName);

                _sharedCreditsLicense.SessionId = Int32.Parse(sw.ReadLine());
                Log.Info("_sharedCreditsLicense.SessionId: " + _sharedCreditsLicense.SessionId);

                _sharedCreditsLicense.Key = Int32.Parse(sw.ReadLine());
                Log.Info("_sharedCreditsLicense.Key: " + _sharedCreditsLicense.Key);

                _sharedCreditsLicense.UntrimmedPsychName = sw.ReadLine();
                Log.Info("_sharedCreditsLicense.UntrimmedPsychName: " + _sharedCreditsLicense.UntrimmedPsychName);

                // set comp id from file
                int compId; // as these are all existing licenses, therefore a trial lic can't exist
                // CompId is optional; a missing or non-numeric sixth line leaves CompId at
                // whatever the new License already holds.
                if (int.TryParse(sw.ReadLine(), out compId))
                  _sharedCreditsLicense.CompId = compId;
              }

              _sharedCreditsLicense.LicenseProperties = _sharedCreditsLicense.SetLicensePropertiesFromRegCode(false);
            }
            else
            {
              Log.Info("SharedCreditsTempFile does not exist");
            }
          }

          _expiryLicense = new License(new List<LicenseProperty>());

          if (File.Exists(EncryptedFileInfo.TempFile))
          {
            using (var sw = new StreamReader(EncryptedFileInfo.TempFile, Encoding.UTF8))
            {
              _expiryLicense.RegCode = sw.ReadLine();
              Log.Info("_expiryLicense.RegCode: " + _expiryLicense.RegCode);

              _expiryLicense.TrimmedPsychName = sw.ReadLine();
              Log.Info("_expiryLicense.TrimmedPsychName: " + _expiryLicense.TrimmedPsychName);

              _expiryLicense.SessionId = Int32.Parse(sw.ReadLine());
              Log.Info("_expiryLicense.SessionId: " + _expiryLicense.SessionId);

              _expiryLicense.Key = Int32.Parse(sw.ReadLine());
              Log.Info("_expiryLicense.Key: " + _expiryLicense.Key);

              _expiryLicense.UntrimmedPsychName = sw.ReadLine();
              Log.Info("_expiryLicense.UntrimmedPsychName: " + _expiryLicense.UntrimmedPsychName);

              // set comp id from file
              int compId; // as these are all existing licenses, therefore a trial lic can't exist, just use the CompID in the file - no need to worry about -1
              if (int.TryParse(sw.ReadLine(), out compId))
                _expiryLicense.CompId = compId;
            }

            _expiryLicense.LicenseProperties = _expiryLicense.SetLicensePropertiesFromRegCode(false);
          }
          else
          {
            Log.Info("TempFile does not exist");
          }

          // A CompId mismatch between the two halves is only logged; the read still goes on.
          if (_expiryLicense.CompId > 0 && _sharedCreditsLicense.CompId > 0 && _expiryLicense.CompId != _sharedCreditsLicense.CompId)
          {
            // the two lics we're reading from temp file have a different compId! this can't be - definitely licensing error!
            Log.Error("Error: 1092 reading temp file");
          }


          var allLicProps = new List<LicenseProperty>();

          // With no credits data, a placeholder AILicenseProperty(-1) is added and the code
          // regenerated, so the credits half always has at least one property.
          if (_sharedCreditsLicense.LicenseProperties == null)
          {
            Log.Warn("_sharedCreditsLicense or its LicenseProperties is null --> Creating Unlicensed CreditsLicProp");
            _sharedCreditsLicense.LicenseProperties = new List<LicenseProperty>();
            _sharedCreditsLicense.LicenseProperties.Add(new AILicenseProperty(-1));
            _sharedCreditsLicense.GenerateCode(true);
          }
          else if (_sharedCreditsLicense.LicenseProperties.Count == 0)
          {
            _sharedCreditsLicense.LicenseProperties.Add(new AILicenseProperty(-1));
            _sharedCreditsLicense.GenerateCode(true);
          }
          if (_sharedCreditsLicense != null && _sharedCreditsLicense.LicenseProperties != null)
          {
            // OfType keeps only CreditsLicenseProperty items, so the placeholder is merged only if
            // its type is one.
            foreach (CreditsLicenseProperty creditsLicProp in _sharedCreditsLicense.LicenseProperties.OfType<CreditsLicenseProperty>())
            {
              Log.Info("Adding _sharedCredits LicProp to masterLic: " + creditsLicProp.Name + ": " + creditsLicProp.Value);

              allLicProps.Add(creditsLicProp);
            }
          }
          else
          {
            _sharedCreditsLicense.LicenseProperties.Add(new AILicenseProperty(-1));
          }
          if (_expiryLicense != null && _expiryLicense.LicenseProperties != null)
          {
            // Only ExpiryLicenseProperty items come from the expiry half, so each kind of property
            // comes from its own file.
            foreach (ExpiryLicenseProperty expiryLicProp in _expiryLicense.LicenseProperties.OfType<ExpiryLicenseProperty>())
            {
              Log.Info("Adding _expiryLicense LicProp to masterLic: " + expiryLicProp.Name + ": " + expiryLicProp.Value);

              allLicProps.Add(expiryLicProp);
            }
          }
          else
          {
            Log.Warn("_expiryLicense or its LicenseProperties is null");
          }

          if (allLicProps == null || allLicProps.Count == 0)
            Log.Error("There are no license properties for MasterLicense");

          // A negative CompId is replaced with License.GetCompId() before the master license is
          // built.
          if (_expiryLicense.CompId < 0)
            _expiryLicense.CompId = License.GetCompId();

          // MasterLicense is replaced by a new object combining the expiry half's identity with
          // the merged properties, and its code is regenerated.
          MasterLicense = new License(_expiryLicense.UntrimmedPsychName, _expiryLicense.SessionId, _expiryLicense.CompId, allLicProps);
          MasterLicense.GenerateCode(true);

          success = true;
          GC.Collect();
        }
      }
      catch (Exception ex)
      {
        // "System.IO.FileNotFoundException" is a normal Exception.
        // Generally the file will not be found in all locations, so nothing to worry about there.
        Log.Error("Error - This usually means the temp file did not contain the reg code, psych name, etc as expected", ex);
      }
      finally
      {
        // Runs on success and on failure, so the decrypted temp files are removed after every read
        // attempt.
        DeleteTempFiles();
      }

      return success;
    }

    /// <summary>
    /// Generate Key.
    /// </summary>
    public string GenerateKey()
    {
      return "ABCD1234ABCD1234ABCD1234";
    }

    /// <summary>
    /// Write the File to local disk location.
    /// </summary>
    public void EncryptAndWriteFile(LicenseVersion licVer)
    {
      // Order matters: WriteUnencryptedFile sets _sharedCreditsLicense, which decides whether the
      // shared key file is written next, and the temp files must exist before EncryptFile reads
      // them.
      WriteUnencryptedFile();
      WriteEncryptKeyToBothFilesAndRegKey(licVer);

      // Encrypts with the same EncryptKey that was just written to the key file and registry, so
      // the StaticMultipleLocations check passes on the next read.
      EncryptFile(EncryptedFileInfo.TempFile, EncryptedFileInfo.OutputFile, EncryptedFileInfo.EncryptKey);
      // The version condition mirrors the one in ReadDecryptedTempFile, so shared credits are
      // written only for versions that read them back.
      if (licVer != LicenseVersion.Current && licVer != LicenseVersion.Original_B && licVer != LicenseVersion.Oldish)
        EncryptFile(EncryptedFileInfo.SharedCreditsTempFile, EncryptedFileInfo.SharedCreditsFile, EncryptedFileInfo.EncryptKey);

      DeleteTempFiles();
    }

    private void WriteUnencryptedFile()
    {
      Log.Debug("START");
      try
      {
        // Creates or truncates the output file first; EncryptFile overwrites it with the
        // ciphertext later.
        using (FileStream fs = File.Create(EncryptedFileInfo.OutputFile))
        {
          Log.Debug("Created file: " + fs);

          fs.Flush();
        }

        if (MasterLicense.LicenseProperties == null)
          Log.Error("MasterLic.LicProps is null");

        // make some expiry license props
        var expiryLicProps = MasterLicense.LicenseProperties.OfType<ExpiryLicenseProperty>().ToList<LicenseProperty>();
        Log.Info("Creating wmt expiry license: " + LogHelper.GetStringFromList(MasterLicense.UntrimmedPsychName, MasterLicense.SessionId, MasterLicense.CompId, LicenseProperty.GetNamedProperties(expiryLicProps)));
        // The expiry half carries only the ExpiryLicenseProperty items of MasterLicense, with the
        // same name, session and CompId.
        _expiryLicense = new License(MasterLicense.UntrimmedPsychName, MasterLicense.SessionId, MasterLicense.CompId, expiryLicProps);
        _expiryLicense.GenerateCode(true);

        // The six-line layout here must stay in step with the parser in ReadDecryptedTempFile.
        using (var sw = new StreamWriter(EncryptedFileInfo.TempFile, false, Encoding.ASCII))
        {
          sw.WriteLine(_expiryLicense.RegCode);
          sw.WriteLine(_expiryLicense.TrimmedPsychName);
          sw.WriteLine(_expiryLicense.SessionId);
          sw.WriteLine(_expiryLicense.Key);
          sw.WriteLine(_expiryLicense.UntrimmedPsychName);
          sw.WriteLine(_expiryLicense.CompId);

          sw.Flush();
          Log.Debug("Wrote expiry lic to temp file");
        }

        // Credits
        var creditsLicProps = MasterLicense.LicenseProperties.OfType<CreditsLicenseProperty>().ToList<LicenseProperty>();
        // With no credits and neither the shared credits file nor the shared key file present, a
        // placeholder AILicenseProperty(-1) is written. If either file exists, no credits temp
        // file is written, and _sharedCreditsLicense keeps whatever an earlier call left in it.
        if (creditsLicProps == null || creditsLicProps.Count == 0)
        {
          if (!File.Exists(EncryptedFileInfo.SharedCreditsFile) && !File.Exists(License.SharedEncryptKeyFilePath))
          {
            var creditsLicProp = new AILicenseProperty(-1);
            creditsLicProps.Add(creditsLicProp);
          }
        }

        // if there are credits, create the CreditsLicensePops
        if (creditsLicProps != null && creditsLicProps.Count > 0)
        {
          Log.Info("Creating shared credits license: " + LogHelper.GetStringFromList(MasterLicense.UntrimmedPsychName, MasterLicense.SessionId, MasterLicense.CompId, LicenseProperty.GetNamedProperties(creditsLicProps)));

          _sharedCreditsLicense = new License(MasterLicense.UntrimmedPsychName, MasterLicense.SessionId, MasterLicense.CompId, creditsLicProps);
          _sharedCreditsLicense.GenerateCode(true);

          try
          {
            // The cast of the first item is guarded so that an item of another type only produces
            // a console message.
            if (creditsLicProps == null || creditsLicProps.Count == 0)
              ConsoleHelper.WriteLine("----AESEncryption.WriteUnencrypted: creditsLicProps is null or count is 0");
            else
              ConsoleHelper.WriteLine("----AESEncryption.WriteUnencrypted: creditsLicProps is: " + ((CreditsLicenseProperty)creditsLicProps[0]).Credits);
          }
          catch (Exception)
          {
            ConsoleHelper.WriteLine("----AESEncryption.WriteUnencrypted: Exception getting creditsLicProp");
          }

          using (var sw = new StreamWriter(EncryptedFileInfo.SharedCreditsTempFile, false, Encoding.ASCII))
          {
            sw.WriteLine(_sharedCreditsLicense.RegCode);
            sw.WriteLine(_sharedCreditsLicense.TrimmedPsychName);
            sw.WriteLine(_sharedCreditsLicense.SessionId);
            sw.WriteLine(_sharedCreditsLicense.Key);
            sw.WriteLine(_sharedCreditsLicense.UntrimmedPsychName);
            sw.WriteLine(_sharedCreditsLicense.CompId);

            sw.Flush();
            Log.Debug("Wrote credits lic to temp file");
          }
        }
      }
      catch (Exception ex)
      {
        Log.Error("Error", ex);
      }
    }

    private bool EncryptFile(string tempFile, string outFile, string key)
    {
      Log.Debug("START");

      try
      {
        // A missing temp file returns false without an error, which is expected when no credits
        // temp file was written.
        if (!File.Exists(tempFile))
        {
          Log.Warn("File doesn't exist, though this is ok in some cases.  tempFile: " + tempFile);
          return false;
        }
        // An empty key is only logged; encryption still goes ahead with the hash of the empty byte
        // array.
        if (string.IsNullOrEmpty(key))
        {
          Log.Error("Key is null or empty");
        }
        // Read the temp file as Byte Array
        byte[] encryptedBytes;
        var bytesToBeEncrypted = File.ReadAllBytes(tempFile);

        //Converting the key to bytes array
        var passwordBytes = Encoding.UTF8.GetBytes(key);

        //Hash the encryption key
        encryptedBytes = GetPasswordHash(bytesToBeEncrypted, ref passwordBytes, EncryptOrDecrypt.Encrypt);

        if (encryptedBytes == null)
        {
          Log.Warn("bytesEncrypted is null - returning false");
          return false;
        }

        // save array to file
        File.WriteAllBytes(outFile, encryptedBytes);

        return true;
      }
      catch (Exception ex)
      {
        Log.Error("Error", ex);
        return false;
      }
    }

    /// <summary>
    /// General function to Hash the Password and then Encrypt the File.
    /// </summary>
    private static byte[] GetPasswordHash(byte[] bytesToBeEncrypted, ref byte[] passwordBytes, EncryptOrDecrypt encOrDec)
    {
      byte[] encryptedBytes;
      try
      {
        Log.Debug("Computing hash");
        // The UTF-8 key bytes are replaced through ref by their 32-byte SHA-256 digest; for
        // example, the 3 bytes of "abc" become 32 bytes. Encryption and decryption hash the same
        // way, so the same key string always gives the same cipher key.
        passwordBytes = SHA256.Create().ComputeHash(passwordBytes);
      }
      catch (TargetInvocationException ex)
      {
        Log.Warn("Possible Error", ex);
        Exception innerException = ex.InnerException;
        // When the default SHA-256 implementation is rejected by the platform's FIPS policy, the
        // CryptoServiceProvider implementation is tried instead.
        if (innerException != null && innerException.Message.Contains("not part of the Windows Platform FIPS"))
        {
          Log.Info("Trying SHA256CryptoServiceProvider");

          var sha256 = new SHA256CryptoServiceProvider();
          passwordBytes = sha256.ComputeHash(passwordBytes);
        }
      }
      catch (CryptographicException ex)
      {
        // If hashing fails in any other way, passwordBytes keeps the raw key bytes and the cipher
        // step still runs with them.
        Log.Warn("CryptographicEx computing hash", ex);
      }
      catch (Exception ex)
      {
        Log.Error("General Exception computing hash", ex);
      }

      encryptedBytes = null;
      try
      {
        // Only a CryptographicException is turned into a null result; any other exception reaches
        // the caller.
        encryptedBytes = AES.AES_EncryptOrDecrypt(bytesToBeEncrypted, passwordBytes, encOrDec);
      }
      catch (CryptographicException ex)
      {
        Log.Error("Error", ex);
      }
      Log.Info("bytesEnc length: " + (encryptedBytes == null ? 0 : encryptedBytes.Length));

      return encryptedBytes;
    }

    /// <summary>
    /// Delete Temp Files.
    /// </summary>
    private void DeleteTempFiles()
    {
      Log.Debug("START");
      try
      {
        // Delete the TempFile
        File.Delete(EncryptedFileInfo.TempFile);
        File.Delete(EncryptedFileInfo.SharedCreditsTempFile);
      }
      catch (Exception ex)
      {
        Log.Error("Error", ex);
      }

      GC.Collect();

      Log.Info("DeletedTempFiles");
    }

    /// <summary>
    /// Write the encryption key to both files and registry.        
    /// </summary>
    private void WriteEncryptKeyToBothFilesAndRegKey(LicenseVersion licVer = LicenseVersion.Current /* only use for shared/v1.6+ for writing to extra enc key files */)
    {
      Log.Debug("START");

      try
      {
        Log.Debug("EncKey is " + (string.IsNullOrEmpty(EncryptedFileInfo.EncryptKey) ? "empty" : "set"));
        // The padding string is prepended and the result shuffled with the fixed seed;
        // ReadEncryptKeyFromFile and ReadEncryptKeyFromRegistry undo exactly this.
        var encryptKey = "1234567890123456789012345678901234567890" + EncryptedFileInfo.EncryptKey;
        string encKey = encryptKey.Shuffle(84920482);
        Log.Debug("Obscured the EncKey");

        using (var sw = new StreamWriter(EncryptedFileInfo.EncryptKeyFile, false, Encoding.UTF8))
        {
          sw.WriteLine(encKey);

          sw.Flush();

          Log.Debug("Wrote to EncFile");
        }

        // also write to v1.6 multi suite encKeeyFile if necessary - SHARED encryption key
        if (_sharedCreditsLicense != null)
        {
          // Any version other than Current writes the shared key file, while Current writes the
          // duplicate key file instead.
          using (var sw = new StreamWriter(licVer != LicenseVersion.Current ? License.SharedEncryptKeyFilePath : License.v1_4_DuplicateEncryptKeyFilePath, false, Encoding.UTF8))
          {
            sw.WriteLine(encKey);

            sw.Flush();

            Log.Debug("Wrote to Shared EncFile");
          }
        }

        GC.Collect();

        // The registry copy is written last, so an earlier exception leaves it unchanged and the
        // copies may then disagree.
        RegistryKey key1 = Registry.CurrentUser.CreateSubKey("SOFTWARE\\FenrizaFullSoftware");
        key1.SetValue("Config", encKey);
        Log.Debug("Wrote to Registry");
        key1.Close();
      }
      catch (Exception ex)
      {
        Log.Error("Error", ex);
      }

      Log.Debug("END");
    }

    private string SetStaticEncryptKey(string encKeyFile)
    {
      // Stores the resolved key in EncryptedFileInfo as well as returning it, so later writes
      // encrypt with it.
      EncryptedFileInfo.EncryptKey = GetStaticEncryptKey(encKeyFile);
      return EncryptedFileInfo.EncryptKey;
    }

    public string SetStaticEncryptKey()
    {
      return SetStaticEncryptKey(License.EncryptKeyFilePath);
    }

    public string GetStaticEncryptKey()
    {
      return GetStaticEncryptKey(License.EncryptKeyFilePath);
    }

    /// <summary>
    /// Returns the General Encryption key used to Encrypt the license file done on 04-May-2014 for v1.3.
    /// </summary>
    private string GetStaticEncryptKey(string encKeyFile)
    {
      Log.Debug("START");

      string encKey = this.ReadEncryptKeyFromFile(encKeyFile);
      // When the key file has no usable key, the key derived from the board and BIOS machine code
      // is used instead.
      if (string.IsNullOrEmpty(encKey))
      {
        encKey = FingerPrint.Instance.BaseAndBiosMachineCodeEncKey.EncKey;
      }

      return encKey;
    }
  }
}
