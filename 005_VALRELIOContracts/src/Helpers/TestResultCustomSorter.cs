using System.Collections;
using VALRELIO.Contracts.Model;

namespace VALRELIO.Contracts.Helpers
{
    /// <summary>
    /// Sorts test results
    /// </summary>
    public class TestResultCustomSorter
    {
        /// <summary>
        /// Checks for non test result objects.
        /// </summary>
        /// <param name="x">x to check</param>
        /// <param name="y">y to check </param>
        /// <returns>An integer with the comparison results</returns>
        public static int? CheckForNonTestResultObjects(object x, object y)
        {
            // Orders anything that is not a TestResult, null included, before TestResults, and
            // treats two such objects as equal. Returns null only when both are TestResults,
            // leaving the comparison to the caller.
            var testResultX = x as TestResult;
            var testResultY = y as TestResult;

            //if the casts fail, then we need to be able to sort the non test results.
            if (testResultX == null && testResultY == null)
            {
                return 0;
            }
            if (testResultX != null && testResultY == null)
            {
                return 1;
            }
            if (testResultX == null && testResultY != null)
            {
                return -1;
            }

            return null;
        }
    }


    /// <summary>
    /// Patient name sorter for test result
    /// </summary>
    public class TestResultPatientNameSorter : IComparer
    {
        /// <summary>
        /// Compares the sorted test result
        /// </summary>
        public int Compare(object x, object y)
        {
            // Non-TestResult items are ordered here, before any patient comparison.
            int? nonTestResultOrder = TestResultCustomSorter.CheckForNonTestResultObjects(x, y);
            if (nonTestResultOrder != null)
            {
                return nonTestResultOrder.Value;
            }

            // Both casts succeed here, since a null result above means both are TestResults.
            var testResultX = x as TestResult;
            var testResultY = y as TestResult;

            var patientNameSorter = new PatientNameSorter();

            return patientNameSorter.Compare(testResultX.Patient, testResultY.Patient);
        }
    }

    /// <summary>
    /// Sorts test result by test date
    /// </summary>
    public class TestResultTestDateSorter : IComparer
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="isLatestLast"></param>
        public TestResultTestDateSorter(bool isLatestLast)
        {
            IsLatestLast = isLatestLast;
        }

        /// <summary>
        /// Is latest last control
        /// </summary>
        public bool IsLatestLast { get; set; }

        /// <summary>
        /// Compares the test result
        /// </summary>
        public int Compare(object x, object y)
        {
            int? nonTestResultOrder = TestResultCustomSorter.CheckForNonTestResultObjects(x, y);
            if (nonTestResultOrder != null)
            {
                return nonTestResultOrder.Value;
            }

            var testResultX = x as TestResult;
            var testResultY = y as TestResult;


            // IsLatestLast true sorts the oldest first; false sorts the newest first.
            if (IsLatestLast)
            {
                if (testResultX.TestDate < testResultY.TestDate)
                    return -1;
                if (testResultX.TestDate > testResultY.TestDate)
                    return 1;
            }
            else
            {
                if (testResultX.TestDate > testResultY.TestDate)
                    return -1;
                if (testResultX.TestDate < testResultY.TestDate)
                    return 1;
            }

            // Find the patient name if test dates are equal
            var patientNameSorter = new PatientNameSorter();

            // The name fallback does not follow IsLatestLast; ties use the same order either way.
            return patientNameSorter.Compare(testResultX.Patient, testResultY.Patient);
        }
    }
}
