using VALRELIO.Contracts.Model;
using log4net;
using System.Reflection;

namespace VALRELIO.Contracts.Services
{
    public class KeyMouseHookManager : IKeyMouseHookManager
    {
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType); 

        public KeyMouseHookManager()
        {
            _keyHookManager = new KeyHookManager();
            _mouseHookManager = new MouseHookManager();
            _passwordKeyHookManager = new PasswordKeyHookManager();
        }

        IKeyHookManager _keyHookManager;
        IMouseHookManager _mouseHookManager;
        IPasswordKeyHookManager _passwordKeyHookManager;

        internal static bool IS_ENABLED = true;     // set to false when debugging, then true before commit

        #region IKeyMouseHookManager members
        /// <summary>
        /// Allows key and mouse events to pass by un-hooked - used for the Password Page.
        /// </summary>
        public void AllowAll()
        {
            Log.Info("START");
            _keyHookManager.AllowKeys();
            _mouseHookManager.AllowMouse(false);
            _passwordKeyHookManager.AllowKeys();
            Log.Info("END");
        }

        /// <summary>
        /// Allows mouse events to pass by un-hooked - used for the Password Page.
        /// </summary>
        public void AllowMouse(bool isDelay = true)
        {
            _mouseHookManager.AllowMouse(isDelay);
        }

        public void AllowMouseRecognitionDelay()
        {
            _mouseHookManager.AllowMouseRecognitionDelay();
        }

        /// <summary>
        /// Only keys passed by password page.
        /// </summary>
        public void AllowMouseAndSomePasswordKeys()
        {
            _mouseHookManager.AllowMouse(true);
            _passwordKeyHookManager.AllowSomePasswordKeys();
            _keyHookManager.AllowKeys();

        }

        /// <summary>
        /// Hooks (and traps) keyboard events so that they don't work normally. 
        /// Used for all pages except when leaving to go to the Password Test.
        /// </summary>
        public void TrapKeys()
        {
            if (IS_ENABLED)
            {
                _keyHookManager.TrapKeys();
            }
        }

        /// <summary>
        /// Hooks (and traps) mouse events so that they don't work normally.
        /// Used for all pages.
        /// </summary>
        public void TrapMouse(bool isHold = false)
        {
            if (IS_ENABLED)
            {
                _mouseHookManager.TrapMouse(isHold);
            }
        }

        public void FlushMouse()
        {
            _mouseHookManager.FlushMouseMessages();
        }
        #endregion
    }
}
