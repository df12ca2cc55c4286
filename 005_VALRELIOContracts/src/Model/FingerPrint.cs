/*
 * Builds hardware- and user-based codes from WMI data and the Windows account and wraps them as
 * named licence-file encryption keys. A single lazily created instance holds the state. Each key
 * getter first checks that the board and BIOS ids can be read, then reads a code property. Each
 * code property concatenates raw WMI lookups and, for three of the codes, passes the instance to
 * IWmtService.AddFingerPrint. The identifier helpers do the WMI queries, returning the first
 * readable value of a property, an empty string when none can be read, or null when the
 * two-argument query itself fails.
 */
using GalaSoft.MvvmLight;
using log4net;
using CommonServiceLocator;
using System;
using System.Diagnostics;
using System.Management;
using System.Reflection;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Text;
using VALRELIO.Contracts.Services;

namespace VALRELIO.Contracts.Model
{
    public class FingerPrint
    {
        #region INSTANCE
        /// <summary>
        /// Resolved when the singleton is constructed, so the service locator must be configured
        /// before Instance is first read.
        /// </summary>
        private readonly IWmtService _wmtService = ServiceLocator.Current.GetInstance<IWmtService>();

        /// <summary>
        /// Appended to the salted codes, so changing it changes every key derived from them.
        /// </summary>
        private const string SALT = "SALT_PLACEHOLDER";

        public int Id { get; set; }

        #region Encryption Keys
        private LicFileEncKey _saltedFastEncKey;
        private LicFileEncKey _machineCodeEncKey;
        private LicFileEncKey _userCodeEncKey;

        public LicFileEncKey SaltedFastMachineCodeEncKey
        {
            get
            {
                Log.Info("START");
                // Built once and then cached. RequireMachineIds runs before SaltedFastMachineCode
                // is read, so with missing ids an exception is thrown before any code is computed
                // or registered with the service.
                if (_saltedFastEncKey == null)
                {
                    Log.Info("Setting to new SaltedFastMachineCode value");
                    RequireMachineIds();
                    _saltedFastEncKey = new LicFileEncKey(
                        "SaltedFastMachineCode",
                        SaltedFastMachineCode,
                        EncKeyTypes.StaticMultipleLocations);
                }

                return _saltedFastEncKey;
            }
        }

        public LicFileEncKey MachineCodeEncKey
        {
            get
            {
                if (_machineCodeEncKey == null)
                {
                    RequireMachineIds();
                    // GenerateOnDemand, unlike the static keys, marks this key type. It is built
                    // from the CPU, BIOS, board and user parts.
                    _machineCodeEncKey = new LicFileEncKey("MachineCode", MachineCode, EncKeyTypes.GenerateOnDemand);
                }

                return _machineCodeEncKey;
            }
        }

        public LicFileEncKey UserCodeEncKey
        {
            get
            {
                if (_userCodeEncKey == null)
                {
                    // Needs only the Windows account name, so unlike the machine keys it makes no
                    // WMI check and works where the board and BIOS ids are unavailable.
                    _userCodeEncKey = new LicFileEncKey("UserCode", UserCode, EncKeyTypes.GenerateOnDemand);
                }

                return _userCodeEncKey;
            }
        }

        private LicFileEncKey _baseAndBiosMachineCodeEncKey;

        /// <summary>
        /// The key from BaseAndBiosMachineCode, kept in several places like the salted one.
        /// </summary>
        public LicFileEncKey BaseAndBiosMachineCodeEncKey
        {
            get
            {
                if (_baseAndBiosMachineCodeEncKey == null)
                {
                    RequireMachineIds();
                    _baseAndBiosMachineCodeEncKey = new LicFileEncKey("BaseAndBiosMachineCode", BaseAndBiosMachineCode, EncKeyTypes.StaticMultipleLocations);
                }

                return _baseAndBiosMachineCodeEncKey;
            }
        }

