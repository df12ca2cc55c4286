/*
 * Traps keyboard input through the global key-down hook. While subscribed, Escape plays the abort
 * sound, marks the current test administration as aborted and sends a message to navigate to the
 * password page, and every other key is marked handled. TrapKeys subscribes only while
 * KeyMouseHookManager.IS_ENABLED is true, and AllowKeys removes the subscription.
 */
using VALRELIO.Contracts.Model;
using Gma.UserActivityMonitor;
using GalaSoft.MvvmLight.Messaging;
using VALRELIO.Contracts.Helpers;

namespace VALRELIO.Contracts.Services
{
    public class KeyHookManager : IKeyHookManager
    {
        #region IKeyHookManager members

        public void AllowKeys()
        {
            HookManager.KeyDown -= HookManager_KeyDown;
        }

        public void TrapKeys()
        {
            if (KeyMouseHookManager.IS_ENABLED)
            {
                HookManager.KeyDown += HookManager_KeyDown;
            }
        }

        #endregion

        private void HookManager_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            CheckKeys(e);
        }

        private void CheckKeys(System.Windows.Forms.KeyEventArgs e)
        {
            CheckKeysExclusive(e);    
        }   
        
        private void CheckKeysExclusive(System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                FeedbackSound.Instance.PlayAbort();
                WmtResultInstance.Instance.WmtResult.IsAbortTestAdmin = true;

                Messenger.Default.Send(new NavigateToPasswordMessage());
            }
            else
            {
                // Marking the key handled is how the hook traps it; Escape is left unhandled in
                // the branch above.
                e.Handled = true;
            }
        }
    }
}
