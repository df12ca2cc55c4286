/*
 * Group report variant with no members beyond those of GroupsReportBaseViewModel.
 */
using VALRELIO.Contracts.Model;

namespace VALRELIO.ViewModel
{
    public class GroupsReportWAViewModel : GroupsReportBaseViewModel
    {
        public GroupsReportWAViewModel()
        {

        }
    }
}