        /// <summary>
        /// A machine key needs the board and BIOS ids. Where they can't be read (no WMI, as under
        /// Mono) the code would be the user name and salt alone, so no key is made.
        /// </summary>
        private void RequireMachineIds()
        {
            // Reads the cached BaseId and BiosId properties. A null from a failed WMI query counts
            // the same as an empty string here.
            if (String.IsNullOrEmpty(BaseId) || String.IsNullOrEmpty(BiosId))
            {
                throw new InvalidOperationException("The computer's board and BIOS ids can't be read");
            }
        }
        #endregion Encryption Keys

        #region Encryption Key Components
        private string _machineCode;
        private string _saltedFastMachineCode;
        private string _baseAndBiosMachineCode;
        private string _userCode;

        private string MachineCode
        {
            get
            {
                if (String.IsNullOrEmpty(_machineCode))
                {
                    // Recomputes from fresh WMI queries rather than the cached id properties. The
                    // concatenation order is part of the key, so reordering it changes the code.
                    // If the result is empty, the next read computes it again and calls
                    // AddFingerPrint again.
                    _machineCode = cpuId() + biosId() + baseId() + userId();
                    _wmtService.AddFingerPrint(Instance);
                }

                return _machineCode;
            }
        }

        private string SaltedFastMachineCode
        {
            get
            {
                if (String.IsNullOrEmpty(_saltedFastMachineCode))
                {
                    // The order differs from MachineCode: board, BIOS, user, then SALT, with no
                    // CPU part.
                    _saltedFastMachineCode = baseId() + biosId() + userId() + SALT;
                    _wmtService.AddFingerPrint(Instance);
                }

                return _saltedFastMachineCode;
            }
        }

        public string BaseAndBiosMachineCode
        {
            get
            {
                // The only code that is not registered with the service and does not depend on the
                // user account. It stays the same for every user of the machine.
                if (String.IsNullOrEmpty(_baseAndBiosMachineCode))
                {
                    _baseAndBiosMachineCode = baseId() + biosId() + SALT;
                }

                return _baseAndBiosMachineCode;
            }
        }

        private string UserCode
        {
            get
            {
                if (String.IsNullOrEmpty(_userCode))
                {
                    _userCode = userId();
                    _wmtService.AddFingerPrint(Instance);
                }

                return _userCode;
            }
        }
        #endregion Encryption Key Components

        #region Ids
        private string _cpuId;
        private string _biosId;
        private string _baseId;
        private string _userId;
        
        public string CpuId
        {
            get
            {
                // Each id property caches its first non-empty read and logs it. An empty result is
                // not cached, so WMI is queried again on the next read.
                if (String.IsNullOrEmpty(_cpuId))
                {
                    _cpuId = cpuId();
                    Log.Info("CpuId: " + _cpuId);
                }

                return _cpuId;
            }
            private set { _cpuId = value; }
        }

        public string BiosId
        {
            get
            {
                if (String.IsNullOrEmpty(_biosId))
                {
                    _biosId = biosId();
                    Log.Info("BiosId: " + _biosId);
                }

                return _biosId;
            }
            private set { _biosId = value; }
        }

        public string BaseId
        {
            get
            {
                if (String.IsNullOrEmpty(_baseId))
                {
                    _baseId = baseId();
                    Log.Info("BaseId: " + _baseId);
                }

                return _baseId;
            }
            private set { _baseId = value; }
        }

        public string UserId
        {
            get
            {
                if (String.IsNullOrEmpty(_userId))
                {
                    _userId = userId();
                    Log.Info("UserId: " + _userId);
                }

                return _userId;
            }
            private set { _userId = value; }
        }
        #endregion Ids

        public DateTime CreatedDate { get; set; }

        #endregion INSTANCE

        #region SINGLETON
        private static string _biosAndBaseHexString = String.Empty;

        // Volatile keyword guarantees that that the object variable is always read
        // from memory, rather that using the cached version for code optimizations.
        // It's used for making sure that the program works properly on multi-core systems.
        private static volatile FingerPrint instance = null;
        private static readonly object padlock = new object();

        public static FingerPrint Instance
        {
            get
            {
                // Double-checked locking means the lock is only taken while the instance is still
                // unset, and the inner check stops two threads that both saw null from each
                // creating an instance.
                if (instance == null)
                {
                    lock (padlock)
                    {
                        if (instance == null)
                        {
                            instance = new FingerPrint();
                        }
                    }
                }
                return instance;
            }
        }
        #endregion SINGLETON

