using System.Windows;
using System.Windows.Controls;
using VALRELIO.Contracts.Interfaces;

namespace VALRELIO.View
{
    public partial class ChartReportView : Window, ICloseable
    {
        public ChartReportView()
        {
            InitializeComponent();
        }
    }
}
