// Stand-in for the MouseKeyboardActivityMonitor library (not served by any package registry).
// MouseHookListener with an AppHooker listens to the mouse of this application only: here a
// message filter sees each mouse-button press that reaches one of the application's windows and
// raises MouseDownExt. Setting MouseEventExtArgs.Handled stops the press from reaching the window.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MouseKeyboardActivityMonitor.WinApi
{
    /// <summary>Hooks the current application's threads (not the whole desktop).</summary>
    public class AppHooker
    {
    }
}

namespace MouseKeyboardActivityMonitor
{
    public class MouseEventExtArgs : MouseEventArgs
    {
        public MouseEventExtArgs(MouseButtons buttons, int clicks, int x, int y, int delta)
            : base(buttons, clicks, x, y, delta)
        {
        }

        /// <summary>True stops the press from being passed on to the window.</summary>
        public bool Handled { get; set; }
    }

    public class MouseHookListener : IDisposable
    {
        private const int WM_LBUTTONDOWN = 0x0201;
        private const int WM_RBUTTONDOWN = 0x0204;
        private const int WM_MBUTTONDOWN = 0x0207;

        private readonly Filter _filter;
        private bool _enabled;

        public MouseHookListener(WinApi.AppHooker hooker)
        {
            _filter = new Filter(this);
        }

        public event EventHandler<MouseEventExtArgs> MouseDownExt;

        public bool Enabled
        {
            get { return _enabled; }
            set
            {
                if (value == _enabled)
                    return;
                _enabled = value;
                if (value)
                    Application.AddMessageFilter(_filter);
                else
                    Application.RemoveMessageFilter(_filter);
            }
        }

        public void Dispose()
        {
            Enabled = false;
        }

        private bool OnMouseDown(ref Message m)
        {
            MouseButtons button;
            switch (m.Msg)
            {
                case WM_LBUTTONDOWN: button = MouseButtons.Left; break;
                case WM_RBUTTONDOWN: button = MouseButtons.Right; break;
                case WM_MBUTTONDOWN: button = MouseButtons.Middle; break;
                default: return false;
            }
            var handler = MouseDownExt;
            if (handler == null)
                return false;

            int lp = m.LParam.ToInt32();
            var point = new Point((short)(lp & 0xFFFF), (short)((lp >> 16) & 0xFFFF));
            Control control = Control.FromHandle(m.HWnd);
            if (control != null)
                point = control.PointToScreen(point);

            var e = new MouseEventExtArgs(button, 1, point.X, point.Y, 0);
            handler(this, e);
            return e.Handled;
        }

        private class Filter : IMessageFilter
        {
            private readonly MouseHookListener _owner;

            public Filter(MouseHookListener owner)
            {
                _owner = owner;
            }

            public bool PreFilterMessage(ref Message m)
            {
                return _owner.OnMouseDown(ref m);
            }
        }
    }
}
