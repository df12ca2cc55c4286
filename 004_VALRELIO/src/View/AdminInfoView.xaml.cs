/*
 * Code-behind for the administrative information window; its constructor only loads the
 * XAML-defined content.
 */
using System.Windows;
using System.Windows.Controls;
using VALRELIO.Contracts.Interfaces;

namespace VALRELIO.View
{
    /// <summary>
    /// Administrative information (AdminInfoViewModel).
    /// </summary>
    public partial class AdminInfoView : Window
    {
        public AdminInfoView()
        {
            InitializeComponent();
        }
    }
}
