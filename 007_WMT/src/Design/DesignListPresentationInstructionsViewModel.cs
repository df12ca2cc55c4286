/*
 * Design-time instructions screen that shows the first list presentation instructions picture from
 * the shared English folder.
 */
namespace WMT.Design
{
    public class DesignListPresentationInstructionsViewModel : DesignInstructionsViewModel
    {
        public DesignListPresentationInstructionsViewModel()
        {
            ImageUriString = BaseInstructionsImagePath + "ListPresentationInstructions.png";
        }
    }
}