        #region HELPERS
        /// <summary>
        /// Protocol to compute MD5 Hash.
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        private static string GetHash(string s)
        {
            // Hashes the ASCII bytes of the input, so non-ASCII characters are encoded as '?'
            // before hashing, then formats the digest with GetHexString.
            MD5 md5 = new MD5CryptoServiceProvider();
            byte[] asciiText = new ASCIIEncoding().GetBytes(s);
            return GetHexString(md5.ComputeHash(asciiText));
        }

        /// <summary>
        /// Writes each byte as two uppercase hex digits, high nibble first, and puts a dash after
        /// every second byte except the last. For example {0xAB, 0x01, 0x02} gives "AB" then "01-"
        /// then "02", so "AB01-02", and a 16-byte MD5 digest gives eight four-digit groups.
        /// </summary>
        private static string GetHexString(byte[] bt)
        {
            string s = string.Empty;
            for (int i = 0; i < bt.Length; i++)
            {
                byte b = bt[i];
                int n, n1, n2;
                n = (int)b;
                n1 = n & 15;
                n2 = (n >> 4) & 15;
                if (n2 > 9)
                    s += ((char)(n2 - 10 + (int)'A')).ToString();
                else
                    s += n2.ToString();
                if (n1 > 9)
                    s += ((char)(n1 - 10 + (int)'A')).ToString();
                else
                    s += n1.ToString();
                if ((i + 1) != bt.Length && (i + 1) % 2 == 0)
                    s += "-";
            }
            return s;
        }

        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private static string userId()
        {
            // The account name of the current Windows identity. The impersonation level is only
            // logged.
            string returnVal = WindowsIdentity.GetCurrent().Name;
            Log.Info("userId: " + returnVal);
            var x = WindowsIdentity.GetCurrent().ImpersonationLevel;
            Log.Info("ImpersonationLevel: " + x);

            return returnVal;
        }

