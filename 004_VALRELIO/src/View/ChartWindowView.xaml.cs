/*
 * Window code-behind that only loads its XAML. It declares no members, so ICloseable is met by
 * Window itself.
 */
using System.Windows;
using System.Windows.Controls;
using VALRELIO.Contracts.Interfaces;

namespace VALRELIO.View
{
    public partial class ChartWindowView : Window, ICloseable
    {
        public ChartWindowView()
        {
            InitializeComponent();
        }
    }
}
