/*
 * The abstract base for a stored test result, holding the patient, language, date, type, effort,
 * subtests and response times.
 */
using System;
using System.Collections.Generic;

namespace VALRELIO.Contracts.Model
{
    /// <summary>
    /// What every test's result shares: the patient, language, date and its subtest scores.
    /// </summary>
    public abstract class TestResult : BaseEntity
    {
        public int Id { get; set; }
        public virtual Patient Patient { get; set; }
        public virtual Language Language { get; set; }
        public DateTime TestDate { get; set; }
        public string TestType { get; set; }
        public string Effort { get; set; }
        public virtual List<Subtest> Subtests { get; set; }
        public virtual List<RespTime> RespTimes { get; set; }

        protected TestResult()
        {
            // TestDate defaults to the moment of construction, and both lists start empty.
            TestDate = DateTime.Now;
            Subtests = new List<Subtest>();
            RespTimes = new List<RespTime>();
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so the date and lists are set before the
        /// patient and language.
        /// </summary>
        protected TestResult(Patient patient, Language language)
            : this()
        {
            Patient = patient;
            Language = language;
        }
    }
}
