using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;
using VALRELIO.Contracts.Helpers;
using VALRELIO.Contracts.Model;
using VALRELIO.Contracts.Services;
using VALRELIO.Helpers;

namespace VALRELIO.ViewModel
{
    /// <summary>
    /// The comparison groups to choose from, shown in the chart and report builders. The chart
    /// builder sets IsChartGroups: a checked group is then drawn on the chart (the groups
    /// service's ChartGroups); in the report builder the checked groups are the custom selections
    /// (SelectedGroups). Each check is stored with the group.
    /// </summary>
    public class GroupsViewModel : ViewModelBase
    {
        private readonly IGroupsService _groupsService;

        public GroupsViewModel(IGroupsService groupsService)
        {
            _groupsService = groupsService;
            Messenger.Default.Register<ClearChartMessage>(this, m => MarkSelected(new List<CompGroup>()));
            Messenger.Default.Register<BestFitChartMessage>(this, m => MarkSelected(_groupsService.ChartGroups));
        }

        private bool _isChartGroups;
        public bool IsChartGroups
        {
            get { return _isChartGroups; }
            set
            {
                Set(() => IsChartGroups, ref _isChartGroups, value);
                LoadGroups();
            }
        }

        private List<CompGroup> _groups = new List<CompGroup>();
        public List<CompGroup> Groups
        {
            get { return _groups; }
            set { Set(() => Groups, ref _groups, value); }
        }

        private void LoadGroups()
        {
            // The categories are read first, so the groups read after them carry theirs.
            _groupsService.GetAllCategories();
            Groups = _groupsService.GetAllGroups().OrderBy(g => g.Category == null ? string.Empty : g.Category.Name).ThenBy(g => g.Name).ToList();
            if (!_isChartGroups)
            {
                _groupsService.SelectedGroups = Groups.Where(g => g.IsSelected).ToObservableCollection();
            }
        }

        /// <summary>
        /// Checks the groups given (by id) and unchecks the others.
        /// </summary>
        private void MarkSelected(List<CompGroup> selected)
        {
            foreach (CompGroup group in Groups)
            {
                group.IsSelected = selected.Any(s => s.Id == group.Id);
            }
            Groups = Groups.ToList();
        }

        private RelayCommand<CompGroup> _groupCheckedCommand;
        /// <summary>
        /// Runs after a group's check box has set IsSelected.
        /// </summary>
        public RelayCommand<CompGroup> GroupCheckedCommand
        {
            get
            {
                return _groupCheckedCommand ?? (_groupCheckedCommand = new RelayCommand<CompGroup>(group =>
                {
                    _groupsService.UpdateIsSelected(group, _isChartGroups);
                    if (_isChartGroups)
                    {
                        group.IsChartSelected = group.IsSelected;
                        _groupsService.ChartGroups.RemoveAll(g => g.Id == group.Id);
                        if (group.IsSelected)
                        {
                            _groupsService.ChartGroups.Add(group);
                        }
                        _groupsService.ChartGroupsType = _groupsService.ChartGroups.Count > 0 ? ChartGroupsType.CustomSelections : ChartGroupsType.NoSelectedGroups;
                        Messenger.Default.Send(new UpdateChartMessage());
                    }
                    else
                    {
                        group.IsReportSelected = group.IsSelected;
                        _groupsService.SelectedGroups = Groups.Where(g => g.IsSelected).ToObservableCollection();
                    }
                }));
            }
        }
    }
}
