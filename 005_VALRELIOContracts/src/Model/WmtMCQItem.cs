using System.Windows.Media;
using GalaSoft.MvvmLight;

namespace VALRELIO.Contracts.Model
{
    /// <summary>
    /// A multiple-choice item as shown, with the background that marks it.
    /// </summary>
    public class WmtMCQItem : ObservableObject
    {
        public WmtQItem WmtQItem { get; set; }

        private Brush _wordBackground;
        public Brush WordBackground
        {
            get { return _wordBackground; }
            set { Set(() => WordBackground, ref _wordBackground, value); }
        }

        public WmtMCQItem(WmtQItem wmtQItem)
        {
            WmtQItem = wmtQItem;
        }
    }
}
