using System.Windows;
using VALRELIO.Contracts.Interfaces;

namespace VALRELIO.View
{
    /// <summary>
    /// The new patient window (NewPatientViewModel); the view model closes it through ICloseable.
    /// </summary>
    public partial class NewPatientView : Window, ICloseable
    {
        public NewPatientView()
        {
            InitializeComponent();
        }
    }
}
