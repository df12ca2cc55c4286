namespace VALRELIO.Model
{
    /// <summary>
    /// How a test's results are imported. The import location rows name the first four with the
    /// upper-case aliases; AddOnly and AddNew are the imports of a chosen file that skip or keep
    /// the backup search.
    /// </summary>
    public enum AIImportTypes
    {
        DefaultFolder,
        SpecificFolder,
        ImportFile,
        DoNotImport,
        AddOnly,
        AddNew,
        DEFAULT_FOLDER = DefaultFolder,
        SPECIFIC_FOLDER = SpecificFolder,
        SPECIFIC_FILE = ImportFile,
        DONT_IMPORT = DoNotImport
    }

    /// <summary>
    /// Whether an import is running.
    /// </summary>
    public enum ImportStatus
    {
        Idle,
        Working
    }
}
