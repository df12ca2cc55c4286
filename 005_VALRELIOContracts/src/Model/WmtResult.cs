using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using OxyPlot;
using VALRELIO.Contracts.Helpers;

namespace VALRELIO.Contracts.Model
{
    /// <summary>
    /// One WMT administration. The score ratios are stored; percentages, z-scores, response-time
    /// averages and the easy/hard means are derived from them. CalculateScore sets the ratios from
    /// the responses (written test) or from the entered scores (oral test).
    /// </summary>
    public class WmtResult : TestResult
    {
        /// <summary>
        /// Answers scored per subtest: a prompt and a target for each of the 20 questions, one
        /// answer per question for MC and PA.
        /// </summary>
        public const int PairedSubtestCount = 40;
        public const int SingleSubtestCount = 20;

        /// <summary>
        /// A score at or below this percentage on IR, DR or CNS fails the easy subtests.
        /// </summary>
        public const decimal EasyPassPcent = 82.5m;

        public decimal? IRScoreRatio { get; set; }
        public decimal? DRScoreRatio { get; set; }
        public decimal? CNSScoreRatio { get; set; }
        public decimal? MCScoreRatio { get; set; }
        public decimal? PAScoreRatio { get; set; }
        public decimal? FRScoreRatio { get; set; }
        public decimal? LDFRScoreRatio { get; set; }

        public bool IsOral { get; set; }
        public bool FastMode { get; set; }
        public bool IsAbortTestAdmin { get; set; }
        public WmtSubtestNames NextSubtest { get; set; }
        public bool IsIRCompleted { get; set; }
        public bool IsDRCompleted { get; set; }
        public bool IsMCCompleted { get; set; }
        public bool IsPACompleted { get; set; }
        public bool IsFRCompleted { get; set; }
        public bool IsLDFRCompleted { get; set; }

        public virtual ObservableCollection<WmtResponse> Responses { get; set; }
        public virtual ObservableCollection<WmtFRIntrusion> FRIntrusions { get; set; }
        public virtual ObservableCollection<WmtLDFRIntrusion> LDFRIntrusions { get; set; }
        public virtual ObservableCollection<WmtOralSubtestScore> OralSubtestScores { get; set; }

        #region derived scores

        [NotMapped] public decimal? IRPcent => ToPcent(IRScoreRatio);
        [NotMapped] public decimal? DRPcent => ToPcent(DRScoreRatio);
        [NotMapped] public decimal? CNSPcent => ToPcent(CNSScoreRatio);
        [NotMapped] public decimal? MCPcent => ToPcent(MCScoreRatio);
        [NotMapped] public decimal? PAPcent => ToPcent(PAScoreRatio);
        [NotMapped] public decimal? FRPcent => ToPcent(FRScoreRatio);
        [NotMapped] public decimal? LDFRPcent => ToPcent(LDFRScoreRatio);

        /// <summary>
        /// Mean response times in seconds, set by CalculateScore from the responses' milliseconds.
        /// </summary>
        [NotMapped] public double? IRAvgRT { get; set; }
        [NotMapped] public double? DRAvgRT { get; set; }
        [NotMapped] public double? MCAvgRT { get; set; }

        /// <summary>
        /// Z-scores against a base group, set by SetZScores.
        /// </summary>
        [NotMapped] public decimal? IR_Z { get; set; }
        [NotMapped] public decimal? DR_Z { get; set; }
        [NotMapped] public decimal? CNS_Z { get; set; }
        [NotMapped] public decimal? MC_Z { get; set; }
        [NotMapped] public decimal? PA_Z { get; set; }
        [NotMapped] public decimal? FR_Z { get; set; }
        [NotMapped] public decimal? LDFR_Z { get; set; }

        [NotMapped]
        public List<decimal?> ZScores => new List<decimal?> { IR_Z, DR_Z, CNS_Z, MC_Z, PA_Z, FR_Z, LDFR_Z };

        [NotMapped]
        public List<decimal?> Pcents => new List<decimal?> { IRPcent, DRPcent, CNSPcent, MCPcent, PAPcent, FRPcent, LDFRPcent };

        /// <summary>
        /// (IR+DR+CNS)/3; null unless all three were given.
        /// </summary>
        [NotMapped]
        public decimal? MeanEasy => Mean(IRPcent, DRPcent, CNSPcent);

