/*
 * Design-time instructions screen that shows the IR instructions picture from the shared English
 * folder.
 */
namespace WMT.Design
{
    public class DesignIRInstructionsViewModel : DesignInstructionsViewModel
    {
        public DesignIRInstructionsViewModel()
        {
            ImageUriString = BaseInstructionsImagePath + "IRInstructions.png";
        }
    }
}
