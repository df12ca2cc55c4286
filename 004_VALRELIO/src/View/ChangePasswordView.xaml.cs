using System.Security;
using System.Windows;
using VALRELIO.Contracts.Interfaces;

namespace VALRELIO.View
{
    /// <summary>
    /// The change password window; ChangePasswordViewModel reads the current password and the new
    /// one twice through IConfirmPassword.
    /// </summary>
    public partial class ChangePasswordView : Window, IConfirmPassword, ICloseable
    {
        public ChangePasswordView()
        {
            InitializeComponent();
        }

        public SecureString Password { get { return PasswordBox.SecurePassword; } }

        public SecureString Password2 { get { return PasswordBox2.SecurePassword; } }

        public SecureString CurrentPassword { get { return CurrentPasswordBox.SecurePassword; } }
    }
}
