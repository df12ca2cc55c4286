namespace WMT.ViewModel
{
    public class MCInstructionsViewModel : InstructionsViewModel
    {
        public MCInstructionsViewModel()
            : base(false)
        {
        }
    }
}
