/*
 * Derives a reset key from 0 to 4095 from the formatted name and a session id.
 */
using System.Globalization;
using Licensing.Model;
namespace Licensing.Helpers
{
	public class PasswordResetHelper
	{
		public static int GetPasswordResetKey(string psychName, int sessionId)
		{
			string blakeHashString = BlakeHash.GetBlakeHashString(License.FormatPsychName(psychName) + sessionId.ToString());
			blakeHashString = blakeHashString.Substring(0, License.RegCodeLength);
			// Only the first three hex characters count: a hash starting "1F3" gives 0x1F3 = 499.
			return int.Parse(blakeHashString[0].ToString() + blakeHashString[1].ToString() + blakeHashString[2].ToString(), NumberStyles.HexNumber);
		}
	}
}
