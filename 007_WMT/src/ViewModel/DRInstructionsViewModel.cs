using VALRELIO.Contracts.Model;
using VALRELIO.Contracts.Model.ScreenLogs;
using VALRELIO.Contracts.Services;
using CommonServiceLocator;

namespace WMT.ViewModel
{
    public class DRInstructionsViewModel : InstructionsViewModel
    {
        public DRInstructionsViewModel()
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
