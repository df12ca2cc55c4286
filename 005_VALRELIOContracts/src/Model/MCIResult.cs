/*
 * Represents one MCI test result as nine subtests, each created with a fixed item count, plus a
 * test version, PQ1, PQ2 and a Qs list. The named score properties read and write Subtests by
 * position, so they rely on the constructor having filled the list in the order shown. The full
 * constructor chains to the basic one, so the list exists before any score is assigned.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace VALRELIO.Contracts.Model
{
    /// <summary>
    /// Entity Framework leaves this class out of its database mapping.
    /// </summary>
    [NotMapped]
    public class MciResult : TestResult
    {
        public string TestVersion { get; set; }
        public int? PQ1 { get; set; }
        public int? PQ2 { get; set; }
        public List<int?> Qs { get; set; }
        /// <summary>
        /// Index 0 must stay GMP: each of these nine properties is tied to one slot, so reordering
        /// the list in the constructor moves scores under the wrong name.
        /// </summary>
        public decimal? GMP { get { return Subtests[0].Score; } set { Subtests[0].Score = value; } }
        public decimal? NIP { get { return Subtests[1].Score; } set { Subtests[1].Score = value; } }
        public decimal? VSMP { get { return Subtests[2].Score; } set { Subtests[2].Score = value; } }
        public decimal? VMP { get { return Subtests[3].Score; } set { Subtests[3].Score = value; } }
        public decimal? PIM { get { return Subtests[4].Score; } set { Subtests[4].Score = value; } }
        public decimal? MIW { get { return Subtests[5].Score; } set { Subtests[5].Score = value; } }
        public decimal? IRM { get { return Subtests[6].Score; } set { Subtests[6].Score = value; } }
        public decimal? ACB { get { return Subtests[7].Score; } set { Subtests[7].Score = value; } }
        public decimal? AAB { get { return Subtests[8].Score; } set { Subtests[8].Score = value; } }

        public override string ToString()
        {
            return string.Format("MCI administered {0}", TestDate.ToShortDateString());
        }

        public MciResult(Patient patient, MciLanguage language) : base(patient, language)
        {
            // Each second argument is that subtest's item count, later used by ConvertRawToPcent;
            // for example GMP has 28 items.
            Subtests = new List<Subtest>
            {
                new MciSubtest(MciSubtestNames.GMP, 28),
                new MciSubtest(MciSubtestNames.NIP, 24),
                new MciSubtest(MciSubtestNames.VSMP, 20),
                new MciSubtest(MciSubtestNames.VMP, 20),
                new MciSubtest(MciSubtestNames.PIM, 12),
                new MciSubtest(MciSubtestNames.MIW, 20),
                new MciSubtest(MciSubtestNames.IRM, 36),
                new MciSubtest(MciSubtestNames.ACB, 48),
                new MciSubtest(MciSubtestNames.AAB, 24)
            };
        }

        public MciResult(Patient patient, DateTime testDate, MciLanguage language,
            decimal gmp, decimal nip, decimal vsmp, decimal vmp, decimal pim, decimal miw,
            decimal irm, decimal acb, decimal aab) : this(patient, language)
        {
            TestDate = testDate;
            GMP = gmp;
            NIP = nip;
            VSMP = vsmp;
            VMP = vmp;
            PIM = pim;
            MIW = miw;
            IRM = irm;
            ACB = acb;
            AAB = aab;
        }
    }
}
