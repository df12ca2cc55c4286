using System.Windows;
using CommonServiceLocator;
using VALRELIO.Contracts.Interfaces;
using VALRELIO.Contracts.Services;

namespace VALRELIO.View
{
    /// <summary>
    /// The preview of the report last written by IXpsService.WriteXpsFile (Report.Finalize).
    /// </summary>
    public partial class ReportView : Window, ICloseable
    {
        public ReportView()
        {
            InitializeComponent();
            Viewer.Document = ServiceLocator.Current.GetInstance<IXpsService>().LoadXpsFilePaginatorSource();
        }
    }
}
