namespace VALRELIO.Contracts.Model
{
    /// <summary>
    /// One word or image of a question.
    /// </summary>
    public abstract class QItem : BaseEntity
    {
        public int Id { get; set; }
        public string Item { get; set; }
    }
}
