using VALRELIO.Contracts.Model;

namespace WMT.ViewModel
{
    public class IRInstructionsViewModel : InstructionsViewModel
    {
        public IRInstructionsViewModel()
            : base(false)
        {
        }

        protected override void ExecuteSetNextSubtestCommand()
        {
            WmtResult.NextSubtest = WmtSubtestNames.IR;
            WmtService.UpdateEntity(WmtResult);
        }
    }
}
