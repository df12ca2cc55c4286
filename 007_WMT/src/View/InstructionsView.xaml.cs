using WMT.Controls;
using WMT.ViewModel;

namespace WMT.View
{
    /// <summary>
    /// Instruction screen whose view model comes from the main view's template: the second list
    /// presentation's, and the IR, DR, MC, FR and LDFR instructions.
    /// </summary>
    public partial class InstructionsView : ClickDelayNavControl<InstructionsViewModel>
    {
        public InstructionsView()
        {
            InitializeComponent();
        }
    }
}
