using System.Windows;
using System.Windows.Controls;
using VALRELIO.Contracts.Interfaces;

namespace VALRELIO.View
{
    /// <summary>
    /// The Per-Question Report builder (PerQuestionReportBuilderViewModel): the result to print or preview.
    /// </summary>
    public partial class PerQuestionReportBuilderView : Window, ICloseable
    {
        public PerQuestionReportBuilderView()
        {
            InitializeComponent();
        }
    }
}
