/*
 * Design-time view model for the MC screen. It parses a fixed word file, takes the first question,
 * and wraps each of that question's items, ordered by MCIndex, in a WmtMCQItem with an MC image
 * path and a white background. It also sets the German MC instructions picture and a light blue
 * WordBackground.
 */
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Windows.Media;
using GalaSoft.MvvmLight;
using VALRELIO.Contracts.Model;
using VALRELIO.Contracts.Helpers;
using VALRELIO.Contracts.Resources;

namespace WMT.Design
{
    public class DesignMCViewModel : ViewModelBase
    {
        public ObservableCollection<WmtMCQItem> MCItems { get; set; }
        public WmtQ SelectedQ { get; set; }
        public string InstructionsImageUriString { get; set; }
        public Brush WordBackground { get; set; }
        public DesignMCViewModel()
        {
            const string language = "German";
            var wmtQs = ParseLanguageFile.GetQs(language, @"C:\NeuroOffice\VALRELIO-MVVM-Plugins\wmt\wmt\Language Files\Originals\EnglishWords.wmt");
            SelectedQ = wmtQs[0];
            SelectedQ.Prompt.SetCurrentImageUriString(language, @"MC\", 1);
            // Sorting by MCIndex sets the on-screen order; for example, items with MCIndex 2, 0
            // and 1 come out as 0, 1, 2.
            var wmtQItems = SelectedQ.GetWmtQItems().OrderBy(i => i.MCIndex).ToObservableCollection();
            MCItems = new ObservableCollection<WmtMCQItem>();
            foreach (var item in wmtQItems)
            {
                var wmtItem = new WmtMCQItem(item);
                wmtItem.WmtQItem.SetCurrentImageUriString(language, @"MC\", SelectedQ.QNum);
                wmtItem.WordBackground = Brushes.White;
                MCItems.Add(wmtItem);
            }
            InstructionsImageUriString = Path.Combine(StringConstants.WmtCommonImagesPath, language, "Instructions", "MCTestInstructions.png");
            WordBackground = Brushes.LightBlue;
        }
    }
}
