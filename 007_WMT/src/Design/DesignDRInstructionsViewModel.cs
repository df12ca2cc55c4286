/*
 * Design-time instructions screen that shows the DR instructions picture from the shared English
 * instructions folder.
 */
using System.IO;

namespace WMT.Design
{
    public class DesignDRInstructionsViewModel : DesignInstructionsViewModel
    {
        public DesignDRInstructionsViewModel()
        {
            ImageUriString = Path.Combine(BaseInstructionsImagePath, "DRInstructions.png");
        }
    }
}
