using VALRELIO.Contracts.Model;
using VALRELIO.Contracts.Model.ScreenLogs;
using VALRELIO.Contracts.Services;
using CommonServiceLocator;

namespace WMT.ViewModel
{
    public class FRInstructionsViewModel : InstructionsViewModel
    {
        public FRInstructionsViewModel()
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
