/*
 * User control whose code-behind only loads its XAML-defined layout.
 */
using System.Windows.Controls;

namespace VALRELIO.View
{
    public partial class GroupsReportWAView : UserControl
    {
        public GroupsReportWAView()
        {
            InitializeComponent();
        }
    }
}
