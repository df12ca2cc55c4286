using System;

namespace VALRELIO.Contracts.Model
{
    /// <summary>
    /// The number a licensee quotes with a registration request; a new one is drawn for each
    /// request.
    /// </summary>
    public class SessionId : BaseEntity
    {
        private static readonly Random Rand = new Random();

        public int Id { get; set; }
        public int Value { get; set; }
        public DateTime LastUsedTime { get; set; }

        public override string ToString()
        {
            return Value.ToString();
        }

        /// <summary>
        /// Draws a new six-digit value.
        /// </summary>
        public SessionId()
        {
            lock (Rand)
            {
                Value = Rand.Next(100000, 1000000);
            }
            LastUsedTime = DateTime.Now;
        }
    }
}
