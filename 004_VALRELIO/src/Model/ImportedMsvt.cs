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
    /// <summary>
    /// This class creates a subobject <see cref="MsvtResult"/>from an existing <see cref="Patient"/>object.
    /// It should only be used for importing and exporting data, and not used to perform calculations.
    /// It primarily exists to Map the Csv File Columns down into memory.
    /// </summary>
    public class ImportedMsvt
    {
        public Patient Patient { get; set; }

        public MsvtResult Result { get; set; }
    }

    /// <summary>
    /// Imports MSVT rows; same flow as MCI but reads the newest .bak backup found through the local
    /// machine registry.
    /// </summary>
    public class ImportMsvt<T> : ImportTest where T : ClassMap
    {
        public List<MsvtResult> Results { get; set; }

        private static readonly log4net.ILog Log =
          log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public ImportMsvt() :
            base(new MsvtTestName(), Registry.LocalMachine, BackupFileExtensions.Bak)
        {

        }

        public ImportMsvt(string importFilePath) : base(importFilePath)
        {

        }

        public override void Initialize()
        {
            Results = new List<MsvtResult>();
        }

        public override void Import(List<Patient> existingPatients)
        {
            Log.Info("START");

            if (ImportType == AIImportTypes.AddOnly || !IsImportMaster)
            {
                return;
            }
            // Falls back to the newest backup only for non-AddNew imports with no path already
            // set.
            if (ImportType != AIImportTypes.AddNew && string.IsNullOrEmpty(ImportFilePath))
            {
                ImportFilePath = GetMostRecentBackupFilePath(null);                
            }

            try
            {
                if (ImportFilePathExists())
                {
                    using (StreamReader streamReader = new StreamReader(ImportFilePath, Encoding.GetEncoding(Encoding.Default.CodePage)))
                    using (var csvParser = new CsvReader(streamReader))
                    {
                        // Map
                        csvParser.Configuration.RegisterClassMap<T>();
                        var decimalConverter = new CsvDecimalCultureConverter();
                        var dateTimeConverter = new CsvDateTimeConverter();

                        var anyLanguage = new MsvtLanguage("Example Lang");

                        // CsvHelper 7 reads the header row only when asked, before the rows are read by column name.
                        csvParser.Read();
                        csvParser.ReadHeader();
                        while (csvParser.Read())
                        {
                            var patient = ReadCsvPatient(csvParser, existingPatients, true);

                            if (patient != null)
                            {
                                try
                                {
                                    // A row whose IR column is empty is skipped without creating a
                                    // result, so rows lacking this score never reach the patient.
                                    var ir = csvParser.GetField<decimal?>("IR", decimalConverter); // ONLY import if IR is NOT NULL?
                                    if (ir != null)
                                    {
                                        // Test Type holds which type of test (e.g. MSVT, NV-MSVT, ENG MSVT, SPA NV-MSVT)
                                        var testType = csvParser.GetField<string>("Test Type");

                                        var result = new MsvtResult(patient, anyLanguage);//20150901 - Ref to Master version of patient
                                        result.TestDate = csvParser.GetField<DateTime>("Test Date/Time", dateTimeConverter);
                                        result.TestType = testType;

                                        // Subtest i reads column i + 10, so subtest 0 is column 10
                                        // and subtest 4 is column 14; subtest order must match the
                                        // export's column order.
                                        for (int i = 0; i < result.Subtests.Count; i++)
                                        {
                                            result.Subtests[i].Score = csvParser.GetField<decimal?>(i + 10, decimalConverter);
                                        }

                                        // Effort is kept as the raw text of the "Effort?" column.
                                        result.Effort = csvParser.GetField<string>("Effort?");

                                        Results.Add(result);
                                        patient.MsvtResults.Add(result);
                                    }

                                }
                                catch (Exception ex)
                                {
                                    Log.Error("Error importing MSVT", ex);
                                }
                            }
                        }
                    }
                }
                else
                {
                    string msg = "Invalid MSVT ImportFilePath";
                    ConsoleHelper.WriteLineWithTime(msg);
                    Log.Warn(msg);
                }
            }
            catch (Exception ex)
            {
                string msg = "Error importing MSVT - likely StreamReader problem";
                ConsoleHelper.WriteLine(msg + Environment.NewLine + ex.Message);
                Log.Error(msg, ex);
            }
        }
    }

    /// <summary>
    /// Indices 8 to 15 describe the result columns that follow the patient columns; exceptions while
    /// building the map are swallowed, leaving any mappings already made.
    /// </summary>
    public sealed class MsvtResultMap : ClassMap<MsvtResult>
    {
        public MsvtResultMap()
        {
            try
            {
                Map(m => m.TestDate).Index(8).Name("Test Date/Time");
                Map(m => m.TestType).Index(9).Name("Test Type");
                Map(m => m.IR).Index(10).Name("IR");
                Map(m => m.DR).Index(11).Name("DR");
                Map(m => m.CNS).Index(12).Name("CNS");
                Map(m => m.PA).Index(13).Name("PA");
                Map(m => m.FR).Index(14).Name("FR");
                Map(m => m.Effort).Index(15).Name("Effort?");
            }
            catch (Exception)
            {
            }
        }
    }

    /// <summary>
    /// Allow csv import of referenced models
    /// </summary>
    public sealed class ImportMsvtMap : ClassMap<ImportedMsvt>
    {
        public ImportMsvtMap()
        {
            References<PatientMap>(m => m.Patient);
            References<MsvtResultMap>(m => m.Result);
        }
    }
}
