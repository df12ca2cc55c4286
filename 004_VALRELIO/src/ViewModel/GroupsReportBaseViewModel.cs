/*
 * Bindable state for group report views: the selected CompGroup items, the standard groups and
 * test results. Only SelectedGroups raises change notifications. The other members are plain
 * auto-properties, so reassigning them after binding does not update a view.
 */
using GalaSoft.MvvmLight;
using VALRELIO.Contracts.Model;
using VALRELIO.Contracts.Services;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace VALRELIO.ViewModel
{
    public class GroupsReportBaseViewModel : ViewModelBase
    {
        readonly private IGroupsService _groupsService = null;

        /// <summary>
        /// Starts empty rather than null, so bindings and callers can use it before any assignment.
        /// </summary>
        protected ObservableCollection<CompGroup> _selectedGroups = new ObservableCollection<CompGroup>();

        public GroupsReportBaseViewModel()
        {

        }

        public List<CompGroup> StandardGroups { get; set; }

        /// <summary>
        /// The <see cref="SelectedGroups" /> property's name.
        /// </summary>
        public const string SelectedGroupsPropertyName = "SelectedGroups";

        public ObservableCollection<CompGroup> SelectedGroups
        {
            get
            {
                return _selectedGroups;
            }
            set
            {
                Set(() => SelectedGroups, ref _selectedGroups, value);
            }
        }

        public List<WmtResult> TestResults { get; set; }

        public WmtResult TestResult { get; set; }
    }
}
