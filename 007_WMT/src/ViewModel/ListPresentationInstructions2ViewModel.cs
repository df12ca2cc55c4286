namespace WMT.ViewModel
{
    /// <summary>
    /// Shown before the second presentation of the list.
    /// </summary>
    public class ListPresentationInstructions2ViewModel : ListPresentationInstructionsViewModel
    {
    }
}
