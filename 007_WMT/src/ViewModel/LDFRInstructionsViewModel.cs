namespace WMT.ViewModel
{
    public class LDFRInstructionsViewModel : InstructionsViewModel
    {
        public LDFRInstructionsViewModel()
            : base(false)
        {
        }
    }
}
