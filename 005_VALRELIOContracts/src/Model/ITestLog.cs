using System;

namespace VALRELIO.Contracts.Model
{
    /// <summary>
    /// A log row of a test administration.
    /// </summary>
    public interface ITestLog
    {
        int Id { get; set; }
        int QNum { get; set; }
        int TestResultId { get; set; }
        DateTime LogDate { get; set; }
        string Initials { get; set; }
    }
}
