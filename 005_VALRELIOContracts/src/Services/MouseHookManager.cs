using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using Gma.UserActivityMonitor;
using VALRELIO.Contracts.Model;
using VALRELIO.Contracts.Resources;

namespace VALRELIO.Contracts.Services
{
    /// <summary>
    /// Swallows the mouse buttons (through the global hooks) while a test screen must not be
    /// clicked. A release may wait for the click delay first, so that a click given too early
    /// does not count.
    /// </summary>
    public class MouseHookManager : IMouseHookManager
    {
        private bool _isTrapped;
        private bool _isHold;

        #region IMouseHookManager members

        /// <summary>
        /// A held trap is lifted only by an immediate release (AllowMouse(false)), not by a
        /// delayed one.
        /// </summary>
        public void TrapMouse(bool isHold = false)
        {
            // Set even when already trapped, so a later call can turn a held trap into a plain
            // one, or back.
            _isHold = isHold;
            // Subscribes only once. Otherwise a second TrapMouse would add the handler twice, and
            // one Release would remove only one of them.
            if (!_isTrapped)
            {
                HookManager.MouseDown += HookManager_Mouse;
                HookManager.MouseUp += HookManager_Mouse;
                _isTrapped = true;
            }
        }

        public void AllowMouse(bool isDelay = true)
        {
            // An immediate release ignores _isHold, so it also ends a held trap.
            if (!isDelay)
            {
                Release();
            }
            else if (!_isHold)
            {
                // The fast delay applies only when a WMT result exists with FastMode on; no result
                // means the normal delay.
                var fastMode = WmtResultInstance.Instance.WmtResult?.FastMode == true;
                ReleaseAfter(TimeSpan.FromMilliseconds(fastMode ? WMTResources.QuickClickDelayMS : WMTResources.CLICK_DELAY_MS));
            }
        }

        public void AllowMouseRecognitionDelay()
        {
            // Unlike AllowMouse, this releases after the delay even when the trap is held.
            var fastMode = WmtResultInstance.Instance.WmtResult?.FastMode == true;
            ReleaseAfter(fastMode ? WMTResources.QuickRecognitionClickDelayMS : WMTResources.RECOGNITION_CLICK_DELAY_MS);
        }

        public void FlushMouseMessages()
        {
            NativeMessage message;
            // Removes every queued mouse message of this thread without dispatching it. Clicks
            // made while trapped are therefore not handled later.
            while (PeekMessage(out message, IntPtr.Zero, WM_MOUSEFIRST, WM_MOUSELAST, PM_REMOVE))
            {
            }
        }

        #endregion

        private void ReleaseAfter(TimeSpan delay)
        {
            // Release runs on a thread-pool thread after the delay. It also undoes a TrapMouse
            // made in the meantime.
            Task.Delay(delay).ContinueWith(t => Release());
        }

        private void Release()
        {
            // Removing an unsubscribed handler does nothing, so Release may run when nothing is
            // trapped.
            HookManager.MouseDown -= HookManager_Mouse;
            HookManager.MouseUp -= HookManager_Mouse;
            _isTrapped = false;
            _isHold = false;
        }

        private void HookManager_Mouse(object sender, HandledMouseEventArgs e)
        {
            // A handled event keeps the button from reaching any window.
            e.Handled = true;
        }

        /// <summary>
        /// This range covers every mouse message, from WM_MOUSEMOVE to WM_MOUSEHWHEEL.
        /// </summary>
        private const uint WM_MOUSEFIRST = 0x0200;
        private const uint WM_MOUSELAST = 0x020E;
        private const uint PM_REMOVE = 0x0001;

        /// <summary>
        /// The sequential layout matches the Win32 MSG structure that PeekMessage fills.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct NativeMessage
        {
            public IntPtr Handle;
            public uint Message;
            public IntPtr WParam;
            public IntPtr LParam;
            public uint Time;
            public int X;
            public int Y;
        }

        [DllImport("user32.dll")]
        private static extern bool PeekMessage(out NativeMessage message, IntPtr window, uint filterMin, uint filterMax, uint remove);
    }
}
