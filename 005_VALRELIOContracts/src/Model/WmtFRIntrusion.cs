namespace VALRELIO.Contracts.Model
{
    /// <summary>
    /// A word recalled in free recall that was not on the list, with how often it was said.
    /// </summary>
    public class WmtFRIntrusion : Intrusion
    {
        public virtual WmtResult WmtResult { get; set; }
    }
}
