/*
 * Lets the user pick the base comparison group. On load it reads all groups from the groups
 * service, sorts them by name and preselects the service's current BaseGroup. OK writes the
 * selection back to the service and closes the view, and it is enabled only while a group is
 * selected.
 */
using System.Collections.Generic;
using System.Linq;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using VALRELIO.Contracts.Interfaces;
using VALRELIO.Contracts.Model;
using VALRELIO.Contracts.Services;

namespace VALRELIO.ViewModel
{
    /// <summary>
    /// The chart builder's base group choice: OK makes the chosen group the groups service's
    /// BaseGroup, which the chart builder then shows.
    /// </summary>
    public class SelectBaseGroupViewModel : ViewModelBase
    {
        /// <summary>
        /// The same BaseGroup on this service is read on load and written on OK.
        /// </summary>
        private readonly IGroupsService _groupsService;

        public SelectBaseGroupViewModel(IGroupsService groupsService)
        {
            _groupsService = groupsService;
        }

        private List<CompGroup> _groups = new List<CompGroup>();
        public List<CompGroup> Groups
        {
            get { return _groups; }
            set { Set(() => Groups, ref _groups, value); }
        }

        private CompGroup _selectedGroup;
        public CompGroup SelectedGroup
        {
            get { return _selectedGroup; }
            set { Set(() => SelectedGroup, ref _selectedGroup, value); }
        }

        private RelayCommand _loadedCommand;
        public RelayCommand LoadedCommand
        {
            get
            {
                return _loadedCommand ?? (_loadedCommand = new RelayCommand(() =>
                {
                    // Sorted by name for display, so the list order does not depend on the
                    // service's order.
                    Groups = _groupsService.GetAllGroups().OrderBy(g => g.Name).ToList();
                    CompGroup baseGroup = _groupsService.BaseGroup;
                    // Matching by Id picks the item from the newly loaded list, so the current
                    // base group shows as selected even when the service returns different
                    // objects; with no base group or no match, nothing is selected.
                    SelectedGroup = baseGroup == null ? null : Groups.FirstOrDefault(g => g.Id == baseGroup.Id);
                }));
            }
        }

        private RelayCommand<ICloseable> _okCommand;
        public RelayCommand<ICloseable> OKCommand
        {
            get
            {
                return _okCommand ?? (_okCommand = new RelayCommand<ICloseable>(v =>
                {
                    // The command is enabled only with a selection, so BaseGroup is not set to
                    // null from here.
                    _groupsService.BaseGroup = SelectedGroup;
                    v.Close();
                }, v => SelectedGroup != null));
            }
        }
    }
}
