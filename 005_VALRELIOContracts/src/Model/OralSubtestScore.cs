namespace VALRELIO.Contracts.Model
{
    /// <summary>
    /// A percentage entered by hand for a subtest given orally. The divisor is the percentage one
    /// answer is worth (2.5 for 40 answers, 5 for 20), so a valid score is a multiple of it from 0
    /// to 100.
    /// </summary>
    public abstract class OralSubtestScore<T> : BaseEntity where T : Subtest
    {
        public int Id { get; set; }

        public virtual T Subtest { get; set; }

        private decimal? _score;
        public decimal? Score
        {
            get { return _score; }
            set { Set(() => Score, ref _score, value); }
        }

        protected decimal _subtestDivisor;

        public decimal SubtestDivisor
        {
            get { return _subtestDivisor; }
        }

        /// <summary>
        /// Empty when the score is missing or valid, otherwise a message naming the subtest.
        /// </summary>
        public string ValidateScore()
        {
            if (!Score.HasValue)
                return string.Empty;
            if (Score < 0 || Score > 100 || (_subtestDivisor > 0 && Score % _subtestDivisor != 0))
                return string.Format("The {0} score must be a multiple of {1} from 0 to 100", Subtest, _subtestDivisor);
            return string.Empty;
        }

        protected OralSubtestScore() { }

        protected OralSubtestScore(T subtest, decimal subtestDivisor)
        {
            Subtest = subtest;
            _subtestDivisor = subtestDivisor;
        }
    }
}
