using System;
using System.Collections.Generic;
using VALRELIO.Contracts.Model;

namespace VALRELIO.Contracts.Helpers
{
    /// <summary>
    /// Orders comparison groups by how closely their mean scores fit a patient's WMT result,
    /// the closest first. A group that lacks a score the result has comes after those that have it.
    /// </summary>
    public abstract class CompGroupFitSorter : IComparer<CompGroup>
    {
        protected readonly WmtResult Result;

        protected CompGroupFitSorter(WmtResult result)
        {
            Result = result;
        }

        public int Compare(CompGroup x, CompGroup y)
        {
            return GetFit(x).CompareTo(GetFit(y));
        }

        /// <summary>
        /// The distance of the group from the result; smaller fits better.
        /// </summary>
        protected abstract double GetFit(CompGroup group);

        /// <summary>
        /// The absolute difference of the patient's percentage and the group's mean; 0 when the
        /// patient has no score, infinity when only the group lacks one.
        /// </summary>
        protected static double Diff(decimal? patientPcent, decimal? groupScore)
        {
            if (patientPcent == null)
                return 0;
            if (groupScore == null)
                return double.PositiveInfinity;
            return Math.Abs((double)(patientPcent.Value - groupScore.Value));
        }
    }

    /// <summary>
    /// Best fit by the weighted average of the z-scores of all subtests.
    /// </summary>
    public class BestFitSorter : CompGroupFitSorter
    {
        public BestFitSorter(WmtResult result) : base(result) { }

        protected override double GetFit(CompGroup group)
        {
            return group.SetWeightedAvgValidityAndMemory(Result);
        }
    }

    /// <summary>
    /// Best fit on the effort subtests IR, DR and CNS.
    /// </summary>
    public class EffortSorter : CompGroupFitSorter
    {
        public EffortSorter(WmtResult result) : base(result) { }

        protected override double GetFit(CompGroup group)
        {
            group.IRDiff = Diff(Result.IRPcent, group.IR);
            group.DRDiff = Diff(Result.DRPcent, group.DR);
            group.CNSDiff = Diff(Result.CNSPcent, group.CNS);
            return group.IRDiff + group.DRDiff + group.CNSDiff;
        }
    }

    /// <summary>
    /// Best fit on the easier memory subtests MC and PA.
    /// </summary>
    public class EasyMemSorter : CompGroupFitSorter
    {
        public EasyMemSorter(WmtResult result) : base(result) { }

        protected override double GetFit(CompGroup group)
        {
            group.MCDiff = Diff(Result.MCPcent, group.MC);
            group.PADiff = Diff(Result.PAPcent, group.PA);
            return group.MCDiff + group.PADiff;
        }
    }

    /// <summary>
    /// Best fit on the harder memory subtests FR and LDFR.
    /// </summary>
    public class HardMemSorter : CompGroupFitSorter
    {
        public HardMemSorter(WmtResult result) : base(result) { }

        protected override double GetFit(CompGroup group)
        {
            group.FRDiff = Diff(Result.FRPcent, group.FR);
            group.LDFRDiff = Diff(Result.LDFRPcent, group.LDFR);
            return group.FRDiff + group.LDFRDiff;
        }
    }
}
