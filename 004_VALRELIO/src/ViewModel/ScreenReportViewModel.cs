using System.Collections.ObjectModel;
using GalaSoft.MvvmLight;
using VALRELIO.Contracts.Model.ScreenLogs;

namespace VALRELIO.ViewModel
{
    /// <summary>
    /// The screen logs a screen report shows (ScreenReport sets them).
    /// </summary>
    public class ScreenReportViewModel : ViewModelBase
    {
        private ObservableCollection<ScreenLog> _screenLogs = new ObservableCollection<ScreenLog>();
        public ObservableCollection<ScreenLog> ScreenLogs
        {
            get { return _screenLogs; }
            set { Set(() => ScreenLogs, ref _screenLogs, value); }
        }
    }
}
