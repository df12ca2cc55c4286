using System;
using GalaSoft.MvvmLight;

namespace VALRELIO.ViewModel {
    public class AboutViewModel : ViewModelBase {
        public string Version {
            get { return Resources.Resources.GetFullVersionString(); }
        }

        public string ContactInfo {
            get { return Resources.Resources.FullContactInfoString; }
        }

        /// <summary>
        /// The year comes from the local clock on each read, e.g. a start text of "2010-" gives
        /// "2010-2024" when read in 2024.
        /// </summary>
        public string CopyrightText {
            get { return Properties.Settings.Default.CopyrightStartText + DateTime.Now.Year; }
        }
    }
}
