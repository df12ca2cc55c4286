using System.Windows;
using System.Windows.Controls;
using VALRELIO.Contracts.Interfaces;

namespace VALRELIO.View
{
    public partial class ReportView : Window, ICloseable
    {
        public ReportView()
        {
            InitializeComponent();
        }
    }
}
