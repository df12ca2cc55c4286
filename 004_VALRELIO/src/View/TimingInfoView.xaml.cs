/*
 * WPF window whose code-behind only loads its XAML-defined content.
 */
using System.Windows;

namespace VALRELIO.View
{
    public partial class TimingInfoView : Window
    {
        public TimingInfoView()
        {
            InitializeComponent();
        }
    }
}
