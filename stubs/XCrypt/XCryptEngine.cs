// Stand-in for the XCrypt library (not served by a package registry): only the members the
// code calls. Encrypt gives the SHA-512 hash of the text (UTF-8) as a Base64 string, from
// System.Security.Cryptography.
using System;
using System.Security.Cryptography;
using System.Text;

namespace XCrypt
{
    public class XCryptEngine
    {
        public enum AlgorithmType
        {
            SHA512
        }

        private readonly AlgorithmType _algorithm;

        public XCryptEngine(AlgorithmType algorithm)
        {
            _algorithm = algorithm;
        }

        public string Encrypt(string text)
        {
            using (var sha = SHA512.Create())
            {
                return Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(text)));
            }
        }
    }
}
