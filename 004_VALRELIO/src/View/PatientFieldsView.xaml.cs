/*
 * User control code-behind; the constructor just loads the XAML.
 */
using System.Windows.Controls;

namespace VALRELIO.View
{
    public partial class PatientFieldsView : UserControl
    {
        public PatientFieldsView()
        {
            InitializeComponent();
        }
    }
}
