using System.Security;
using System.Windows;
using VALRELIO.Contracts.Interfaces;

namespace VALRELIO.View
{
    /// <summary>
    /// The login window; PasswordViewModel reads the password through IConfirmPassword.
    /// Cancel closes the window, and the view model's closing command then ends the application.
    /// </summary>
    public partial class PasswordView : Window, IConfirmPassword, ICloseable
    {
        public PasswordView()
        {
            InitializeComponent();
        }

        public SecureString Password { get { return PasswordBox.SecurePassword; } }

        public SecureString Password2 { get { return PasswordBox.SecurePassword; } }

        public SecureString CurrentPassword { get { return PasswordBox.SecurePassword; } }
    }
}
