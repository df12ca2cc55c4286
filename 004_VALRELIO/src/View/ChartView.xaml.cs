using System.Windows.Controls;

namespace VALRELIO.View
{
    public partial class ChartView : UserControl
    {
        public ChartView()
        {
            InitializeComponent();
        }
    }
}
