/*
 * Represents a comparison group whose per-subtest means and standard deviations live in Subtests,
 * and scores a patient's WmtResult against them. The score and SD properties look up each subtest
 * by name. The plotting lists turn those values into points at fixed x positions 1 to 7, so absent
 * subtests leave gaps instead of shifting later ones. SetWeightedAvgValidityAndMemory is the
 * combined entry point: it computes the fourth-power weighted average, then fills the *_Z fields,
 * then derives MeanMemory and MeanValidity from those fields. The NotMapped members hold computed
 * or display values kept out of the persistence mapping.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using GalaSoft.MvvmLight;
using VALRELIO.Contracts.Helpers;
using OxyPlot;

namespace VALRELIO.Contracts.Model
{
    public class CompGroup : ObservableObject
    {
        /// <summary>
        /// Set by SetWeightedAverage; it stays null until then, which also makes WeightedAvgText
        /// null.
        /// </summary>
        [NotMapped]
        public double? WeightedAvg { get; set; }

        [NotMapped]
        public double? MeanValidity { get; set; }

        [NotMapped]
        public double? MeanMemory { get; set; }

        [NotMapped]
        public double IRDiff { get; set; }

        [NotMapped]
        public double DRDiff { get; set; }

        [NotMapped]
        public double CNSDiff { get; set; }

        [NotMapped]
        public double MCDiff { get; set; }

        [NotMapped]
        public double PADiff { get; set; }

        [NotMapped]
        public double FRDiff { get; set; }

        [NotMapped]
        public double LDFRDiff { get; set; }

        /// <summary>
        /// IR_WA through LDFR_WA receive the z-scores used in the weighted average. Each is
        /// assigned only when its z-score is non-null, so a missing score leaves the earlier value
        /// in place.
        /// </summary>
        [NotMapped]
        public double IR_WA { get; set; }

        [NotMapped]
        public double DR_WA { get; set; }

        [NotMapped]
        public double CNS_WA { get; set; }

        [NotMapped]
        public double MC_WA { get; set; }

        [NotMapped]
        public double PA_WA { get; set; }

        [NotMapped]
        public double FR_WA { get; set; }

        [NotMapped]
        public double LDFR_WA { get; set; }

        public int Id { get; set; }
        public string Name { get; set; }
        public bool IsChartSelected { get; set; }
        public bool IsReportSelected { get; set; }
        public bool IsSelected { get; set; }
        public bool IsStd { get; set; }
        public bool IsBase { get; set; }
        public Efforts Effort { get; set; }
        public bool IsAdult { get; set; }
        public int N { get; set; }
        public List<CompGroupSubtest> Subtests { get; set; }
        public Category Category { get; set; }

        /// <summary>
        /// Display label such as "Controls (N=25)" for a group named Controls with N = 25.
        /// </summary>
        [NotMapped]
        public string NameAndSampleSize => Name + " (N=" + N + ")";

        /// <summary>
        /// "0.##" shows up to two decimals and drops trailing zeros, so 1.5 shows as 1.5, while the
        /// F2 texts below always show two decimals, as 1.50.
        /// </summary>
        [NotMapped]
        public string WeightedAvgText => WeightedAvg != null ? "Weighted Average Z-Score: " + String.Format("{0:0.##}", WeightedAvg) : null;

        [NotMapped]
        public string MeanValidityText => "Mean Validity: " + String.Format("{0:F2}", MeanValidity);

        [NotMapped]
        public string MeanMemoryText => "Mean Memory: " + String.Format("{0:F2}", MeanMemory);

        /// <summary>
        /// A null MeanValidity or MeanMemory makes the difference null, which String.Format renders
        /// as empty text after the label.
        /// </summary>
        [NotMapped]
        public string ValidityMinusMemoryText => "Validity minus Memory: " + String.Format("{0:0.##}", MeanValidity - MeanMemory);

        /// <summary>
        /// Each getter returns the Score of the single row for that subtest, or null when there is
        /// none. Two rows with the same subtest make SingleOrDefault throw.
        /// </summary>
        public decimal? IR => Subtests.Where(s => s.Subtest == WmtSubtestNames.IR).SingleOrDefault()?.Score;
        public decimal? DR => Subtests.Where(s => s.Subtest == WmtSubtestNames.DR).SingleOrDefault()?.Score;
        public decimal? CNS => Subtests.Where(s => s.Subtest == WmtSubtestNames.CNS).SingleOrDefault()?.Score;
        public decimal? MC => Subtests.Where(s => s.Subtest == WmtSubtestNames.MC).SingleOrDefault()?.Score;
        public decimal? PA => Subtests.Where(s => s.Subtest == WmtSubtestNames.PA).SingleOrDefault()?.Score;
        public decimal? FR => Subtests.Where(s => s.Subtest == WmtSubtestNames.FR).SingleOrDefault()?.Score;
        public decimal? LDFR => Subtests.Where(s => s.Subtest == WmtSubtestNames.LDFR).SingleOrDefault()?.Score;

        /// <summary>
        /// The SD getters use the same lookup and return StdDev instead of Score.
        /// </summary>
        [NotMapped]
        public decimal? IR_SD => Subtests.Where(s => s.Subtest == WmtSubtestNames.IR).SingleOrDefault()?.StdDev;

        public decimal? DR_SD => Subtests.Where(s => s.Subtest == WmtSubtestNames.DR).SingleOrDefault()?.StdDev;

        public decimal? CNS_SD => Subtests.Where(s => s.Subtest == WmtSubtestNames.CNS).SingleOrDefault()?.StdDev;

        public decimal? MC_SD => Subtests.Where(s => s.Subtest == WmtSubtestNames.MC).SingleOrDefault()?.StdDev;

        public decimal? PA_SD => Subtests.Where(s => s.Subtest == WmtSubtestNames.PA).SingleOrDefault()?.StdDev;

        public decimal? FR_SD => Subtests.Where(s => s.Subtest == WmtSubtestNames.FR).SingleOrDefault()?.StdDev;

        public decimal? LDFR_SD => Subtests.Where(s => s.Subtest == WmtSubtestNames.LDFR).SingleOrDefault()?.StdDev;

        /// <summary>
        /// X positions are fixed per subtest (IR is 1 through LDFR 7). If CNS is missing, the list
        /// holds x = 1, 2, 4, … and the chart shows a gap instead of moving later subtests left.
        /// </summary>
        [NotMapped]
        public List<DataPoint> DataPointsNoBlank
        {
            get
            {
                var list = new List<DataPoint>(7);
                if (IR != null)
                    list.Add(new DataPoint(1, (double)IR));
                if (DR != null)
                    list.Add(new DataPoint(2, (double)DR));
                if (CNS != null)
                    list.Add(new DataPoint(3, (double)CNS));
                if (MC != null)
                    list.Add(new DataPoint(4, (double)MC));
                if (PA != null)
                    list.Add(new DataPoint(5, (double)PA));
                if (FR != null)
                    list.Add(new DataPoint(6, (double)FR));
                if (LDFR != null)
                    list.Add(new DataPoint(7, (double)LDFR));
                return list;
            }
        }

        /// <summary>
        /// Same fixed x layout as DataPointsNoBlank, but using each subtest's standard deviation.
        /// </summary>
        [NotMapped]
        public List<DataPoint> SDDataPointsNoBlank
        {
            get
            {
                var list = new List<DataPoint>(7);
                if (IR_SD != null)
                    list.Add(new DataPoint(1, (double)IR_SD));
                if (DR_SD != null)
                    list.Add(new DataPoint(2, (double)DR_SD));
                if (CNS_SD != null)
                    list.Add(new DataPoint(3, (double)CNS_SD));
                if (MC_SD != null)
                    list.Add(new DataPoint(4, (double)MC_SD));
                if (PA_SD != null)
                    list.Add(new DataPoint(5, (double)PA_SD));
                if (FR_SD != null)
                    list.Add(new DataPoint(6, (double)FR_SD));
                if (LDFR_SD != null)
                    list.Add(new DataPoint(7, (double)LDFR_SD));
                return list;
            }
        }

        /// <summary>
        /// Built from the *_Z fields, so it is empty until one of the SetZScores overloads has run.
        /// </summary>
        public List<DataPoint> ZScoreDataPointsNoBlank
        {
            get
            {
                var list = new List<DataPoint>(7);
                if (IR_Z != null)
                    list.Add(new DataPoint(1, (double)IR_Z));
                if (DR_Z != null)
                    list.Add(new DataPoint(2, (double)DR_Z));
                if (CNS_Z != null)
                    list.Add(new DataPoint(3, (double)CNS_Z));
                if (MC_Z != null)
                    list.Add(new DataPoint(4, (double)MC_Z));
                if (PA_Z != null)
                    list.Add(new DataPoint(5, (double)PA_Z));
                if (FR_Z != null)
                    list.Add(new DataPoint(6, (double)FR_Z));
                if (LDFR_Z != null)
                    list.Add(new DataPoint(7, (double)LDFR_Z));
                return list;
            }
        }

        /// <summary>
        /// Starts with one point whose label is an empty string, then adds one labelled point per
        /// present subtest, so the list holds 1 to 8 entries.
        /// </summary>
        [NotMapped]
        public List<SubtestPoint> SubtestPointsBlank
        {
            get
            {
                var list = new List<SubtestPoint>(8);
                list.Add(new SubtestPoint(""));
                if (IR != null)
                    list.Add(new SubtestPoint("IR", (double)IR));
                if (DR != null)
                    list.Add(new SubtestPoint("DR", (double)DR));
                if (CNS != null)
                    list.Add(new SubtestPoint("CNS", (double)CNS));
                if (MC != null)
                    list.Add(new SubtestPoint("MC", (double)MC));
                if (PA != null)
                    list.Add(new SubtestPoint("PA", (double)PA));
                if (FR != null)
                    list.Add(new SubtestPoint("FR", (double)FR));
                if (LDFR != null)
                    list.Add(new SubtestPoint("LDFR", (double)LDFR));
                return list;
            }
        }

        /// <summary>
        /// The *_Z fields are filled only by the SetZScores overloads.
        /// </summary>
        [NotMapped]
        public decimal? IR_Z { get; set; }

        [NotMapped]
        public decimal? DR_Z { get; set; }

        [NotMapped]
        public decimal? CNS_Z { get; set; }

        [NotMapped]
        public decimal? MC_Z { get; set; }

        [NotMapped]
        public decimal? PA_Z { get; set; }

        [NotMapped]
        public decimal? FR_Z { get; set; }

        [NotMapped]
        public decimal? LDFR_Z { get; set; }

        /// <summary>
        /// Scores the patient against this group. For each subtest the patient has, z = (patient -
        /// group mean) / group SD; for example, 40 against mean 50 and SD 5 gives -2.
        /// </summary>
        public void SetZScores(WmtResult result)
        {
            // Clearing first stops z-scores from an earlier patient or base group from surviving
            // for subtests this call skips.
            IR_Z = DR_Z = CNS_Z = MC_Z = PA_Z = FR_Z = LDFR_Z = null;
            if (result.IRPcent != null)
                IR_Z = (decimal?)GetZScore(result.IRPcent, IR, IR_SD);
            if (result.DRPcent != null)
                DR_Z = (decimal?)GetZScore(result.DRPcent, DR, DR_SD);
            if (result.CNSPcent != null)
                CNS_Z = (decimal?)GetZScore(result.CNSPcent, CNS, CNS_SD);
            if (result.MCPcent != null)
                MC_Z = (decimal?)GetZScore(result.MCPcent, MC, MC_SD);
            if (result.PAPcent != null)
                PA_Z = (decimal?)GetZScore(result.PAPcent, PA, PA_SD);
            if (result.FRPcent != null)
                FR_Z = (decimal?)GetZScore(result.FRPcent, FR, FR_SD);
            if (result.LDFRPcent != null)
                LDFR_Z = (decimal?)GetZScore(result.LDFRPcent, LDFR, LDFR_SD);
        }

        /// <summary>
        /// Compares this group's means with a base group, using the base group's mean and SD as the
        /// reference. Subtests the base group lacks stay null.
        /// </summary>
        public void SetZScores(CompGroup baseGroup)
        {
            IR_Z = DR_Z = CNS_Z = MC_Z = PA_Z = FR_Z = LDFR_Z = null;
            if (baseGroup.IR != null)
                IR_Z = (decimal?)ZScoreHelper.GetZScore(IR, baseGroup.IR, baseGroup.IR_SD);
            if (baseGroup.DR != null)
                DR_Z = (decimal?)ZScoreHelper.GetZScore(DR, baseGroup.DR, baseGroup.DR_SD);
            if (baseGroup.CNS != null)
                CNS_Z = (decimal?)ZScoreHelper.GetZScore(CNS, baseGroup.CNS, baseGroup.CNS_SD);
            if (baseGroup.MC != null)
                MC_Z = (decimal?)ZScoreHelper.GetZScore(MC, baseGroup.MC, baseGroup.MC_SD);
            if (baseGroup.PA != null)
                PA_Z = (decimal?)ZScoreHelper.GetZScore(PA, baseGroup.PA, baseGroup.PA_SD);
            if (baseGroup.FR != null)
                FR_Z = (decimal?)ZScoreHelper.GetZScore(FR, baseGroup.FR, baseGroup.FR_SD);
            if (baseGroup.LDFR != null)
                LDFR_Z = (decimal?)ZScoreHelper.GetZScore(LDFR, baseGroup.LDFR, baseGroup.LDFR_SD);
        }

        /// <summary>
        /// Order matters here. SetMeanMemory and SetMeanValidity read the *_Z fields, so SetZScores
        /// must run before them. SetWeightedAverage computes its own z-scores and does not depend
        /// on those fields.
        /// </summary>
        public double SetWeightedAvgValidityAndMemory(WmtResult result)
        {
            var wa = SetWeightedAverage(result);
            SetZScores(result);
            SetMeanMemory();
            SetMeanValidity();
            return wa;
        }

        /// <summary>
        /// Averages the validity z-scores (IR, DR, CNS, MC, PA). The divisor starts at 3 whatever
        /// IR, DR and CNS hold, and grows only for MC and PA when present.
        /// </summary>
        double SetMeanValidity()
        {
            decimal total = 0;
            // For example, IR 1, DR -1, CNS 0.5, MC null and PA 1.5 give a total of 2 over a count
            // of 4, so 0.5. A null IR simply adds nothing while still being counted among the
            // first 3.
            int count = 3;
            if (IR_Z != null)
                total += (decimal)IR_Z;
            if (DR_Z != null)
                total += (decimal)DR_Z;
            if (CNS_Z != null)
                total += (decimal)CNS_Z;
            if (MC_Z != null)
            {
                total += (decimal)MC_Z;
                count++;
            }
            if (PA_Z != null)
            {
                total += (decimal)PA_Z;
                count++;
            }
            if (count > 0)
            {
                MeanValidity = (double)total / count;
                return (double)MeanValidity;
            }
            return Double.NaN;
        }

        /// <summary>
        /// Averages FR_Z and LDFR_Z over those present; for example, -2 and -1 give -1.5. With
        /// neither present, MeanMemory is set to 0 rather than left null.
        /// </summary>
        double SetMeanMemory()
        {
            decimal total = 0;
            int count = 0;
            if (FR_Z != null)
            {
                total += (decimal)FR_Z;
                count++;
            }
            if (LDFR_Z != null)
            {
                total += (decimal)LDFR_Z;
                count++;
            }
            if (count > 0)
            {
                MeanMemory = (double)total / count;
                return (double)MeanMemory;
            }
            MeanMemory = 0;
            return 0;
        }

        /// <summary>
        /// Computes a fourth-power mean of the patient's z-scores: it sums z^4 over subtests with a
        /// score, divides by count, then takes the fourth root. Even powers drop the sign, so -2
        /// and 2 weigh the same and the result is never negative.
        /// </summary>
        double SetWeightedAverage(WmtResult _result)
        {
            double sum;
            double weightedAvg;
            double? zIR;
            double? zDR;
            double? zCNS;
            double? zMC;
            double? zPA;
            double? zFR;
            double? zLDFR;

            zLDFR = null;
            // IR, DR and CNS always make up the starting divisor of 3. MC, PA, FR and LDFR each
            // add one only when GetZScoreAndCount yields a value.
            int count = 3;

            zIR = GetZScore(_result.IRPcent, IR, IR_SD);
            zDR = GetZScore(_result.DRPcent, DR, DR_SD);
            zCNS = GetZScore(_result.CNSPcent, CNS, CNS_SD);
            zMC = GetZScoreAndCount(_result.MCPcent, MC, MC_SD, ref count);
            zPA = GetZScoreAndCount(_result.PAPcent, PA, PA_SD, ref count);
            zFR = GetZScoreAndCount(_result.FRPcent, FR, FR_SD, ref count);
            // LDFR uses the patient's LDFR percent when it is present and non-negative. Otherwise
            // it scores the patient's FR percent against the LDFR norms. When neither applies,
            // zLDFR stays null and is not counted.
            if (_result.LDFRPcent != null && _result.LDFRPcent >= 0)
                zLDFR = GetZScoreAndCount(_result.LDFRPcent, LDFR, LDFR_SD, ref count);
            else if (_result.FRPcent != null && _result.FRPcent >= 0)
                zLDFR = GetZScoreAndCount(_result.FRPcent, LDFR, LDFR_SD, ref count);
            sum = 0;
            if (zIR != null)
            {
                sum += Math.Pow((double)zIR, 4);
                IR_WA = (double)zIR;
            }
            if (zDR != null)
            {
                sum += Math.Pow((double)zDR, 4);
                DR_WA = (double)zDR;
            }
            if (zCNS != null)
            {
                sum += Math.Pow((double)zCNS, 4);
                CNS_WA = (double)zCNS;
            }
            if (zMC != null)
            {
                sum += Math.Pow((double)zMC, 4);
                MC_WA = (double)zMC;
            }
            if (zPA != null)
            {
                sum += Math.Pow((double)zPA, 4);
                PA_WA = (double)zPA;
            }
            if (zFR != null)
            {
                sum += Math.Pow((double)zFR, 4);
                FR_WA = (double)zFR;
            }
            if (zLDFR != null)
            {
                sum += Math.Pow((double)zLDFR, 4);
                LDFR_WA = (double)zLDFR;
            }

            // Count is at least 3, so this never divides by zero. For example, z of 1, -1 and 2
            // for IR, DR and CNS with nothing else gives 1 + 1 + 16 = 18; 18 over 3 is 6, and the
            // two square roots give the fourth root, about 1.565.
            weightedAvg = sum / count;
            weightedAvg = Math.Sqrt(Math.Sqrt(weightedAvg));
            WeightedAvg = weightedAvg;
            return weightedAvg;
        }

        /// <summary>
        /// Returns null unless all inputs are present, both values are non-negative and the SD is
        /// strictly positive; the SD check also rules out dividing by zero. The division runs in
        /// decimal before the cast to double.
        /// </summary>
        public double? GetZScore(Decimal? patientVal, Decimal? groupVal, Decimal? groupSD)
        {
            if (patientVal != null
                && patientVal >= 0
                && groupVal != null
                && groupVal >= 0
                && groupSD != null
                && groupSD > 0)
                return (double?)((patientVal - groupVal) / groupSD);
            else
                return null;
        }

        /// <summary>
        /// Stricter than GetZScore about the group mean: a mean of exactly 0 gives null here, so
        /// that subtest neither scores nor increments count.
        /// </summary>
        public double? GetZScoreAndCount(Decimal? patientVal, Decimal? groupVal, Decimal? groupSD, ref int count)
        {
            var z = default(double?);
            if (groupVal != null && groupVal > 0)
                z = GetZScore(patientVal, groupVal, groupSD);
            if (z != null)
                ++count;
            return z;
        }

        public override string ToString() { return Name; }

        /// <summary>
        /// Subtests starts empty, so the score getters on a new group return null instead of
        /// failing on a null list.
        /// </summary>
        public CompGroup()
        {
            IsBase = false;
            Subtests = new List<CompGroupSubtest>(7);
        }
    }

    /// <summary>
    /// One row per subtest of a group, holding its mean Score and StdDev. The CompGroup getters
    /// expect at most one row per Subtest value.
    /// </summary>
    public class CompGroupSubtest
    {
        public int Id { get; set; }
        public WmtSubtestNames Subtest { get; set; }
        public decimal? Score { get; set; }
        public decimal? StdDev { get; set; }
    }
}
