/*
 * Window code-behind whose constructor only loads the XAML-defined content.
 */
using System.Windows;

namespace VALRELIO.View
{
    public partial class CountdownView : Window
    {
        public CountdownView()
        {
            InitializeComponent();
        }
    }
}
