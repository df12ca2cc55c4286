/*
 * Code-behind of a WPF user control that only loads its XAML.
 */
using System.Windows.Controls;

namespace VALRELIO.View
{
    public partial class ScreenReportView : UserControl
    {
        public ScreenReportView()
        {
            InitializeComponent();
        }
    }
}
