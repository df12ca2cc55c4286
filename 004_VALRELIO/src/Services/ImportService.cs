/*
 * Implements IImportService with just a settable CsvFile path, which starts null, and an empty
 * constructor.
 */
using VALRELIO.Contracts.Model;
using VALRELIO.Model;
using VALRELIO.Contracts.Services;
using log4net;



namespace VALRELIO.Services
{
    public class ImportService : IImportService
    {
        public string CsvFile
        {
            get;
            set;
        }

        public ImportService()
        {
        }

    }
}
