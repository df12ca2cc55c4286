using System.Data.Entity;
using VALRELIO.Contracts.Model;

namespace VALRELIO.Contracts.Helpers
{
    public static class ValrelioContextExtension
    {
        /// <summary>
        /// Loads into the given result what scoring and the reports read: the responses with their
        /// questions and chosen items, the entered oral scores, the intrusions and the language.
        /// The result is attached to the context if it is not tracked yet.
        /// </summary>
        public static WmtResult CompleteWmtResult(this ValrelioContext context, WmtResult result)
        {
            context.WmtQs.Include(q => q.Prompt).Include(q => q.Target).Include(q => q.Foil).Include(q => q.TFoil)
                .Include(q => q.DFoil).Include(q => q.DTFoil).Include(q => q.Bizarre).Include(q => q.Extra1)
                .Include(q => q.Extra2).Load();

            var entry = context.Entry(result);
            entry.Collection(r => r.Responses).Query()
                .Include(r => r.IRPrompt).Include(r => r.IRTarget).Include(r => r.DRPrompt).Include(r => r.DRTarget)
                .Include(r => r.MC).Include(r => r.WmtQ).Load();
            entry.Collection(r => r.OralSubtestScores).Query().Include(s => s.Subtest).Load();
            entry.Collection(r => r.FRIntrusions).Load();
            entry.Collection(r => r.LDFRIntrusions).Load();
            entry.Reference(r => r.Language).Load();
            return result;
        }
    }
}
