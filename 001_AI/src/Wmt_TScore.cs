namespace AI
{
    /// <summary>
    /// The demographics the WMT FR and LDFR T-scores are adjusted for: age and education in
    /// years, and gender as 1 or 2.
    /// </summary>
    public class Wmt_TScore
    {
        public int Age { get; set; }
        public int Education { get; set; }
        public int Gender { get; set; }
    }
}
