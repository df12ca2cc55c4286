/*
 * User control code-behind; construction only loads its XAML layout.
 */
using System.Windows.Controls;

namespace VALRELIO.View
{
    public partial class PerQuestionReportView : UserControl
    {
        public PerQuestionReportView()
        {
            InitializeComponent();
        }
    }
}
