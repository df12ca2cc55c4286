/*
 * Encrypts and decrypts whole files with DES, using a key held as a string. GenerateKey makes a
 * random key and turns it into text with ASCII encoding. EncryptFile and DecryptFile turn that
 * string back into bytes the same way and use the bytes as both Key and IV, so both calls must
 * receive the same string.
 */
using System;
using System.Reflection;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace AI
   {
internal class FileEncryptionMSDN
    {
      static readonly log4net.ILog log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
      [System.Runtime.InteropServices.DllImport("KERNEL32.DLL", EntryPoint = "RtlZeroMemory")]
      public static extern bool ZeroMemory(IntPtr Destination, int Length);

      public static string GenerateKey()
      {
         log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
         // Create an instance of Symetric Algorithm. Key and IV is generated automatically.
         DESCryptoServiceProvider desCrypto =(DESCryptoServiceProvider)DESCryptoServiceProvider.Create();
         log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
         // Use the Automatically generated key for Encryption. 
         return (Encoding.ASCII.GetString(desCrypto.Key));
      }
      public static void EncryptFile(string sInputFilename, string sOutputFilename, string sKey)
      {
         log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - " + sInputFilename + ", " + sOutputFilename);
         FileStream fsInput = new FileStream(sInputFilename, FileMode.Open, FileAccess.Read);
         FileStream fsEncrypted = new FileStream(sOutputFilename, FileMode.Create, FileAccess.Write);
         DESCryptoServiceProvider DES = new DESCryptoServiceProvider();
         // DES takes an 8-byte key and an 8-byte IV, so a string whose ASCII bytes are not 8 long
         // makes these assignments throw.
         DES.Key = Encoding.ASCII.GetBytes(sKey);
         DES.IV = Encoding.ASCII.GetBytes(sKey);
         ICryptoTransform desencrypt = DES.CreateEncryptor();
         CryptoStream cryptostream = new CryptoStream(fsEncrypted, desencrypt, CryptoStreamMode.Write);
         // The whole input is read into one buffer sized to the file length, then written through
         // the encryptor in a single call.
         byte[] bytearrayinput = new byte[fsInput.Length];
         fsInput.Read(bytearrayinput, 0, bytearrayinput.Length);
         cryptostream.Write(bytearrayinput, 0, bytearrayinput.Length);
         // Closing the CryptoStream flushes the final padded block to fsEncrypted, and without it
         // the output would lack its last block.
         cryptostream.Close();
         fsInput.Close();
         fsEncrypted.Close();
         log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
      }
      public static void DecryptFile(string sInputFilename, string sOutputFilename, string sKey)
      {
         log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - " + sInputFilename + ", " + sOutputFilename);
         DESCryptoServiceProvider DES = new DESCryptoServiceProvider();
         DES.Key = Encoding.ASCII.GetBytes(sKey);
         DES.IV = Encoding.ASCII.GetBytes(sKey);
         FileStream fsread = new FileStream(sInputFilename, FileMode.Open, FileAccess.Read);
         ICryptoTransform desdecrypt = DES.CreateDecryptor();
         CryptoStream cryptostreamDecr = new CryptoStream(fsread, desdecrypt, CryptoStreamMode.Read);
         StreamWriter sw = new StreamWriter(sOutputFilename);
         // StreamReader decodes the decrypted bytes as text and StreamWriter writes them out
         // again, so the output is re-encoded text rather than a byte-for-byte copy. A key that
         // does not match the one used for encryption usually shows up here as a padding
         // CryptographicException.
         sw.Write(new StreamReader(cryptostreamDecr).ReadToEnd());
         sw.Flush();
         sw.Close();
         log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
      }
    }
   }
