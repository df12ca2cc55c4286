/*
 * Declares the contract for picking CompGroup comparison groups for a WmtResult. Groups can be
 * listed by Category. Best-fit lists come by weighted averages, effort, EasyMem or HardMem within
 * an AgeRanges value, and standard groups come from the result alone. Properties hold the base
 * group, chart and selected groups, the age range and the compare flags.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using VALRELIO.Contracts.Model;

namespace VALRELIO.Contracts.Services {
    public interface IGroupsService {
        /// <summary>
        /// Write-only, so callers can set the chart type but not read it back here;
        /// ChartDisplayNote is read separately.
        /// </summary>
        ChartGroupsType ChartGroupsType { set; }
        string ChartDisplayNote { get; }
        bool CompareClosestMatches { get; set; }
        bool CompareStandardGroups { get; set; }
        bool CompareCustomSelections { get; set; }
        AgeRanges SelectedAgeRange { get; set; }
        CompGroup BaseGroup { get; set; }
        List<CompGroup> ChartGroups { get; set; }
        ObservableCollection<CompGroup> SelectedGroups { get; set; }

        /// <summary>
        /// The same call serves both chart groups and other selected groups, chosen by
        /// isChartGroups.
        /// </summary>
        List<CompGroup> GetSelectedGroups(WmtResult result, bool isChartGroups);

        ObservableCollection<Category> GetAllCategories();
        List<CompGroup> GetAllGroups();
        List<CompGroup> GetGroupsByCategory(Category category);
        List<CompGroup> GetBestFitByWeightedAverages(WmtResult result, AgeRanges ageRange);
        List<CompGroup> GetBestFitByEffort(WmtResult result, AgeRanges ageRange);
        List<CompGroup> GetBestFitByEasyMem(WmtResult result, AgeRanges ageRange);
        List<CompGroup> GetBestFitByHardMem(WmtResult result, AgeRanges ageRange);
        List<CompGroup> GetStandardGroups(WmtResult result);
        /// <summary>
        /// Returns a CompGroup rather than void, so callers can use the returned group.
        /// </summary>
        CompGroup UpdateIsSelected(CompGroup group, bool isChartGroup);
    }
}
