using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using VALRELIO.Contracts.Model;
using log4net;

namespace Licensing.Model
{
    public abstract class LicenseProperty
    {
        /// <summary>
        /// Gets/sets actual value of this property.
        /// </summary>
        public abstract string Value { get; set; }

        /// <summary>
        /// Gets/sets the Name of this property.
        /// </summary>
        public LicensePropertyNames Name { get; set; }


        /// <summary>
        /// Gets/sets the start index to when performing hash checks.
        /// NOTE: This starts at the right end of the hash (reverse 
        ///       order).
        /// </summary>
        public int HashStartIndex { get; protected set; }

        /// <summary>
        /// Gets/sets the length of the sub-hash corresponding to this
        /// LicenseProperty.
        /// 
        /// NOTE: this plus start index cannot surpass 128 (2 x 64) as 
        ///       the entire hash is 128 hex chars long.
        /// </summary>
        public int HashLength { get; protected set; }



        /// <summary>
        /// Gets/sets the start index to when performing hash checks
        /// for uninstall.
        /// NOTE: This starts at the right end of the hash (reverse 
        ///       order).
        /// </summary>
        public int UninstallHashStartIndex { get; protected set; }

        /// <summary>
        /// Gets/sets the length of the sub-hash corresponding to this
        /// LicenseProperty.
        /// 
        /// NOTE: this plus start index cannot surpass 128 (2 x 64) as 
        ///       the entire hash is 128 hex chars long.
        /// </summary>
        public int UninstallHashLength { get; protected set; }

        protected LicenseProperty()
        {
            
        }

        /// <summary>
        /// Subclasses set the install and uninstall start indexes and lengths here. The protected
        /// constructor leaves them at zero and does not call this.
        /// </summary>
        protected abstract void SetHashValues();


        /// <summary>
        /// Gets a pretty printed list of license properties.
        /// </summary>
        public static string GetNamedProperties(List<LicenseProperty> licProps)
        {
            string named = string.Empty;
            if (licProps != null && licProps.Count > 0)
            {
                foreach (LicenseProperty licProp in licProps)
                {
                    // Every entry, including the last, is followed by ", ". A null or empty list
                    // gives an empty string.
                    named += licProp.Name + ": " + licProp.Value + ", ";
                }
            }
            return named;
        }

        /// <summary>
        /// Sets/gets the sub-hash of this property using the fullhash and
        /// the settings of the hash start index and length for this Property.
        /// </summary>
        
        public string XorSubHash { get; set; }

        public string SetXorSubHash(string fullHash, bool isForUninstall = false)
        {
            int hashLength = HashLength;
            int hashStartIndex = HashStartIndex;
            if(isForUninstall)
            {
                hashLength = UninstallHashLength;
                hashStartIndex = UninstallHashStartIndex;
            }
            // Both paths reject odd lengths, because the install path splits the sub-hash into two
            // equal halves.
            if (hashLength % 2 != 0)
            {
                throw new System.InvalidOperationException(
                    "Hash Length Not Divisible By 2");
            }

            //XORing hash with value, then converting to hex.
            string subHash = fullHash.Substring(hashStartIndex, hashLength);

            // Value must be a decimal integer or int.Parse throws. The Substring above throws if
            // start plus length runs past the end of fullHash.
            int valueOfProp = int.Parse(Value);
            if (!isForUninstall)
            {
                //because SFDC only deals with 64 bit signed integers,
                // two XOR operations in sequence must be performed
                // with the first one being a 16 character hex string
                // to deal with XORing the entire hash with the license
                // properties.  If this step is not performed, the value sent
                // back to SFDC will be negative and SFDC will throw a
                // "Numerical Overflow" error as it is trying to convert
                // a signed int with more than 64 bits.

                string subHash1 = subHash.Substring(0, (hashLength / 2));
                string subHash2 = subHash.Substring((hashLength/2), (hashLength/2));

                // Each half is parsed as an int, so it may hold at most 8 hex chars, which limits
                // the install length to 16. The same value is XORed into both halves. For example,
                // "00FF00FF" with Value 5 gives "00FA" + "00FA".
                string subHash1Xored = 
                    (int.Parse(subHash1, NumberStyles.HexNumber) ^ valueOfProp).ToString("X").PadLeft(hashLength/2, '0');
                string subHash2Xored =
                    (int.Parse(subHash2, NumberStyles.HexNumber) ^ valueOfProp).ToString("X").PadLeft(hashLength/2, '0');

                XorSubHash = subHash1Xored + subHash2Xored;
            }
            else
            {
                // Here the whole sub-hash is parsed as one int, so the uninstall length may be at
                // most 8. Padding keeps the result as wide as the slice.
                XorSubHash =
                    (int.Parse(subHash, NumberStyles.HexNumber) ^ valueOfProp).ToString("X")
                    .PadLeft(hashLength, '0');
            }
            
            return XorSubHash;
        }

        public override string ToString()
        {
            return Value;
        }

        private static readonly ILog Log = LogManager.GetLogger
            (MethodBase.GetCurrentMethod().DeclaringType);
    }
}
