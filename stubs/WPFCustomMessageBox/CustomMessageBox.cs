// Stand-in for WPFCustomMessageBox (not served by any package registry): the two Show overloads
// VALRELIO's App calls, handed on to the WPF MessageBox.
using System.Windows;

namespace WPFCustomMessageBox
{
    public static class CustomMessageBox
    {
        public static MessageBoxResult Show(string messageBoxText)
        {
            return MessageBox.Show(messageBoxText);
        }

        public static MessageBoxResult Show(string messageBoxText, string caption, MessageBoxButton button, MessageBoxImage icon)
        {
            return MessageBox.Show(messageBoxText, caption, button, icon);
        }
    }
}
