/*
 * Encrypts or decrypts a byte array with AES in CBC mode, deriving key and IV from a password
 * through PBKDF2. AES_EncryptOrDecrypt first tries AesCryptoServiceProvider and, if that gives
 * null, repeats the call with RijndaelManaged through the same generic EncryptDecryptSymmetric.
 * Failures are logged and come back as a null result rather than an exception.
 */
using System;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using log4net;
namespace Licensing.Helpers
{
	public enum EncryptOrDecrypt
	{
		Encrypt = 0,
		Decrypt
	}
	public static class AES
	{
		private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
		private static PaddingMode PaddingMode = PaddingMode.PKCS7;
		public static byte[] AES_EncryptOrDecrypt(byte[] bytes, byte[] passwordBytes, EncryptOrDecrypt encOrDec)
		{
			Log.Debug("START - " + encOrDec);
			byte[] result = null;
			// A null result means the first provider threw; RijndaelManaged is then tried, and its
			// result, null on failure too, is returned as is.
			result = AES.EncryptDecryptSymmetric<AesCryptoServiceProvider>(bytes, passwordBytes, encOrDec);
			if (result == null)
			{
				result = AES.EncryptDecryptSymmetric<RijndaelManaged>(bytes, passwordBytes, encOrDec);
			}
			Log.Debug("END");
			return result;
		}
		private static byte[] AES_Encrypt(byte[] bytesToBeEncrypted, byte[] passwordBytes)
		{
			byte[] result = null;
			result = AES.EncryptDecryptSymmetric<AesCryptoServiceProvider>(bytesToBeEncrypted, passwordBytes, EncryptOrDecrypt.Encrypt);
			if (result == null)
			{
				result = AES.EncryptDecryptSymmetric<RijndaelManaged>(bytesToBeEncrypted, passwordBytes, EncryptOrDecrypt.Encrypt);
			}
			return result;
		}
		private static byte[] AES_Decrypt(byte[] bytesToBeDecrypted, byte[] passwordBytes)
		{
			byte[] result = null;
			result = AES.EncryptDecryptSymmetric<AesCryptoServiceProvider>(bytesToBeDecrypted, passwordBytes, EncryptOrDecrypt.Decrypt);
			if (result == null)
			{
				result = AES.EncryptDecryptSymmetric<RijndaelManaged>(bytesToBeDecrypted, passwordBytes, EncryptOrDecrypt.Decrypt);
			}
			return result;
		}
		private static byte[] EncryptDecryptSymmetric<T>(byte[] bytesToBeEncrypted, byte[] passwordBytes, EncryptOrDecrypt encOrDec) where T : SymmetricAlgorithm, new()
		{
			byte[] result = null;
			// The password is its own salt, so one password always yields one key and IV, which
			// lets decryption undo an earlier encryption.
			byte[] salt = passwordBytes;
			try
			{
				// These null checks only log; a null input throws further on and ends in a catch,
				// giving null.
				if (bytesToBeEncrypted == null)
				{
					Log.Error("Bytes is null");
				}
				if (passwordBytes == null)
				{
					Log.Error("p is null");
				}
				using (MemoryStream memoryStream = new MemoryStream())
				{
					using (T t = Activator.CreateInstance<T>())
					{
						t.Padding = AES.PaddingMode;
						t.BlockSize = 128;
						Rfc2898DeriveBytes rfc2898DeriveBytes = new Rfc2898DeriveBytes(passwordBytes, salt, 1000);
						// Key and IV come from one PBKDF2 stream in this order, 32 bytes then 16
						// at the default 256-bit key; swapping the calls changes both.
						t.Key = rfc2898DeriveBytes.GetBytes(t.KeySize / 8);
						if (t.Key == null)
						{
							Log.Error("key is null");
						}
						t.IV = rfc2898DeriveBytes.GetBytes(t.BlockSize / 8);
						if (t.IV == null)
						{
							Log.Error("IV is null");
						}
						t.Mode = CipherMode.CBC;
						ICryptoTransform transform = t.CreateEncryptor();
						if (encOrDec == EncryptOrDecrypt.Decrypt)
						{
							transform = t.CreateDecryptor();
						}
						using (CryptoStream cryptoStream = new CryptoStream(memoryStream, transform, CryptoStreamMode.Write))
						{
							cryptoStream.Write(bytesToBeEncrypted, 0, bytesToBeEncrypted.Length);
							// With PKCS7 the last block is padded: 20 input bytes encrypt to 32,
							// exactly 16 also to 32.
							cryptoStream.FlushFinalBlock();
							cryptoStream.Close();
						}
						result = memoryStream.ToArray();
						if (result == null)
						{
							Log.Error("Enc Bytes is null");
						}
					}
				}
			}
			catch (CryptographicException ex)
			{
				Log.Error("CryptographicException Error...", ex);
			}
			catch (Exception ex2)
			{
				Log.Error("Error", ex2);
			}
			return result;
		}
	}
}
