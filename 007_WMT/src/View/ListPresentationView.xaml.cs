using System;
using System.Windows.Controls;
using WMT.ViewModel;

namespace WMT.View
{
    /// <summary>
    /// Shows the list one pair at a time; the view model comes from the main view's template.
    /// </summary>
    public partial class ListPresentationView : UserControl
    {
        public ListPresentationView()
        {
            InitializeComponent();
        }

        private void Storyboard_Completed(object sender, EventArgs e)
        {
            ((ListPresentationViewModel)DataContext).CombinedAnimationCompletedCommand.Execute(null);
        }
    }
}
