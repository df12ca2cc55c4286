/*
 * Design-time view model for the dummy names screen, filled with one sample dummy name and fixed
 * absolute image paths so the view renders in the designer. TestImageUriString and ImageUriString
 * raise PropertyChanged through the MVVM Light Set helper. SelectedDummyName and
 * ClickToContinueImageUriString are plain auto-properties that never notify.
 */
using GalaSoft.MvvmLight;
using VALRELIO.Contracts.Model;

namespace WMT.Design
{
    public class DesignDummyNamesViewModel : ViewModelBase
    {
        public DesignDummyNamesViewModel()
        {
            SelectedDummyName = new WmtDummyName("Design Dummy Name");
            TestImageUriString = @"F:\Neuro Office\VALRELIO-MVVM-Plugins\wmt\wmt\Images\English\DummyNames\Edmonton Memory Test.png";
            // Assigning through the property replaces the path set in the _imageUriString
            // initializer and raises PropertyChanged.
            ImageUriString = @"F:\Neuro Office\VALRELIO-MVVM-Plugins\wmt\wmt\Images\English\DummyNames\Edmonton Memory Test.png";
            ClickToContinueImageUriString = @"F:\Neuro Office\VALRELIO-MVVM-Plugins\wmt\wmt\Images\French\Instructions\DummyNamesInstructions.png";
        }

        public WmtDummyName SelectedDummyName { get; set; }
        /// <summary>
        /// Property name constant for callers that raise or listen for this property's change by
        /// string.
        /// </summary>
        public const string TestImageUriStringPropertyName = "TestImageUriString";
        private string _testImageUriString = string.Empty;

        /// <summary>
        /// Sets and gets the TestImageUriString property.
        /// Changes to that property's value raise the PropertyChanged event.
        /// </summary>
        public string TestImageUriString
        {
            get
            {
                return _testImageUriString;
            }
            set
            {
                // Set compares the old and new values and raises PropertyChanged for
                // TestImageUriString only when they differ.
                Set(() => TestImageUriString, ref _testImageUriString, value);
            }
        }
        public const string ImageUriStringPropertyName = "ImageUriString";
        private string _imageUriString = @"C:\Users\designuser\AppData\Roaming\VALRELIO\WMT\Images\English\DummyNames\Edmonton Memory Test.png";

        /// <summary>
        /// Sets and gets the ImageUriString property.
        /// Changes to that property's value raise the PropertyChanged event.
        /// </summary>
        public string ImageUriString
        {
            get
            {
                return _imageUriString;
            }
            set
            {
                Set(() => ImageUriString, ref _imageUriString, value);
            }
        }
        public string ClickToContinueImageUriString { get; set; }
    }
}
