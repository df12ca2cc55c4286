/*
 * Holds one MCI scale: its id, acronym, name, description, an optional value and an optional
 * z-score. A missing value or z-score reads as NaN. Two empty subclasses mark a scale as plausible
 * or implausible, and MciScore uses that mark to work out separate means. CompareByZScore orders
 * scales for sorting: null scales and scales without a z-score compare equal to each other and
 * sort before any scale that has one.
 */
using System;
using System.Data.SqlServerCe;

namespace AI
{
    public abstract class MciScale
    {
        public int ID { get { return _id; } }
        public string Acronym { get { return _acronym; } }
        public string Name { get { return _name; } }
        public string Description { get { return _description; } }
        /// <summary>
        /// The setter always stores a value, so a scale that was built with no value reads NaN only
        /// until it is assigned.
        /// </summary>
        public double Value { get { return !_value.HasValue ? double.NaN : _value.Value; } set { _value = value; } }
        public double ZScore { get { return !_zScore.HasValue ? double.NaN : _zScore.Value; } set { _zScore = value; } }

        protected int _id;
        protected string _acronym;
        protected string _name;
        protected string _description;
        protected double? _value;
        protected double? _zScore;

        protected MciScale(int id, string acronym, string name, string description, double? value)
        {
            _id = id;
            _acronym = acronym;
            _name = name;
            _description = description;
            _value = value;
            // The z-score starts unset, so ZScore reads NaN until a caller assigns it.
            _zScore = null;
        }

        /// <summary>
        /// In an ascending sort, z-scores {1.2, unset, -0.5} come out as unset, -0.5, 1.2.
        /// </summary>
        public static int CompareByZScore(MciScale scaleX, MciScale scaleY)
        {
            if (scaleX == null)
            {
                if (scaleY == null || scaleY._zScore == null)
                {
                    return 0;
                }
                else
                {
                    return -1;
                }
            }
            if (scaleY == null)
            {
                if (scaleX._zScore == null)
                {
                    return 0;
                }
                else
                {
                    return 1;
                }
            }

            if (scaleX._zScore != null)
            {
                if (scaleY._zScore == null)
                {
                    return 1;
                }
                else
                {
                    // Both z-scores are set here, so the properties return the stored numbers
                    // rather than NaN.
                    return scaleX.ZScore.CompareTo(scaleY.ZScore);
                }
            }
            else
            {
                if (scaleY._zScore == null)
                {
                    return 0;
                }
                else
                {
                    return -1;
                }
            }
        }
    }

    /// <summary>
    /// Has no members of its own; only the type marks which category mean the scale counts toward.
    /// </summary>
    class MciPlausibleScale : MciScale
    {
        public MciPlausibleScale(int id, string acronym, string name, string description, double? value) : base(id, acronym, name, description, value) {}
    }

    class MciImplausibleScale : MciScale
    {
        public MciImplausibleScale(int id, string acronym, string name, string description, double? value) : base(id, acronym, name, description, value) { }
    }
}
