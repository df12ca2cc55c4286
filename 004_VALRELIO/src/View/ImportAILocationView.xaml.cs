using System.Windows;
using System.Windows.Controls;
using VALRELIO.Contracts.Interfaces;

namespace VALRELIO.View
{
    /// <summary>
    /// Preferences: where MSVT, NV-MSVT and MCI results are imported from (ImportAILocationViewModel).
    /// </summary>
    public partial class ImportAILocationView : Window, ICloseable
    {
        public ImportAILocationView()
        {
            InitializeComponent();
        }
    }
}
