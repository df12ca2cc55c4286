using System;
using System.Collections.Generic;
using System.Collections;
using System.IO;
using System.Configuration.Install;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Security.AccessControl;
using System.Security.Principal;
using VALRELIO.Contracts.Helpers;
using VALRELIO.Contracts.Resources;

namespace CustomActionDLL
{
	/// <summary>
	/// Note that all installer class objects should be public as they can be reflected by installer tools
	/// </summary>
	[System.ComponentModel.RunInstaller(true)]
	public class CustomActions : System.Configuration.Install.Installer
	{
		[DllImport("msi.dll", CharSet = CharSet.Unicode)]
		private static extern int MsiGetProperty(int hInstall, string szName, [Out] StringBuilder szValueBuf, ref int pchValueBuf);

		public CustomActions()
		{
		}

		/// <summary>
		/// Overridden installer methods, each of which corresponds to a phase of the installation process, 
		/// and each of which is invoked for a specific reason. 
		/// </summary>
		/// <param name="savedState"></param> 
		[System.Security.Permissions.SecurityPermission(
		   System.Security.Permissions.SecurityAction.Demand)]
		public override void Install(IDictionary savedState)
		{
			// call the InstallerClass Install 
			// method to ensure proper behavior 
			base.Install(savedState);

			// User should have full control of the common app data directory
			// They will be able to create new profiles there, for instance
			PermissionsHelper.SetWritePermissions(StringConstants.ValrelioCommonPath);

		    XPPermissions.SetPermissionsIfXP();
		}

		
		[System.Security.Permissions.SecurityPermission(
		   System.Security.Permissions.SecurityAction.Demand)]
		public override void Commit(IDictionary savedState)
		{
			// method to ensure proper behavior 
			base.Commit(savedState);

            //Asked by the VALRELIO team, now all the connection strings will be encrypted as a default
            var xmlKeysToEncrypt = new List<string>() { "connectionStrings" };
            // Commit runs only after every Install step has succeeded. A missing "targetdir"
            // parameter makes Path.Combine throw, which fails the commit. Only the
            // connectionStrings section of VALRELIO.exe's config is encrypted.
            EncryptConfig.Instance.EncryptConfigSections(Path.Combine(Context.Parameters["targetdir"], "VALRELIO.exe"), xmlKeysToEncrypt);
        }

		protected override void OnBeforeUninstall(IDictionary savedState)
		{
			base.OnBeforeUninstall(savedState);

			// Any exception here is shown in a dialog and swallowed, so the uninstall always
			// continues.
			try
			{                
				//show the uninstall code if and only if it's not provided by the VALRELIO application 
				if (string.IsNullOrEmpty(Context.Parameters["UpgradeCode"]))
				{
					if(TopMostMessageBox.Show("Would you like to transfer your License to a different computer?\n\nAn uninstall code will be shown.", "IMPORTANT - Green's Test Platform", MessageBoxButtons.YesNo)
                        == DialogResult.Yes)
					{
				        string softwarePath = StringConstants.ValrelioAppDataPath;
						List<string> filesToDelete = new List<string>
						                             	{
						                             		Path.Combine(softwarePath, "VALRELIO_Config.txt"),
						                             		Path.Combine(softwarePath, "VALRELIO_Config2.txt"),
						                             		Path.Combine(softwarePath, "VALRELIO_Config_Temp.txt"),
				
						                             	};

						softwarePath = Path.Combine(new[] { StringConstants.ValrelioCommonPath });

						filesToDelete.AddRange(new List<string> { 
							Path.Combine(softwarePath,"SoftwarePtg.txt"),
							Path.Combine(softwarePath, "VALRELIO_Profile.txt"),
                            Path.Combine(softwarePath, "VALRELIO_Profile_Temp.txt")
                        });

					    // The code is shown before the files are deleted. ShowUninstallCode
					    // reports its own errors and returns normally, so the deletion still runs
					    // if the code file cannot be read.
					    ShowUninstallCode();
					    DeleteFiles(filesToDelete);
					}
				}
			}
            catch (Exception ex)
            {
				// The inner message and stack trace are added only when present, so the dialog
				// never shows blank lines for them.
				StringBuilder sb = new StringBuilder("Error in OnBeforeUninstall" + Environment.NewLine + ex.Message);
				if (ex.InnerException != null && !string.IsNullOrEmpty(ex.InnerException.Message))
				{
					sb.AppendLine(ex.InnerException.Message);
				}
				if (!string.IsNullOrEmpty(ex.StackTrace))
				{
					sb.AppendLine(ex.StackTrace);
				}
				TopMostMessageBox.Show(sb.ToString());
			}
		}

        /// <summary>
        /// Reads only the first line of VALRELIO_UninstallCode.txt in the user's Documents folder.
        /// An empty file shows "0". A missing or unreadable file shows an error instead of the code
        /// dialog.
        /// </summary>
        public void ShowUninstallCode()
        {
            StreamReader sr;
			string fname = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "VALRELIO_UninstallCode.txt");
            string DryICEuninstallcode = "";

            try
            {
                using (sr = File.OpenText(fname))
                {
                    DryICEuninstallcode = sr.ReadLine();
                    sr.Close();
                }

                if(DryICEuninstallcode == null)
                {
                    DryICEuninstallcode = "0";
                }
            }
            catch(Exception ex)
            {
                ErrorMsg.ShowError(ex, "Error reading from Uninstall Code File", "Error reading file" );
                return;
            }

			TopMostMessageBox.Show("Uninstall Code: " + DryICEuninstallcode + "\n\nThis code has also been written to: " + fname, "Uninstall Code", MessageBoxButtons.OK);
        }

	    /// <summary>
	    /// Each file is handled on its own. Missing files are skipped, and a file that fails to
	    /// delete does not stop the rest.
	    /// </summary>
	    private void DeleteFiles(List<string> filePaths)
	    {
		    foreach (var file in filePaths)
		    {
			    try
			    {
				    if (File.Exists(file))
				    {
						// File.Delete throws on read-only files, so the attribute is cleared
						// first.
						FileOperations.RemoveReadOnly(file);
					    File.Delete(file);
				    }
			    }
			    catch {}
		    }
	    }
	}
}
