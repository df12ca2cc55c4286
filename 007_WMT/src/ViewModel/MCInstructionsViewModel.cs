using VALRELIO.Contracts.Model;

namespace WMT.ViewModel
{
    public class MCInstructionsViewModel : InstructionsViewModel
    {
        public MCInstructionsViewModel()
            : base(false)
        {
        }

        protected override void ExecuteSetNextSubtestCommand()
        {
            WmtResult.NextSubtest = WmtSubtestNames.MC;
            WmtService.UpdateEntity(WmtResult);
        }
    }
}
