/*
 * On Windows XP, grants read access to a machine keys folder under the common application data
 * Crypto directory. SetPermissionsIfXP compares the reported OS name with "Windows XP" and only
 * then runs the folder update. It returns true even if that update fails, since the update's
 * errors are only logged. The update picks the RSA MachineKeys folder, or the "Copy of RSA" one
 * when the first is missing. It adds Read allow rules for four identities: authenticated users,
 * built-in users, the current user and everyone.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Security.AccessControl;
using System.Security.Principal;
using log4net;

namespace VALRELIO.Contracts.Helpers
{
    /// <summary>
    /// Encapsulates XP Permissions for the database.
    /// </summary>
    public static class XPPermissions
    {
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
         
        /// <summary>
        /// Returns true if the user is on XP.
        /// </summary>
        /// <returns></returns>
        public static bool SetPermissionsIfXP()
        {
            var osInfo = OSVersionInfo.GetOSVersionInfo();
            // Exact, case-sensitive match; any other name skips the change and returns false.
            if (osInfo.Name == "Windows XP")
            {
                SetXPCryptoFolderPermissions();
                return true;
            }
            return false;
        }
         
        /// <summary>
        /// Give users read permissions on the XP Crypto machine keys folder
        /// </summary>
        static void SetXPCryptoFolderPermissions()
        {
            // These pieces are joined under CommonApplicationData, giving for example
            // ...\Microsoft\Crypto\RSA\MachineKeys.
            const string rsaFolder = "RSA";
            const string copyOfRSAFolder = "Copy of RSA";
            const string microsoftFolder = "Microsoft";
            const string cryptoFolder = "Crypto";
            const string machineKeysFolder = "MachineKeys";

            try
            {
                string pathRSA = Path.Combine(microsoftFolder, cryptoFolder, rsaFolder, machineKeysFolder);
                string pathCopyOfRSA = Path.Combine(microsoftFolder, cryptoFolder, copyOfRSAFolder, machineKeysFolder);

                string rsaFolderPath = Path.Combine((Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)), pathRSA);
                string copyOfRSAPath = Path.Combine((Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)), pathCopyOfRSA);

                // If neither folder exists, the Directory.Exists check below fails and nothing is
                // changed.
                string cryptoFolderToGivePermissions = Directory.Exists(rsaFolderPath) ? rsaFolderPath : copyOfRSAPath;

                if (!String.IsNullOrEmpty(cryptoFolderToGivePermissions) && Directory.Exists(cryptoFolderToGivePermissions))
                {
                    List<SecurityIdentifier> identifiers = new List<SecurityIdentifier>();
                    identifiers.Add(new SecurityIdentifier(WellKnownSidType.AuthenticatedUserSid, null));
                    identifiers.Add(new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null));
                    identifiers.Add(WindowsIdentity.GetCurrent().User);
                    identifiers.Add(new SecurityIdentifier(WellKnownSidType.WorldSid, null));

                    foreach (SecurityIdentifier identifier in identifiers)
                    {
                        try
                        {
                            // Two rules per identity: this one is inherited by subfolders, the
                            // next by files, and with PropagationFlags.None both also apply to the
                            // folder itself.
                            FileSystemAccessRule fsAccessParent = new FileSystemAccessRule(identifier,
                                FileSystemRights.Read,
                                InheritanceFlags.ContainerInherit, PropagationFlags.None, AccessControlType.Allow);

                            FileSystemAccessRule fsAccessChild = new FileSystemAccessRule(identifier,
                                FileSystemRights.Read,
                                InheritanceFlags.ObjectInherit, PropagationFlags.None, AccessControlType.Allow);

                            // The ACL is read and written back for each identity, so a failure for
                            // one identity, logged below, does not undo rules already saved for
                            // earlier ones, and the loop goes on.
                            DirectorySecurity sec = Directory.GetAccessControl(cryptoFolderToGivePermissions);
                            sec.AddAccessRule(fsAccessParent);
                            sec.AddAccessRule(fsAccessChild);
                            Directory.SetAccessControl(cryptoFolderToGivePermissions, sec);
                        }
                        catch (Exception ex)
                        {
                            Log.Error("Error setting access control", ex);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error("Error in SetXP Crypto Folder Permissions", ex);
            }
        }
    }
}
