using VALRELIO.Contracts.Model;

namespace WMT.ViewModel
{
    public class LDFRInstructionsViewModel : InstructionsViewModel
    {
        public LDFRInstructionsViewModel()
            : base(false)
        {
        }

        protected override void ExecuteSetNextSubtestCommand()
        {
            WmtResult.NextSubtest = WmtSubtestNames.LDFR;
            WmtService.UpdateEntity(WmtResult);
        }
    }
}
