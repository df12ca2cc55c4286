using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using VALRELIO.Contracts.Model;
using VALRELIO.Contracts.Model.ScreenLogs;

namespace VALRELIO.Contracts.Services
{
    /// <summary>
    /// Main data service for patients, results, questions, screen logs and settings.
    /// </summary>
    public interface IWmtService
    {
        /// <summary>
        /// A mode switch that every caller shares through this service.
        /// </summary>
        bool FastMode { get; set; }

        /// <summary>
        /// Returns whether the database backup into the given folder succeeded.
        /// </summary>
        bool BackupDB(string backupFolder);

        /// <summary>
        /// results are added with all raw scores and DateTime ModifiedUtc 
        /// </summary>
        /// <param name="result"></param>
        WmtResult AddResult(WmtResult result);
        /// <summary>
        /// Returns the result with its subtest scores filled in.
        /// </summary>
        WmtResult LoadSubtestScores(WmtResult result);
        WmtResponse GetResponseByQ(WmtResult result, WmtQ q);
        ObservableCollection<WmtQ> GetQsSortedByQNum();
        List<WmtQ> GetQsSortedList();
        ObservableCollection<WmtQItem> GetQItemsSortedByMC(WmtQ q);

        void AddResponse(WmtResponse resp);
        
        /// <summary>
        /// Diagnoses are loaded with each patient only when the flag is true.
        /// </summary>
        ObservableCollection<Patient> GetAllPatients(bool includeDiagnoses);
        void SetCurrentPatient(Patient patient);
        Patient GetCurrentPatient();
        Patient AddPatient(Patient patient);
        /// <summary>
        /// Keeps the previous patient so a change of current patient can be undone.
        /// </summary>
        Patient GetPreviouslySelectedPatient();
        Patient RevertToPreviouslySelectedPatient();
        Patient GetPatientFromDB(Patient patient);
        ObservableCollection<Diagnosis> GetAllDiagnosesSortedById();
        Diagnosis GetDiagnosisByName(string name);
        ObservableCollection<DummyName> GetDummyNames(Language language);
        
        /// <summary>
        /// results with scores
        /// </summary>
        /// <param name="patient"></param>
        /// <returns></returns>
        List<WmtResult> GetWmtResultsByPatient(Patient patient);

        /// <summary>
        /// As GetWmtResultsByPatient, oldest first when sortByTestDate is true.
        /// </summary>
        List<WmtResult> GetWmtResultsByPatient(Patient patient, bool sortByTestDate);

        /// <summary>
        /// Every stored result with its patient, for the exports.
        /// </summary>
        IEnumerable<WmtResult> GetAllWmtResults();

        /// <summary>
        /// Generic save for any entity type, returning the updated entity.
        /// </summary>
        T UpdateEntity<T>(T entity) where T : class;
        Patient DeletePatient(Patient pat);
        /// <summary>
        /// Returns the count of rows written, as Entity Framework does.
        /// </summary>
        int SaveChanges();
        ScreenLog AddScreenLog(ScreenLog log);

        /// <summary>
        /// Get all the screen logs for a given test result sorted by 
        /// datetimeutc ascending (oldest shown first)
        /// </summary>
        /// <param name="testResult"></param>
        /// <param name="filterForReport">true/false see IntrusionFilter class for more details</param>
        /// <returns></returns>
        List<ScreenLog> GetSortedScreenLogs(TestResult testResult, Boolean filterForReport);        

        FingerPrint AddFingerPrint(FingerPrint fingerPrint);
        /// <summary>
        /// Returns at most the given number of the newest records.
        /// </summary>
        IEnumerable<FingerPrint> GetRecentFingerPrints(int numRecordsToGet);
        /// <summary>
        /// Looks up an existing matching name, used before adding one so none is stored twice.
        /// </summary>
        DummyName FindDummyName(DummyName dummyName);
        DummyName AddDummyName(DummyName dummyName);
        DummyName RemoveDummyName(DummyName dummyName);

        Language GetDefaultLanguage();
        ObservableCollection<Language> GetAllLanguages();
        /// <summary>
        /// Stores the given language as default and returns it.
        /// </summary>
        Language SetDefaultLanguage(Language defaultLanguage);
    }
}
