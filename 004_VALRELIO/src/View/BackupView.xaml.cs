using System.Windows;
using System.Windows.Controls;
using VALRELIO.Contracts.Interfaces;

namespace VALRELIO.View
{
    /// <summary>
    /// WMT backup and the CSV exports (BackupViewModel): progress and cancel.
    /// </summary>
    public partial class BackupView : Window, ICloseable
    {
        public BackupView()
        {
            InitializeComponent();
        }
    }
}
