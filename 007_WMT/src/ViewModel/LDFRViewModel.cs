using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using VALRELIO.Contracts.Model;
using VALRELIO.Contracts.Model.RespLogs;
using VALRELIO.Contracts.Model.ScreenLogs;
using WMT.Helpers;

namespace WMT.ViewModel
{
    /// <summary>
    /// Long-delay free recall: free recall again, given later, with its own counts and intrusions.
    /// </summary>
    public class LDFRViewModel : FRViewModel
    {
        protected override void ExecuteSetNextSubtestCommand()
        {
            var tmp = new WmtResponse();
            CopyResponses(Responses.ToList(), new List<string> { GetMemberInfo.GetMemberName(() => tmp.LDFRPrompt), GetMemberInfo.GetMemberName(() => tmp.LDFRTarget) });
            WmtResult.IsLDFRCompleted = true;
            WmtResult.NextSubtest = WmtSubtestNames.Completed;

            var tempResult = WmtService.UpdateEntity(WmtResult);
            new LDFRRespLogManager().VerifySubtestScoreFromRespLogs(WmtQs.ToList(), tempResult);
        }

        protected override void WriteLogHeaders()
        {
            ScreenLog.WriteHeader<LDFRScreenLog>();
            new LDFRRespLogManager().WriteLogHeader();
            new LDFRIntrusionRespLogManager().WriteLogHeader();
        }

        protected override ScreenLog NewScreenLog(WmtQ q)
        {
            return new LDFRScreenLog(WmtResult, q.QNum, q.PromptId, q.TargetId);
        }

        protected override int? GetCount(WmtResponse response, bool isPrompt)
        {
            return isPrompt ? response.LDFRPrompt : response.LDFRTarget;
        }

        protected override void SetCount(WmtResponse response, bool isPrompt, int count)
        {
            if (isPrompt)
                response.LDFRPrompt = count;
            else
                response.LDFRTarget = count;
        }

        protected override RespLog NewRespLog(string respDesc, int qNum, string upOrDown, int newCount)
        {
            return new LDFRRespLog(respDesc, qNum, upOrDown, newCount, WmtResult);
        }

        protected override IEnumerable<Intrusion> GetIntrusions()
        {
            if (WmtResult.LDFRIntrusions == null)
                WmtResult.LDFRIntrusions = new ObservableCollection<WmtLDFRIntrusion>();
            return WmtResult.LDFRIntrusions;
        }

        protected override Intrusion AddIntrusion(string word)
        {
            var intrusion = new WmtLDFRIntrusion { Word = word, Count = 1 };
            WmtResult.LDFRIntrusions.Add(intrusion);
            return intrusion;
        }

        protected override RespLog NewIntrusionRespLog(string word, string upOrDown, int newCount)
        {
            return new LDFRIntrusionRespLog(word, upOrDown, newCount, WmtResult);
        }
    }
}
