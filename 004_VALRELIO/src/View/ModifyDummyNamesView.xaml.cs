/*
 * Page code-behind for dummy names; construction only loads XAML.
 */
using System.Windows.Controls;

namespace VALRELIO.View
{
    public partial class ModifyDummyNamesView : Page
    {
        public ModifyDummyNamesView()
        {
            InitializeComponent();
        }
    }
}
