/*
 * Design-time instructions screen that shows the MC instructions picture from the shared English
 * folder.
 */
namespace WMT.Design
{
    public class DesignMCInstructionsViewModel : DesignInstructionsViewModel
    {
        public DesignMCInstructionsViewModel()
        {
            ImageUriString = BaseInstructionsImagePath + "MCInstructions.png";
        }
    }
}
