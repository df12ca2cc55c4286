/*
 * Base view model for password pages: it holds the bound password, confirmation, username, status
 * and mismatch text, and turns password input into an authenticated thread principal.
 * Authenticate, reached from a PasswordBox, SecureString or plain string, checks against the
 * default username through the service-located IAuthenticationService and, on success, replaces
 * the identity on the existing CustomPrincipal with one holding the Admin role. Failures,
 * including a thread principal that is not a CustomPrincipal, end as a false return with the
 * message in Status. Secure strings are copied to managed strings through unmanaged memory that is
 * zeroed afterwards.
 */
using System.Reflection;
using GalaSoft.MvvmLight.Messaging;
using VALRELIO.Contracts.Model;
using VALRELIO.Contracts.Services;
using log4net;
using CommonServiceLocator;
using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using System.Windows.Controls;
using System.Collections.Generic;
using VALRELIO.Contracts.Interfaces;

namespace VALRELIO.Contracts.ViewModel
{
    public abstract class PasswordViewModelBase : ValrelioViewModelBase
    {
        public const string PasswordMismatchText = "Passwords Do Not Match";

        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType); 

        /// <summary>
        /// Resolved from the service locator on every access, so the locator must be configured
        /// before first use.
        /// </summary>
        public IAuthenticationService AuthenticationService
        {
            get
            {
                return ServiceLocator.Current.GetInstance<IAuthenticationService>();
            }
        }

        public IValrelioDialogService DialogService
        {
            get
            {
                return ServiceLocator.Current.GetInstance<IValrelioDialogService>();
            }
        }

        #region Bindable Data

        /// <summary>
        /// Reads the current thread principal's identity, which Authenticate replaces; no change
        /// notification is raised for this property.
        /// </summary>
        public bool IsAuthenticated
        {
            get
            {
                return Thread.CurrentPrincipal.Identity.IsAuthenticated;
            }
        }

        private bool _isClearTextPasswordFocused = true;
        public const string IsClearTextPasswordFocusedPropertyName = "IsClearTextPasswordFocused";

        public bool IsClearTextPasswordFocused
        {
            get { return _isClearTextPasswordFocused; }
            // MvvmLight's Set raises PropertyChanged only when the new value differs from the
            // stored one.
            set { Set(() => IsClearTextPasswordFocused, ref _isClearTextPasswordFocused, value); }
        }

        private String _clearTextPassword;
        public const string ClearTextPasswordPropertyName = "ClearTextPassword";

        public String ClearTextPassword
        {
            get { return _clearTextPassword; }
            set { Set(() => ClearTextPassword, ref _clearTextPassword, value); }
        }

        private String _status;
        public const string StatusPropertyName = "Status";

        /// <summary>
        /// So far essentially a debug utility only
        /// </summary>
        public String Status
        {
            get { return _status; }
            set { Set(() => Status, ref _status, value); }
        }

        private string _username;
        public const string UsernamePropertyName = "Username";

        public string Username
        {
            get { return _username; }
            set { Set(() => Username, ref _username, value); }
        }

        /// <summary>
        /// Starts empty so no mismatch message shows before the first check.
        /// </summary>
        private string _mismatchText = String.Empty;
        public const string MismatchTextPropertyName = "MismatchText";

        public string MismatchText
        {
            get { return _mismatchText; }
            set { Set(() => MismatchText, ref _mismatchText, value); }
        }

        private String _confirmPassword;
        public const string ConfirmPasswordPropertyName = "ConfirmPassword";

        public String ConfirmPassword
        {
            get { return _confirmPassword; }
            set { Set(() => ConfirmPassword, ref _confirmPassword, value); }
        }
        #endregion

        /// <summary>
        /// Reads both passwords from the window as clear text and checks that they match.
        /// To calc the password hash, it is required that it get converted to a string anyway.
        /// </summary>
        /// <param name="window"></param>
        /// <returns></returns>
        protected bool CanExecuteCreateCommand(IConfirmPassword window)
        {
            // Both properties are overwritten from the window on every check, so the bound values
            // always reflect the latest input.
            GetPasswords(window);
            // Two empty inputs count as a match, because a null SecureString converts to an empty
            // string rather than null.
            if (ClearTextPassword != null && ConfirmPassword != null && ClearTextPassword == ConfirmPassword)
            {
                MismatchText = String.Empty;
                return true;
            }

            MismatchText = PasswordMismatchText;
            return false;
        }

        protected bool Authenticate(PasswordBox pwdBox)
        {
            return Authenticate(pwdBox.Password);
        }

        protected bool Authenticate(SecureString secureString)
        {
            return Authenticate(ConvertToUnsecureString(secureString));
        }

        /// <summary>
        /// Returns true only after the identity is set; every failure path returns false with
        /// Status set.
        /// </summary>
        protected bool Authenticate(string pwd)
        {
            try
            {
                // Username is forced to the default for every attempt, whatever was bound before,
                // and cleared only on success.
                Username = User.DEFAULT_USERNAME;
                User authenticatedUser = AuthenticationService.AuthenticateUser(Username, pwd);

                // The password is checked before the principal type, so a valid password with a
                // wrong principal still returns false, with the thrown message caught below and
                // put in Status.
                CustomPrincipal customPrincipal = Thread.CurrentPrincipal as CustomPrincipal;
                if (customPrincipal == null)
                {
                    string msg = "The application's default thread principal must be set to a CustomPrincipal object on startup.";
                    Log.Error(msg);
                    throw new ArgumentException(msg);
                }

                // Create CustomIdentity object, which will be attached to the Principal
                customPrincipal.Identity = new CustomIdentity(authenticatedUser.Username,
                    new List<Role>() { new Role(RoleName.Admin) });

                Username = String.Empty;
                Status = String.Empty;

                return true;
            }
            catch (UnauthorizedAccessException unauthEx)
            {
                // A wrong name or password lands here, and the service's message becomes Status.
                Log.Error("Error UnauthorizedAccessException", unauthEx);
                Status = unauthEx.Message;
            }
            catch (Exception ex)
            {
                string msg = String.Format("ERROR: {0}", ex.Message);
                Status = msg;
                Log.Error(msg, ex);
            }

            return false;
        }

        /// <summary>
        /// The following function is taken from the Microsoft Security Tools and Techniques article at:
        /// http://blogs.msdn.com/b/csharpfaq/archive/2010/03/12/using-secure-strings-effectively.aspx
        /// </summary>
        /// <param name="securePassword"></param>
        /// <returns></returns>
        protected String ConvertToUnsecureString(SecureString securePassword)
        {
            if (securePassword == null)
                return string.Empty;

            // The unmanaged copy is zeroed and freed in finally whether or not conversion
            // succeeds; the returned managed string is not cleared.
            IntPtr unmanagedString = IntPtr.Zero;
            try
            {
                unmanagedString = Marshal.SecureStringToGlobalAllocUnicode(securePassword);
                return Marshal.PtrToStringUni(unmanagedString);
            }
            finally
            {
                Marshal.ZeroFreeGlobalAllocUnicode(unmanagedString);
            }
        }

        protected void GetPasswords(IConfirmPassword confirmPassword)
        {
            // A null source leaves both properties unchanged.
            if (confirmPassword != null)
            {
                SecureString pass = confirmPassword.Password;
                ClearTextPassword = ConvertToUnsecureString(pass);

                pass = confirmPassword.Password2;
                ConfirmPassword = ConvertToUnsecureString(pass);
            }
        }
    }
}