        private static string identifier(string wmiClass, string wmiProperty, string wmiMustBeTrue)
        {
            string result = "";
            ManagementClass mc = new ManagementClass(wmiClass);
            ManagementObjectCollection moc = mc.GetInstances();

            foreach (ManagementObject mo in moc)
            {
                // Only instances whose flag property reads "True" are considered. The first one
                // whose property can be read wins. A read that throws is logged and the loop moves
                // on to the next instance.
                if (mo[wmiMustBeTrue].ToString() == "True")
                {
                    if (result == "")
                    {
                        try
                        {
                            result = mo[wmiProperty].ToString();
                            break;
                        }
                        catch (Exception ex)
                        {
                            Log.Error("Error in identifier()", ex);
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns "" when no instance has a readable value; for example, a null property value
        /// makes ToString throw and that instance is skipped. Returns null when creating or
        /// enumerating the WMI class throws. Unlike the three-argument overload, failures of the
        /// query itself are caught here.
        /// </summary>
        private static string identifier(string wmiClass, string wmiProperty)
        {
            try
            {
                string result = "";
                ManagementClass mc = new ManagementClass(wmiClass);
                ManagementObjectCollection moc = mc.GetInstances();
                foreach (ManagementObject mo in moc)
                {
                    if (result == "")
                    {
                        try
                        {
                            result = mo[wmiProperty].ToString();
                            break;
                        }
                        catch (ManagementException mex)
                        {
                            Log.Error("ManagementException in FingerPrint.identifier(string, string)", mex);
                        }
                        catch (Exception ex)
                        {
                            Log.Error("Error in identifier", ex);
                        }
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                Log.Error("Error", ex);
                return null;
            }
        }
        #endregion HELPERS

        #region COMPONENT METHODS
        /// <summary>
        /// primary processor on the computer.
        /// </summary>
        /// <returns></returns>
        private static string cpuId()
        {
            //Uses first CPU identifier available in the order of preference
            //Don't get all identifiers, as very time consuming
            string retVal = identifier("Win32_Processor", "UniqueId");
            // Falls back from UniqueId to ProcessorId to Name to Manufacturer. The clock speed is
            // appended only in the Name or Manufacturer branch, so a machine with a ProcessorId
            // gets just that value. A null from a failed query is not equal to "", so it skips the
            // fallbacks and null is returned.
            if (retVal == "") //If no UniqueID, use ProcessorID
            {
                retVal = identifier("Win32_Processor", "ProcessorId");
                if (retVal == "") //If no ProcessorId, use Name
                {
                    retVal = identifier("Win32_Processor", "Name");
                    if (retVal == "") //If no Name, use Manufacturer
                    {
                        retVal = identifier("Win32_Processor", "Manufacturer");
                    }
                    //Add clock speed for extra security
                    retVal += identifier("Win32_Processor", "MaxClockSpeed");
                }
            }

            if (String.IsNullOrEmpty(retVal))
            {
                Log.Error("return val is null or empty");
            }
            else
            {
                Log.Debug("cpuId: " + retVal);
            }

            return retVal;
        }

        /// <summary>
        /// BIOS 
        /// </summary>
        /// <returns></returns>
        private static string biosId()
        {
            // Concatenates six BIOS properties in fixed order. A null piece adds nothing, so the
            // result is empty only when every piece is empty or null.
            string returnVal = identifier("Win32_BIOS", "Manufacturer")
                + identifier("Win32_BIOS", "SMBIOSBIOSVersion")
                + identifier("Win32_BIOS", "IdentificationCode")
                + identifier("Win32_BIOS", "SerialNumber")
                + identifier("Win32_BIOS", "ReleaseDate")
                + identifier("Win32_BIOS", "Version");

            if (String.IsNullOrEmpty(returnVal))
            {
                Log.Error("return val is null or empty");
            }
            else
            {
                Log.Debug("biosId: " + returnVal);
            }

            return returnVal;
        }

        /// <summary>
        /// main physical hard drive on computer.
        /// </summary>
        /// <returns></returns>
        private static string diskId()
        {
            return identifier("Win32_DiskDrive", "Model")
                + identifier("Win32_DiskDrive", "Manufacturer")
                + identifier("Win32_DiskDrive", "Signature")
                + identifier("Win32_DiskDrive", "TotalHeads");
        }

        /// <summary>
        /// motherboard, can use motherboard serial number.
        /// </summary>
        /// <returns></returns>
        private static string baseId()
        {
            // Joins board model, manufacturer, name and serial number in that order. An empty
            // result makes RequireMachineIds refuse to build machine keys.
            string baseName = identifier("Win32_BaseBoard", "Model")
                + identifier("Win32_BaseBoard", "Manufacturer")
                + identifier("Win32_BaseBoard", "Name")
                + identifier("Win32_BaseBoard", "SerialNumber");

            if (String.IsNullOrEmpty(baseName))
            {
                Log.Error("return val is null or empty");
            }
            else
            {
                Log.Debug("baseId: " + baseName);
            }

            return baseName;
        }

        /// <summary>
        /// primary video controller on the computer. If you have multiple video controllers, you have the option of using the unique device ID or PNP device ID.
        /// </summary>
        /// <returns></returns>
        private static string videoId()
        {
            return
                identifier("Win32_VideoController", "DriverVersion")
                + identifier("Win32_VideoController", "Name");
        }

        /// <summary>
        /// first network card on the computer.
        /// </summary>
        /// <returns></returns>
        private static string macId()
        {
            return identifier("Win32_NetworkAdapterConfiguration", "MACAddress", "IPEnabled");
        }
        #endregion COMPONENT METHODS
    }

    /// <summary>
    /// Holds a key's name, its key text and its type. The values are set once in the constructor
    /// and cannot be changed from outside.
    /// </summary>
    public class LicFileEncKey
    {
        #region PROPERTIES
        public string Name { get; private set; }

        public string EncKey { get; private set; }

        public EncKeyTypes EncKeyType { get; private set; }
        #endregion PROPERTIES

        #region CONSTRUCTORS
        public LicFileEncKey(string name, string encKey, EncKeyTypes encKeyType)
        {
            Name = name;
            EncKey = encKey;
            EncKeyType = encKeyType;
        }
        #endregion CONSTRUCTORS
    }
}
