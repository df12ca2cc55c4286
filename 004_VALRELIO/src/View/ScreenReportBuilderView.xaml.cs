using System.Windows;
using System.Windows.Controls;
using VALRELIO.Contracts.Interfaces;

namespace VALRELIO.View
{
    /// <summary>
    /// The Screen Report builder (ScreenReportBuilderViewModel): the result to print or preview.
    /// </summary>
    public partial class ScreenReportBuilderView : Window, ICloseable
    {
        public ScreenReportBuilderView()
        {
            InitializeComponent();
        }
    }
}
