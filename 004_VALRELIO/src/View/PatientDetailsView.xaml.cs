/*
 * Page code-behind whose constructor only loads its XAML content.
 */
using System.Windows.Controls;

namespace VALRELIO.View
{
    public partial class PatientDetailsView : Page
    {
        public PatientDetailsView()
        {
            InitializeComponent();
        }
    }
}
