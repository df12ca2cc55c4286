/*
 * Page code-behind whose constructor does nothing but load XAML.
 */
using System.Windows.Controls;

namespace VALRELIO.View
{
    public partial class ExampleView : Page
    {
        public ExampleView()
        {
            InitializeComponent();
        }
    }
}
