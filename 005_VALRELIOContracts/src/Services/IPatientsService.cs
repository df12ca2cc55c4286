/*
 * Declares a single query returning every Patient as an ObservableCollection.
 */
using System.Collections.ObjectModel;
using VALRELIO.Contracts.Model;

namespace VALRELIO.Contracts.Services
{
    public interface IPatientsService
    {
        ObservableCollection<Patient> GetAll();
    }
}
