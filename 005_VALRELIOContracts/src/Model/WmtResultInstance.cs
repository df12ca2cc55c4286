using GalaSoft.MvvmLight;

namespace VALRELIO.Contracts.Model
{
    /// <summary>
    /// The result being given or viewed, shared by the host, the plug-in and the charts.
    /// </summary>
    public class WmtResultInstance : ObservableObject
    {
        private static readonly WmtResultInstance _instance = new WmtResultInstance();
        public static WmtResultInstance Instance
        {
            get { return _instance; }
        }

        private WmtResult _wmtResult;
        public WmtResult WmtResult
        {
            get { return _wmtResult; }
            set { Set(() => WmtResult, ref _wmtResult, value); }
        }

        /// <summary>
        /// While true, the abort view keeps the focus.
        /// </summary>
        public bool HoldAbortViewFocus { get; set; }

        private WmtResultInstance() { }
    }
}
