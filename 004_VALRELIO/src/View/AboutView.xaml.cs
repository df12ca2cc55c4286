using System.Windows;

namespace VALRELIO.View
{
    /// <summary>
    /// The About window: version, contact and copyright (AboutViewModel).
    /// </summary>
    public partial class AboutView : Window
    {
        public AboutView()
        {
            InitializeComponent();
        }
    }
}
