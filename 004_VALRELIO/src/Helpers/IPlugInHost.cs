using VALRELIO.Contracts;
using VALRELIO.ViewModel;

namespace VALRELIO.Helpers
{
    /// <summary>
    /// Where the test window shows the plug-ins it is given.
    /// </summary>
    public interface IPlugInHost
    {
        void Clear();
        void PlacePlugIn(IPlugIn plugIn, TestViewModel testViewModel);
    }
}
