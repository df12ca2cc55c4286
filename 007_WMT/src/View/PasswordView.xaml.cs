using System.Windows;
using System.Windows.Controls;

namespace WMT.View
{
    public partial class PasswordView : UserControl
    {
        public PasswordView()
        {
            InitializeComponent();
            // Focus is deferred to Loaded, since it has no effect before the control is shown.
            Loaded += (s, e) => PasswordBox.Focus();
        }
    }
}
