/*
 * Holds an imported NV result as a TestResult, and maps none of it to the database. The
 * constructor fills the Subtests and RespTimes lists, and the named properties then reach them by
 * fixed index. Scores go into seven MsvtSubtest entries and response times into four NvRespTime
 * entries. The longer constructors chain to the shorter ones, so the lists exist before any value
 * is set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace VALRELIO.Contracts.Model
{
    /// <summary>
    /// An imported NV result: seven subtest percentages in the order IR, DR, CNS, DRA, DRV, PA,
    /// FR, and the correct/incorrect response times of IR, DR, DRA and DRV.
    /// </summary>
    [NotMapped]
    public class NvResult : TestResult
    {
        /// <summary>
        /// Subtests indexes 0 to 6 follow the order built in the constructor; DRA, for example, is
        /// slot 3.
        /// </summary>
        public decimal? IR { get { return Subtests[0].Score; } set { Subtests[0].Score = value; } }
        public decimal? DR { get { return Subtests[1].Score; } set { Subtests[1].Score = value; } }
        public decimal? CNS { get { return Subtests[2].Score; } set { Subtests[2].Score = value; } }
        public decimal? DRA { get { return Subtests[3].Score; } set { Subtests[3].Score = value; } }
        public decimal? DRV { get { return Subtests[4].Score; } set { Subtests[4].Score = value; } }
        public decimal? PA { get { return Subtests[5].Score; } set { Subtests[5].Score = value; } }
        public decimal? FR { get { return Subtests[6].Score; } set { Subtests[6].Score = value; } }

        /// <summary>
        /// RespTimes has four entries, for IR, DR, DRA and DRV in that order, so DRA_CRT reads
        /// entry 2; CNS, PA and FR have no response times.
        /// </summary>
        public decimal? IR_CRT { get { return RT(0).CRT; } set { RT(0).CRT = value; } }
        public decimal? IR_IRT { get { return RT(0).IRT; } set { RT(0).IRT = value; } }
        public decimal? DR_CRT { get { return RT(1).CRT; } set { RT(1).CRT = value; } }
        public decimal? DR_IRT { get { return RT(1).IRT; } set { RT(1).IRT = value; } }
        public decimal? DRA_CRT { get { return RT(2).CRT; } set { RT(2).CRT = value; } }
        public decimal? DRA_IRT { get { return RT(2).IRT; } set { RT(2).IRT = value; } }
        public decimal? DRV_CRT { get { return RT(3).CRT; } set { RT(3).CRT = value; } }
        public decimal? DRV_IRT { get { return RT(3).IRT; } set { RT(3).IRT = value; } }

        /// <summary>
        /// Casts the entry to NvRespTime to reach CRT and IRT; an entry of another RespTime type
        /// throws InvalidCastException.
        /// </summary>
        private NvRespTime RT(int index)
        {
            return (NvRespTime)RespTimes[index];
        }

        public override string ToString()
        {
            return string.Format("NV administered {0}", TestDate.ToShortDateString());
        }

        /// <summary>
        /// Passes null as the language to the base TestResult.
        /// </summary>
        public NvResult(Patient patient) : base(patient, null)
        {
            Subtests = new List<Subtest>
            {
                new MsvtSubtest("IR"),
                new MsvtSubtest("DR"),
                new MsvtSubtest("CNS"),
                new MsvtSubtest("DRA"),
                new MsvtSubtest("DRV"),
                new MsvtSubtest("PA"),
                new MsvtSubtest("FR")
            };
            // Creates four separate NvRespTime objects, one per slot, so setting one subtest's
            // times leaves the others unchanged.
            RespTimes = new List<RespTime> { new NvRespTime(), new NvRespTime(), new NvRespTime(), new NvRespTime() };
        }

        public NvResult(Patient patient, DateTime testDate, decimal ir, decimal dr, decimal cns, decimal dra,
            decimal drv, decimal pa, decimal fr, string effort) : this(patient)
        {
            TestDate = testDate;
            IR = ir;
            DR = dr;
            CNS = cns;
            DRA = dra;
            DRV = drv;
            PA = pa;
            FR = fr;
            Effort = effort;
        }

        /// <summary>
        /// Runs the score constructor, which itself runs the patient constructor, and then fills
        /// the eight response times.
        /// </summary>
        public NvResult(Patient patient, DateTime testDate, decimal ir, decimal dr, decimal cns, decimal dra,
            decimal drv, decimal pa, decimal fr, string effort,
            decimal irCrt, decimal irIrt, decimal drCrt, decimal drIrt,
            decimal draCrt, decimal draIrt, decimal drvCrt, decimal drvIrt)
            : this(patient, testDate, ir, dr, cns, dra, drv, pa, fr, effort)
        {
            IR_CRT = irCrt;
            IR_IRT = irIrt;
            DR_CRT = drCrt;
            DR_IRT = drIrt;
            DRA_CRT = draCrt;
            DRA_IRT = draIrt;
            DRV_CRT = drvCrt;
            DRV_IRT = drvIrt;
        }
    }
}
