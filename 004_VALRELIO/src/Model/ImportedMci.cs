/*
 * Imports MCI test results from a CSV file into patients that are already loaded. Import uses the
 * given file path, or, when the import type is not AddNew and no path is set, the newest backup
 * under the executable's Data\Backup folder. It then reads the header and walks every row,
 * matching each row to a patient through ReadCsvPatient. Each matched row's test date, version,
 * subtest scores and practice and question answers are copied into a new MciResult, which is added
 * to both Results and the patient's MciResults. Initialize creates Results and sets the header
 * names used for the patient and version lookups, so it has to run before Import.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using VALRELIO.Contracts.Helpers;
using VALRELIO.Contracts.Model;
using System.IO;
using System.Reflection;
using CsvHelper;
using CsvHelper.Configuration;
using System.Text;
using Microsoft.Win32;

namespace VALRELIO.Model
{

    public class ImportedMci
    {
        public Patient Patient { get; set; }
        public MciResult Result { get; set; }

    }

    /// <summary>
    /// T is the class map registered on the CSV reader before any row is read.
    /// </summary>
    public class ImportMci<T> : ImportTest where T : ClassMap
    {
        public List<MciResult> Results { get; set; }

        private static readonly log4net.ILog Log =
               log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public override void Import(List<Patient> existingPatients)
        {
            Log.Info("START");

            // AddOnly imports and instances that are not the import master do nothing here,
            // leaving Results as it was.
            if (ImportType == AIImportTypes.AddOnly || !IsImportMaster)
            {
                return;
            }
            if (ImportType != AIImportTypes.AddNew)
            {
                string backupPath = Path.Combine(
                        Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location),
                        "Data",
                        "Backup");
                // An explicit path is kept; only a missing one falls back to the latest backup.
                if (string.IsNullOrEmpty(ImportFilePath))
                {
                    ImportFilePath = GetMostRecentBackupFilePath(backupPath);
                }
            }

            try
            {
                if (ImportFilePathExists())
                {
                    Log.Debug("Verified ImportFilePath Exists");
                    // The file is decoded with the system default code page unless it starts with
                    // a byte order mark.
                    using (StreamReader streamReader = new StreamReader(ImportFilePath, Encoding.GetEncoding(Encoding.Default.CodePage)))
                    using (var csvParser = new CsvReader(streamReader))
                    {
                        // Map Patient
                        csvParser.Configuration.RegisterClassMap<T>();
                        var decimalConverter = new CsvDecimalCultureConverter();
                        var dateTimeConverter = new CsvDateTimeConverter();

                        var anyLanguage = new MciLanguage("Example Lang");
                        Log.Debug("Configured CsvReader. Reading rows now");
                        // CsvHelper 7 reads the header row only when asked, before the rows are read by column name.
                        csvParser.Read();
                        csvParser.ReadHeader();
                        while (csvParser.Read())
                        {
                            var patient = ReadCsvPatient(csvParser, existingPatients, true);
                            // Rows whose patient lookup yields null are skipped and produce no
                            // result.
                            if (patient != null)
                            {
                                try
                                {
                                    // Result
                                    var result = new MciResult(patient, anyLanguage);
                                    result.TestDate = csvParser.GetField<DateTime>("TestDate", dateTimeConverter);
                                    // After Initialize, TestTypeHeader is "TestVersion", so the
                                    // version column fills TestType.
                                    result.TestType = csvParser.GetField<string>(TestTypeHeader);

                                    for (int i = 0; i < result.Subtests.Count; i++)
                                    {
                                        // Only MciSubtest entries are filled; other subtest
                                        // entries keep their existing score.
                                        var subtest = result.Subtests[i] as MciSubtest;

                                        if (subtest != null)
                                        {
                                            // Subtest columns are read by position starting at
                                            // index 7, so subtest 0 reads column 7 and subtest 3
                                            // reads column 10; each raw value goes through
                                            // ConvertRawToPcent before it is stored.
                                            var rawScore = csvParser.GetField<decimal?>(i + 7, decimalConverter);
                                            result.Subtests[i].Score = subtest.ConvertRawToPcent(rawScore);
                                        }
                                    }

                                    // Grab the Practice Q 1 and 2
                                    try
                                    {
                                        // A missing or unparsable practice column is only logged,
                                        // and the result is still kept with whichever of PQ1 and
                                        // PQ2 was already set.
                                        result.PQ1 = csvParser.GetField<int?>("PQ1");
                                        result.PQ2 = csvParser.GetField<int?>("PQ2");
                                    }
                                    catch (Exception ex)
                                    {
                                        Log.Error("Error getting Practice Q 1 or 2", ex);
                                    }

                                    // Grab the Q1 thru Q58
                                    try
                                    {
                                        result.Qs = new List<int?>(58);
                                        // The first failing question column ends the loop, so Qs
                                        // keeps only the answers read before it; if Q12 is absent,
                                        // for example, Qs holds Q1 to Q11.
                                        for (int qVal = 1; qVal <= 58; qVal++)
                                        {
                                            result.Qs.Add(csvParser.GetField<int?>("Q" + qVal));

                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        Log.Error("Error getting MCI Q scores", ex);
                                    }

                                    // The result is added to both lists, so it can be reached from
                                    // this import and from the patient.
                                    Results.Add(result);
                                    patient.MciResults.Add(result);//20150901 - persist the Imported MCI 
                                }
                                catch (Exception ex)
                                {
                                    // A failure earlier in the row drops only that row, and the
                                    // loop moves on to the next one.
                                    Log.Error("Error importing MCI", ex);
                                }
                            }
                        }

                    }
                }
                else
                {
                    string msg = "Invalid MCI ImportFilePath";
                    ConsoleHelper.WriteLineWithTime(msg);
                    Log.Warn(msg);
                }
            }
            catch (Exception ex)
            {
                // Reached when opening or reading the file fails; results added from earlier rows
                // stay in place.
                string msg = "Error importing MCI - likely StreamReader problem";
                ConsoleHelper.WriteLine(msg + Environment.NewLine + ex.Message);
                Log.Error(msg, ex);
            }
        }

        /// <summary>
        /// Passes the MCI test name, the current-user registry hive and the Csv backup extension to
        /// the base; the other constructor takes the file path directly.
        /// </summary>
        public ImportMci() :
            base(new MciTestName(), Registry.CurrentUser, BackupFileExtensions.Csv)
        {

        }

        public ImportMci(string importFilePath) : base(importFilePath)
        {

        }

        public override void Initialize()
        {
            Results = new List<MciResult>();
            LastNameHeader = "LastName";
            FirstNameHeader = "FirstName";
            DateOfBirthHeader = "DateOfBirth";
            TestTypeHeader = "TestVersion";
        }
    }

    /// <summary>
    /// Only date, type and effort are mapped here; subtest scores and answers are read by Import
    /// directly.
    /// </summary>
    public sealed class MciResultMap : ClassMap<MciResult>
    {
        public MciResultMap()
        {
            Map(m => m.TestDate).Index(8).Name("Test Date/Time");
            Map(m => m.TestType).Index(9).Name("Test Type");
            Map(m => m.Effort).Index(17)
                .Name("Effort?");

        }
    }

    /// <summary>
    /// Combines the patient and result maps so that one CSV row can fill an ImportedMci with both
    /// parts.
    /// </summary>
    public sealed class ImportMciMap : ClassMap<ImportedMci>
    {
        public ImportMciMap()
        {
            References<PatientMap>(m => m.Patient);
            References<MciResultMap>(m => m.Result);
        }
    }
}
