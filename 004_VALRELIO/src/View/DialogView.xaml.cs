/*
 * Dialog window code-behind; construction only loads its XAML content.
 */
using System.Windows;

namespace VALRELIO.View
{
    public partial class DialogView : Window
    {
        public DialogView()
        {
            InitializeComponent();
        }
    }
}
