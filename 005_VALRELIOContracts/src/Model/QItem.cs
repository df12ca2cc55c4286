namespace VALRELIO.Contracts.Model
{
    /// <summary>
    /// One word or image of a question. Equal items have the same Id and Item.
    /// </summary>
    public abstract class QItem : BaseEntity
    {
        public int Id { get; set; }
        public string Item { get; set; }

        public override bool Equals(object obj)
        {
            var other = obj as QItem;
            if (other == null) return false;
            return Id == other.Id && Item == other.Item;
        }

        public override int GetHashCode()
        {
            return Id.GetHashCode() ^ (Item ?? string.Empty).GetHashCode();
        }
    }
}
