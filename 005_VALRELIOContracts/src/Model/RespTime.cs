namespace VALRELIO.Contracts.Model
{
    /// <summary>
    /// A response time of a test; the subclasses tell the tests apart.
    /// </summary>
    public abstract class RespTime : BaseEntity
    {
        public int Id { get; set; }
    }
}
