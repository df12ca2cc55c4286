using System.Windows;
using VALRELIO.Contracts.Services;
using CommonServiceLocator;

namespace VALRELIO.Contracts.Helpers
{
    /// <summary>
    /// For test screens the examiner works in: the test window becomes a normal window that can be
    /// resized, and keys and mouse work again.
    /// </summary>
    public static class ResizableTestView
    {
        public static void SetWindowPropsAllowKeysMouse(Window window)
        {
            window.Topmost = false;
            window.WindowStyle = WindowStyle.SingleBorderWindow;
            window.ResizeMode = ResizeMode.CanResize;
            ServiceLocator.Current.GetInstance<IKeyMouseHookManager>().AllowAll();
        }
    }
}
