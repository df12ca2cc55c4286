using System.Windows;
using VALRELIO.Contracts.Interfaces;

namespace VALRELIO.View
{
    /// <summary>
    /// Add Languages (AddLanguagesViewModel): a language's WMT images copied from a folder.
    /// </summary>
    public partial class AddLanguagesView : Window, ICloseable
    {
        public AddLanguagesView()
        {
            InitializeComponent();
        }
    }
}
