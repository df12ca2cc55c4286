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
    public class ImportedNV
    {
        public Patient Patient { get; set; }
        public NvResult Result { get; set; }

    }

    /// <summary>
    /// Imports NV-MSVT rows, including per-item correct and incorrect response times.
    /// </summary>
    public class ImportNv<T> : ImportTest where T : ClassMap
    {
        public List<NvResult> Results { get; set; }

        private static readonly log4net.ILog Log =
               log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public ImportNv() :
            base(new NvTestName(), Registry.LocalMachine, BackupFileExtensions.Bak)
        {

        }

        public ImportNv(string importFilePath) : base(importFilePath)
        {

        }

        public override void Initialize()
        {
            Results = new List<NvResult>();
        }

        public override void Import(List<Patient> existingPatients)
        {
            Log.Info("START");

            if (ImportType == AIImportTypes.AddOnly || !IsImportMaster)
            {
                return;
            }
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
                        // Map Result/Patitent columns
                        csvParser.Configuration.RegisterClassMap<T>();
                        var decimalConverter = new CsvDecimalCultureConverter();
                        var dateTimeConverter = new CsvDateTimeConverter();

                        while (csvParser.Read())
                        {
                            var patient = ReadCsvPatient(csvParser, existingPatients, true);

                            if (patient != null)
                            {
                                try
                                {

                                    var ir = csvParser.GetField<decimal?>("IR", decimalConverter); // ONLY import if IR is NOT NULL?
                                    // A row whose IR column is empty is skipped, as in the MSVT
                                    // import.
                                    if (ir != null)
                                    {
                                        var result = new NvResult(patient);
                                        result.TestDate = csvParser.GetField<DateTime>("Test Date/Time", dateTimeConverter);
                                        result.TestType = csvParser.GetField<string>("Test Type");

                                        // Subtest i reads column i + 10, the same layout as MSVT.
                                        for (int i = 0; i < result.Subtests.Count; i++)
                                        {
                                            result.Subtests[i].Score = csvParser.GetField<decimal?>(i + 10, decimalConverter);
                                        }

                                        result.Effort = csvParser.GetField<string>("Effort?");

                                        // Response times start at column 18 and take two columns
                                        // per NvRespTime, CRT then IRT: item 0 reads 18 and 19,
                                        // item 1 reads 20 and 21.
                                        int startRTIndex = 18;
                                        for (int i = 0; i < result.RespTimes.Count; i++)
                                        {
                                            var rt = result.RespTimes[i] as NvRespTime;
                                            // Entries that are not NvRespTime consume no columns,
                                            // so later items read the next pair directly.
                                            if (rt != null)
                                            {
                                                rt.CRT = csvParser.GetField<decimal?>(startRTIndex++, decimalConverter);
                                                rt.IRT = csvParser.GetField<decimal?>(startRTIndex++, decimalConverter);
                                            }
                                        }

                                        Results.Add(result);
                                        patient.NvResults.Add(result);//20150901 - persist the Imported NV
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Log.Error("Error importing NV", ex);
                                }
                            }
                        }
                    }
                }
                else
                {
                    string msg = "Invalid NV-MSVT ImportFilePath";
                    ConsoleHelper.WriteLineWithTime(msg);
                    Log.Warn(msg);
                }
            }
            catch (Exception ex)
            {
                string msg = "Error importing NV-MSVT - likely StreamReader problem";
                ConsoleHelper.WriteLine(msg + Environment.NewLine + ex.Message);
                Log.Error(msg, ex);
            }
        }
    }

    /// <summary>
    /// Date, type and effort sit at columns 8, 9 and 17, between the patient columns and the
    /// subtest scores from column 10.
    /// </summary>
    public sealed class NvResultMap : ClassMap<NvResult>
    {
        public NvResultMap()
        {
            Map(m => m.TestDate).Index(8).Name("Test Date/Time");
            Map(m => m.TestType).Index(9).Name("Test Type");
            Map(m => m.Effort).Index(17)
                .Name("Effort?");
        }
    }

    public sealed class ImportNvMap : ClassMap<ImportedNV>
    {
        public ImportNvMap()
        {
            References<PatientMap>(m => m.Patient);
            References<NvResultMap>(m => m.Result);
        }
    }
}
