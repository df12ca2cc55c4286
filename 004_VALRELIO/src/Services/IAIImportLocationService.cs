namespace VALRELIO.Services
{
    /// <summary>
    /// The AI import locations of the imported tests (registered in the ViewModelLocator).
    /// </summary>
    public interface IAIImportLocationService
    {
    }
}
