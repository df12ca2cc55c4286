/*
 * Group report view model that adds nothing to GroupsReportBaseViewModel; its state is all
 * inherited.
 */
using GalaSoft.MvvmLight.Messaging;
using VALRELIO.Contracts.Model;
using VALRELIO.Contracts.Services;
using VALRELIO.Contracts.Helpers;

namespace VALRELIO.ViewModel
{
    public class GroupsReportViewModel : GroupsReportBaseViewModel
    {
        public GroupsReportViewModel()
        {

        }
    }
}
