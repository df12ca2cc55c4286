using System;
using System.Collections.Generic;
using VALRELIO.Contracts.Model;

namespace VALRELIO.Contracts.Helpers
{
    /// <summary>
    /// Orders patients by last name, then first name, ignoring case; a null patient comes first.
    /// </summary>
    public class PatientNameSorter : IComparer<Patient>
    {
        public int Compare(Patient x, Patient y)
        {
            if (x == null || y == null)
                return x == y ? 0 : x == null ? -1 : 1;

            int byLastName = String.Compare(x.LastName, y.LastName, StringComparison.CurrentCultureIgnoreCase);
            if (byLastName != 0)
                return byLastName;
            return String.Compare(x.FirstName, y.FirstName, StringComparison.CurrentCultureIgnoreCase);
        }
    }
}
