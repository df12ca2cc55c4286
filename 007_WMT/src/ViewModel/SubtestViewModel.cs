using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using VALRELIO.Contracts.Model;
using VALRELIO.Contracts.Model.RespLogs;

namespace WMT.ViewModel
{
    /// <summary>
    /// Base of the screens that go through the questions one at a time and record responses.
    /// </summary>
    public abstract class SubtestViewModel : TestViewModel
    {
        protected RespLog respLog;
        protected List<RespLog> _respLogs = new List<RespLog>();

        public ObservableCollection<WmtQ> WmtQs { get; private set; }

        /// <summary>
        /// -1 until the first question is loaded, so the first step forward shows WmtQs[0].
        /// </summary>
        private int _selectedQIndex = -1;

        public int SelectedQIndex
        {
            get { return _selectedQIndex; }
            set { Set(() => SelectedQIndex, ref _selectedQIndex, value); }
        }

        private string _instructionsImageUriString;

        public string InstructionsImageUriString
        {
            get { return _instructionsImageUriString; }
            set { Set(() => InstructionsImageUriString, ref _instructionsImageUriString, value); }
        }

        protected SubtestViewModel()
        {
            WmtQs = WmtService.GetQsSortedByQNum();
        }

        /// <summary>
        /// Copies the named properties of this subtest's responses into the result's responses of
        /// the same question, adding a response to the result where it has none yet.
        /// </summary>
        public void CopyResponses(List<WmtResponse> responses, List<string> propertyNames)
        {
            if (WmtResult.Responses == null)
            {
                WmtResult.Responses = new ObservableCollection<WmtResponse>();
            }

            foreach (var response in responses)
            {
                var target = WmtResult.Responses.FirstOrDefault(r => r.WmtQ != null && r.WmtQ.QNum == response.WmtQ.QNum);
                if (target == null)
                {
                    response.WmtResult = WmtResult;
                    WmtResult.Responses.Add(response);
                    continue;
                }

                foreach (var propertyName in propertyNames)
                {
                    var property = typeof(WmtResponse).GetProperty(propertyName);
                    property.SetValue(target, property.GetValue(response, null), null);
                }
            }
        }
    }
}
