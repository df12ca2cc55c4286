/*
 * Abstract entity for a word with a count. Both properties go through the base entity's Set, so
 * changes raise property-change notifications.
 */
namespace VALRELIO.Contracts.Model
{
    using GalaSoft.MvvmLight;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Text;

    public abstract class Intrusion : BaseEntity
    {
        public const string WordPropertyName = "Word";
        private string _word = null;

        public int Id { get; set; }

        /// <summary>
        /// Sets and gets the Word property.
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public string Word
        {
            get
            {
                return _word;
            }

            set
            {
                Set(() => Word, ref _word, value);
            }
        }

        public const string CountPropertyName = "Count";
        /// <summary>
        /// Starts at zero for a new instance.
        /// </summary>
        private int _count = 0;
        public int Count
        {
            get
            {
                return _count;
            }

            set
            {
                Set(() => Count, ref _count, value);
            }
        }

        public override string ToString()
        {
            // Leaves out the word part when Word is null. For example Id 3 with count 2 gives
            // "Intrusion Id: 3, count: 2".
            StringBuilder sb = new StringBuilder("Intrusion Id: " + Id);
            if (_word != null)
            {
                sb.Append(", word: " + _word);
            }
            sb.Append(", count: " + _count);
            return sb.ToString();
        }
    }
}
