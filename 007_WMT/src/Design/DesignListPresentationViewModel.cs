/*
 * Design-time view model for the list presentation screen. The constructor creates a WmtResult
 * with an empty dummy-name list. It then builds WmtQs from one blank-image question, every
 * question parsed from a fixed English word file with its prompt and target pointed at
 * ListPresentation images, and the same blank question again. TestImageUri holds a pack URI into
 * the application's resources, and TestSingleWmtQ offers a hand-built sample question.
 */
using System.IO;
using System.Collections.ObjectModel;
using GalaSoft.MvvmLight;
using VALRELIO.Contracts.Model;
using VALRELIO.Contracts.Helpers;
using VALRELIO.Contracts.Resources;

namespace WMT.Design
{
    public class DesignListPresentationViewModel : ViewModelBase
    {
        public DesignListPresentationViewModel()
        {
            WmtResult = new WmtResult(new Patient(), new WmtLanguage(1, "English", true, new ObservableCollection<DummyName>(), false));
            WmtQs = new ObservableCollection<WmtQ>();
            const string filename = "pack://application:,,,/WMT;component/Images/DOG.png";
            // Assigned through the property so PropertyChanged fires, although the value equals
            // the field's initializer.
            TestImageUri = filename;
            const string language = "English";

            // Fill blank image
            var blankImageWmtQ = new WmtQ
            {
                Prompt = new WmtQItem
                {
                    CurrentImageUriString = Path.Combine(StringConstants.WmtCommonImagesPath, "BlankListPresImage") + ".png"
                },
                Target = new WmtQItem
                {
                    CurrentImageUriString = Path.Combine(StringConstants.WmtCommonImagesPath, "BlankListPresImage") + ".png"
                }
            };
            // The blank question's prompt and target both use the BlankListPresImage picture, and
            // it fills the first entry of the list.
            WmtQs.Add(blankImageWmtQ);

            foreach (var wmtQ in ParseLanguageFile.GetQs(language, @"C:\NeuroOffice\VALRELIO-MVVM-Plugins\wmt\wmt\Language Files\Originals\EnglishWords.wmt"))
            {
                wmtQ.Prompt.SetCurrentImageUriString(language, "ListPresentation", wmtQ.QNum);
                wmtQ.Target.SetCurrentImageUriString(language, "ListPresentation", wmtQ.QNum);
                WmtQs.Add(wmtQ);
            }

            // The same instance is added a second time. For a file with N questions, WmtQs holds N
            // + 2 entries; for example, 20 questions give 22, with the blank at indexes 0 and 21.
            WmtQs.Add(blankImageWmtQ);
        }

        public WmtResult WmtResult { get; set; }
        public ObservableCollection<WmtQ> WmtQs { get; set; }
        public const string TestImageUriPropertyName = "TestImageUri";
        private string _testImageUri = @"pack://application:,,,/WMT;component/Images/DOG.png";

        /// <summary>
        /// Sets and gets the TestImageUri property.
        /// Changes to that property's value raise the PropertyChanged event.
        /// </summary>
        public string TestImageUri
        {
            get
            {
                return _testImageUri;
            }
            set
            {
                Set(() => TestImageUri, ref _testImageUri, value);
            }
        }

        public WmtQ TestSingleWmtQ
        {
            get
            {
                // Each read builds a new WmtQ, so two reads never return the same instance, and
                // changes made to one are not seen through the next.
                return new WmtQ(1,
                    new WmtQItem("PROMPT", WmtQItemType.Icon),
                    new WmtQItem("TARGET", WmtQItemType.Target, 2),
                    new WmtQItem("FOIL", WmtQItemType.Foil, 3),
                    new WmtQItem("T FOIL", WmtQItemType.RelatedFoil, 1),
                    new WmtQItem("D FOIL", WmtQItemType.SemanticFoil, 6),
                    new WmtQItem("D T FOIL", WmtQItemType.RelatedSemanticFoil, 5),
                    new WmtQItem("BIZARRE", WmtQItemType.BizarreFoil, 7),
                    new WmtQItem("EXTRA 1", WmtQItemType.Extra1, 4),
                    new WmtQItem("EXTRA 2", WmtQItemType.Extra2, 0),
                    true, true);
            }
        }
    }
}
