namespace WMT.ViewModel
{
    /// <summary>
    /// Shown before the first presentation of the list.
    /// </summary>
    public class ListPresentationInstructionsViewModel : InstructionsViewModel
    {
        public ListPresentationInstructionsViewModel()
            : base(true)
        {
        }
    }
}
