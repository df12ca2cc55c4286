using System.Windows.Controls;

namespace VALRELIO.View
{
    public partial class PatientReportView : UserControl
    {
        public PatientReportView()
        {
            InitializeComponent();
        }
    }
}
