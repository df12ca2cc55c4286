namespace VALRELIO.Contracts.Model
{
    /// <summary>
    /// Jan..Dec are 1..12 so (int)month and (Month)DateTime.Month agree, and their names match the
    /// invariant "MMM" text that Enum.Parse reads.
    /// </summary>
    public enum Month
    {
        NotSelected = 0,
        Jan = 1, Feb, Mar, Apr, May, Jun, Jul, Aug, Sep, Oct, Nov, Dec
    }

    public enum Gender
    {
        NotSelected = 0,
        Male,
        Female
    }

    public enum Education
    {
        NotSelected = 0,
        SixOrLess,
        SevenToEleven,
        HighSchool,
        OneYearCollege,
        TwoYearsCollege,
        ThreeYearsCollege,
        CollegeDegree,
        MastersDegree,
        PostMastersWork,
        Doctoral
    }

    /// <summary>
    /// The seven scored subtests come first in administration order; NextSubtest walks
    /// IR, DR, MC, PA, FR, LDFR and ends at Completed.
    /// </summary>
    public enum WmtSubtestNames
    {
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
        Extra1,
        Extra2
    }

    public enum ScreenActions
    {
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
