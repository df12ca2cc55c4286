using System;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using VALRELIO.Contracts.Helpers;
using VALRELIO.Contracts.Resources;
using log4net;
using CommonServiceLocator;
using WMT.ViewModel;

namespace WMT.View
{
    /// <summary>
    /// Interaction logic for PAView.xaml
    /// </summary>
    public partial class PAView
    {
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public PAView()
        {
            InitializeComponent();
            DataContext = new PAViewModel();
        }

        private void IncorrectButton_Click(object sender, RoutedEventArgs e)
        {
            ActualResponseTextBox.IsEnabled = true;
            ActualResponseTextBox.SelectAll();
            ActualResponseTextBox.Focus();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            ActualResponseTextBox.IsEnabled = false;
        }

        private void PAView_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                var pAViewModel = (PAViewModel)DataContext;

                if (!ActualResponseTextBox.IsKeyboardFocused)
                {
                    if (e.Key == Key.C)
                    {
                        pAViewModel.CorrectCommand.Execute(null);
                    }
                    else if (e.Key == Key.I)
                    {
                        pAViewModel.IncorrectCommand.Execute(null);
                        IncorrectButton_Click(sender, e); //do what incorrect button does
                        e.Handled = true;
                    }

                    if (e.Key == Key.Enter)
                    {
                        e.Handled = true; // need to stop annoying ding on every return
                    }
                }
                else
                {
                    if ((e.Key == Key.Enter) &&
                        pAViewModel.NextCommand.CanExecute(ActualResponseTextBox.Text))
                    {
                        pAViewModel.NextCommand.Execute(ActualResponseTextBox.Text);
                        ActualResponseTextBox.IsEnabled = false;
                        Focus();
                    }
                }
                ConsoleHelper.WriteLineWithTime("PAView_OnPreviewKeyDown Key: " + e.Key);
            }
            catch (Exception exception)
            {
                const string error = "Error";
                ConsoleHelper.WriteLine(error + Environment.NewLine + exception.Message);
                Log.Error(error, exception);
            }
        }

        private void PAView_OnLoaded(object sender, RoutedEventArgs e)
        {
            ConsoleHelper.WriteLineWithTime("PAView_OnLoaded");
            Focus();
        }
    }
}
