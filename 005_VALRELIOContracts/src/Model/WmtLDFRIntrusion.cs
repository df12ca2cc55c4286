namespace VALRELIO.Contracts.Model
{
    /// <summary>
    /// As WmtFRIntrusion, for long-delay free recall.
    /// </summary>
    public class WmtLDFRIntrusion : Intrusion
    {
        public virtual WmtResult WmtResult { get; set; }
    }
}
