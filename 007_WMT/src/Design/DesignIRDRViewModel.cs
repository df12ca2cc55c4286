/*
 * Design-time view model for the IRDR screen, built around one hand-made question numbered 1 with
 * an Icon prompt, a Target and seven foil or extra items. The constructor points the prompt and
 * target at English IRDR images and shows them as the left and right words on white backgrounds.
 * It also sets the English IRDR instructions picture. SaveResponseCommand does nothing, and
 * LoadNext only advances SelectedQIndex.
 */
using System.Collections.ObjectModel;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using VALRELIO.Contracts.Model;
using VALRELIO.Contracts.Helpers;
using VALRELIO.Contracts.Resources;
using System.IO;
using System.Windows.Media;

namespace WMT.Design
{
    public class DesignIRDRViewModel : ViewModelBase
    {
        public WmtQItem LeftWord { get; set; }
        public WmtQItem RightWord { get; set; }

        public DesignIRDRViewModel()
        {
            const string language = "English";
            SelectedQIndex = 0;
            // The trailing integers on the non-icon items go to WmtQItem's constructor unchanged;
            // across the eight items they run from 0 to 7 with no repeats.
            SelectedQ = new WmtQ(1,
                new WmtQItem("DOG", WmtQItemType.Icon),
                new WmtQItem("CAT", WmtQItemType.Target, 2),
                new WmtQItem("FOIL", WmtQItemType.Foil, 3),
                new WmtQItem("T FOIL", WmtQItemType.RelatedFoil, 1),
                new WmtQItem("D FOIL", WmtQItemType.SemanticFoil, 6),
                new WmtQItem("D T FOIL", WmtQItemType.RelatedSemanticFoil, 5),
                new WmtQItem("BIZARRE", WmtQItemType.BizarreFoil, 7),
                new WmtQItem("EXTRA 1", WmtQItemType.Extra1, 4),
                new WmtQItem("EXTRA 2", WmtQItemType.Extra2, 0),
                true, true);
            SelectedQ.Prompt.SetCurrentImageUriString(language, "IRDR", SelectedQ.QNum);
            SelectedQ.Target.SetCurrentImageUriString(language, "IRDR", SelectedQ.QNum);
            LeftWord = SelectedQ.Prompt;
            RightWord = SelectedQ.Target;
            // The chained assignment gives both sides the same shared white brush.
            LeftWordBackground = RightWordBackground = Brushes.White;
            InstructionsImageUriString = Path.Combine(StringConstants.WmtCommonImagesPath, language, "Instructions", "IRDRInstructions.png");
        }

        public int SelectedQIndex { get; set; }
        public WmtQ SelectedQ { get; set; }
        public ObservableCollection<WmtQ> WmtQs { get; private set; }
        public Brush LeftWordBackground { get; set; }
        public Brush RightWordBackground { get; set; }
        public string InstructionsImageUriString { get; set; }
        private RelayCommand _loadNext;
        public RelayCommand LoadNext
        {
            get
            {
                return _loadNext
                    ?? (_loadNext = new RelayCommand(
                    () =>
                    {
                        // Only the index changes. SelectedQ, LeftWord and RightWord keep their
                        // values, and the auto-property raises no PropertyChanged.
                        SelectedQIndex++;
                    }));
            }
        }
        private RelayCommand _saveResponseCommand;

        public RelayCommand SaveResponseCommand
        {
            get
            {
                return _saveResponseCommand
                    ?? (_saveResponseCommand = new RelayCommand(
                    () =>
                    {
                    }));
            }
        }
    }
}
