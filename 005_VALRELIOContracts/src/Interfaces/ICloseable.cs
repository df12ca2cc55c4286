namespace VALRELIO.Contracts.Interfaces
{
    /// <summary>
    /// A window a view model may close.
    /// </summary>
    public interface ICloseable
    {
        void Close();
    }
}
