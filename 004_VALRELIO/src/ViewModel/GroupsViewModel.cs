using GalaSoft.MvvmLight;

namespace VALRELIO.ViewModel
{
    /// <summary>
    /// The comparison groups choice; the chart and report builders set IsChartGroups before they
    /// show it. No code of the program works behind it yet (see the README).
    /// </summary>
    public class GroupsViewModel : ViewModelBase
    {
        private bool _isChartGroups;
        public bool IsChartGroups
        {
            get { return _isChartGroups; }
            set { Set(() => IsChartGroups, ref _isChartGroups, value); }
        }
    }
}
