using System.Collections.ObjectModel;
using VALRELIO.Contracts.Model;
using VALRELIO.Contracts.Services;

namespace VALRELIO.Services
{
    /// <summary>
    /// The patients that are not deleted, with their diagnoses, read through IWmtService.
    /// </summary>
    public class PatientsService : IPatientsService
    {
        private readonly IWmtService _wmtService;

        public PatientsService(IWmtService wmtService)
        {
            _wmtService = wmtService;
        }

        public ObservableCollection<Patient> GetAll()
        {
            return _wmtService.GetAllPatients(true);
        }
    }
}
