/*
 * Design-time view model for the PA screen, built on the instructions base. It holds a
 * one-question linked list with a PROMPT/TARGET pair and selects that question. It replaces the
 * base WmtResult with one for a sample patient in English without translated sub-instructions. It
 * also pre-fills a response with PA text, and EnableActualResponse is false.
 */
using System.Collections.Generic;
using VALRELIO.Contracts.Model;

namespace WMT.Design
{
    public class DesignPAViewModel : DesignInstructionsViewModel
    {
        public DesignPAViewModel()
        {
            WmtQ wmtQ = new WmtQ { Prompt = new WmtQItem("PROMPT", WmtQItemType.Icon), Target = new WmtQItem("TARGET", WmtQItemType.Target) };
            WmtQs = new LinkedList<WmtQ>();
            WmtQs.AddLast(wmtQ);
            // The list has one node, so First.Value is the question just added.
            SelectedQ = WmtQs.First.Value;
            var patient = new Patient();
            patient.FirstName = "First";
            patient.LastName = "Last";
            var language = new WmtLanguage(999, "English", true,
                new System.Collections.ObjectModel.ObservableCollection<DummyName>
                {
                    new WmtDummyName("Example Dummy Name")
                }, false) { IsTranslatedSubInstructions = false };
            WmtResult = new WmtResult(patient, language);
            CurrentResponse = new WmtResponse(wmtQ);
            CurrentResponse.PA = "Actual Resp awef awef awef";
            EnableActualResponse = false;
            InstructionsImageUriString = BaseInstructionsImagePath + "PAInstructions.png";
        }

        public WmtQ SelectedQ { get; set; }
        public LinkedList<WmtQ> WmtQs { get; set; }
        public WmtResponse CurrentResponse { get; set; }
        public bool EnableActualResponse { get; set; }
        public string InstructionsImageUriString { get; set; }
    }

}
