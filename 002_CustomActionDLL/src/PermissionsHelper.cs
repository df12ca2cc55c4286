using System;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;

namespace CustomActionDLL
{
	public static class PermissionsHelper
	{
		/// <summary>
		/// Failures are reported in a dialog and not rethrown, so Install continues even if the
		/// permissions could not be applied.
		/// </summary>
		public static void SetWritePermissions(string folder)
		{
			try
			{
				SetFullControlPermissionsToUsers(folder);
			}
			catch (Exception ex)
			{
				TopMostMessageBox.Show("Error in PermissionsHelper.SetReadWritePermissions", ex);
			}
		}

		static void SetFullControlPermissionsToUsers(string path)
		{
			// Create the directory if it doesn't exist.
			Directory.CreateDirectory(path);
			// The group is resolved by SID rather than by name, so this also works on localized
			// Windows.
			SecurityIdentifier builtinUsers = new SecurityIdentifier(
				WellKnownSidType.BuiltinUsersSid, null);

			// Create the FileSystemAccessRule for the folder itself.
			FileSystemAccessRule accessRule = new FileSystemAccessRule(
				builtinUsers,
				FileSystemRights.FullControl,
				InheritanceFlags.None,
				PropagationFlags.NoPropagateInherit, AccessControlType.Allow);

			DirectoryInfo dirInfo = new DirectoryInfo(path);

			// Get a DirectorySecurity object that represents the current security settings.
			DirectorySecurity dirSec = dirInfo.GetAccessControl(AccessControlSections.Access);

			// Set replaces any existing Allow rules for Users on this directory. The inheritable
			// rule must be added afterwards with Add, or this Set would remove it.
			bool permissionModified;
			// Add the FileSystemAccessRule to the security settings. 
			dirSec.ModifyAccessRule(AccessControlModification.Set, accessRule, out permissionModified);
			if (!permissionModified)
			{
				TopMostMessageBox.Show("Failed to give full-control permission to all users for path " + path);
			}

			// InheritOnly: this rule reaches subfolders and files but not the folder itself, which
			// the rule above already covers.
			FileSystemAccessRule accessRuleInheritance = new FileSystemAccessRule(
				builtinUsers,
				FileSystemRights.FullControl,
				InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit,
				PropagationFlags.InheritOnly, AccessControlType.Allow);

			bool permissionModifiedInheritance;
			// Add the FileSystemAccessRule to the security settings. 
			dirSec.ModifyAccessRule(AccessControlModification.Add, accessRuleInheritance, out permissionModifiedInheritance);
			if (!permissionModifiedInheritance)
			{
				TopMostMessageBox.Show("Failed to give inheritance full-control permission to all users for " + path);
			}

			// Set the new access settings.
			dirInfo.SetAccessControl(dirSec);
		}
	}
}
