/*
 * Holds one question: a prompt item, eight answer-option items, four integer item ids and two
 * left/right flags. GetWmtQItems lazily builds a collection of the eight option items, leaving out
 * the prompt, in a fixed order with the target first. The collection is cached on first call, so
 * assigning a different item to any option property afterwards does not change what it returns.
 */
using System.Collections.ObjectModel;

namespace VALRELIO.Contracts.Model
{
    public class WmtQ : Q
    {
        public int PromptId { get; set; }
        public int FoilId { get; set; }
        public int TargetId { get; set; }
        public int TFoilId { get; set; }
        public bool IsPromptLeft { get; set; }
        public bool IsTargetLeft { get; set; }
        public virtual WmtQItem Prompt { get; set; }
        public virtual WmtQItem Foil { get; set; }
        public virtual WmtQItem Target { get; set; }
        public virtual WmtQItem TFoil { get; set; }
        public virtual WmtQItem DFoil { get; set; }
        public virtual WmtQItem DTFoil { get; set; }
        public virtual WmtQItem Bizarre { get; set; }
        public virtual WmtQItem Extra1 { get; set; }
        public virtual WmtQItem Extra2 { get; set; }


        public const string WmtQItemsPropertyName = "WmtQItems";
        private ObservableCollection<WmtQItem> _wmtQItems;

        /// <summary>
        /// The first call fixes the contents; any option still null at that moment goes in as a
        /// null entry, and the order is Target, Foil, TFoil, DFoil, DTFoil, Bizarre, Extra1,
        /// Extra2.
        /// </summary>
        public ObservableCollection<WmtQItem> GetWmtQItems()
        {
            if (_wmtQItems != null) return _wmtQItems;
            _wmtQItems = new ObservableCollection<WmtQItem>();
            _wmtQItems.Add(Target);
            _wmtQItems.Add(Foil);
            _wmtQItems.Add(TFoil);
            _wmtQItems.Add(DFoil);
            _wmtQItems.Add(DTFoil);
            _wmtQItems.Add(Bizarre);
            _wmtQItems.Add(Extra1);
            _wmtQItems.Add(Extra2);
            return _wmtQItems;
        }

        /// <summary>
        /// Only the item objects, QNum and the flags are assigned here; PromptId, FoilId, TargetId
        /// and TFoilId keep their default of 0.
        /// </summary>
        public WmtQ(int qNum, WmtQItem prompt, WmtQItem target, WmtQItem foil, WmtQItem tFoil, WmtQItem dFoil,
            WmtQItem dtFoil, WmtQItem bizarre, WmtQItem extra1, WmtQItem extra2, bool isPromptLeft, bool isTargetLeft)
        {
            QNum = qNum;
            Prompt = prompt;
            Target = target;
            Foil = foil;
            TFoil = tFoil;
            DFoil = dFoil;
            DTFoil = dtFoil;
            Bizarre = bizarre;
            Extra1 = extra1;
            Extra2 = extra2;
            IsPromptLeft = isPromptLeft;
            IsTargetLeft = isTargetLeft;
        }

        public WmtQ()
        { }

        public override string ToString()
        {
            return "QNum: " + QNum;
        }
    }
}
