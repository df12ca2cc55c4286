using System;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using WMT.ViewModel;

namespace WMT.View
{
    /// <summary>
    /// Shows the list one pair at a time: each new SelectedQ starts the pair's animation, and its
    /// end moves the view model on. The view model comes from the main view's template.
    /// </summary>
    public partial class ListPresentationView : UserControl
    {
        public ListPresentationView()
        {
            InitializeComponent();
            DataContextChanged += (s, e) =>
            {
                var vm = e.NewValue as ListPresentationViewModel;
                if (vm != null)
                {
                    vm.PropertyChanged += (ps, pe) =>
                    {
                        if (pe.PropertyName == ListPresentationViewModel.SelectedQPropertyName)
                        {
                            ((Storyboard)Resources["PairStoryboard"]).Begin(PairGrid, true);
                        }
                    };
                }
            };
            // The pair's animation ends with its screen (a fast-mode click or an accepted abort
            // leaves the list before it completes), so its completion never finds the view gone.
            Unloaded += (s, e) => ((Storyboard)Resources["PairStoryboard"]).Stop(PairGrid);
        }

        private void Storyboard_Completed(object sender, EventArgs e)
        {
            ((ListPresentationViewModel)DataContext).CombinedAnimationCompletedCommand.Execute(null);
        }
    }
}
