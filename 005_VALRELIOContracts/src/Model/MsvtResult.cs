/*
 * Holds an imported MSVT result as a TestResult with five MsvtSubtest entries, and maps none of it
 * to the database; the named score properties read and write those entries by position.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace VALRELIO.Contracts.Model
{
    /// <summary>
    /// An imported MSVT result: five subtest percentages in the order IR, DR, CNS, PA, FR.
    /// </summary>
    [NotMapped]
    public class MsvtResult : TestResult
    {
        /// <summary>
        /// Each property reads its fixed Subtests slot, so the list must keep the order IR, DR,
        /// CNS, PA, FR that the constructor sets; a shorter list makes these properties throw.
        /// </summary>
        public decimal? IR { get { return Subtests[0].Score; } set { Subtests[0].Score = value; } }
        public decimal? DR { get { return Subtests[1].Score; } set { Subtests[1].Score = value; } }
        public decimal? CNS { get { return Subtests[2].Score; } set { Subtests[2].Score = value; } }
        public decimal? PA { get { return Subtests[3].Score; } set { Subtests[3].Score = value; } }
        public decimal? FR { get { return Subtests[4].Score; } set { Subtests[4].Score = value; } }

        public override string ToString()
        {
            return string.Format("MSVT administered {0}", TestDate.ToShortDateString());
        }

        public MsvtResult(Patient patient, Language language) : base(patient, language)
        {
            Subtests = new List<Subtest>
            {
                new MsvtSubtest("IR"),
                new MsvtSubtest("DR"),
                new MsvtSubtest("CNS"),
                new MsvtSubtest("PA"),
                new MsvtSubtest("FR")
            };
        }

        /// <summary>
        /// Chains to the first constructor, so the five subtests exist before the scores are
        /// written into them.
        /// </summary>
        public MsvtResult(Patient patient, DateTime testDate, MsvtLanguage language,
            decimal ir, decimal dr, decimal cns, decimal pa, decimal fr, string effort) : this(patient, language)
        {
            TestDate = testDate;
            IR = ir;
            DR = dr;
            CNS = cns;
            PA = pa;
            FR = fr;
            Effort = effort;
        }
    }
}
