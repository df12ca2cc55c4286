using System.Collections.Generic;
using System.Linq;
using VALRELIO.Contracts.Model;

namespace Tests.Contracts
{
    /// <summary>
    /// Questions as the language files give them: question n has items n1 (prompt) .. n9 (extra 2),
    /// the prompt shown left on odd questions.
    /// </summary>
    static class WmtTestData
    {
        public static List<WmtQ> Qs(int count = 20)
        {
            return Enumerable.Range(1, count).Select(n =>
            {
                WmtQItem Item(int i, WmtQItemType type) => new WmtQItem("w" + (n * 10 + i), type, i) { Id = n * 10 + i };
                var q = new WmtQ(n, Item(1, WmtQItemType.Prompt), Item(2, WmtQItemType.Target), Item(3, WmtQItemType.Foil),
                    Item(4, WmtQItemType.TFoil), Item(5, WmtQItemType.DFoil), Item(6, WmtQItemType.DTFoil),
                    Item(7, WmtQItemType.Bizarre), Item(8, WmtQItemType.Extra1), Item(9, WmtQItemType.Extra2), n % 2 == 1, n % 2 == 0);
                q.PromptId = q.Prompt.Id;
                q.TargetId = q.Target.Id;
                q.FoilId = q.Foil.Id;
                q.TFoilId = q.TFoil.Id;
                return q;
            }).ToList();
        }

        /// <summary>
        /// A written result whose every answer is right, with 1 s and 2 s recognition times.
        /// </summary>
        public static WmtResult AllCorrect(List<WmtQ> qs)
        {
            var patient = new Patient { FirstName = "Jane", LastName = "Doe" };
            var result = new WmtResult(patient, new WmtLanguage("English")) { Id = 7 };
            foreach (var q in qs)
            {
                result.Responses.Add(new WmtResponse(q)
                {
                    IRPrompt = q.Prompt, IRTarget = q.Target, DRPrompt = q.Prompt, DRTarget = q.Target,
                    IRPromptRT = 1000, IRTargetRT = 2000, MC = q.Target, MCRT = 3000, PA = q.Target.Item.ToUpper(),
                    FRPrompt = 1, FRTarget = 1, LDFRPrompt = 1, LDFRTarget = 1
                });
            }
            return result;
        }
    }
}
