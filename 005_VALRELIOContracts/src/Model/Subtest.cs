using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;

namespace VALRELIO.Contracts.Model
{
    /// <summary>
    /// One scored part of a test. The name is fixed by the subclass's constructor.
    /// </summary>
    public abstract class Subtest : BaseEntity
    {
        protected string _name;

        public int Id { get; set; }

        [NotMapped]
        public string Name
        {
            get { return _name; }
        }

        private decimal? _score;
        public decimal? Score
        {
            get { return _score; }
            set { Set(() => Score, ref _score, value); }
        }

        /// <summary>
        /// The score as text (empty when missing): the AI tables and CSV maps take a subtest's
        /// value from it.
        /// </summary>
        public override string ToString()
        {
            return Score.HasValue ? Score.Value.ToString(CultureInfo.InvariantCulture) : string.Empty;
        }
    }
}
