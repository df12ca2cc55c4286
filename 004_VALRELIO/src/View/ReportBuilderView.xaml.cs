using System.Windows;
using System.Windows.Controls;
using VALRELIO.Contracts.Interfaces;

namespace VALRELIO.View
{
    /// <summary>
    /// The report builder (ReportBuilderViewModel): result, age range and groups of the text report.
    /// </summary>
    public partial class ReportBuilderView : Window, ICloseable
    {
        public ReportBuilderView()
        {
            InitializeComponent();
        }
    }
}
