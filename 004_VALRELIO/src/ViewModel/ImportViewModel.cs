using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GalaSoft.MvvmLight;
using VALRELIO.Contracts.Model;
using VALRELIO.Model;

namespace VALRELIO.ViewModel
{
    /// <summary>
    /// The MSVT, NV-MSVT and MCI importers: each reads the newest backup in the place its import
    /// settings name (or one chosen file) and adds the results to the patients, new patients
    /// being read-only.
    /// </summary>
    public class ImportViewModel : ViewModelBase
    {
        public ImportMsvt<ImportMsvtMap> ImportMsvt { get; private set; } = new ImportMsvt<ImportMsvtMap>();
        public ImportNv<ImportNvMap> ImportNv { get; private set; } = new ImportNv<ImportNvMap>();
        public ImportMci<ImportMciMap> ImportMci { get; private set; } = new ImportMci<ImportMciMap>();

        /// <summary>
        /// The patients the last import read that were not among the existing ones.
        /// </summary>
        public List<Patient> NewPatients
        {
            get { return ImportMsvt.Patients.Concat(ImportNv.Patients).Concat(ImportMci.Patients).Distinct().ToList(); }
        }

        /// <summary>
        /// Imports all three tests from their import settings, in place of the results imported
        /// before.
        /// </summary>
        public ImportViewModel ImportAll(List<Patient> existingPatients)
        {
            foreach (Patient patient in existingPatients)
            {
                patient.MsvtResults?.Clear();
                patient.NvResults?.Clear();
                patient.MciResults?.Clear();
            }
            ImportMsvt = new ImportMsvt<ImportMsvtMap>();
            ImportNv = new ImportNv<ImportNvMap>();
            ImportMci = new ImportMci<ImportMciMap>();
            ImportMsvt.Import(existingPatients);
            ImportNv.Import(existingPatients);
            ImportMci.Import(existingPatients);
            return this;
        }

        /// <summary>
        /// Imports one backup file, whose name starts with its test's acronym (as the backups
        /// GetMostRecentBackupFilePath looks for). Returns null when no test's acronym matches.
        /// </summary>
        public ImportTest ImportFile(string path, List<Patient> existingPatients)
        {
            string name = Path.GetFileName(path) ?? string.Empty;
            ImportTest import;
            if (name.StartsWith(new NvTestName().Acronym, StringComparison.OrdinalIgnoreCase))
            {
                import = ImportNv = new ImportNv<ImportNvMap>(path);
            }
            else if (name.StartsWith(new MsvtTestName().Acronym, StringComparison.OrdinalIgnoreCase))
            {
                import = ImportMsvt = new ImportMsvt<ImportMsvtMap>(path);
            }
            else if (name.StartsWith(new MciTestName().Acronym, StringComparison.OrdinalIgnoreCase))
            {
                import = ImportMci = new ImportMci<ImportMciMap>(path);
            }
            else
            {
                return null;
            }
            import.Import(existingPatients);
            return import;
        }
    }
}
