using System.Windows;

namespace VALRELIO.Contracts.View
{
    /// <summary>
    /// The base of the program's windows.
    /// </summary>
    public class BaseView : Window
    {
    }
}
