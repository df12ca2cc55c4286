/*
 * Design-time instructions screen that shows the LDFR instructions picture from the shared English
 * folder.
 */
namespace WMT.Design
{
    public class DesignLDFRInstructionsViewModel : DesignInstructionsViewModel
    {
        public DesignLDFRInstructionsViewModel()
        {
            ImageUriString = BaseInstructionsImagePath + "LDFRInstructions.png";
        }
    }
}
