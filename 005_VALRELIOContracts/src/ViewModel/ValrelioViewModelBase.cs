using GalaSoft.MvvmLight;
using log4net;
using System;
using System.Linq;
using System.Printing;

namespace VALRELIO.Contracts.ViewModel
{
    /// <summary>
    /// Base View Model for all VALRELIO Pages
    /// 
    /// </summary>
    public class ValrelioViewModelBase : ViewModelBase
    {
        /// <summary>
        /// Name property should be the same as the underlying View class.  
        /// This allows our Messenger to Deregister the 
        /// latest version of the View of the same class that was created
        /// This Name property is set in the constructor from the runtime type name
        /// with the "ViewModel" part removed.
        /// </summary>
        public string Name { get; set; }

        public ValrelioViewModelBase()
        {
            Name = this.GetType().Name.Replace("ViewModel", string.Empty);
        }
    }
}
