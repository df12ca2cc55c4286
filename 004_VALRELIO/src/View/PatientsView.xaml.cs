/*
 * Page code-behind whose constructor only loads the XAML-defined content.
 */
using System.Windows.Controls;

namespace VALRELIO.View
{
    public partial class PatientsView : Page
    {
        public PatientsView()
        {
            InitializeComponent();
        }
    }
}
