/*
 * WPF window that loads its XAML; as an ICloseable, a command given it can close it.
 */
using System.Windows;
using System.Windows.Controls;
using VALRELIO.Contracts.Interfaces;

namespace VALRELIO.View
{
    public partial class SelectBaseGroupView : Window, ICloseable
    {
        public SelectBaseGroupView()
        {
            InitializeComponent();
        }
    }
}
