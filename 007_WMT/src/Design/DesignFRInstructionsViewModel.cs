/*
 * Design-time instructions screen that shows the FR instructions picture from the shared English
 * instructions folder.
 */
using System.IO;

namespace WMT.Design
{
    public class DesignFRInstructionsViewModel : DesignInstructionsViewModel
    {
        public DesignFRInstructionsViewModel()
        {
            ImageUriString = Path.Combine(BaseInstructionsImagePath, "FRInstructions.png");
        }
    }
}
