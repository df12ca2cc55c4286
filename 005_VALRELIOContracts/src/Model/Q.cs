namespace VALRELIO.Contracts.Model
{
    /// <summary>
    /// A test question, numbered from 1.
    /// </summary>
    public abstract class Q : BaseEntity
    {
        public int Id { get; set; }
        public int QNum { get; set; }
    }
}