        /// <summary>
        /// (MC+PA+FR)/3; null unless all three were given.
        /// </summary>
        [NotMapped]
        public decimal? MeanHard => Mean(MCPcent, PAPcent, FRPcent);

        [NotMapped]
        public decimal? EasyHardDiff => MeanEasy - MeanHard;

        /// <summary>
        /// True when IR, DR and CNS are all above 82.5%, false when one is at or below it, null
        /// when one of them was not given.
        /// </summary>
        [NotMapped]
        public bool? PassEasySubtests
        {
            get
            {
                if (IRPcent == null || DRPcent == null || CNSPcent == null) return null;
                return IRPcent > EasyPassPcent && DRPcent > EasyPassPcent && CNSPcent > EasyPassPcent;
            }
        }

        [NotMapped]
        public List<DataPoint> DataPointsNoBlank => ToDataPoints(Pcents);

        [NotMapped]
        public List<DataPoint> ZScoreDataPointsNoBlank => ToDataPoints(ZScores);

        [NotMapped]
        public List<SubtestPoint> SubtestPointsBlank
        {
            get
            {
                var list = new List<SubtestPoint> { new SubtestPoint("") };
                var pcents = Pcents;
                for (int i = 0; i < pcents.Count; i++)
                {
                    if (pcents[i] != null)
                        list.Add(new SubtestPoint(((WmtSubtestNames)i).ToString(), (double)pcents[i]));
                }
                return list;
            }
        }

        #endregion

        #region scoring

        /// <summary>
        /// Correct answers counted from the responses; null when there are no responses. An oral
        /// result has none, so its counts are 0.
        /// </summary>
        public int? GetIRScoreCount() => CountResponses(r => r.IRScoreCount ?? 0);
        public int? GetDRScoreCount() => CountResponses(r => r.DRScoreCount ?? 0);
        public int? GetCNSScoreCount() => CountResponses(r => Count(r.CNSPromptCorrect, r.CNSTargetCorrect));
        public int? GetMCScoreCount() => CountResponses(r => Count(r.MCCorrect));
        public int? GetPAScoreCount() => CountResponses(r => Count(r.PACorrect));
        public int? GetFRScoreCount() => CountResponses(r => Count(r.FRPromptCorrect, r.FRTargetCorrect));
        public int? GetLDFRScoreCount() => CountResponses(r => Count(r.LDFRPromptCorrect, r.LDFRTargetCorrect));

        /// <summary>
        /// Sets the seven score ratios and the response-time averages. An oral result (one with
        /// entered scores) takes each entered percentage; a written result divides the correct
        /// count by 40 (20 for MC and PA) for each subtest that was given, and leaves the others
        /// null.
        /// </summary>
        public void CalculateScore()
        {
            if (OralSubtestScores != null && OralSubtestScores.Count > 0)
            {
                IsOral = true;
                IRScoreRatio = GetOralRatio(WmtSubtestNames.IR);
                DRScoreRatio = GetOralRatio(WmtSubtestNames.DR);
                CNSScoreRatio = GetOralRatio(WmtSubtestNames.CNS);
                MCScoreRatio = GetOralRatio(WmtSubtestNames.MC);
                PAScoreRatio = GetOralRatio(WmtSubtestNames.PA);
                FRScoreRatio = GetOralRatio(WmtSubtestNames.FR);
                LDFRScoreRatio = GetOralRatio(WmtSubtestNames.LDFR);
                return;
            }
            if (Responses == null || Responses.Count == 0)
                return;

            bool irGiven = IsIRCompleted || Responses.Any(r => r.IRPrompt != null || r.IRTarget != null);
            bool drGiven = IsDRCompleted || Responses.Any(r => r.DRPrompt != null || r.DRTarget != null);
            IRScoreRatio = irGiven ? Ratio(GetIRScoreCount(), PairedSubtestCount) : null;
            DRScoreRatio = drGiven ? Ratio(GetDRScoreCount(), PairedSubtestCount) : null;
            CNSScoreRatio = irGiven && drGiven ? Ratio(GetCNSScoreCount(), PairedSubtestCount) : null;
            MCScoreRatio = IsMCCompleted || Responses.Any(r => r.MC != null) ? Ratio(GetMCScoreCount(), SingleSubtestCount) : null;
            PAScoreRatio = IsPACompleted || Responses.Any(r => !string.IsNullOrEmpty(r.PA)) ? Ratio(GetPAScoreCount(), SingleSubtestCount) : null;
            FRScoreRatio = IsFRCompleted || Responses.Any(r => r.FRPrompt != null || r.FRTarget != null) ? Ratio(GetFRScoreCount(), PairedSubtestCount) : null;
            LDFRScoreRatio = IsLDFRCompleted || Responses.Any(r => r.LDFRPrompt != null || r.LDFRTarget != null) ? Ratio(GetLDFRScoreCount(), PairedSubtestCount) : null;

            IRAvgRT = AverageSeconds(Responses.SelectMany(r => new[] { r.IRPromptRT, r.IRTargetRT }));
            DRAvgRT = AverageSeconds(Responses.SelectMany(r => new[] { r.DRPromptRT, r.DRTargetRT }));
            MCAvgRT = AverageSeconds(Responses.Select(r => r.MCRT));
        }

