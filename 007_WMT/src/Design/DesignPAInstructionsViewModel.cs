/*
 * Design-time instructions screen that shows the PA instructions picture from the shared English
 * folder.
 */
namespace WMT.Design
{
    public class DesignPAInstructionsViewModel : DesignInstructionsViewModel
    {
        public DesignPAInstructionsViewModel()
        {
            ImageUriString = BaseInstructionsImagePath + "PAInstructions.png";
        }
    }
}
