namespace VALRELIO.Contracts.Model
{
    /// <summary>
    /// A chart point named by its subtest; a point with only a name leaves a blank column.
    /// </summary>
    public class SubtestPoint
    {
        public string Subtest { get; set; }
        public double? Value { get; set; }

        public SubtestPoint(string subtest)
        {
            Subtest = subtest;
        }

        public SubtestPoint(string subtest, double value)
            : this(subtest)
        {
            Value = value;
        }
    }
}
