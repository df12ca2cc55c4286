/*
 * Design-time view model for the FR scoring screen. The constructor builds a WmtResult for a
 * sample patient in English and parses the English word list from a fixed file path. It then adds
 * twenty responses whose FR prompt and target values equal their index and whose items point at FR
 * images. Last come six sample intrusions with counts 0 and 2 through 6. The selected-response
 * properties and IntrusionToAdd are plain auto-properties, and LeftClickCommand runs an empty
 * handler.
 */
using GalaSoft.MvvmLight;
using VALRELIO.Contracts.Model;
using System.Collections.ObjectModel;
using GalaSoft.MvvmLight.CommandWpf;
using VALRELIO.Contracts.Helpers;

namespace WMT.Design
{
    public class DesignFRViewModel : ViewModelBase
    {
        public DesignFRViewModel()
        {
            Patient patient = new Patient { FirstName = "First", LastName = "Last" };
            DoneButtonImageUriString = @"F:\Neuro Office\VALRELIO-MVVM-Plugins\wmt\wmt\Images\German\Instructions\PA\Done.png";
            WmtLanguage language = new WmtLanguage(999, "English", true,
                new ObservableCollection<DummyName>{
                new WmtDummyName("Example Dummy Name")}, false);
            language.IsTranslatedSubInstructions = true;
            // WmtResult is assigned through the property so PropertyChanged fires. Responses and
            // FRIntrusions are then given new empty collections before they are filled.
            WmtResult = new WmtResult(patient, language);
            WmtResult.Responses = new ObservableCollection<WmtResponse>();
            WmtResult.FRIntrusions = new ObservableCollection<WmtFRIntrusion>();
            const string englishtest = "English";
            var wmtQs = ParseLanguageFile.GetQs(englishtest, @"C:\NeuroOffice\VALRELIO-MVVM-Plugins\wmt\wmt\Language Files\Originals\EnglishWords.wmt");
            // Reads wmtQs[0] through wmtQs[19], so the parsed file must yield at least twenty
            // questions or the indexing throws.
            for (int i = 0; i < 20; i++)
            {
                var wmtResponse = new WmtResponse();
                // For example, the fifth response (i = 4) gets FRPrompt 4, FRTarget 4 and the
                // fifth parsed question.
                wmtResponse.FRPrompt = i;
                wmtResponse.FRTarget = i;
                wmtResponse.WmtQ = wmtQs[i];
                wmtResponse.WmtQ.Prompt.SetCurrentImageUriString(englishtest, "FR", 1);
                wmtResponse.WmtQ.Target.SetCurrentImageUriString(englishtest, "FR", 1);

                WmtResult.Responses.Add(wmtResponse);
            }

            WmtResult.FRIntrusions.Add(new WmtFRIntrusion
            {
                Word = "Intrusion 0",
                Count = 0
            });
            WmtResult.FRIntrusions.Add(new WmtFRIntrusion
            {
                Word = "INTRUSION 2",
                Count = 2
            });
            WmtResult.FRIntrusions.Add(new WmtFRIntrusion
            {
                Word = "INTR 3",
                Count = 3
            });
            WmtResult.FRIntrusions.Add(new WmtFRIntrusion
            {
                Word = "Intr 4",
                Count = 4
            });
            WmtResult.FRIntrusions.Add(new WmtFRIntrusion
            {
                Word = "Intr 5",
                Count = 5
            });
            WmtResult.FRIntrusions.Add(new WmtFRIntrusion
            {
                Word = "Intr 6",
                Count = 6
            });
            // Pre-fills the text the view binds for entering a new intrusion.
            IntrusionToAdd = "Example Intrusion";
        }

        public string DoneButtonImageUriString { get; set; }
        public const string WmtResultPropertyName = "WmtResult";

        private WmtResult _wmtResult = null;

        /// <summary>
        /// Sets and gets the WmtResult property.
        /// Changes to that property's value raise the PropertyChanged event.
        /// </summary>
        public WmtResult WmtResult
        {
            get
            {
                return _wmtResult;
            }
            set
            {
                Set(() => WmtResult, ref _wmtResult, value);
            }
        }
        public WmtResponse TargetSelectedResponse { get; set; }
        public WmtResponse PromptSelectedResponse { get; set; }
        public string IntrusionToAdd { get; set; }

        private RelayCommand _leftClickCommand;

        public RelayCommand LeftClickCommand
        {
            get
            {
                // Created on first access and cached, so the view always binds to the same command
                // instance.
                return _leftClickCommand
                    ?? (_leftClickCommand = new RelayCommand(ExecuteLeftClickCommand));
            }
        }

        private void ExecuteLeftClickCommand()
        {
        }

    }
}