        /// <summary>
        /// Z-scores of this result's percentages against the base group's means and SDs.
        /// </summary>
        public void SetZScores(CompGroup baseGroup)
        {
            IR_Z = DR_Z = CNS_Z = MC_Z = PA_Z = FR_Z = LDFR_Z = null;
            if (baseGroup == null) return;
            IR_Z = (decimal?)ZScoreHelper.GetZScore(IRPcent, baseGroup.IR, baseGroup.IR_SD);
            DR_Z = (decimal?)ZScoreHelper.GetZScore(DRPcent, baseGroup.DR, baseGroup.DR_SD);
            CNS_Z = (decimal?)ZScoreHelper.GetZScore(CNSPcent, baseGroup.CNS, baseGroup.CNS_SD);
            MC_Z = (decimal?)ZScoreHelper.GetZScore(MCPcent, baseGroup.MC, baseGroup.MC_SD);
            PA_Z = (decimal?)ZScoreHelper.GetZScore(PAPcent, baseGroup.PA, baseGroup.PA_SD);
            FR_Z = (decimal?)ZScoreHelper.GetZScore(FRPcent, baseGroup.FR, baseGroup.FR_SD);
            LDFR_Z = (decimal?)ZScoreHelper.GetZScore(LDFRPcent, baseGroup.LDFR, baseGroup.LDFR_SD);
        }

        private decimal? GetOralRatio(WmtSubtestNames name)
        {
            var score = OralSubtestScores.FirstOrDefault(s => s.Subtest != null && s.Subtest.SubtestName == name)?.Score;
            return score / 100m;
        }

        private int? CountResponses(Func<WmtResponse, int> count)
        {
            if (Responses == null) return null;
            return Responses.Sum(count);
        }

        private static int Count(params bool?[] corrects)
        {
            return corrects.Count(c => c == true);
        }

        private static decimal? Ratio(int? count, int total)
        {
            return count.HasValue ? (decimal)count.Value / total : (decimal?)null;
        }

        private static double? AverageSeconds(IEnumerable<long?> millis)
        {
            var given = millis.Where(m => m.HasValue).Select(m => m.Value).ToList();
            if (given.Count == 0) return null;
            return given.Average() / 1000.0;
        }

        private static decimal? ToPcent(decimal? ratio)
        {
            return ratio * 100m;
        }

        private static decimal? Mean(params decimal?[] values)
        {
            if (values.Any(v => v == null)) return null;
            return values.Sum() / values.Length;
        }

        private static List<DataPoint> ToDataPoints(List<decimal?> values)
        {
            var list = new List<DataPoint>(7);
            for (int i = 0; i < values.Count; i++)
            {
                if (values[i] != null)
                    list.Add(new DataPoint(i + 1, (double)values[i]));
            }
            return list;
        }

        #endregion

        public override string ToString()
        {
            return string.Format("WMT administered {0}", TestDate.ToShortDateString());
        }

        public WmtResult()
        {
            Responses = new ObservableCollection<WmtResponse>();
            FRIntrusions = new ObservableCollection<WmtFRIntrusion>();
            LDFRIntrusions = new ObservableCollection<WmtLDFRIntrusion>();
            OralSubtestScores = new ObservableCollection<WmtOralSubtestScore>();
        }

        public WmtResult(Patient patient)
            : this()
        {
            Patient = patient;
        }

        public WmtResult(Patient patient, Language language)
            : this(patient)
        {
            Language = language;
        }
    }
}
