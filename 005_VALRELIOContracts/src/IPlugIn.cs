using System.Windows;

namespace VALRELIO.Contracts
{
    /// <summary>
    /// A test the host program loads: its name and the element it places in the test view.
    /// </summary>
    public interface IPlugIn
    {
        string Name { get; }
        FrameworkElement GetElement();
    }
}
