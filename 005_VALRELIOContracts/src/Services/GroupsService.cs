/*
 * Loads comparison groups and categories from a ValrelioContext owned by each instance and chooses
 * which groups to show against a test result. Best-fit methods filter all groups by age range,
 * sort them with a result-specific comparer and attach z-scores to the first MaxGroupsPerBlock;
 * the standard and selected lists are scored in full. A lazily filled Groups cache backs
 * BaseGroup, GetGroupsByCategory and the count in ChartDisplayNote, and ChartGroupsType picks that
 * note. UpdateIsSelected writes a selection flag to the database, which GetSelectedGroups later
 * reads.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.Entity;
using System.Linq;
using System.Reflection;
using System.Text;
using VALRELIO.Contracts.Model;
using VALRELIO.Contracts.Helpers;

namespace VALRELIO.Contracts.Services
{
    public class GroupsService : IGroupsService
    {
        private readonly ValrelioContext context;
        /// <summary>
        /// Caps the groups returned by each best-fit method; it is public, static and writable, so
        /// a change affects every instance.
        /// </summary>
        public static int MaxGroupsPerBlock = 4;

        int _blockIndex;

        VALRELIO.Contracts.Model.ChartGroupsType _chartGroupsType;

        CompGroup _baseGroup;
        /// <summary>
        /// With no value set, the getter fills Groups if empty and returns the single IsBase group,
        /// or null; SingleOrDefault throws if more than one group is marked base. The group found
        /// is not stored in _baseGroup, so each read searches again until the setter is used.
        /// </summary>
        public CompGroup BaseGroup
        {
            get
            {
                if (_baseGroup == null)
                {
                    if (Groups.Count == 0)
                        Groups = GetAllGroups().ToObservableCollection();
                    return Groups.Where(g => g.IsBase == true).SingleOrDefault();
                }
                return _baseGroup;
            }
            set
            {
                _baseGroup = value;
            }
        }

        ObservableCollection<Category> Categories = new ObservableCollection<Category>();

        /// <summary>
        /// Filled only when empty, on first use by BaseGroup or GetGroupsByCategory, and not
        /// reloaded afterwards, so later database changes are not seen through it.
        /// </summary>
        ObservableCollection<CompGroup> Groups = new ObservableCollection<CompGroup>();

        public List<CompGroup> ChartGroups { get; set; }

        public ObservableCollection<CompGroup> SelectedGroups { get; set; }


        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public GroupsService()
        {
            ChartGroups = new List<CompGroup>();

            context = new ValrelioContext();
            SelectedAgeRange = AgeRanges.Adults;
            SelectedGroups = new ObservableCollection<CompGroup>();

            // Starting in NoSelectedGroups makes ChartDisplayNote read "Displayed: No Selected
            // Groups" until another type is set.
            ChartGroupsType = VALRELIO.Contracts.Model.ChartGroupsType.NoSelectedGroups;
        }


        /// <summary>
        /// Reads groups whose stored IsSelected is true straight from the database, then sets their
        /// z-scores and weighted validity and memory averages for the given result.
        /// </summary>
        public List<CompGroup> GetSelectedGroups(WmtResult result, bool isChartGroups)
        {
            var selectedGroups = context.CompGroups.Where(g => g.IsSelected == true).ToList();

            if (selectedGroups == null)
            {
                selectedGroups = new List<CompGroup>();
                return selectedGroups;
            }

            foreach (var g in selectedGroups)
            {
                g.SetZScores(result);
                g.SetWeightedAvgValidityAndMemory(result);
            }

            return selectedGroups;
        }

        /// <summary>
        /// Write-only; the value is read back only through ChartDisplayNote.
        /// </summary>
        public VALRELIO.Contracts.Model.ChartGroupsType ChartGroupsType { set { _chartGroupsType = value; } }

        public string ChartDisplayNote
        {
            get
            {
                string display = "Displayed: ";
                switch (_chartGroupsType)
                {
                    case VALRELIO.Contracts.Model.ChartGroupsType.BestFit:
                        StringBuilder label = new StringBuilder(display);
                        label.Append("Best Fit Groups");
                        // In best-fit mode the cached count is added, e.g. 12 cached groups gives
                        // "Displayed: Best Fit Groups (selected from 12 groups)"; an empty cache
                        // leaves the count out.
                        if (Groups != null && Groups.Count > 0)
                        { label.Append(" (selected from " + Groups.Count + " groups)"); }
                        return label.ToString();
                    case VALRELIO.Contracts.Model.ChartGroupsType.CustomSelections:
                        return display + "Selected Comparison Groups";
                    case VALRELIO.Contracts.Model.ChartGroupsType.Standard:
                        return display + "Standard Groups";
                    case VALRELIO.Contracts.Model.ChartGroupsType.NoSelectedGroups:
                        return display + "No Selected Groups";
                    // Any enum value not listed gives an empty note.
                    default:
                        return string.Empty;
                }
            }
        }

        public bool CompareClosestMatches { get; set; }
        public bool CompareStandardGroups { get; set; }
        public bool CompareCustomSelections { get; set; }
        public AgeRanges SelectedAgeRange { get; set; }


        public ObservableCollection<Category> GetAllCategories()
        {
            return context.Categories.ToObservableCollection();
        }

        /// <summary>
        /// Filters the cache, not the database, loading it on first use, by matching category id; a
        /// null category throws.
        /// </summary>
        public List<CompGroup> GetGroupsByCategory(Category category)
        {
            if (Groups.Count == 0)
                Groups = GetAllGroups().ToObservableCollection();
            return Groups.Where(g => g.Category.Id == category.Id).ToList();
        }

        /// <summary>
        /// Each call queries the database again and eagerly loads Subtests; the Groups cache is not
        /// touched.
        /// </summary>
        public List<CompGroup> GetAllGroups()
        {
            return context.CompGroups.Include(g => g.Subtests).ToList();
        }

        /// <summary>
        /// Figure out Z Scores for the first MaxGroupsPerBlock groups in a sorted collection
        /// 
        /// NOTE: we could easily figure them out at this point for all the groups
        /// and hold them in memory, but then we would just have to store them in their 
        /// abstract groups.  By not allowing the Z Value to be held in memory as it is a
        /// calculated value, we drive that point home.
        /// </summary>
        /// <param name="result"></param>
        /// <param name="groups"></param>
        /// <returns></returns>
        private List<CompGroup> GetFirstGroupsWithZScores(WmtResult result, IEnumerable<CompGroup> groups)
        {
            // Take is deferred; the foreach sets scores on the first groups of the sorted list and
            // ToList enumerates that list again, so the same scored objects are returned.
            var firstGroups = groups.Take(GroupsService.MaxGroupsPerBlock);

            foreach (var g in firstGroups)
            {
                g.SetZScores(result);
            }

            return firstGroups.ToList();
        }

        /// <summary>
        /// Every case calls GetAllGroups, so age filtering happens in memory after a full load;
        /// unknown values are treated like Both.
        /// </summary>
        private List<CompGroup> FilterGroupsByAgeRange(AgeRanges ageRange)
        {
            var groups = new List<CompGroup>();
            switch (ageRange)
            {
                case AgeRanges.Adults:
                    groups = GetAllGroups().Where(g => g.IsAdult == true).ToList();
                    break;
                case AgeRanges.Children:
                    groups = GetAllGroups().Where(g => g.IsAdult == false).ToList();
                    break;
                case AgeRanges.Both:
                    groups = GetAllGroups();
                    break;
                default:
                    groups = GetAllGroups();
                    break;

            }
            return groups;
        }

        /// <summary>
        /// The four best-fit methods differ only in the comparer: filter by age, sort in place,
        /// then score the first MaxGroupsPerBlock, e.g. 10 adult groups yield the 4 that sort
        /// first.
        /// </summary>
        public List<CompGroup> GetBestFitByWeightedAverages(WmtResult result, AgeRanges ageRange)
        {
            var groups = FilterGroupsByAgeRange(ageRange);
            groups.Sort(new BestFitSorter(result));
            return GetFirstGroupsWithZScores(result, groups);
        }


        public List<CompGroup> GetBestFitByEffort(WmtResult result, AgeRanges ageRange)
        {
            var groups = FilterGroupsByAgeRange(ageRange);
            groups.Sort(new EffortSorter(result));
            return GetFirstGroupsWithZScores(result, groups);
        }


        public List<CompGroup> GetBestFitByEasyMem(WmtResult result, AgeRanges ageRange)
        {
            var groups = FilterGroupsByAgeRange(ageRange);
            groups.Sort(new EasyMemSorter(result));
            return GetFirstGroupsWithZScores(result, groups);
        }


        public List<CompGroup> GetBestFitByHardMem(WmtResult result, AgeRanges ageRange)
        {
            var groups = FilterGroupsByAgeRange(ageRange);
            groups.Sort(new HardMemSorter(result));
            return GetFirstGroupsWithZScores(result, groups);
        }

        /// <summary>
        /// Standard groups are ordered by name and every one is scored, with no MaxGroupsPerBlock
        /// cap.
        /// </summary>
        public List<CompGroup> GetStandardGroups(WmtResult result)
        {
            var groups = GetAllGroups().Where(g => g.IsStd == true).OrderBy(g => g.Name).ToList();

            foreach (var group in groups)
            {
                group.SetZScores(result);
            }

            return groups;
        }
        /// <summary>
        /// Copies the IsSelected value of the given group to the stored group and saves it.
        /// Returns null when no stored group matches.
        /// </summary>
        /// <param name="group"></param>
        /// <param name="isChartGroup"></param>
        /// <returns></returns>
        public CompGroup UpdateIsSelected(CompGroup group, bool isChartGroup)
        {
            // SingleOrDefault throws if two stored groups share the id; only IsSelected is copied
            // from the passed group, so its other changes are not saved here.
            CompGroup groupToChange = context.CompGroups.Where(g => g.Id == group.Id).SingleOrDefault();

            if (groupToChange != null)
            {
                groupToChange.IsSelected = group.IsSelected;
                context.SaveChanges();
            }
            else
                return null;

            return groupToChange;
        }

    }
}
