/*
 * Hashes a string with BLAKE-256 and writes the 32-byte digest as 64 upper-case hex characters;
 * the salted overload only appends the salt before hashing.
 */
using System.Security.Cryptography;
using System.Text;
using BlakeSharp;
namespace Licensing.Helpers
{
	public static class BlakeHash
	{
		public static string GetBlakeHashString(string input)
		{
			byte[] inputBuffer;
			using (Blake256 blake = new Blake256())
			{
				// Bytes come from Encoding.Default, so the hash of non-ASCII text depends on that
				// encoding.
				byte[] bytes = Encoding.Default.GetBytes(input);
				inputBuffer = ((HashAlgorithm)blake).ComputeHash(bytes);
			}
			return BlakeHash.ByteArrayToHexString(inputBuffer);
		}
		public static string GetBlakeHashString(string input, string salt)
		{
			return BlakeHash.GetBlakeHashString(input + salt);
		}
		private static string ByteArrayToHexString(byte[] pbArray)
		{
			if (pbArray == null)
			{
				return null;
			}
			int num = pbArray.Length;
			if (num == 0)
			{
				return string.Empty;
			}
			StringBuilder stringBuilder = new StringBuilder();
			for (int i = 0; i < num; i++)
			{
				byte b = pbArray[i];
				// Each byte gives two characters, high nibble first: 0xA7 gives 'A' (65 + 10 - 10)
				// then '7' (48 + 7).
				byte b2 = (byte)(b >> 4);
				if (b2 >= 10)
				{
					stringBuilder.Append((char)(65 + b2 - 10));
				}
				else
				{
					stringBuilder.Append((char)(48 + b2));
				}
				byte b3 = (byte)(b & 15);
				if (b3 >= 10)
				{
					stringBuilder.Append((char)(65 + b3 - 10));
				}
				else
				{
					stringBuilder.Append((char)(48 + b3));
				}
			}
			return stringBuilder.ToString();
		}
	}
}
