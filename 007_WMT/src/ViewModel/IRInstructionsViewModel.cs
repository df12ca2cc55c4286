namespace WMT.ViewModel
{
    public class IRInstructionsViewModel : InstructionsViewModel
    {
        public IRInstructionsViewModel()
            : base(false)
        {
        }
    }
}
