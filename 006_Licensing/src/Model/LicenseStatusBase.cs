/*
 * Holds the status of one license test and checks a set of test results for a usable outcome.
 * Subclasses supply the test name and a format string, and the parameterless constructor starts
 * the status at None.
 */
using System.Collections.Generic;
using System.Reflection;
using VALRELIO.Contracts.Model;
using log4net;

namespace Licensing.Model
{
    public abstract class LicenseStatusBase
    {
        public LicenseStatus Status { get; set; }
        public abstract TestNames TestName { get; }

        public abstract string GetFormatString();

        /// <summary>
        /// Returns false for a null or empty dictionary, and true on the first entry whose status
        /// is Valid or Expired.
        /// </summary>
        public static bool HasAtLeastOneValidOrExpiredStatus(
            Dictionary<TestNames, LicenseStatusBase> statusDict)
        {
            Log.Debug("START");

            if (statusDict == null)
            {
                Log.Debug("END - false - statusDict is null");
                return false;
            }

            foreach (KeyValuePair<TestNames, LicenseStatusBase> kvp in statusDict)
            {
                // Expired counts as a hit here, so an expired license still satisfies this check.
                if (kvp.Value.Status == LicenseStatus.Valid || 
                    kvp.Value.Status == LicenseStatus.Expired)
                {
                    Log.Debug("END - true");
                    return true;
                }
            }

            Log.Debug("END - false");
            return false;
        }

        public LicenseStatusBase()
        {
            Status = LicenseStatus.None;
        }

        public LicenseStatusBase(LicenseStatus status)
        {
            Status = status;
        }

        private static readonly ILog Log = LogManager.GetLogger
            (MethodBase.GetCurrentMethod().DeclaringType);
    }
}
