using System.Security;
using System.Windows;
using VALRELIO.Contracts.Interfaces;

namespace VALRELIO.View
{
    /// <summary>
    /// The first-run password window; CreatePasswordViewModel reads both entries through
    /// IConfirmPassword and closes it through ICloseable.
    /// </summary>
    public partial class CreatePasswordView : Window, IConfirmPassword, ICloseable
    {
        public CreatePasswordView()
        {
            InitializeComponent();
        }

        public SecureString Password { get { return PasswordBox.SecurePassword; } }

        public SecureString Password2 { get { return PasswordBox2.SecurePassword; } }

        public SecureString CurrentPassword { get { return null; } }
    }
}
