using System.Windows.Forms;
using Gma.UserActivityMonitor;

namespace VALRELIO.Contracts.Services
{
    /// <summary>
    /// While the password page is shown only the keys needed to type a password pass the global
    /// keyboard hook: letters, digits, the shift keys, Backspace, Delete, Tab and Enter.
    /// </summary>
    public class PasswordKeyHookManager : IPasswordKeyHookManager
    {
        private bool _isHooked;

        #region IPasswordKeyHookManager members

        public void AllowSomePasswordKeys()
        {
            if (!_isHooked)
            {
                HookManager.KeyDown += HookManager_KeyDown;
                _isHooked = true;
            }
        }

        public void AllowKeys()
        {
            HookManager.KeyDown -= HookManager_KeyDown;
            _isHooked = false;
        }

        #endregion

        private void HookManager_KeyDown(object sender, KeyEventArgs e)
        {
            Keys key = e.KeyCode;
            bool isPasswordKey = (key >= Keys.A && key <= Keys.Z)
                || (key >= Keys.D0 && key <= Keys.D9)
                || (key >= Keys.NumPad0 && key <= Keys.NumPad9)
                || key == Keys.ShiftKey || key == Keys.LShiftKey || key == Keys.RShiftKey
                || key == Keys.Back || key == Keys.Delete || key == Keys.Tab || key == Keys.Enter;

            if (!isPasswordKey || e.Alt || e.Control)
            {
                e.Handled = true;
            }
        }
    }
}
