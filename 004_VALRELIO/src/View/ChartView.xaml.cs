using System.Windows.Controls;
using VALRELIO.ViewModel;

namespace VALRELIO.View
{
    public partial class ChartView : UserControl
    {
        /// <summary>
        /// The chart page of a chart report: the view is written into the report's document
        /// without being shown, so its Loaded never comes; the chart is built here.
        /// </summary>
        public ChartView()
        {
            InitializeComponent();
            var chart = DataContext as ChartViewModel;
            if (chart != null)
            {
                chart.LoadedCommand.Execute(null);
            }
        }
    }
}
