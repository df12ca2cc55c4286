/*
 * Implements IImportService with only a settable CsvFile string and no import logic.
 */
using CsvHelper.Configuration;
using VALRELIO.Contracts.Model;
using VALRELIO.Contracts.Services;
using VALRELIO.Model;
using VALRELIO.Services;

namespace VALRELIO.Design
{
    public class DesignImportService : IImportService
    {
        public string CsvFile { get; set; }
    }
}
