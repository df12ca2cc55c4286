using System.Collections.ObjectModel;
using VALRELIO.Contracts.Helpers;
using VALRELIO.Contracts.Model;
using VALRELIO.Contracts.Services;

namespace VALRELIO.Model
{
    /// <summary>
    /// Service over a single ValrelioContext created per instance, so every call on one service reads
    /// through the same context.
    /// </summary>
    public class ValrelioService : IValrelioService
    {
        private readonly ValrelioContext context;

        public ValrelioService()
        {
            context = new ValrelioContext();
        }

        #region IGTPService Members
        /// <summary>
        /// Copies every stored patient into a new collection; an empty table gives an empty
        /// collection, never null.
        /// </summary>
        ObservableCollection<Patient> IValrelioService.GetAllPatients()
        {
            var patients = new ObservableCollection<Patient>();
            // Enumerating the set runs the query now, so later changes to the context do not alter
            // the returned collection.
            foreach (Patient patient in context.Patients)
            {
                patients.Add(patient);
            }
            return patients;
        }
        #endregion
    }


}
