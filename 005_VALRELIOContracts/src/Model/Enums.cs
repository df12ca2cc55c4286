/*
 * Enumerations shared by the model and the views: patient details, subtest and item names, screen
 * log actions, chart options and some settings. The Gender and Education values carry [Display]
 * names that are keys of EnumResources, which EnumExtension looks up for a culture.
 */
using System.ComponentModel.DataAnnotations;
using VALRELIO.Contracts.Properties;

namespace VALRELIO.Contracts.Model
{
    /// <summary>
    /// Jan..Dec are 1..12 so (int)month and (Month)DateTime.Month agree, and their names match the
    /// invariant "MMM" text that Enum.Parse reads.
    /// </summary>
    public enum Month
    {
        /// <summary>
        /// NotSelected is 0, the default of an unset Month, which Patient.Age treats as an unknown
        /// date of birth.
        /// </summary>
        NotSelected = 0,
        Jan = 1, Feb, Mar, Apr, May, Jun, Jul, Aug, Sep, Oct, Nov, Dec
    }

    public enum Gender
    {
        /// <summary>
        /// Each Display Name here is a resource key, not shown text; when the resource has no
        /// entry, GetDisplayAttributeValue falls back to the key itself.
        /// </summary>
        [Display(Name = "NoSelection", ResourceType = typeof(EnumResources))]
        NotSelected = 0,
        [Display(Name = "Male", ResourceType = typeof(EnumResources))]
        Male,
        [Display(Name = "Female", ResourceType = typeof(EnumResources))]
        Female
    }

    public enum Education
    {
        [Display(Name = "NoSelection", ResourceType = typeof(EnumResources))]
        NotSelected = 0,
        [Display(Name = "SixOrLess", ResourceType = typeof(EnumResources))]
        SixOrLess,
        [Display(Name = "SevenToEleven", ResourceType = typeof(EnumResources))]
        SevenToEleven,
        [Display(Name = "HighSchool", ResourceType = typeof(EnumResources))]
        HighSchool,
        [Display(Name = "OneYearCollege", ResourceType = typeof(EnumResources))]
        OneYearCollege,
        [Display(Name = "TwoYearsCollege", ResourceType = typeof(EnumResources))]
        TwoYearsCollege,
        [Display(Name = "ThreeYearsCollege", ResourceType = typeof(EnumResources))]
        ThreeYearsCollege,
        [Display(Name = "CollegeDegree", ResourceType = typeof(EnumResources))]
        CollegeDegree,
        [Display(Name = "MastersDegree", ResourceType = typeof(EnumResources))]
        MastersDegree,
        [Display(Name = "PostMastersWork", ResourceType = typeof(EnumResources))]
        PostMastersWork,
        [Display(Name = "Doctoral", ResourceType = typeof(EnumResources))]
        Doctoral
    }

    /// <summary>
    /// The seven scored subtests come first in administration order; NextSubtest walks
    /// IR, DR, MC, PA, FR, LDFR and ends at Completed.
    /// </summary>
    public enum WmtSubtestNames
    {
        /// <summary>
        /// Values count up from 0 in the order listed, so IR to LDFR are 0 to 6 and Completed is 7;
        /// inserting a name shifts every later number.
        /// </summary>
        IR = 0,
        DR,
        CNS,
        MC,
        PA,
        FR,
        LDFR,
        Completed,
        ListPresentation,
        IRDR,
        Oral_Reading_Correct,
        Oral_Reading_Misarticulations,
        Picture_Naming_Correct,
        Picture_Naming_Misarticulations,
        Repetition_Correct,
        Repetition_Misarticulations,
        Total_Subtest_Misarticulations
    }

    public enum MciSubtestNames
    {
        GMP,
        NIP,
        VSMP,
        VMP,
        PIM,
        MIW,
        IRM,
        ACB,
        AAB
    }

    /// <summary>
    /// The design-time names (Icon, RelatedFoil, ...) name the same items as the language file's.
    /// </summary>
    public enum WmtQItemType
    {
        /// <summary>
        /// An alias shares the value of the item it follows, so Icon and Prompt are both 0 and
        /// SemanticFoil and DFoil are both 4; ToString of such a value may give either name, and
        /// Enum.Parse accepts both.
        /// </summary>
        Prompt = 0,
        Icon = Prompt,
        Target,
        Foil,
        TFoil,
        RelatedFoil = TFoil,
        DFoil,
        SemanticFoil = DFoil,
        DTFoil,
        RelatedSemanticFoil = DTFoil,
        Bizarre,
        BizarreFoil = Bizarre,
        /// <summary>
        /// Extra1 and Extra2 follow the last alias, BizarreFoil, and so take 7 and 8.
        /// </summary>
        Extra1,
        Extra2
    }

    public enum ScreenActions
    {
        /// <summary>
        /// None is 0, the default of an unset action.
        /// </summary>
        None = 0,
        Loaded,
        Set,
        Displayed
    }

    public enum ChartType
    {
        Bar,
        Line,
        ZScore
    }

    public enum ChartGroupsType
    {
        NoSelectedGroups,
        BestFit,
        CustomSelections,
        Standard
    }

    public enum AgeRanges
    {
        Adults,
        Children,
        Both
    }

    public enum Efforts
    {
        Unknown,
        Good,
        Poor
    }

    public enum EncKeyTypes
    {
        StaticMultipleLocations,
        GenerateOnDemand
    }

    public enum TestNames
    {
        Valrelio,
        ValrelioSharedCredits
    }

    public enum RoleName
    {
        Admin
    }
}
