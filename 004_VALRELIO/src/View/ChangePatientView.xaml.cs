using System.Windows;
using VALRELIO.Contracts.Interfaces;

namespace VALRELIO.View
{
    /// <summary>
    /// The change patient window (ChangePatientViewModel); the view model closes it through ICloseable.
    /// </summary>
    public partial class ChangePatientView : Window, ICloseable
    {
        public ChangePatientView()
        {
            InitializeComponent();
        }
    }
}
