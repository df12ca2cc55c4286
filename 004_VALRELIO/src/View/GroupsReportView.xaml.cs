/*
 * User control code-behind; its constructor only loads the XAML layout.
 */
using System.Windows.Controls;

namespace VALRELIO.View
{
    public partial class GroupsReportView : UserControl
    {
        public GroupsReportView()
        {
            InitializeComponent();
        }
    }
}
