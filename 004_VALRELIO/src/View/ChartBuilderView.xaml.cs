using System.Windows;
using System.Windows.Controls;
using VALRELIO.Contracts.Interfaces;

namespace VALRELIO.View
{
    /// <summary>
    /// The chart builder (ChartBuilderViewModel) with its chart preview (ChartPreviewViewModel).
    /// </summary>
    public partial class ChartBuilderView : Window, ICloseable
    {
        public ChartBuilderView()
        {
            InitializeComponent();
        }
    }
}
