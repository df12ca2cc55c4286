/*
 * View model with no properties or commands of its own, only an MvvmLight ViewModelBase.
 */
using GalaSoft.MvvmLight;
using System.Windows;

namespace VALRELIO.ViewModel
{
    public class CountdownViewModel : ViewModelBase
    {
        public CountdownViewModel()
        {

        }
    }
}
