/*
 * Base for the design-time instructions screens. It sets a Begin button image and replaces the
 * inherited WmtResult with one for a sample patient in English. Subclasses only set ImageUriString
 * from BaseInstructionsImagePath.
 */
using VALRELIO.Contracts.Model;
using VALRELIO.Contracts.Resources;

namespace WMT.Design
{
    public class DesignInstructionsViewModel : DesignTestViewModel
    {
        public DesignInstructionsViewModel()
        {
            BeginButtonImageUriString = @"F:\Neuro Office\VALRELIO-MVVM-Plugins\wmt\wmt\Images\German\Instructions\PA\Begin.png";
            var patient = new Patient();
            patient.FirstName = "First";
            patient.LastName = "Last";
            var language = new WmtLanguage(999, "English", true,
                new System.Collections.ObjectModel.ObservableCollection<DummyName>
                {
                    new WmtDummyName("Example Dummy Name")
                }, false);
            language.IsTranslatedSubInstructions = true;
            WmtResult = new WmtResult(patient, language);
        }

        public string ImageUriString { get; set; }
        public string BeginButtonImageUriString { get; set; }
        /// <summary>
        /// Field initializers run before any constructor body, so subclass constructors can read
        /// this value. The trailing backslash lets plain concatenation form the path.
        /// </summary>
        protected string BaseInstructionsImagePath = StringConstants.WmtCommonImagesPath + @"\English\Instructions\";
    }
}
