using System.Windows;
using System.Windows.Controls;
using VALRELIO.Contracts.Interfaces;

namespace VALRELIO.View
{
    /// <summary>
    /// Change language (ChangeLanguageViewModel): the language the WMT is given in.
    /// </summary>
    public partial class ChangeLanguageView : Window, ICloseable
    {
        public ChangeLanguageView()
        {
            InitializeComponent();
        }
    }
}
