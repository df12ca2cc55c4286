/*
 * Design-time instructions screen that shows the second list presentation instructions picture
 * from the shared English folder.
 */
namespace WMT.Design
{
    public class DesignListPresentationInstructions2ViewModel : DesignInstructionsViewModel
    {
        public DesignListPresentationInstructions2ViewModel()
        {
            ImageUriString = BaseInstructionsImagePath + "ListPresentationInstructions2.png";
        }
    }
}
