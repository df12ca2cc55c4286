using System.Security;
using System.Windows;
using VALRELIO.Contracts.Interfaces;

namespace VALRELIO.View
{
    /// <summary>
    /// The password reset window, opened from the login window; PasswordResetViewModel reads the
    /// new password twice through IConfirmPassword.
    /// </summary>
    public partial class PasswordResetView : Window, IConfirmPassword, ICloseable
    {
        public PasswordResetView()
        {
            InitializeComponent();
        }

        public SecureString Password { get { return PasswordBox.SecurePassword; } }

        public SecureString Password2 { get { return PasswordBox2.SecurePassword; } }

        public SecureString CurrentPassword { get { return null; } }
    }
}
