using System.Windows.Controls;
using System.Windows.Threading;
using VALRELIO.Contracts.Model;

namespace WMT.View
{
    /// <summary>
    /// While the abort screen holds the focus, the password box takes it back whenever it loses it.
    /// </summary>
    public partial class AbortTestAdminView : UserControl
    {
        public AbortTestAdminView()
        {
            InitializeComponent();
            Loaded += (s, e) => PasswordBox.Focus();
            PasswordBox.LostKeyboardFocus += (s, e) =>
            {
                if (WmtResultInstance.Instance.HoldAbortViewFocus)
                {
                    Dispatcher.BeginInvoke(DispatcherPriority.Input, new System.Action(() => PasswordBox.Focus()));
                }
            };
        }
    }
}
