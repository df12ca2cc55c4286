namespace VALRELIO.Contracts.Model
{
    /// <summary>
    /// A licence record as the design-time data service names it; the database no longer keeps
    /// one.
    /// </summary>
    public class DbLicense
    {
        public int Id { get; set; }
    }
}
