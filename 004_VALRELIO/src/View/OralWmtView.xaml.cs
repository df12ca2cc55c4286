using System.Windows;
using System.Windows.Controls;
using VALRELIO.Contracts.Interfaces;

namespace VALRELIO.View
{
    /// <summary>
    /// Oral WMT entry (OralWmtViewModel): the administration date and the seven subtest scores.
    /// </summary>
    public partial class OralWmtView : Window, ICloseable
    {
        public OralWmtView()
        {
            InitializeComponent();
        }
    }
}
